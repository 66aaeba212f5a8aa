/*
 * Builds a pressure-vessel report from the form's fields and releases the form's designer
 * components when it is disposed. The click handler reads the fluid, pressure and volume text and
 * parses the numbers. It converts them to MPa, kPa and m³, then runs the NR-13 helpers in a fixed
 * order: fluid class, risk group, category, scope check and inspection intervals. Category depends
 * on both the fluid class and the risk group, so those two must be settled first. The raw strings,
 * computed values, checkbox states and any due dates already in the editors go to the report
 * service in one call, and an exception ends in an error dialog.
 */
using System;
using System.Windows.Forms;

namespace Gestao.View.apps_nr13
{
    public partial class FormApp_nr13_vasos_pressao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only if it was
            // created, while base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            // Exceptions from the unit lookups, the classification helpers or the report service
            // all land in the catch below as one dialog, instead of escaping the click event.
            try
            {
                // A. INPUTS
                string fluidoTrabalho = comboFluidoTrabalho.EditValue?.ToString() ?? comboFluidoTrabalho.Text;
                
                // Parsing Pmo
                string pmoString = textPmo.EditValue?.ToString() ?? textPmo.Text;
                double pmo = 0;
                // A pressure written as two numbers joined by x, such as "16 x 39", keeps only the
                // first, 16. Both parts must parse and there must be exactly two. Otherwise pmo
                // stays 0 and, unlike the plain path, no message is shown.
                if (pmoString.Contains("x") || pmoString.Contains("X"))
                {
                    var parts = pmoString.Split(new[] { 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 2 && 
                        double.TryParse(parts[0].Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double p1) &&
                        double.TryParse(parts[1].Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double p2))
                    {
                        pmo = p1;
                    }
                }
                else
                {
                    // The comma becomes a dot before parsing with the invariant culture, so "1,5"
                    // reads as 1.5. A failed parse stops the handler here with an error dialog.
                    if (!double.TryParse(pmoString.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out pmo))
                    {
                        MessageBox.Show("Valor de pressão inválido.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                
                // Parsing Volume
                string volumeString = textVolume.EditValue?.ToString() ?? textVolume.Text;
                double volume = 0;
                // The volume follows the pressure's rule: an x pair keeps its first number, and a
                // bad pair silently leaves the volume at 0.
                if (volumeString.Contains("x") || volumeString.Contains("X"))
                {
                    var parts = volumeString.Split(new[] { 'x', 'X' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 2 && 
                        double.TryParse(parts[0].Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v1) &&
                        double.TryParse(parts[1].Trim().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v2))
                    {
                        volume = v1;
                    }
                }
                else
                {
                    if (!double.TryParse(volumeString.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out volume))
                    {
                        MessageBox.Show("Valor de volume inválido.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                
                string unidadePmoString = comboUnidadePmo.EditValue?.ToString() ?? comboUnidadePmo.Text;
                string unidadeVolumeString = comboUnidadeVolume.EditValue?.ToString() ?? comboUnidadeVolume.Text;
                
                // B. CÁLCULOS TÉCNICOS
                var unidadePressao = Utils.ConversaoUnidades.StringParaUnidadePressao(unidadePmoString);
                var unidadeVolume = Utils.ConversaoUnidades.StringParaUnidadeVolume(unidadeVolumeString);
                
                // PV in MPa·m³ is the value the risk-group helper receives.
                double pmoMPa = Utils.ConversaoUnidades.ConverterPressao(pmo, unidadePressao, Utils.ConversaoUnidades.UnidadePressao.MPa);
                double volumeM3 = Utils.ConversaoUnidades.ConverterVolume(volume, unidadeVolume, Utils.ConversaoUnidades.UnidadeVolume.M3);
                double energiaMPaM3 = pmoMPa * volumeM3;
                // 1 MPa is 1000 kPa and 1 m³ is 1000 L, so the factor is 10^6. For example, 0.5
                // MPa × 2 m³ = 1 MPa·m³ = 1,000,000 kPa·L.
                double energiaKPaLitro = energiaMPaM3 * 1000000;
                
                double pmoKPa = Utils.ConversaoUnidades.ConverterPressao(pmo, unidadePressao, Utils.ConversaoUnidades.UnidadePressao.KPa);
                // kPa times m³ is kJ, so 500 kPa × 2 m³ gives 1000 kJ. This value is the one
                // compared with the 8 kJ threshold.
                double energiaKj = pmoKPa * volumeM3;
                
                // C. CLASSIFICAÇÃO NR-13
                var classeFluido = Utils.ClassificacaoNR13.ClassificarFluido(fluidoTrabalho);
                string classeFluidoTexto = classeFluido.ToString();
                string justificativaClasseFluido = ExplicarClasseFluido(classeFluido, fluidoTrabalho);
                
                var grupoRisco = Utils.ClassificacaoNR13.DeterminarGrupoDeRisco(energiaMPaM3);
                string grupoRiscoTexto = grupoRisco.ToString();
                string justificativaGrupoRisco = ExplicarGrupoRisco(grupoRisco, energiaMPaM3);
                
                // Category depends on both the fluid class and the risk group, so both must be
                // computed before this call.
                var categoria = Utils.ClassificacaoNR13.MapearCategoria(classeFluido, grupoRisco);
                string categoriaTexto = categoria.ToString();
                string justificativaCategoria = ExplicarCategoria(categoria, classeFluido, grupoRisco);
                
                // D. VERIFICAÇÃO INSPEÇÃO ESPECIAL
                // Assumimos 149mm como padrão quando o checkbox está marcado (indica que é menor que 150mm)
                double? diametroInterno = checkDiametroInterno.Checked ? (double?)149 : null;
                bool apenasVacuo = checkApenasVacuo.Checked;
                // Scope is checked with the kPa pressure, not the MPa one. The last argument is
                // always 0 here.
                bool enquadradoNR13 = Utils.ClassificacaoNR13.IsEnquadradoNR13(
                    pmoKPa, volumeM3, classeFluido, diametroInterno, apenasVacuo, 0);
                
                // E. CÁLCULOS ADICIONAIS
                bool pvMenorQue8 = energiaKj <= 8; // Energia <= 8 kJ
                
                // F. PRAZOS DE INSPEÇÃO
                int? prazoExternoAnos = null;
                int? prazoExternoAnosSpie = null;
                int? prazoInternoAnos = null;
                int? prazoInternoAnosSpie = null;
                
                // Outside scope, all four intervals stay null and the report receives no periods.
                if (enquadradoNR13)
                {
                    bool criogenico = checkCriogenico.Checked;
                    bool semCodigos = checkSemCodigos.Checked;
                    
                    // The helper runs for every in-scope vessel, but only the last branch uses its
                    // results. The cryogenic and no-code branches set fixed intervals and leave
                    // both SPIE intervals null.
                    var (extAnos, intAnos, extAnosSpie, intAnosSpie) = 
                        Utils.ClassificacaoNR13.CalcularPrazosInspecao(categoria, criogenico, semCodigos);
                    
                    // Prazos específicos por tipo de inspeção
                    if (checkCriogenico.Checked) // Criogênico
                    {
                        prazoExternoAnos = 2;
                        // -1 is passed on unchanged here, whereas the general branch turns a
                        // negative internal interval into null.
                        prazoInternoAnos = -1; // Não requer inspeção interna
                    }
                    else if (checkSemCodigos.Checked) // Sem códigos de projeto
                    {
                        prazoExternoAnos = 1;
                        prazoInternoAnos = 3;
                    }
                    else
                    {
                        prazoExternoAnos = extAnos;
                        // A negative internal interval becomes null. The SPIE internal interval
                        // below is passed through as returned, negative or not.
                        prazoInternoAnos = intAnos >= 0 ? intAnos : (int?)null;
                        
                        // Prazos SPIE
                        prazoExternoAnosSpie = extAnosSpie;
                        prazoInternoAnosSpie = intAnosSpie;
                    }
                }
                
                // F. PREPARAR DATAS PARA RELATÓRIO
                DateTime? dataVistoriaExternaSemSpie = null;
                DateTime? dataVistoriaInternaSemSpie = null;
                DateTime? dataVistoriaExternaComSpie = null;
                DateTime? dataVistoriaInternaComSpie = null;
                
                // These editors hold the due dates that MostrarResultadosDetalhados projects. If
                // it has not run, or the vessel was out of scope, they are null and the report
                // gets no dates.
                if (dateVisualExternoSemSpie.EditValue != null)
                    dataVistoriaExternaSemSpie = Convert.ToDateTime(dateVisualExternoSemSpie.EditValue);
                if (dateVisualInternoSemSpie.EditValue != null)
                    dataVistoriaInternaSemSpie = Convert.ToDateTime(dateVisualInternoSemSpie.EditValue);
                if (dateVisualExternoComSpie.EditValue != null)
                    dataVistoriaExternaComSpie = Convert.ToDateTime(dateVisualExternoComSpie.EditValue);
                if (dateVisualInternoComSpie.EditValue != null)
                    dataVistoriaInternaComSpie = Convert.ToDateTime(dateVisualInternoComSpie.EditValue);
                
                // G. GERAR RELATÓRIO
                var service = new Services.RelatorioVasoPressaoService();
                // The raw strings are passed alongside the parsed and converted numbers, so the
                // report can show both what was typed and what was used. For "16 x 39", pmoString
                // keeps the full text while pmo is 16.
                service.VisualizarRelatorio(
                    fluidoTrabalho,
                    pmoString,
                    unidadePmoString,
                    volumeString,
                    unidadeVolumeString,
                    pmo,
                    volume,
                    pmoMPa,
                    volumeM3,
                    energiaMPaM3,
                    energiaKPaLitro,
                    energiaKj,
                    classeFluidoTexto,
                    justificativaClasseFluido,
                    grupoRiscoTexto,
                    justificativaGrupoRisco,
                    categoriaTexto,
                    justificativaCategoria,
                    enquadradoNR13,
                    pvMenorQue8,
                    checkCriogenico.Checked,
                    checkSemCodigos.Checked,
                    checkDiametroInterno.Checked,
                    checkApenasVacuo.Checked,
                    checkFibraVidro.Checked,
                    checkSistemaAuxiliar.Checked,
                    checkOcupacaoHumana.Checked,
                    checkAcumuladores.Checked,
                    checkTrocadorPlacas.Checked,
                    checkVasoSubmarino.Checked,
                    checkPanelasCoccao.Checked,
                    prazoExternoAnos,
                    prazoInternoAnos,
                    prazoExternoAnosSpie,
                    prazoInternoAnosSpie,
                    dataVistoriaExternaSemSpie,
                    dataVistoriaInternaSemSpie,
                    dataVistoriaExternaComSpie,
                    dataVistoriaInternaComSpie
                );
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown, and the stack trace is not kept.
                MessageBox.Show($"Erro ao gerar relatório: {ex.Message}", "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
