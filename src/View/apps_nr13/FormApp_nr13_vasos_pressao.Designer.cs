using System;
using System.Windows.Forms;

namespace Gestao.View.apps_nr13
{
    partial class FormApp_nr13_vasos_pressao
    {
        /// <summary>
        /// Reseta condição de exclusão NR-13
        /// </summary>
        private void ResetarCondicoesExclusao(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.CheckEdit checkBox && checkBox.Checked)
            {
                // Limpar o memorando completamente
                memoResultado.Clear();
                
                // DESTAQUE: Exibir justificativa com preenchimento automático
                string justificativa;
                string condChave = checkBox.Name;

                if (Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(condChave, out justificativa))
                {
                    // Usar justificativa padronizada do sistema
                }
                else
                {
                    // Fallback para justificativa genérica
                    justificativa = "Fora do escopo da NR-13";
                }

                // Listar todas as condições marcadas
                var condicoesMarcadas = new System.Collections.Generic.List<string>();
                
                if (checkDiametroInterno.Checked && Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(checkDiametroInterno.Name, out string just1))
                    condicoesMarcadas.Add(just1);
                if (checkFibraVidro.Checked && Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(checkFibraVidro.Name, out string just2))
                    condicoesMarcadas.Add(just2);
                if (checkSistemaAuxiliar.Checked && Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(checkSistemaAuxiliar.Name, out string just3))
                    condicoesMarcadas.Add(just3);
                if (checkOcupacaoHumana.Checked && Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(checkOcupacaoHumana.Name, out string just4))
                    condicoesMarcadas.Add(just4);
                if (checkAcumuladores.Checked && Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(checkAcumuladores.Name, out string just5))
                    condicoesMarcadas.Add(just5);
                if (checkTrocadorPlacas.Checked && Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(checkTrocadorPlacas.Name, out string just6))
                    condicoesMarcadas.Add(just6);
                if (checkVasoSubmarino.Checked && Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(checkVasoSubmarino.Name, out string just7))
                    condicoesMarcadas.Add(just7);
                if (checkApenasVacuo.Checked && Gestao.Utils.Nr13NaoAplica.Justificativa.TryGetValue(checkApenasVacuo.Name, out string just8))
                    condicoesMarcadas.Add(just8);
                
                // Gerar memorando completo
                memoResultado.AppendText("# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13\n" +
                    "Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
                    "## 1. Enquadramento no escopo\n");
                foreach (var condicao in condicoesMarcadas)
                {
                    memoResultado.AppendText($"- **{condicao}**\n");
                }
                
                memoResultado.AppendText("\n## 8. Conclusão\n" +
                    "- **Não enquadra no escopo da NR-13**\n" +
                    "- Não é necessário seguir os requisitos da NR-13 para este equipamento\n\n" +
                    "## 9. Base legal consultada\n" +
                    "NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n");
                
                // Atualizar status bar
                statusLabelMessage1.Text = "🔶 Não enquadrado na NR-13";
                statusLabelMessage1.ForeColor = System.Drawing.Color.DarkOrange;
                statusStrip1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                statusLabelNr13.Text = $"NR13 - Fora de escopo: {justificativa}";
                
                // Limpar campos para indicar que não são aplicáveis
                comboFluidoTrabalho.EditValue = null;
                textPmo.EditValue = null;
                textVolume.EditValue = null;
                comboUnidadePmo.EditValue = null;
                comboUnidadeVolume.EditValue = null;
                textPvMpa.EditValue = null;
                textPvKpa.EditValue = null;
                textVisualExternoSemSpie.Text = "";
                textVisualInternoSemSpie.Text = "";
                textVisualExternoCOMSpie.Text = "";
                textVisualInternoComSpie.Text = "";
                textPrazoSemSpie.Text = "";
                textPrazoComSpie.Text = "";
                
                // Desabilitar também os campos de data
                dateVisualExterno.EditValue = null;
                dateVisualInterno.EditValue = null;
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
                
                dateVisualExterno.BackColor = System.Drawing.Color.LightGray;
                dateVisualInterno.BackColor = System.Drawing.Color.LightGray;
                dateVisualExternoSemSpie.BackColor = System.Drawing.Color.LightGray;
                dateVisualInternoSemSpie.BackColor = System.Drawing.Color.LightGray;
                dateVisualExternoComSpie.BackColor = System.Drawing.Color.LightGray;
                dateVisualInternoComSpie.BackColor = System.Drawing.Color.LightGray;
                
                memoResultado.Clear();
                // Limpar as datas também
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
                
                dateVisualExterno.BackColor = System.Drawing.Color.LightGray;
                dateVisualInterno.BackColor = System.Drawing.Color.LightGray;
                dateVisualExternoSemSpie.BackColor = System.Drawing.Color.LightGray;
                dateVisualInternoSemSpie.BackColor = System.Drawing.Color.LightGray;
                dateVisualExternoComSpie.BackColor = System.Drawing.Color.LightGray;
                dateVisualInternoComSpie.BackColor = System.Drawing.Color.LightGray;
                
                memoResultado.AppendText("# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13\n" +
                    "Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
                    "## 1. Enquadramento no escopo\n");
                foreach (var condicao in condicoesMarcadas)
                {
                    memoResultado.AppendText($"- **{condicao}**\n");
                }
                
                memoResultado.AppendText("\n## 2. Dados operacionais\n" +
                    $"- Fluido: {comboFluidoTrabalho.Text}\n" +
                    $"- P.M.O: {textPmo.Text} {comboUnidadePmo.Text}\n" +
                    $"- Volume: {textVolume.Text} {comboUnidadeVolume.Text}\n\n" +
                    "## 3. Conclusão\n" +
                    "- **Não enquadra no escopo da NR-13**\n" +
                    "- Não é necessário seguir os requisitos da NR-13 para este equipamento\n\n" +
                    "## 4. Base legal consultada\n" +
                    "NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n");
                
                // Atualizar status bar
                statusLabelMessage1.Text = "🔶 Não enquadrado na NR-13";
                statusLabelMessage1.ForeColor = System.Drawing.Color.DarkOrange;
                statusStrip1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                statusLabelNr13.Text = $"NR13 - Fora de escopo: {justificativa}";
            }
            else
            {
                // Reabilitar todos os campos de data
                dateVisualExterno.Enabled = true;
                dateVisualInterno.Enabled = true;
                dateVisualExternoSemSpie.Enabled = true;
                dateVisualInternoSemSpie.Enabled = true;
                dateVisualExternoComSpie.Enabled = true;
                dateVisualInternoComSpie.Enabled = true;
                
                dateVisualExterno.BackColor = System.Drawing.SystemColors.Window;
                dateVisualInterno.BackColor = System.Drawing.SystemColors.Window;
                dateVisualExternoSemSpie.BackColor = System.Drawing.SystemColors.Window;
                dateVisualInternoSemSpie.BackColor = System.Drawing.SystemColors.Window;
                dateVisualExternoComSpie.BackColor = System.Drawing.SystemColors.Window;
                dateVisualInternoComSpie.BackColor = System.Drawing.SystemColors.Window;
                
                // Verificar se há condições de exclusão ativas
                double? dint = checkDiametroInterno.Checked ? (double?)149 : null;
                bool isExcluido = Gestao.Utils.ClassificacaoNR13.IsExcluidoEscopoNR13(
                    dint,
                    checkFibraVidro.Checked,
                    checkSistemaAuxiliar.Checked,
                    checkOcupacaoHumana.Checked,
                    checkAcumuladores.Checked,
                    checkTrocadorPlacas.Checked,
                    checkVasoSubmarino.Checked,
                    false, // checkTubulacao não disponível
                    checkApenasVacuo.Checked,
                    0, // Pressão não especificada
                    null // FluidClass não especificado
                );
                
                if (!isExcluido)
                {
                    // Se não há exclusões, recalcular memorando normalmente
                    RecalcularMemorando(sender, e);
                    
                    // Reabilitar especificamente os campos de data que foram desabilitados
                    dateVisualExterno.Enabled = true;
                    dateVisualInterno.Enabled = true;
                    dateVisualExternoSemSpie.Enabled = true;
                    dateVisualInternoSemSpie.Enabled = true;
                    dateVisualExternoComSpie.Enabled = true;
                    dateVisualInternoComSpie.Enabled = true;
                    
                    dateVisualExterno.BackColor = System.Drawing.SystemColors.Window;
                    dateVisualInterno.BackColor = System.Drawing.SystemColors.Window;
                    dateVisualExternoSemSpie.BackColor = System.Drawing.SystemColors.Window;
                    dateVisualInternoSemSpie.BackColor = System.Drawing.SystemColors.Window;
                    dateVisualExternoComSpie.BackColor = System.Drawing.SystemColors.Window;
                    dateVisualInternoComSpie.BackColor = System.Drawing.SystemColors.Window;
                }
                // Se há exclusões, NÃO recalcular - manter a justificativa atual
            }
        }
        
