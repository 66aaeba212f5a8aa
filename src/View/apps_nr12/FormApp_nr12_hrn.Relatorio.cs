/*
 * Collects the HRN risk assessment shown on the form and passes it to a report service for
 * preview. When the print button is clicked, the handler takes bitmaps of two panels and reads the
 * texts of eight combo boxes: 1 to 4 for the current state and 8 down to 5 for the residual state.
 * It also parses the two HRN result labels, picks the classification and evaluation texts from
 * panels or labels, and builds one explanation per combo from a justification plus a sample case.
 * Everything goes in a single call to RelatorioHRNService.VisualizarRelatorio, after which the
 * bitmaps are disposed, and any exception is shown as an error message box.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Drawing;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_hrn : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns a sample-case sentence for the option at selectedIndex.
        /// ObterTipoConteudoComboBox first maps the combo number to a content type, so combos that
        /// map to the same type share the same texts. Type 1 has options 0–7, type 2 has 0–5, type
        /// 3 has 0–7 and type 4 has 0–4. For example, a combo whose type is 2, with index 3, yields
        /// the one-to-three-times-a-day sentence.
        /// </summary>
        private string ObterExemploComboBox(int comboBoxNumber, int selectedIndex)
        {
            var tipoConteudo = ObterTipoConteudoComboBox(comboBoxNumber);

            switch (tipoConteudo)
            {
                case 1: // Risco inerente
                    // Every branch of each inner switch returns, so control never falls through
                    // from one content type into the next.
                    switch (selectedIndex)
                    {
                        case 0: return "Ex: Área enclausurada com intertravamento redundante, acesso só com ferramenta e LOTO, sem histórico de falhas.";
                        case 1: return "Ex: Intervenção anual com LOTO, teste de ausência de energia e dupla checagem.";
                        case 2: return "Ex: Manutenção ocasional perto de partes protegidas, risco só se removerem proteção indevidamente.";
                        case 3: return "Ex: Limpeza com abertura de proteção e parada segura, sem bloqueio mecânico.";
                        case 4: return "Ex: Bypass temporário de cortina de luz para agilizar setup, ocorrência esporádica já registrada.";
                        case 5: return "Ex: Alimentação manual em alta cadência, mãos entram na zona perigosa várias vezes por hora.";
                        case 6: return "Ex: Operação próxima a movimento rápido sem detecção de presença, desvios de procedimento frequentes.";
                        case 7: return "Ex: Acesso livre a mecanismo perigoso em operação contínua, partidas inesperadas acontecem.";
                        // Unlike the other types, an out-of-range index here still returns
                        // non-empty text (a prompt to pick a level), and that text ends up in the
                        // report explanation.
                        default: return "Ex: selecione um nível.";
                    }

                case 2: // Tempo de exposição
                    switch (selectedIndex)
                    {
                        case 0: return "Ex: Técnico realiza manutenção completa na prensa hidráulica 1 vez por ano, expondo-se ao risco somente nesse momento.";
                        case 1: return "Ex: Operador participa de inspeções 1 vez por mês nas máquinas, ficando exposto durante essa atividade mensal.";
                        case 2: return "Ex: Equipe de manutenção faz ajustes 1 a 2 vezes por semana, expondo-se regularmente ao risco.";
                        case 3: return "Ex: Operador exposto 1 a 3 vezes ao dia durante sessões de 20 a 60 minutos cada, com intervalos entre as operações.";
                        case 4: return "Ex: Colaborador exposto por 4 a 5 horas seguidas operando torno mecânico, com exposição contínua porém limitada.";
                        case 5: return "Ex: Trabalhador exposto continuamente a máquinas durante todo o turno, sem interrupções relevantes.";
                        // An index outside 0–5 gives an empty example, so the explanation carries
                        // only the justification.
                        default: return "";
                    }

                case 3: // Severidade do dano
                    switch (selectedIndex)
                    {
                        case 0: return "Ex: Operador arranhou o braço ao encostar acidentalmente em eixo rotativo com proteção ausente durante operação.";
                        case 1: return "Ex: Colaborador sofreu laceração no dedo ao manusear peça próxima a engrenagens em movimento sem parada da máquina.";
                        case 2: return "Ex: Funcionário fraturou falange ao ficar a mão presa entre partes móveis de um conjunto transmissor sem proteção.";
                        case 3: return "Ex: Técnico teve fratura no braço ao tentar retirar uma peça presa em equipamento com movimentos rotativos ativos.";
                        case 4: return "Ex: Trabalhador sofreu esmagamento do pé após o pé ser prensado por conjunto móvel de máquina sem proteção adequada.";
                        case 5: return "Ex: Amputação parcial do dedo causada por contato com lâmina móvel de serra desprotegida durante operação.";
                        case 6: return "Ex: Acidente grave com prensagem em partes móveis de prensa causou amputação bilateral dos antebraços.";
                        case 7: return "Ex: Aprisionamento fatal em rolos transportadores em movimento sem dispositivos de segurança, ocasionando morte.";
                        default: return "";
                    }

                case 4: // Número de expostos
                    switch (selectedIndex)
                    {
                        case 0: return "Ex: Por exemplo, operador e assistente que trabalham diretamente numa máquina de corte, ambos expostos ao risco de partes móveis.";
                        case 1: return "Ex: Equipe de manutenção em turno, com 5 colaboradores que acessam área próxima a máquinas diversas, todos sujeitos a riscos de prensagem.";
                        case 2: return "Ex: Setor de produção com 12 funcionários trabalhando próximos a linhas automatizadas com movimento de peças e dispositivos de segurança.";
                        case 3: return "Ex: Fábrica com 30 operadores em diversas máquinas, todos expostos a riscos mecânicos, por isso dispositivos de proteção coletiva são obrigatórios.";
                        case 4: return "Ex: Indústria com mais de 50 trabalhadores no setor produtivo, seja em operação, manutenção ou inspeção, expostos a múltiplos riscos em máquinas.";
                        default: return "";
                    }

                // A combo number that maps to no known type yields an empty example rather than an
                // error.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds the report input entirely from the current state of the controls, so it reflects
        /// whatever the user last selected, even if nothing was selected.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Both images start as null, so a missing panel passes a null image to the report
                // instead of stopping the print.
                System.Drawing.Bitmap imgAntes = null;
                System.Drawing.Bitmap imgDepois = null;

                if (panel3 != null)
                {
                    imgAntes = CapturePanel(panel3);
                }
                if (panel14 != null)
                {
                    imgDepois = CapturePanel(panel14);
                }

                // The null-conditional with the empty-string fallback means a missing combo sends
                // an empty string, never null. Text is the displayed item text, not its index.
                string probabilidadeAtual = comboBoxEdit1?.Text ?? "";
                string frequenciaAtual = comboBoxEdit2?.Text ?? "";
                string severidadeAtual = comboBoxEdit3?.Text ?? "";
                string pessoasAtual = comboBoxEdit4?.Text ?? "";
                // Residual values come from combos 8, 7, 6 and 5, in that order, for probability,
                // frequency, severity and people. This is the reverse of the numbering used for
                // the current state.
                string probabilidadeResidual = comboBoxEdit8?.Text ?? "";
                string frequenciaResidual = comboBoxEdit7?.Text ?? "";
                string severidadeResidual = comboBoxEdit6?.Text ?? "";
                string pessoasResidual = comboBoxEdit5?.Text ?? "";

                // This value is read from the "before" result label, in the culture it was
                // written in (HRNCalculator formats it with the current culture); an empty label
                // leaves it null.
                double? hrnAtual = null;
                if (lbl_resultado_hrn_antes != null && !string.IsNullOrEmpty(lbl_resultado_hrn_antes.Text) &&
                    double.TryParse(lbl_resultado_hrn_antes.Text,
                          System.Globalization.NumberStyles.Float,
                          System.Globalization.CultureInfo.CurrentCulture,
                          out double valueHrnAntes))
                {
                    hrnAtual = valueHrnAntes;
                }
                // Same rule as above: text that does not parse leaves the "after" value null, not
                // zero.
                double? hrnResidual = null;
                if (lbl_resultado_hrn_depois != null && !string.IsNullOrEmpty(lbl_resultado_hrn_depois.Text) &&
                    double.TryParse(lbl_resultado_hrn_depois.Text,
                          System.Globalization.NumberStyles.Float,
                          System.Globalization.CultureInfo.CurrentCulture,
                          out double valueHrnDepois))
                {
                    hrnResidual = valueHrnDepois;
                }

                // Empty defaults mean that when neither a panel nor a label has text, the report
                // receives empty strings rather than null.
                string classificacaoAtual = "";
                string avaliacaoAtual = "";        

                // Panel text is only a fallback: the label lookups below replace it with the band
                // and the evaluation that HRNAuxiliar.ConfigurarControles writes to the labels.
                if (panel12 != null && !string.IsNullOrEmpty(panel12.Text))
                {
                    classificacaoAtual = panel12.Text;
                }

                if (panel11 != null && !string.IsNullOrEmpty(panel11.Text))
                {
                    avaliacaoAtual = panel11.Text;
                }

                string classificacaoResidual = "";
                string avaliacaoResidual = "";   

                if (panel15 != null && !string.IsNullOrEmpty(panel15.Text))
                {
                    classificacaoResidual = panel15.Text;
                }

                if (panel16 != null && !string.IsNullOrEmpty(panel16.Text))
                {
                    avaliacaoResidual = panel16.Text;
                }

                // Controls.Find with true searches all nested containers and takes the first
                // match. The "as" cast yields null if that control is not a Label, and the
                // panel text is then kept.
                var lbl35 = this.Controls.Find("label35", true).FirstOrDefault() as System.Windows.Forms.Label;
                // A label replaces the panel text only when it has non-empty text, so a blank
                // label keeps whatever the panel provided.
                if (lbl35 != null && !string.IsNullOrEmpty(lbl35.Text))
                {
                    classificacaoAtual = lbl35.Text;
                }

                var lbl36 = this.Controls.Find("label36", true).FirstOrDefault() as System.Windows.Forms.Label;
                if (lbl36 != null && !string.IsNullOrEmpty(lbl36.Text))
                {
                    avaliacaoAtual = lbl36.Text;
                }

                var lbl37 = this.Controls.Find("label37", true).FirstOrDefault() as System.Windows.Forms.Label;
                if (lbl37 != null && !string.IsNullOrEmpty(lbl37.Text))
                {
                    classificacaoResidual = lbl37.Text;
                }

                var lbl40 = this.Controls.Find("label40", true).FirstOrDefault() as System.Windows.Forms.Label;
                if (lbl40 != null && !string.IsNullOrEmpty(lbl40.Text))
                {
                    avaliacaoResidual = lbl40.Text;
                }

                string explicacaoProbabilidadeAtual = "";
                string explicacaoFrequenciaAtual = "";     
                string explicacaoSeveridadeAtual = "";    
                string explicacaoPessoasAtual = "";

                // If the combo is null, the lifted comparison of a null int with 0 is false. An
                // index of -1 (no selection) also fails, so in both cases the explanation stays
                // empty.
                if (comboBoxEdit1?.SelectedIndex >= 0)
                {
                    var justificativa = ObterJustificativaComboBox(1, comboBoxEdit1.SelectedIndex);
                    var exemplo = ObterExemploComboBox(1, comboBoxEdit1.SelectedIndex);
                    // The justification and example are joined with one space. If the example is
                    // empty, for instance for an out-of-range type, the text ends in a trailing
                    // space.
                    explicacaoProbabilidadeAtual = $"{justificativa} {exemplo}";
                }
                if (comboBoxEdit2?.SelectedIndex >= 0)
                {
                    var justificativa = ObterJustificativaComboBox(2, comboBoxEdit2.SelectedIndex);
                    var exemplo = ObterExemploComboBox(2, comboBoxEdit2.SelectedIndex);
                    explicacaoFrequenciaAtual = $"{justificativa} {exemplo}";
                }
                if (comboBoxEdit3?.SelectedIndex >= 0)
                {
                    var justificativa = ObterJustificativaComboBox(3, comboBoxEdit3.SelectedIndex);
                    var exemplo = ObterExemploComboBox(3, comboBoxEdit3.SelectedIndex);
                    explicacaoSeveridadeAtual = $"{justificativa} {exemplo}";
                }
                if (comboBoxEdit4?.SelectedIndex >= 0)
                {
                    var justificativa = ObterJustificativaComboBox(4, comboBoxEdit4.SelectedIndex);
                    var exemplo = ObterExemploComboBox(4, comboBoxEdit4.SelectedIndex);
                    explicacaoPessoasAtual = $"{justificativa} {exemplo}";
                }


                string explicacaoProbabilidadeResidual = "";
                string explicacaoSeveridadeResidual = "";
                string explicacaoFrequenciaResidual = "";
                string explicacaoPessoasResidual = "";

                // Each residual combo passes its own number to both lookups, so matching it to the
                // right content type depends entirely on how ObterTipoConteudoComboBox maps
                // numbers 5 to 8.
                if (comboBoxEdit8?.SelectedIndex >= 0)
                {
                    var justificativa = ObterJustificativaComboBox(8, comboBoxEdit8.SelectedIndex);
                    var exemplo = ObterExemploComboBox(8, comboBoxEdit8.SelectedIndex);
                    explicacaoProbabilidadeResidual = $"{justificativa} {exemplo}";
                }
                if (comboBoxEdit7?.SelectedIndex >= 0)
                {
                    var justificativa = ObterJustificativaComboBox(7, comboBoxEdit7.SelectedIndex);
                    var exemplo = ObterExemploComboBox(7, comboBoxEdit7.SelectedIndex);
                    explicacaoFrequenciaResidual = $"{justificativa} {exemplo}";
                }
                if (comboBoxEdit6?.SelectedIndex >= 0)
                {
                    var justificativa = ObterJustificativaComboBox(6, comboBoxEdit6.SelectedIndex);
                    var exemplo = ObterExemploComboBox(6, comboBoxEdit6.SelectedIndex);
                    explicacaoSeveridadeResidual = $"{justificativa} {exemplo}";
                }
                if (comboBoxEdit5?.SelectedIndex >= 0)
                {
                    var justificativa = ObterJustificativaComboBox(5, comboBoxEdit5.SelectedIndex);
                    var exemplo = ObterExemploComboBox(5, comboBoxEdit5.SelectedIndex);
                    explicacaoPessoasResidual = $"{justificativa} {exemplo}";
                }

                // A new service instance is created on every click, so no report state is carried
                // between prints.
                var service = new Gestao.Services.RelatorioHRNService();
                // The arguments are positional and all but two are strings, so swapping two
                // explanation or value arguments would still compile while misplacing text in the
                // report. The order is the current block, then the residual block, then the four
                // current and four residual explanations.
                service.VisualizarRelatorio(
                    probabilidadeAtual, frequenciaAtual, severidadeAtual, pessoasAtual, hrnAtual,
                    classificacaoAtual, avaliacaoAtual, imgAntes,
                    probabilidadeResidual, frequenciaResidual, severidadeResidual, pessoasResidual,
                    hrnResidual, classificacaoResidual, avaliacaoResidual, imgDepois,
                  explicacaoProbabilidadeAtual, explicacaoFrequenciaAtual, explicacaoSeveridadeAtual, explicacaoPessoasAtual,
                explicacaoProbabilidadeResidual, explicacaoFrequenciaResidual, explicacaoSeveridadeResidual, explicacaoPessoasResidual
                );


                // The bitmaps are disposed only after VisualizarRelatorio returns. Any use of them
                // that outlasts that call would find disposed images.
                imgAntes?.Dispose();
                imgDepois?.Dispose();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, so the user sees the cause but no stack
                // trace. The form stays open and usable after the error.
                System.Windows.Forms.MessageBox.Show("Erro ao gerar relatório: " + ex.Message, "Erro",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call (disposing true)
            // and only if it was created. base.Dispose runs in every case so the form's own
            // handles are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
