using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Gestao.Utils;

namespace Gestao.View.apps_nr13
{
    public partial class FormApp_nr13_vasos_pressao : DevExpress.XtraEditors.XtraForm
    {
        // ✅ MÉTODOS PARA STATUSSTRIP (LINHA INFERIOR)
        private void AtualizarStatusBarNR13()
        {
            string tipoFluido = comboFluidoTrabalho.EditValue?.ToString() ?? comboFluidoTrabalho.Text;
            // If no fluid is chosen, the fluid defaults to class D, the class used for water and
            // other fluids not in classes A to C.
            FluidClass fluidClass = FluidClass.D; // Padrão
            
            if (!string.IsNullOrEmpty(tipoFluido))
            {
                fluidClass = ClassificacaoNR13.ClassificarFluido(tipoFluido);
            }
            
            // ✅ PRIMEIRO: Verificar exclusões NR-13
            // Converter string para double? para passar diretamente ao método
            double? diametroInterno = checkDiametroInterno.Checked ? (double?)149 : null;
            
            // ✅ Validar exclusões da NR13 (apenas checkboxes da UI, sem entrada manual de volume/temp)
            if (ClassificacaoNR13.IsExcluidoEscopoNR13(
                diametroInterno, 
                checkFibraVidro.Checked,
                checkSistemaAuxiliar.Checked,
                checkOcupacaoHumana.Checked,
                checkAcumuladores.Checked,
                checkTrocadorPlacas.Checked,
                checkVasoSubmarino.Checked,
                false, // Temperatura não validada a partir dos pré-ensaios
                checkApenasVacuo.Checked,
                0, // Volume não validado
                fluidClass))
            {
                // Obter justificativa usando o helper
                string justificativa = "Fora do escopo da NR-13";
                
                // Only the first checked box in this order supplies the reason, even if several
                // are checked. When the dictionary has no entry for the control name, the generic
                // text is kept.
                if (checkDiametroInterno.Checked)
                {
                    justificativa = Nr13NaoAplica.Justificativa.TryGetValue(checkDiametroInterno.Name, out var j) 
                        ? j 
                        : justificativa;
                }
                else if (checkFibraVidro.Checked)
                {
                    justificativa = Nr13NaoAplica.Justificativa.TryGetValue(checkFibraVidro.Name, out var j) 
                        ? j 
                        : justificativa;
                }
                else if (checkSistemaAuxiliar.Checked)
                {
                    justificativa = Nr13NaoAplica.Justificativa.TryGetValue(checkSistemaAuxiliar.Name, out var j) 
                        ? j 
                        : justificativa;
                }
                else if (checkOcupacaoHumana.Checked)
                {
                    justificativa = Nr13NaoAplica.Justificativa.TryGetValue(checkOcupacaoHumana.Name, out var j) 
                        ? j 
                        : justificativa;
                }
                else if (checkAcumuladores.Checked)
                {
                    justificativa = Nr13NaoAplica.Justificativa.TryGetValue(checkAcumuladores.Name, out var j) 
                        ? j 
                        : justificativa;
                }
                else if (checkTrocadorPlacas.Checked)
                {
                    justificativa = Nr13NaoAplica.Justificativa.TryGetValue(checkTrocadorPlacas.Name, out var j) 
                        ? j 
                        : justificativa;
                }
                else if (checkVasoSubmarino.Checked)
                {
                    justificativa = Nr13NaoAplica.Justificativa.TryGetValue(checkVasoSubmarino.Name, out var j) 
                        ? j 
                        : justificativa;
                }
                else if (checkApenasVacuo.Checked)
                {
                    justificativa = Nr13NaoAplica.Justificativa.TryGetValue(checkApenasVacuo.Name, out var j) 
                        ? j 
                        : justificativa;
                }
                
                statusLabelMessage1.Text = "🔶 Não enquadrado na NR-13";
                statusLabelMessage1.ForeColor = Color.DarkOrange;
                statusStrip1.BackColor = Color.LightGoldenrodYellow;
                statusLabelNr13.Text = $"NR13 - Fora de escopo: {justificativa}";
                // The early return skips the PV status line and leaves the deadline fields
                // unchanged.
                return;
            }
            
            // ✅ Usar critérios de enquadramento
            bool enquadradoNR13 = false;
            bool pvDentroFaixa = false;
            double pvCalculado = 0;
            string classeFluido = "";
            string grupoRisco = "";
            string categoria = "";
                
            // Any exception from parsing, unit conversion or classification leaves the defaults in
            // place (not in scope, PV 0, empty class, group and category). The status strip below
            // is still updated.
            try
            {
                string pmo = textPmo.EditValue?.ToString() ?? textPmo.Text;
                string volume = textVolume.EditValue?.ToString() ?? textVolume.Text;
                string unidadePressao = comboUnidadePmo.EditValue?.ToString() ?? comboUnidadePmo.Text;
                string unidadeVolume = comboUnidadeVolume.EditValue?.ToString() ?? comboUnidadeVolume.Text;
                
                if (!string.IsNullOrEmpty(tipoFluido) &&
                    !string.IsNullOrEmpty(pmo) && !string.IsNullOrEmpty(volume) &&
                    !string.IsNullOrEmpty(unidadePressao) && !string.IsNullOrEmpty(unidadeVolume) &&
                    double.TryParse(pmo.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out double pressaoValor) &&
                    double.TryParse(volume.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out double volumeValor))
                {
                    var unidadePressaoEnum = ConversaoUnidades.StringParaUnidadePressao(unidadePressao);
                    var unidadeVolumeEnum = ConversaoUnidades.StringParaUnidadeVolume(unidadeVolume);
                    
                    // PV is in kPa·m³. For example, 1000 kPa with 0.01 m³ gives 10 kPa·m³, which
                    // is above the 8 kPa·m³ limit.
                    pvCalculado = ConversaoUnidades.CalcularPV_kPa_m3(pressaoValor, unidadePressaoEnum, volumeValor, unidadeVolumeEnum);
                    
                    // Verificar se PV ≤ 8 kPa·m³
                    pvDentroFaixa = pvCalculado <= 8.0;
                    
                    // Classe A: sempre enquadrado; demais classes: enquadrado se PV > 8 kPa·m³
                    if (fluidClass == FluidClass.A)
                    {
                        enquadradoNR13 = true;
                    }
                    else
                    {
                        enquadradoNR13 = pvCalculado > 8.0;
                    }
                    
                    // 🚨 Diâmetro pequeno, ou apenas vácuo com PV baixo = fora do escopo NR-13
                    if (diametroInterno.HasValue && diametroInterno.Value < 150)
                    {
                        enquadradoNR13 = false; // Diâmetro < 150mm: sempre fora do escopo NR13
                    }
                    else if (checkApenasVacuo.Checked && pvCalculado <= 5 && fluidClass != FluidClass.A)
                    {
                        enquadradoNR13 = false; // Apenas vácuo + PV <= 5: fora do escopo NR13
                    }
                    
                    // Determinar classe de fluido, grupo de risco e categoria se enquadrado
                    if (enquadradoNR13)
                    {
                        // Class, risk group and category are filled only when the vessel is in
                        // scope. Otherwise they stay empty and the status line shows "--".
                        (classeFluido, grupoRisco, categoria) = ObterInfoClassificacao();
                    
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Erro ao verificar enquadramento na NR13: {ex.Message}");
            }
            
                // ✅ ATUALIZAR STATUSSTRIP - STATUSBAR SEMPRE VISÍVEL
                if (string.IsNullOrEmpty(comboFluidoTrabalho.EditValue?.ToString()) || 
                    string.IsNullOrEmpty(textPmo.EditValue?.ToString()) ||
                    string.IsNullOrEmpty(textVolume.EditValue?.ToString()) ||
                    string.IsNullOrEmpty(comboUnidadePmo.EditValue?.ToString()) ||
                    string.IsNullOrEmpty(comboUnidadeVolume.EditValue?.ToString()))
                {
                    statusLabelMessage1.Text = "ℹ️ Preencha todos os campos para verificar enquadramento";
                    statusLabelMessage1.ForeColor = System.Drawing.Color.Black;
                    statusStrip1.BackColor = SystemColors.Control;
                }
                else if (enquadradoNR13)
                {
                    statusLabelMessage1.Text = $"🔴 Enquadrado na NR13";
                    statusLabelMessage1.ForeColor = Color.White;
                    statusStrip1.BackColor = Color.LightCoral;
                }
                else
                {
                    statusLabelMessage1.Text = $"🔶 Não enquadrado na NR-13.";
                    statusLabelMessage1.ForeColor = Color.DarkOrange;
                    statusStrip1.BackColor = Color.LightGoldenrodYellow; // Amarelo claro
                }
            
                // ✅ ATUALIZAR STATUSSTRIP - LINHA INFERIOR
                if (pvDentroFaixa && fluidClass != FluidClass.A)
                {
                    statusLabelNr13.Text = $"NR13 - PV = {pvCalculado.ToString("F2").Replace(".", ",")} kPa·m³ ≤ 8 kPa·m³ | Categoria: -- | GPR: -- | Classe: --";
                    
                    // ✅ Limpar campos de prazo quando isento
                    if (textPrazoSemSpie != null) textPrazoSemSpie.Text = "";
                    if (textPrazoComSpie != null) textPrazoComSpie.Text = "";
                }
                else if (!enquadradoNR13)
                {
                    statusLabelNr13.Text = $"NR13 - | Categoria: -- | GPR: -- | Classe: --";
                    
                    // ✅ Limpar campos de prazo quando não enquadrado
                    if (textPrazoSemSpie != null) textPrazoSemSpie.Text = "";
                    if (textPrazoComSpie != null) textPrazoComSpie.Text = "";
                }
                else
                {
                    statusLabelNr13.Text = $"NR13 - Categoria: {categoria} | GPR: {grupoRisco} | Classe: {classeFluido}";
                }
        }
        

        /// <summary>
        /// Determina a classificação baseada nos resultados do pré-ensaio
        /// </summary>
        private string DeterminarClassificacao(List<string> resultados)
        {
            return "";
        }
        
        /// <summary>
        /// Explica como a classe de fluido foi determinada
        /// </summary>
        private string ExplicarClasseFluido(FluidClass fluidClass, string tipoFluido)
        {
            switch (fluidClass)
            {
                case FluidClass.A:
                    return "Fluidos inflamáveis, combustíveis com temperatura igual ou superior a 200ºC, tóxicos com limite de tolerância igual ou inferior a 20 ppm, hidrogênio e acetileno.";
                case FluidClass.B:
                    return "Fluidos combustíveis com temperatura menor que 200ºC ou tóxicos com limite de tolerância superior a 20 ppm.";
                case FluidClass.C:
                    return "Vapor de água, gases asfixiantes simples, ar comprimido e nitrogênio.";
                case FluidClass.D:
                    return "Água e outros fluidos não enquadrados nas classes anteriores.";
                default:
                    return $"Fluido '{tipoFluido}' não classificado.";
            }
        }
        
        /// <summary>
        /// Explica como o grupo de risco foi determinado
        /// </summary>
        private string ExplicarGrupoRisco(RiskGroup riskGroup, double pvMPa)
        {
            switch (riskGroup)
            {
                case RiskGroup.G1:
                    // pvMPa is in MPa·m³, a thousand times smaller than the kPa·m³ value used for
                    // the 8 kPa·m³ limit. For example, 10 kPa·m³ is 0.0100 MPa·m³.
                    return $"PV > 100 MPa·m³ (valor calculado: {pvMPa:F4} MPa·m³) - Maior potencial de risco.";
                case RiskGroup.G2:
                    return $"30 < PV ≤ 100 MPa·m³ (valor calculado: {pvMPa:F4} MPa·m³) - Alto potencial de risco.";
                case RiskGroup.G3:
                    return $"2,5 < PV ≤ 30 MPa·m³ (valor calculado: {pvMPa:F4} MPa·m³) - Médio potencial de risco.";
                case RiskGroup.G4:
                    return $"1 < PV ≤ 2,5 MPa·m³ (valor calculado: {pvMPa:F4} MPa·m³) - Baixo potencial de risco.";
                case RiskGroup.G5:
                    return $"PV ≤ 1 MPa·m³ (valor calculado: {pvMPa:F4} MPa·m³) - Menor potencial de risco.";
                default:
                    return $"Grupo de risco não determinado para PV = {pvMPa:F4} MPa·m³.";
            }
        }
        
        /// <summary>
        /// Explica como a categoria foi determinada
        /// </summary>
        private string ExplicarCategoria(Category category, FluidClass fluidClass, RiskGroup riskGroup)
        {
            return $"Conforme a tabela de classificação da NR-13, um vaso de pressão com fluido de classe {fluidClass} e grupo de potencial de risco {riskGroup} é classificado como categoria {category}.";
        }
        
        private void checkFibraVidro_CheckedChanged(object sender, EventArgs e)
        {
        }
        
        private void CheckCriogenico_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box clears deadlines, dates and the memo. Unchecking leaves them
            // cleared and does not recalculate.
            if (checkCriogenico.Checked)
            {
                LimparCamposPrazosEDatas();
                memoResultado.Text = "";
            }
        }
        
        /// <summary>
        /// Destaca o componente quando recebe foco
        /// </summary>
        private void ComponenteRecebeFoco(object sender, EventArgs e)
        {
            if (sender is Control componente)
            {
                // The original colour is kept in Tag so that ComponentePerdeFoco can restore it.
                // Anything already stored in Tag is overwritten.
                componente.Tag = componente.BackColor; // Armazenar cor original
                componente.BackColor = Color.FromArgb(230, 240, 255); // Azul claro para foco
            }
        }
        
        /// <summary>
        /// Restaura a cor quando o componente perde o foco
        /// </summary>
        private void ComponentePerdeFoco(object sender, EventArgs e)
        {
            // The colour is restored only if Tag still holds a Color. If focus was never received,
            // the background is left as it is.
            if (sender is Control componente && componente.Tag is Color corOriginal)
            {
                componente.BackColor = corOriginal; // Restaurar cor original
            }
        }

        private void ComboFluidoTrabalho_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ✅ RECALCULAR CLASSIFICAÇÃO QUANDO O FLUIDO MUDAR
            // Verificar se texto nao vazio considerando DevExpress.EditValue
            string fluidoTexto = comboFluidoTrabalho.EditValue?.ToString() ?? comboFluidoTrabalho.Text;
            // An empty fluid selection leaves the earlier results, deadlines and memo untouched.
            if (!string.IsNullOrEmpty(fluidoTexto))
            {
                // ✅ PRIMEIRO: Atualizar classificação e status bar
                CalcularClassificacaoEmTempoReal(sender, e);
                
                // SEGUNDO: Calcular PV se já tiver pressão e volume preenchidos
                CalcularPV();
                
                // ✅ Limpar campos de prazo e memorando quando tipo de fluido mudar
                LimparCamposPrazosEDatas();
                memoResultado.Text = "";
            }
        }