        /// <summary>
        /// Verifica condição de apenas vácuo NR-13
        /// </summary>
        private void VerificarCondicaoVacuo(object sender, EventArgs e)
        {
            if (checkApenasVacuo.Checked)
            {
                // Obter valores atuais
                string fluido = comboFluidoTrabalho.EditValue?.ToString() ?? comboFluidoTrabalho.Text;
                var fluidClass = Gestao.Utils.ClassificacaoNR13.ClassificarFluido(fluido);

                // Converter pressão para kPa se necessário
                double pressaoManometrica = 0;
                if (double.TryParse(textPmo.EditValue?.ToString()?.Replace(",", "."),
                    System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture,
                    out pressaoManometrica))
                {
                    Gestao.Utils.ConversaoUnidades.UnidadePressao unidadeOrigem =
                        Gestao.Utils.ConversaoUnidades.StringParaUnidadePressao(comboUnidadePmo.EditValue?.ToString() ?? comboUnidadePmo.Text);
                    double pressaoKPa = Gestao.Utils.ConversaoUnidades.ConverterPressao(
                        Math.Abs(pressaoManometrica), unidadeOrigem,
                        Gestao.Utils.ConversaoUnidades.UnidadePressao.KPa);

                    // CRITÉRIO: A condição é considerada apenas se:
                    // 1. A pressão efetivamente de vácuo for <= 5 kPa (ou equivalente)
                    // 2. O fluido for de Classes B, C ou D
                    if (pressaoKPa <= 5 && fluidClass != Gestao.Utils.FluidClass.A)
                    {
                        // Limpar memorando completamente
                        memoResultado.Clear();

                        // DESTAQUE: Exibir justificativa com preenchimento automático
                        string justificativa = Gestao.Utils.Nr13NaoAplica.Justificativa["checkApenasVacuo"];
                        
                        // Limpar periodicidades quando não se aplica (vácuo)
                        textVisualExternoSemSpie.Text = "";
                        textVisualInternoSemSpie.Text = "";
                        textVisualExternoCOMSpie.Text = "";
                        textVisualInternoComSpie.Text = "";
                        textPrazoSemSpie.Text = "";
                        textPrazoComSpie.Text = "";
                        
                        // Desabilitar também os campos de data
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
                        
                        dateVisualExterno.BackColor = System.Drawing.Color.LightGray;
                        dateVisualInterno.BackColor = System.Drawing.Color.LightGray;
                        dateVisualExternoSemSpie.BackColor = System.Drawing.Color.LightGray;
                        dateVisualInternoSemSpie.BackColor = System.Drawing.Color.LightGray;
                        dateVisualExternoComSpie.BackColor = System.Drawing.Color.LightGray;
                        dateVisualInternoComSpie.BackColor = System.Drawing.Color.LightGray;
                        
                        memoResultado.AppendText("# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO NR-13\n" +
                            "Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
                            "## 1. Enquadramento no escopo\n" +
                            $"- **{justificativa}**\n" +
                            $"- Vácuo: {pressaoKPa:F2} kPa ≤ 5 kPa\n" +
                            $"- Fluido: {fluido} (Classe {fluidClass})\n\n" +
                            "## 8. Conclusão\n" +
                            "- **Não enquadra no escopo da NR-13**\n" +
                            "- Não é necessário seguir os requisitos da NR-13 para este equipamento\n\n" +
                            "## 9. Base legal consultada\n" +
                            "NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n");
                        
                        // Atualizar status bar
                        statusLabelMessage1.Text = "🔶 Não enquadrado na NR-13";
                        statusLabelMessage1.ForeColor = System.Drawing.Color.DarkOrange;
                        statusStrip1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                        statusLabelNr13.Text = $"NR13 - {justificativa}";
                    }
                    else
                    {
                        // Se não atende às condições para Apenas Vácuo, recalcular memorando normalmente
                        RecalcularMemorando(sender, e);
                    }
                }
            }
            else
            {
                // Se checkApenasVacuo foi desmarcado, reabilitar campos e recalcular
                RecalcularMemorando(sender, e);
                
                // Reabilitar especificamente os campos de data que foram desabilitados
                dateVisualExterno.Enabled = true;
                dateVisualInterno.Enabled = true;
                dateVisualExternoSemSpie.Enabled = true;
                dateVisualInternoSemSpie.Enabled = true;
                dateVisualExternoComSpie.Enabled = true;
                dateVisualInternoComSpie.Enabled = true;
                
                dateVisualExterno.BackColor = System.Drawing.SystemColors.Window;
                dateVisualInterno.BackColor = System.Drawing.SystemColors.Window;
                dateVisualExternoSemSpie.BackColor = System.Drawing.SystemColors.Window;
                dateVisualInternoSemSpie.BackColor = System.Drawing.SystemColors.Window;
                dateVisualExternoComSpie.BackColor = System.Drawing.SystemColors.Window;
                dateVisualInternoComSpie.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        
        /// <summary>
        /// Atualiza automaticamente as datas futuras quando a data de inspeção visual externa ou interna é alterada
        /// </summary>
        private void AtualizarDatasFuturas(object sender, EventArgs e)
        {
            try
            {
                // Verificar se os campos de entrada têm valores
                if (string.IsNullOrEmpty(textVisualExternoSemSpie.Text) ||
                    string.IsNullOrEmpty(textVisualInternoSemSpie.Text) ||
                    string.IsNullOrEmpty(textVisualExternoCOMSpie.Text) ||
                    string.IsNullOrEmpty(textVisualInternoComSpie.Text))
                {
                    return;
                }

                // Calcular valores numéricos (lida com "a critério")
                int visualExternoSemSpie = int.TryParse(textVisualExternoSemSpie.Text, out int result1) ? result1 : 0;
                int visualInternoSemSpie = textVisualInternoSemSpie.Text == "a critério" ? 0 : (int.TryParse(textVisualInternoSemSpie.Text, out int result2) ? result2 : 0);
                int visualExternoComSpie = int.TryParse(textVisualExternoCOMSpie.Text, out int result3) ? result3 : 0;
                int visualInternoComSpie = textVisualInternoComSpie.Text == "a critério" ? 0 : (int.TryParse(textVisualInternoComSpie.Text, out int result4) ? result4 : 0);
                    
                // Atualizar datas futuras baseadas nas datas de visual externa
                if (sender == dateVisualExterno && dateVisualExterno.EditValue != null)
                {
                    DateTime dataBaseExterna = Convert.ToDateTime(dateVisualExterno.EditValue);
                    
                    if (textVisualExternoSemSpie.Text != "a critério" && visualExternoSemSpie > 0)
                    {
                        dateVisualExternoSemSpie.EditValue = dataBaseExterna.AddYears(visualExternoSemSpie);
                    }
                    else
                    {
                        dateVisualExternoSemSpie.EditValue = null;
                    }
                    
                    if (textVisualExternoCOMSpie.Text != "a critério" && visualExternoComSpie > 0)
                    {
                        dateVisualExternoComSpie.EditValue = dataBaseExterna.AddYears(visualExternoComSpie);
                    }
                    else
                    {
                        dateVisualExternoComSpie.EditValue = null;
                    }
                }
                
                // Atualizar datas futuras baseadas nas datas de visual interna
                if (sender == dateVisualInterno && dateVisualInterno.EditValue != null)
                {
                    DateTime dataBaseInterna = Convert.ToDateTime(dateVisualInterno.EditValue);
                    
                    if (textVisualInternoSemSpie.Text != "a critério" && visualInternoSemSpie > 0)
                    {
                        dateVisualInternoSemSpie.EditValue = dataBaseInterna.AddYears(visualInternoSemSpie);
                    }
                    else
                    {
                        dateVisualInternoSemSpie.EditValue = null;
                    }
                    
                    if (textVisualInternoComSpie.Text != "a critério" && visualInternoComSpie > 0)
                    {
                        dateVisualInternoComSpie.EditValue = dataBaseInterna.AddYears(visualInternoComSpie);
                    }
                    else
                    {
                        dateVisualInternoComSpie.EditValue = null;
                    }
                }
            }
            catch (Exception)
            {
                // Erro silencioso - não exibe erro para não atrapalhar o usuário
            }
        }
        
        /// <summary>
        /// Atualiza automaticamente as datas futuras quando as datas de visual são alteradas na outra seção
        /// </summary>
        private void AtualizarDatasFuturasAutomatico()
        {
            try
            {
                // Verificar se os campos de entrada têm valores
                if (string.IsNullOrEmpty(textVisualExternoSemSpie.Text) ||
                    string.IsNullOrEmpty(textVisualInternoSemSpie.Text) ||
                    string.IsNullOrEmpty(textVisualExternoCOMSpie.Text) ||
                    string.IsNullOrEmpty(textVisualInternoComSpie.Text))
                {
                    return;
                }

                // Calcular valores numéricos (lida com "a critério")
                int visualExternoSemSpie = int.TryParse(textVisualExternoSemSpie.Text, out int result1) ? result1 : 0;
                int visualInternoSemSpie = textVisualInternoSemSpie.Text == "a critério" ? 0 : (int.TryParse(textVisualInternoSemSpie.Text, out int result2) ? result2 : 0);
                int visualExternoComSpie = int.TryParse(textVisualExternoCOMSpie.Text, out int result3) ? result3 : 0;
                int visualInternoComSpie = textVisualInternoComSpie.Text == "a critério" ? 0 : (int.TryParse(textVisualInternoComSpie.Text, out int result4) ? result4 : 0);

                // Atualizar datas futuras baseadas na data inspeção externa
                if (dateVisualExterno.EditValue != null)
                {
                    DateTime dataBaseExterna = Convert.ToDateTime(dateVisualExterno.EditValue);
                    
                    if (textVisualExternoSemSpie.Text != "a critério" && visualExternoSemSpie > 0)
                    {
                        dateVisualExternoSemSpie.EditValue = dataBaseExterna.AddYears(visualExternoSemSpie);
                    }
                    else
                    {
                        dateVisualExternoSemSpie.EditValue = null;
                    }
                    
                    if (textVisualExternoCOMSpie.Text != "a critério" && visualExternoComSpie > 0)
                    {
                        dateVisualExternoComSpie.EditValue = dataBaseExterna.AddYears(visualExternoComSpie);
                    }
                    else
                    {
                        dateVisualExternoComSpie.EditValue = null;
                    }
                }
                
                // Atualizar datas futuras baseadas na data inspeção interna
                if (dateVisualInterno.EditValue != null)
                {
                    DateTime dataBaseInterna = Convert.ToDateTime(dateVisualInterno.EditValue);
                    
                    if (textVisualInternoSemSpie.Text != "a critério" && visualInternoSemSpie > 0)
                    {
                        dateVisualInternoSemSpie.EditValue = dataBaseInterna.AddYears(visualInternoSemSpie);
                    }
                    else
                    {
                        dateVisualInternoSemSpie.EditValue = null;
                    }
                    
                    if (textVisualInternoComSpie.Text != "a critério" && visualInternoComSpie > 0)
                    {
                        dateVisualInternoComSpie.EditValue = dataBaseInterna.AddYears(visualInternoComSpie);
                    }
                    else
                    {
                        dateVisualInternoComSpie.EditValue = null;
                    }
                }
            }
            catch (Exception)
            {
                // Erro silencioso - não exibe erro para não atrapalhar o usuário
            }
        }

        private void VídeoExplicativoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.VideoManager.OpenVasosPressaoNr13Video();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Erro ao abrir vídeo: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
