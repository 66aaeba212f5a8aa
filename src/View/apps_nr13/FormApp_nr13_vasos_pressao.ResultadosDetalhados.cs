/*
 * Reads the fluid, maximum operating pressure, volume and their units from the form, converts
 * pressure to MPa and kPa and volume to m³, and multiplies them into P×V. The ClassificacaoNR13
 * helpers turn the fluid and P×V into a fluid class, risk group, category, scope decision and
 * inspection intervals. MostrarResultadosDetalhados writes those intervals into text boxes and
 * projected due-date editors. The memo report is built last because it reads those editors and
 * text boxes back, so the UI updates must run first. A cryogenic vessel also gets a combo, created
 * at run time, that re-runs the memo when its choice changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Utils.About;
using TextBox = System.Windows.Forms.TextBox;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using ComboBox = System.Windows.Forms.ComboBox;
using ToolTip = System.Windows.Forms.ToolTip;
using Font = System.Drawing.Font;
using Gestao.Utils;

namespace Gestao.View.apps_nr13 {
	public partial class FormApp_nr13_vasos_pressao : XtraForm {
		#region Private
		/// <summary>
		/// Rebuilds everything on each call: the memo is cleared, interval fields and due dates are
		/// rewritten, and the status bar is refreshed at the end even when the calculation throws.
		/// </summary>
		private void MostrarResultadosDetalhados()
		{
			// Limpar memorando antes de adicionar novos resultados
			memoResultado.Text = "";
			
			// Ler os valores dos campos
			string fluido = comboFluidoTrabalho.EditValue?.ToString() ?? comboFluidoTrabalho.Text;
			// EditValue is used when it is set, and the displayed Text only when EditValue is
			// null; the same pattern is used for the volume and both unit fields.
			string pmo = textPmo.EditValue?.ToString() ?? textPmo.Text;
			string volume = textVolume.EditValue?.ToString() ?? textVolume.Text;
			string unidadePmo = comboUnidadePmo.EditValue?.ToString() ?? comboUnidadePmo.Text;
			string unidadeVolume = comboUnidadeVolume.EditValue?.ToString() ?? comboUnidadeVolume.Text;
			
			// Ler a PMO
			double pressaoOriginal = 0;
			
			// Formato com "x" (ex: 16 x 39): usa o primeiro valor
			if (pmo.Contains("x") || pmo.Contains("X")) {
				// Splitting on either case of x, with empty entries removed, turns "16 x 39" into
				// "16 " and " 39". Any text that does not yield exactly two parts leaves the value
				// at its initial 0.
				string[] partes = pmo.Split(new char[] { 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
				if (partes.Length == 2) {
					double valorNumerico, multiplicador;
					// Commas become dots and parsing uses the invariant culture, so "1,5" and
					// "1.5" both read as 1.5. Both sides must parse before the first is used;
					// "1.000,5" becomes "1.000.5", fails, and leaves 0.
					if (double.TryParse(partes[0].Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out valorNumerico) &&
						double.TryParse(partes[1].Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out multiplicador)) {
						// Only the first number becomes the pressure; the second matters only as a
						// parse condition. In the plain branch a failed TryParse sets the value to
						// 0, so empty or non-numeric input continues as zero pressure instead of
						// stopping the method.
						pressaoOriginal = valorNumerico;
					}
				}
			} else {
				// Formato simples, apenas o valor
				double.TryParse(pmo.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out pressaoOriginal);
			}
			
			// Ler o volume
			double volumeOriginal = 0;
			
			// Formato com "x" (ex: 16 x 39): usa o primeiro valor
			if (volume.Contains("x") || volume.Contains("X")) {
				// Volume follows the same rules as pressure: exactly two x-separated numbers use
				// the first, and a failed parse in either format leaves 0. A zero volume makes
				// every P×V below equal to zero.
				string[] partes = volume.Split(new char[] { 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
				if (partes.Length == 2) {
					double valorNumerico, multiplicador;
					if (double.TryParse(partes[0].Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out valorNumerico) &&
						double.TryParse(partes[1].Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out multiplicador)) {
						volumeOriginal = valorNumerico;
					}
				}
			} else {
				// Formato simples, apenas o valor
				double.TryParse(volume.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out volumeOriginal);
			}

			// Converter pressão e volume para as unidades padrão
			try
			{
				// The unit strings are mapped to enums inside the try block, so an exception from
				// these helpers produces the fallback report instead of leaving the method.
				var unidadePressaoEnum = ConversaoUnidades.StringParaUnidadePressao(unidadePmo);
				var unidadeVolumeEnum = ConversaoUnidades.StringParaUnidadeVolume(unidadeVolume);
				
				// Pressure is converted twice from the same original value: to MPa here for the
				// risk-group P×V, and to kPa further down for the scope check and the 8 kPa·m³
				// threshold. For example, 0.8 MPa with 2 m³ gives PV 1.6 MPa·m³, and the kPa route
				// gives 800 × 2 = 1600 kPa·m³.
				var pressaoMPa = ConversaoUnidades.ConverterPressao(pressaoOriginal, unidadePressaoEnum, ConversaoUnidades.UnidadePressao.MPa);
				var volumeEmM3 = ConversaoUnidades.ConverterVolume(volumeOriginal, unidadeVolumeEnum, ConversaoUnidades.UnidadeVolume.M3);
				
				// Calcular PV
				var pv = pressaoMPa * volumeEmM3;
				
				// Classificar fluido
				var fluidClass = ClassificacaoNR13.ClassificarFluido(fluido);
				// The explanation text is computed whether or not the vessel is in scope, but it
				// is printed only in the in-scope report.
				var descricaoClasse = ExplicarClasseFluido(fluidClass, fluido);
				
				// Determinar grupo de risco
				var riskGroup = ClassificacaoNR13.DeterminarGrupoDeRisco(pv);
				var descricaoGrupo = ExplicarGrupoRisco(riskGroup, pv);
				
				// Mapear categoria
				var category = ClassificacaoNR13.MapearCategoria(fluidClass, riskGroup);
				// Risk group and category are computed even for out-of-scope vessels. The category
				// also feeds CalcularPrazosInspecao and GetPrazosBaseTabelaTexto.
				var descricaoCategoria = ExplicarCategoria(category, fluidClass, riskGroup);
				
				// Verificar enquadramento no escopo da NR-13
				var pressaoKPa = ConversaoUnidades.ConverterPressao(pressaoOriginal, unidadePressaoEnum, ConversaoUnidades.UnidadePressao.KPa);
				// The check box carries no measured diameter. When it is ticked, a fixed 149.0 is
				// passed, just below the 150 mm cited in the report; when it is not ticked, null
				// is passed.
				double? diametroInterno149 = checkDiametroInterno.Checked ? (double?)149.0 : null;
				// The scope decision takes the kPa pressure, the m³ volume, the fluid class, that
				// diameter, the vacuum-only check box and a final 0.0. Its result alone selects
				// both the branch of UI updates and the report that runs.
				var enquadradoNR13 = ClassificacaoNR13.IsEnquadradoNR13(pressaoKPa, volumeEmM3, fluidClass, diametroInterno149, checkApenasVacuo.Checked, 0.0);
				
				// Calcular PV em kPa m³ para verificação do limiar de 8
				var pvKPaM3 = pressaoKPa * volumeEmM3;
				// dentroLimiar8 only chooses the wording of the out-of-scope reason. For example,
				// 500 kPa × 0.01 m³ = 5 kPa·m³ gives true and the report cites P×V; an
				// out-of-scope result with P×V above 8 is attributed to the diameter or vacuum
				// exclusions.
				var dentroLimiar8 = pvKPaM3 <= 8.0;
				
				// Verificar escopo antes de categorização/prazos
				if (!enquadradoNR13) {
					// Fora do escopo: limpar prazos e bloquear datas
					textVisualExternoSemSpie.Text = "";
					textVisualInternoSemSpie.Text = "";
					textVisualExternoCOMSpie.Text = "";
					textVisualInternoComSpie.Text = "";
					textPrazoSemSpie.Text = "";
					textPrazoComSpie.Text = "";
					// Projected dates are cleared and all six date editors are disabled and
					// greyed, so no dates from a previous in-scope run remain or can be entered.
					// The two base date editors are disabled but keep their values.
					dateVisualExternoSemSpie.EditValue = null;
					dateVisualInternoSemSpie.EditValue = null;
					dateVisualExternoComSpie.EditValue = null;
					dateVisualInternoComSpie.EditValue = null;
					dateVisualExterno.Enabled = false;
					dateVisualInterno.Enabled = false;
					dateVisualExternoSemSpie.Enabled = false;
					dateVisualInternoSemSpie.Enabled = false;
					dateVisualExternoComSpie.Enabled = false;
					dateVisualInternoComSpie.Enabled = false;
					dateVisualExterno.BackColor = Color.LightGray;
					dateVisualInterno.BackColor = Color.LightGray;
					dateVisualExternoSemSpie.BackColor = Color.LightGray;
					dateVisualInternoSemSpie.BackColor = Color.LightGray;
					dateVisualExternoComSpie.BackColor = Color.LightGray;
					dateVisualInternoComSpie.BackColor = Color.LightGray;
				} else {
					// Calcular prazos de inspeção
					bool criogenico = checkCriogenico.Checked;
					bool semCodigos = checkSemCodigos.Checked;
					// Item1 and Item3 fill the external interval fields without and with SPIE, and
					// Item2 and Item4 fill the internal ones. A negative internal value is shown
					// as "a critério" instead of a number.
					var prazos = ClassificacaoNR13.CalcularPrazosInspecao(category, criogenico, semCodigos);
					textVisualExternoSemSpie.Text = prazos.Item1.ToString();
					textVisualInternoSemSpie.Text = prazos.Item2 < 0 ? "a critério" : prazos.Item2.ToString();
					textVisualExternoCOMSpie.Text = prazos.Item3.ToString();
					textVisualInternoComSpie.Text = prazos.Item4 < 0 ? "a critério" : prazos.Item4.ToString();
					textPrazoSemSpie.Text = prazos.Item2 < 0 ? "a critério" : prazos.Item2.ToString();
					textPrazoComSpie.Text = prazos.Item4 < 0 ? "a critério" : prazos.Item4.ToString();

					// The notice appears only when an internal interval is negative and the
					// cryogenic box is ticked. Otherwise a negative interval just shows "a
					// critério" in its fields.
					if (prazos.Item2 < 0 || prazos.Item4 < 0) {
						if (checkCriogenico.Checked) {
							MessageBox.Show("Defina o critério do exame interno para alinhar a manutenção da PSV, ver 13.5.4.9.", "Atenção - Alinhamento de Manutenção PSV", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}

					// All projected dates are cleared and every date editor is re-enabled before
					// projecting. This stops a date from a previous run from surviving when its
					// base date is now empty; the blocks below then disable the internal editors
					// whose interval is "a critério".
					dateVisualExternoSemSpie.EditValue = null;
					dateVisualInternoSemSpie.EditValue = null;
					dateVisualExternoComSpie.EditValue = null;
					dateVisualInternoComSpie.EditValue = null;
					dateVisualExterno.Enabled = true;
					dateVisualInterno.Enabled = true;
					dateVisualExternoSemSpie.Enabled = true;
					dateVisualInternoSemSpie.Enabled = true;
					dateVisualExternoComSpie.Enabled = true;
					dateVisualInternoComSpie.Enabled = true;
					dateVisualExterno.BackColor = SystemColors.Window;
					dateVisualInterno.BackColor = SystemColors.Window;
					dateVisualExternoSemSpie.BackColor = SystemColors.Window;
					dateVisualInternoSemSpie.BackColor = SystemColors.Window;
					dateVisualExternoComSpie.BackColor = SystemColors.Window;
					dateVisualInternoComSpie.BackColor = SystemColors.Window;

					// Exame interno "a critério": bloquear a data
					if (prazos.Item2 < 0) {
						// Only the editor whose own interval is negative is blocked. For example,
						// Item2 = -1 with Item4 = 10 leaves the with-SPIE internal date editable.
						dateVisualInternoSemSpie.Enabled = false;
						dateVisualInternoSemSpie.BackColor = Color.LightGray;
						dateVisualInternoSemSpie.EditValue = null;
					}
					if (prazos.Item4 < 0) {
						dateVisualInternoComSpie.Enabled = false;
						dateVisualInternoComSpie.BackColor = Color.LightGray;
						dateVisualInternoComSpie.EditValue = null;
					}

					// Projetar próximos vencimentos
					if (dateVisualExterno.EditValue != null) {
						// Projection adds whole years to the last exam date: 10/03/2023 plus a
						// 5-year interval gives 10/03/2028. AddYears moves 29 February to 28
						// February when the target year is not a leap year.
						DateTime dataExterno = Convert.ToDateTime(dateVisualExterno.EditValue);
						// Both external projections use the same base date and differ only in
						// using Item1 or Item3.
						dateVisualExternoSemSpie.EditValue = dataExterno.AddYears(prazos.Item1);
						dateVisualExternoComSpie.EditValue = dataExterno.AddYears(prazos.Item3);
					}
					// Internal projections are skipped for negative intervals, so a date is never
					// moved backwards and the blocked editors stay empty.
					if (dateVisualInterno.EditValue != null && prazos.Item2 >= 0) {
						DateTime dataInterno = Convert.ToDateTime(dateVisualInterno.EditValue);
						dateVisualInternoSemSpie.EditValue = dataInterno.AddYears(prazos.Item2);
					}
					if (dateVisualInterno.EditValue != null && prazos.Item4 >= 0) {
						DateTime dataInterno = Convert.ToDateTime(dateVisualInterno.EditValue);
						dateVisualInternoComSpie.EditValue = dataInterno.AddYears(prazos.Item4);
					}

					if (checkCriogenico.Checked) {
						// A new ToolTip is created and attached to the cryogenic check box on each
						// cryogenic run.
						new ToolTip().SetToolTip(checkCriogenico, "Externo 2 anos e interno a critério, 13.5.4.8. PSV não excede exame interno, 13.5.4.9.");
						// ContainsKey looks up the form's own Controls by Name, which is why both
						// new controls are named. Later calls find the combo and skip creation, so
						// the handler below is attached only once per combo.
						if (!Controls.ContainsKey("comboCriterioInterno")) {
							var labelCriterio = new Label();
							labelCriterio.Name = "labelCriterioInterno";
							labelCriterio.Text = "Critério do exame interno:";
							labelCriterio.AutoSize = true;
							// The label sits 30 px below the internal-without-SPIE date editor,
							// and the combo goes to its right with a 5 px gap.
							labelCriterio.Location = new Point(dateVisualInternoSemSpie.Location.X, dateVisualInternoSemSpie.Location.Y + 30);

							var comboCriterio = new ComboBox();
							comboCriterio.Name = "comboCriterioInterno";
							comboCriterio.Items.AddRange(new object[] { "Código de construção", "Parecer PLH", "Não definido" });
							// The starting choice is set before the handler is attached, so
							// choosing "Não definido" here runs no handler and changes no date
							// editor.
							comboCriterio.SelectedIndex = 2;
							comboCriterio.Location = new Point(labelCriterio.Location.X + labelCriterio.Width + 5, labelCriterio.Location.Y);
							comboCriterio.Width = 150;

							Controls.Add(labelCriterio);
							Controls.Add(comboCriterio);

							// Any defined choice re-enables the internal-without-SPIE date; "Não
							// definido" blocks and clears it. RecalcularMemorando is then called
							// with the combo as sender. The cryogenic report checks that editor's
							// Enabled flag, so this toggle decides whether a due date or the
							// "define criterion" hint is printed.
							comboCriterio.SelectedIndexChanged += (s, e) => {
								if (comboCriterio.SelectedIndex != 2) {
									dateVisualInternoSemSpie.Enabled = true;
									dateVisualInternoSemSpie.BackColor = SystemColors.Window;
								} else {
									dateVisualInternoSemSpie.Enabled = false;
									dateVisualInternoSemSpie.BackColor = Color.LightGray;
									dateVisualInternoSemSpie.EditValue = null;
								}
								RecalcularMemorando(s, e);
							};
						}
					} else if (Controls.ContainsKey("comboCriterioInterno")) {
						// When the cryogenic box is unticked, both runtime controls are looked up
						// by name, removed and disposed. The next cryogenic run then recreates
						// them with a fresh handler.
						Control comboExistente = Controls["comboCriterioInterno"];
						Control labelExistente = Controls["labelCriterioInterno"];
						Controls.Remove(comboExistente);
						Controls.Remove(labelExistente);
						comboExistente.Dispose();
						labelExistente.Dispose();
					}
				}

				// The report is built only now because it reads back the interval text boxes and
				// projected date editors set above. In the in-scope report, the cryogenic layout
				// takes precedence over the no-codes layout, which prints fixed 1 and 3 years.
				// Otherwise both SPIE lists are printed, and due dates use the dd/MM/yyyy format.
				if (!enquadradoNR13) {
					// Use MemoEdit COMO OBJETO DO DEVEXPRESS, dentro do contexto correto!
					memoResultado.AppendText($"# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13\n" +
						$"Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
						$"## 1. Enquadramento no escopo\n" +
						$"- Limiar de enquadramento por P×V > 8 kPa·m³\n" +
						$"- Cálculo do P×V:\n" +
						$"  - Pressão original: {pmo} {unidadePmo}\n" +
						$"    - Conversão: {pmo} {unidadePmo} → {pressaoMPa:F4} MPa\n" +
						$"  - Volume original: {volume} {unidadeVolume}\n" +
						$"    - Conversão: {volume} {unidadeVolume} → {volumeEmM3:F4} m³\n" +
						$"  - PV = {pressaoMPa:F4} × {volumeEmM3:F4} = {pv:F4} MPa·m³ = {pvKPaM3:F2} kPa·m³\n\n" +
						$"- Resultado de escopo: **Não enquadra** {(dentroLimiar8 ? $"por P×V, pois {pvKPaM3:F2} kPa·m³ ≤ 8 kPa·m³" : "pelas exclusões do campo de aplicação (diâmetro interno < 150 mm ou apenas vácuo)")}\n\n" +
						$"## 2. Dados operacionais\n" +
						$"- Fluido: **{fluido}**\n" +
						$"- P.M.O: **{pmo} {unidadePmo}** (**{pressaoMPa:F4} MPa**)\n" +
						$"- Volume: **{volume} {unidadeVolume}** (**{volumeEmM3:F4} m³**)\n\n" +
						$"## 3. Conclusão\n" +
						$"- **Não enquadrado na NR-13**\n" +
						$"- O equipamento não se enquadra no escopo da NR-13 {(dentroLimiar8 ? "por ter P×V ≤ 8 kPa·m³" : "pelas exclusões do campo de aplicação")}\n" +
						$"- Não há prazos de inspeção definidos pela NR-13 para este equipamento\n" +
						$"- Recomenda-se seguir boas práticas de manutenção e inspeção conforme recomendações do fabricante\n\n" +
						$"## 4. Base legal consultada\n" +
						$"NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n" +
						$"Item utilizado: campo de aplicação (critério de enquadramento por P×V).");
				} else {
					// Enquadrado: relatório completo com categoria e prazos
					memoResultado.AppendText($"# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13\n" +
						$"Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
						$"## 1. Enquadramento no escopo\n" +
						$"- Limiar de enquadramento por P×V > 8 kPa·m³\n" +
						$"- Cálculo do P×V:\n" +
						$"  - Pressão original: {pmo} {unidadePmo}\n" +
						$"    - Conversão: {pmo} {unidadePmo} → {pressaoMPa:F4} MPa\n" +
						$"  - Volume original: {volume} {unidadeVolume}\n" +
						$"    - Conversão: {volume} {unidadeVolume} → {volumeEmM3:F4} m³\n" +
						$"  - PV = {pressaoMPa:F4} × {volumeEmM3:F4} = {pv:F4} MPa·m³ = {pvKPaM3:F2} kPa·m³\n\n" +
						$"- Resultado de escopo: **{(enquadradoNR13 ? "Enquadra" : "Não enquadra")}** {(fluidClass == FluidClass.A && pvKPaM3 <= 8.0 ? "Mesmo PxV sendo" : "por P×V, pois")} {pvKPaM3:F2} kPa·m³ {(pvKPaM3 > 8.0 ? "> 8 kPa·m³" : "≤ 8 kPa·m³")}\n" +
						$"{(fluidClass == FluidClass.A ? "  Observação, por se tratar de **Classe A**, o equipamento também se enquadra independentemente do P×V.\n" : "")}" +
						$"{(checkDiametroInterno.Checked ? "  Observação importante: Por ter diâmetro interno < 150 mm, o equipamento NÃO se enquadra na NR-13, independentemente do fluido (inclusive classe A).\n" : "")}\n" +
						$"- Motivo do enquadramento na NR-13: {(checkDiametroInterno.Checked ? "Não enquadrado" : ((pvKPaM3 > 8.0 ? "P×V > 8 kPa·m³" : "") + (fluidClass == FluidClass.A ? (pvKPaM3 > 8.0 ? " e " : "") + "Fluido Classe A" : "")))}\n\n" +
						$"## 2. Dados operacionais\n" +
						$"- Fluido: **{fluido}**\n" +
						$"- P.M.O: **{pmo} {unidadePmo}** (**{pressaoMPa:F4} MPa**)\n" +
						$"- Volume: **{volume} {unidadeVolume}** (**{volumeEmM3:F4} m³**)\n\n" +
						$"## 3. Classe do fluido\n" +
						$"- Classe determinada: **{fluidClass}**\n" +
						$"  {descricaoClasse}\n\n" +
						$"## 4. Grupo de Potencial de Risco (GPR)\n" +
						$"- PV em MPa·m³: **{pv:F4}**\n" +
						$"- Faixas de referência:\n" +
						$"  - G1 PV > 100\n" +
						$"  - G2 30 < PV ≤ 100\n" +
						$"  - G3 2,5 < PV ≤ 30\n" +
						$"  - G4 1 < PV ≤ 2,5\n" +
						$"  - **G5 PV ≤ 1**\n" +
						$"- GPR determinado: **{riskGroup}**\n\n" +
						$"## 5. Categoria pela Tabela 1\n" +
						$"- Combinação aplicada: **Classe {fluidClass} + {riskGroup}**\n" +
						$"- **Categoria resultante: {category}**\n\n" +
						$"## 6. Prazos de inspeção periódica\n" +
						(checkCriogenico.Checked
							? $"### Vaso Criogênico\n" +
							 $"- Base Tabela 2: {GetPrazosBaseTabelaTexto(category)} (Cat {category} sem SPIE) → " +
							 $"Aplicado (Criogênico): 2 / a critério\n" +
							 $"- Exame externo: **2 anos**" + 
							 (dateVisualExternoSemSpie.EditValue != null ? 
							   $" - Próximo vencimento: **{Convert.ToDateTime(dateVisualExternoSemSpie.EditValue).ToString("dd/MM/yyyy")}**" : "") + "\n" +
							 $"- Exame interno: **a critério**" +
							 ((dateVisualInternoSemSpie.Enabled && dateVisualInternoSemSpie.EditValue != null) ? 
							   $" - Próximo vencimento: **{Convert.ToDateTime(dateVisualInternoSemSpie.EditValue).ToString("dd/MM/yyyy")}**" : 
							   " - ℹ\uFE0F Defina critério para projetar data") + "\n\n"
							: checkSemCodigos.Checked
							? $"### Vaso sem códigos (instalado antes de 18/12/2018)\n" +
							 $"- Exame externo: **1 ano**" + 
							 (dateVisualExternoSemSpie.EditValue != null ? 
							   $" - Próximo vencimento: **{Convert.ToDateTime(dateVisualExternoSemSpie.EditValue).ToString("dd/MM/yyyy")}**" : "") + "\n" +
							 $"- Exame interno: **3 anos**" + 
							 (dateVisualInternoSemSpie.EditValue != null ? 
							   $" - Próximo vencimento: **{Convert.ToDateTime(dateVisualInternoSemSpie.EditValue).ToString("dd/MM/yyyy")}**" : "") + "\n\n"
							: $"### Sem SPIE\n" +
							 $"- Exame externo: **{textVisualExternoSemSpie.Text} anos**" + 
							 (dateVisualExternoSemSpie.EditValue != null ? 
							   $" - Próximo vencimento: **{Convert.ToDateTime(dateVisualExternoSemSpie.EditValue).ToString("dd/MM/yyyy")}**" : "") + "\n" +
							 $"- Exame interno: **{textVisualInternoSemSpie.Text} anos**" + 
							 (dateVisualInternoSemSpie.EditValue != null ? 
							   $" - Próximo vencimento: **{Convert.ToDateTime(dateVisualInternoSemSpie.EditValue).ToString("dd/MM/yyyy")}**" : "") + "\n\n" +
							  $"### Com SPIE\n" +
							  $"- Exame externo: **{textVisualExternoCOMSpie.Text} anos**" + 
							  (dateVisualExternoComSpie.EditValue != null ? 
							    $" - Próximo vencimento: **{Convert.ToDateTime(dateVisualExternoComSpie.EditValue).ToString("dd/MM/yyyy")}**" : "") + "\n" +
							  $"- Exame interno: **{textVisualInternoComSpie.Text} anos**" + 
							  (dateVisualInternoComSpie.EditValue != null ? 
							    $" - Próximo vencimento: **{Convert.ToDateTime(dateVisualInternoComSpie.EditValue).ToString("dd/MM/yyyy")}**" : "") + "\n\n") +
						$"### 7. Válvula de segurança\n" +
						$"- Desmontar, inspecionar e testar em prazo **não superior ao do exame interno** do vaso protegido.\n\n" +
						$"> Observação sobre ensaios: **teste hidrostático e demais END** devem ser aplicados **conforme código de construção e parecer do PLH**. Não existe periodicidade fixa universal.\n\n" +
						$"## 7. Conclusão\n" +
						$"- **Categoria NR-13: {category}**\n" +
						$"- {(enquadradoNR13 ? $"Enquadra no escopo por P×V" + (fluidClass == FluidClass.A ? " e por classe do fluido" : "") : "Não enquadra no escopo da NR-13")}\n" +
						$"{(checkDiametroInterno.Checked ? "- Não enquadra na NR-13 por ter diâmetro interno < 150 mm, independente do fluido\n" : "")}" +
						$"- Prazos definidos conforme item 6\n" +
						$"- Recomenda-se manter **Prontuário**, **Registro de Segurança** e **Plano de Inspeção** atualizados, sob responsabilidade de **Engenheiro Mecânico (PLH)**\n\n" +
						$"## 8. Base legal consultada\n" +
						$"NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n" +
						$"Itens utilizados: campo de aplicação, classificação de fluidos, GPR por P×V, Tabela 1 de categorias, Tabela 2 de prazos, regra da PSV.");
				}
			}
			catch (Exception ex)
			{
				// Em caso de erro, exibir mensagem no relatório e log no console
				// Use MemoEdit COMO OBJETO DO DEVEXPRESS
				memoResultado.AppendText($"# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13\n" +
					$"Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
					$"## 1. Enquadramento no escopo\n" +
					$"- Não foi possível determinar o enquadramento devido a erro no cálculo.\n\n" +
					$"## 2. Dados operacionais\n" +
					$"- Fluido: {fluido}\n" +
					$"- P.M.O: {pmo} {unidadePmo}\n" +
					$"- Volume: {volume} {unidadeVolume}\n\n" +
					$"## 3. Conclusão\n" +
					$"- Não foi possível determinar a categoria devido a erro no cálculo.\n" +
					$"- Recomenda-se manter **Prontuário**, **Registro de Segurança** e **Plano de Inspeção** atualizados, sob responsabilidade de **Engenheiro Mecânico (PLH)**\n\n" +
					$"## 4. Base legal consultada\n" +
					$"NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n");
				// Any exception from the conversions, classification, UI updates or report
				// formatting lands here. A reduced report with the raw inputs is appended and only
				// the message goes to the console. UI changes made before the failure stay as they
				// are.
				System.Console.WriteLine("Erro ao gerar análise detalhada: " + ex.Message);
			}
			
			// Atualizar a barra de status ao final da análise
			AtualizarStatusBarNR13();
		}
		#endregion
	}
}