        private void ComboUnidadePmo_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalcularPVAutomatico(sender, e);
        }
        
        private void ComboUnidadeVolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalcularPVAutomatico(sender, e);
        }
        
        private void TextPmo_TextChanged(object sender, EventArgs e)
        {
            CalcularPVAutomatico(sender, e);
        }
        
        private void TextVolume_TextChanged(object sender, EventArgs e)
        {
            CalcularPVAutomatico(sender, e);
        }
        
        /// <summary>
        /// Permite editar valor existente mesmo com limite atingido
        /// </summary>
        private void TextEditNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(sender is DevExpress.XtraEditors.TextEdit textEdit))
                return;
            
            // Verificar se há texto selecionado (permitir edição)
            bool temTextoSelecionado = textEdit.SelectionLength == textEdit.Text.Length && 
                                     textEdit.SelectionLength > 0;
            
            // Permitir teclas de controle (backspace, delete, etc)
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            

            // Converter ponto para vírgula automaticamente
            if (e.KeyChar == '.')
            {
                // A dot is replaced with a comma before the checks below, so it is counted as the
                // single decimal separator.
                e.KeyChar = ',';
            }
            
            // Permitir substituição se texto selecionado
            if (temTextoSelecionado)
            {
                if (char.IsDigit(e.KeyChar) || e.KeyChar == ',')
                {
                    e.Handled = false; // Permitir substituição
                    return;
                }
            }
            
            // Permitir apenas um separador decimal
            if (e.KeyChar == ',' && textEdit.Text.Contains(",") && !temTextoSelecionado)
            {
                e.Handled = true;
                return;
            }
            
            // Permitir apenas dígitos e separadores
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',')
            {
                e.Handled = true;
                return;
            }
            
            // Verificar limite de 2 casas após vírgula
            string textoAtual = textEdit.Text;
            if (textoAtual.Contains(","))
            {
                string[] partes = textoAtual.Split(',');
                if (partes.Length > 1)
                {
                    // Se já tem 2 casas decimais, bloquear apenas a digitação na parte decimal
                    if (partes[1].Length >= 2 &&
                        textEdit.SelectionLength == 0 &&
                        textEdit.SelectionStart > textoAtual.IndexOf(','))
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            e.Handled = false;
        }
        

        /// <summary>
        /// Aplica formatação decimal automática com 2 casas
        /// </summary>
        private void TextEditNumerico_Leave(object sender, EventArgs e)
        {
            if (!(sender is DevExpress.XtraEditors.TextEdit textEdit))
                return;
            
            // Se textbox vazio, não formatar
            if (string.IsNullOrWhiteSpace(textEdit.Text))
                return;
            
            // Converter texto para double
            string textoAtual = textEdit.Text.Trim();
            
            // Tentar converter texto para double
            if (double.TryParse(textoAtual.Replace(",", "."), 
                System.Globalization.NumberStyles.Float, 
                System.Globalization.CultureInfo.InvariantCulture, 
                out double valorAtual))
            {
                // ✅ Formatar com 2 decimais
                textoAtual = textoAtual.Replace(".", ",");
                if (!textoAtual.Contains(","))
                {
                    // Sem vírgula: adicionar ,00
                    textoAtual = textoAtual + ",00";
                }
                else if (textoAtual.Split(',').Length == 2)
                {
                    // Com vírgula: verificar se tem 2 decimais
                    string[] partes = textoAtual.Split(',');
                    // Decimals are padded or cut to exactly two. "5,1" becomes "5,10" and "5,123"
                    // becomes "5,12". The extra digits are cut off, not rounded.
                    if (partes[1].Length != 2)
                    {
                        // Completar ou truncar decimais
                        partes[1] = partes[1].PadRight(2, '0');
                        if (partes[1].Length > 2)
                            partes[1] = partes[1].Substring(0, 2);
                        textoAtual = partes[0] + "," + partes[1];
                    }
                }
                
                // Atualizar textbox
                textEdit.Text = textoAtual;
                
                // Recalcular PV se campo for pressão ou volume
                if (textEdit == textPmo || textEdit == textVolume)
                {
                    CalcularPVAutomatico(sender, EventArgs.Empty);
                }
            }
        }
        
        /// <summary>
        /// Calcula classificação em tempo real quando campos mudam
        /// Verifica se checkbox atual está marcado antes de atualizar
        /// </summary>
        private void CalcularClassificacaoEmTempoReal(object sender, EventArgs e)
        {
            try
            {
                // Não atualizar se o checkbox que disparou o evento estiver MARCADO
                var checkboxAtual = sender as CheckEdit;
                // If the triggering sender is a CheckEdit that is now checked, both the
                // calculation and the status strip update are skipped. Only unchecking, or a
                // sender of another type, recalculates.
                if (checkboxAtual != null && checkboxAtual.Checked)
                {
                    return;
                }
                
                // Calcular PV primeiro
                CalcularPV();
                
                // ✅ Usar método centralizado para atualizar statusbar
                AtualizarStatusBarNR13();
            }
            catch (Exception)
            {
                // Falha silenciosa para não atrapalhar o usuário
            }
        }
        
        /// <summary>
        /// Limpa as datas futuras de inspeção (com e sem SPIE)
        /// </summary>
        private void LimparCamposDataFutura()
        {
            dateVisualExternoSemSpie.EditValue = null;
            dateVisualInternoSemSpie.EditValue = null;
            dateVisualExternoComSpie.EditValue = null;
            dateVisualInternoComSpie.EditValue = null;
        }
        
        /// <summary>
        /// Retorna texto dos prazos base da tabela para uma categoria
        /// </summary>
        private string GetPrazosBaseTabelaTexto(Category category)
        {
            switch (category)
            {
                case Category.I: return "1/3 anos";
                case Category.II: return "2/4 anos";
                case Category.III: return "3/6 anos";
                case Category.IV: return "4/8 anos";
                case Category.V: return "5/10 anos";
                default: return "3/6 anos";
            }
        }
        
        /// <summary>
        /// Recalcula memorando e status bar quando os resultados estão visíveis
        /// </summary>
        private void RecalcularMemorando(object sender, EventArgs e)
        {
            try
            {
                // Se a tela estiver grande o suficiente e os resultados já estiverem visíveis
                if (this.Width >= 1000 && groupResultados.Visible == true)
                {
                    // Recalcular memorando imediatamente
                    MostrarResultadosDetalhados();
                    
                    // ✅ Se datas já preenchidas, atualizar data futura automaticamente
                    if (dateVisualExterno.EditValue != null || dateVisualInterno.EditValue != null)
                    {
                        AtualizarDatasFuturasAutomatico();
                    }
                }
                else if (groupResultados.Visible == true)
                {
                    // Em telas pequenas, executar cálculo completo
                    ExecutarCalculo();
                }
                
                // ✅ Atualizar status bar
                AtualizarStatusBarNR13();
            }
            catch (Exception)
            {
                // Falha silenciosa para não atrapalhar o usuário
            }
        }
    }
}
