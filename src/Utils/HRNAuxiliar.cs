/*
 * Turns a numeric HRN result into one of eight risk bands and paints a set of form controls with
 * that band's value, classification, recommendation and colour. AtualizarHRNResidual and
 * AtualizarResultados each run the same band ladder on their own controls and hand the chosen
 * colour and texts to ConfigurarControles. ConfigurarControles writes them and then fits the risk
 * and assessment label fonts through FontAutoSizeUtils.AutoResizeFont. Labels that are not passed
 * in are looked up by control name on the form that holds the value label.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.Utils
{
    public static class HRNAuxiliar
    {
        /// <summary>
        /// label37 and label40 may be omitted, in which case they are searched for by name on the
        /// form that owns lbl_resultado_hrn_depois.
        /// </summary>
        public static void AtualizarHRNResidual(
            double resultadoFinal,
            Panel evpnl311,           // Panel para valor numérico
            Panel evpnl331,           // Panel para classificação
            MemoEdit mmo5,            // MemoEdit para recomendações
            Label lbl_resultado_hrn_depois,  // Label para valor
            Label label37 = null,     // Label para risco - opcional
            Label label40 = null)     // Label para avaliação - opcional
        {
            // Buscar controles automaticamente se não fornecidos
            if (label37 == null || label40 == null)
            {
                // If the value label is null or not yet placed on a form, formPai is null, both
                // lookups yield null, and the risk and assessment labels are then skipped.
                Form formPai = lbl_resultado_hrn_depois?.FindForm();
                if (label37 == null)
                    label37 = formPai?.Controls.Find("label37", true).FirstOrDefault() as Label;
                if (label40 == null)
                    label40 = formPai?.Controls.Find("label40", true).FirstOrDefault() as Label;
            }

            // Configurar cores e textos conforme a faixa do resultado
            if (resultadoFinal <= 1)
            {
                // Bands are closed at their upper bound: exactly 5 is Muito Baixo while 5.01 is
                // Baixo. Zero and negative results also land in this first band.
                ConfigurarControles(evpnl311, evpnl331, mmo5, lbl_resultado_hrn_depois, label37, label40,
                    Color.Green, "Desprezível", "Considerar possíveis ações. Manter as medidas de proteção.", resultadoFinal);
            }
            else if (resultadoFinal > 1 && resultadoFinal <= 5)
            {
                // Each lower test repeats what the previous branch already excluded, so only the
                // upper bound decides the band.
                ConfigurarControles(evpnl311, evpnl331, mmo5, lbl_resultado_hrn_depois, label37, label40,
                    Color.Green, "Muito Baixo", "Considerar possíveis ações. Manter as medidas de proteção.", resultadoFinal);
            }
            else if (resultadoFinal > 5 && resultadoFinal <= 10)
            {
                // Example: 8 fails <= 1 and <= 5, then passes > 5 && <= 10, so the controls turn
                // orange and read Baixo.
                ConfigurarControles(evpnl311, evpnl331, mmo5, lbl_resultado_hrn_depois, label37, label40,
                    Color.Orange, "Baixo", "Garantir que as medidas atuais de proteção são eficazes. Aprimorar com ações complementares.", resultadoFinal);
            }
            else if (resultadoFinal > 10 && resultadoFinal <= 50)
            {
                ConfigurarControles(evpnl311, evpnl331, mmo5, lbl_resultado_hrn_depois, label37, label40,
                    Color.Orange, "Significante", "Garantir que as medidas atuais de proteção são eficazes. Aprimorar com ações complementares.", resultadoFinal);
            }
            else if (resultadoFinal > 50 && resultadoFinal <= 100)
            {
                // Alto and Muito Alto share the red colour and the same recommendation text; only
                // the classification differs.
                ConfigurarControles(evpnl311, evpnl331, mmo5, lbl_resultado_hrn_depois, label37, label40,
                    Color.Red, "Alto", "Devem ser realizadas ações para reduzir ou eliminar o risco. Garantir a implementação de proteções ou dispositivos de segurança.", resultadoFinal);
            }
            else if (resultadoFinal > 100 && resultadoFinal <= 500)
            {
                ConfigurarControles(evpnl311, evpnl331, mmo5, lbl_resultado_hrn_depois, label37, label40,
                    Color.Red, "Muito Alto", "Devem ser realizadas ações para reduzir ou eliminar o risco. Garantir a implementação de proteções ou dispositivos de segurança.", resultadoFinal);
            }
            else if (resultadoFinal > 500 && resultadoFinal <= 1000)
            {
                ConfigurarControles(evpnl311, evpnl331, mmo5, lbl_resultado_hrn_depois, label37, label40,
                    Color.Black, "Extremo", "Ação imediata para reduzir ou eliminar o risco.", resultadoFinal);
            }
            else if (resultadoFinal > 1000)
            {
                // NaN matches none of the comparisons, so a NaN result leaves every control as it
                // was.
                ConfigurarControles(evpnl311, evpnl331, mmo5, lbl_resultado_hrn_depois, label37, label40,
                    Color.Black, "Inaceitável", "Interromper a atividade até eliminação ou redução do risco.", resultadoFinal);
            }
        }
        /// <summary>
        /// Applies the same band table as AtualizarHRNResidual to the other control set; here
        /// label35 and label36 are always looked up by name and cannot be passed in.
        /// </summary>
        public static void AtualizarResultados(
            double resultadoFinal1,
            Panel panel13,                    // Panel para valor numérico
            Panel panel14,                    // Panel para classificação
            MemoEdit memo9,                   // MemoEdit para recomendações
            Label lbl_resultado_hrn_antes) // Label para valor
        {
            // FindForm runs once per lookup; a null value label, or one not on a form, gives null
            // for both labels.
            var label35 = lbl_resultado_hrn_antes?.FindForm()?.Controls.Find("label35", true).FirstOrDefault() as Label;
            var label36 = lbl_resultado_hrn_antes?.FindForm()?.Controls.Find("label36", true).FirstOrDefault() as Label;
         
            if (resultadoFinal1 <= 1)
            {
                // Thresholds, colours and texts must be kept in step with AtualizarHRNResidual,
                // because the two ladders are separate copies.
                ConfigurarControles(panel13, panel14, memo9, lbl_resultado_hrn_antes, label35, label36,
                    Color.Green, "Desprezível", "Considerar possíveis ações. Manter as medidas de proteção.", resultadoFinal1);
            }
            else if (resultadoFinal1 > 1 && resultadoFinal1 <= 5)
            {
                ConfigurarControles(panel13, panel14, memo9, lbl_resultado_hrn_antes, label35, label36,
                    Color.Green, "Muito Baixo", "Considerar possíveis ações. Manter as medidas de proteção.", resultadoFinal1);
            }
            else if (resultadoFinal1 > 5 && resultadoFinal1 <= 10)
            {
                ConfigurarControles(panel13, panel14, memo9, lbl_resultado_hrn_antes, label35, label36,
                    Color.Orange, "Baixo", "Garantir que as medidas atuais de proteção são eficazes. Aprimorar com ações complementares.", resultadoFinal1);
            }
            else if (resultadoFinal1 > 10 && resultadoFinal1 <= 50)
            {
                ConfigurarControles(panel13, panel14, memo9, lbl_resultado_hrn_antes, label35, label36,
                    Color.Orange, "Significante", "Garantir que as medidas atuais de proteção são eficazes. Aprimorar com ações complementares.", resultadoFinal1);
            }
            else if (resultadoFinal1 > 50 && resultadoFinal1 <= 100)
            {
                ConfigurarControles(panel13, panel14, memo9, lbl_resultado_hrn_antes, label35, label36,
                    Color.Red, "Alto", "Devem ser realizadas ações para reduzir ou eliminar o risco. Garantir a implementação de proteções ou dispositivos de segurança.", resultadoFinal1);
            }
            else if (resultadoFinal1 > 100 && resultadoFinal1 <= 500)
            {
                ConfigurarControles(panel13, panel14, memo9, lbl_resultado_hrn_antes, label35, label36,
                    Color.Red, "Muito Alto", "Devem ser realizadas ações para reduzir ou eliminar o risco. Garantir a implementação de proteções ou dispositivos de segurança.", resultadoFinal1);
            }
            else if (resultadoFinal1 > 500 && resultadoFinal1 <= 1000)
            {
                ConfigurarControles(panel13, panel14, memo9, lbl_resultado_hrn_antes, label35, label36,
                    Color.Black, "Extremo", "Ação imediata para reduzir ou eliminar o risco.", resultadoFinal1);
            }
            else if (resultadoFinal1 > 1000)
            {
                ConfigurarControles(panel13, panel14, memo9, lbl_resultado_hrn_antes, label35, label36,
                    Color.Black, "Inaceitável", "Interromper a atividade até eliminação ou redução do risco.", resultadoFinal1);
            }
        }
        /// <summary>
        /// memoRecomendacoes, labelRisco and labelAvaliacao are optional and skipped when null; the
        /// two panels and the value label are written directly.
        /// </summary>
        private static void ConfigurarControles(Panel panelValor, Panel panelClassificacao, MemoEdit memoRecomendacoes,
            Label labelValor, Label labelRisco, Label labelAvaliacao, Color cor, string classificacao, string recomendacao, double valor)
        {
            // Aplicar textos e valores
            panelValor.Text = valor.ToString("F2");
            panelClassificacao.Text = classificacao;
            if (memoRecomendacoes != null)
                memoRecomendacoes.Text = recomendacao;
            // F2 gives two decimals under the current culture, so 7.5 shows as 7.50 or 7,50
            // depending on the culture.
            labelValor.Text = valor.ToString("F2");
            if (labelRisco != null)
            {
                // The fresh text is passed to AutoResizeFont explicitly. Sizes are tried from 20pt
                // downward in 0.5pt steps until the text fits inside the label less 4px on each
                // side, with 8pt as the fallback.
                labelRisco.Text = classificacao;
                // Aplicar cor de fundo nos labels para consistência visual
                labelRisco.BackColor = cor;
                // White text is used for every band, including green and orange.
                labelRisco.ForeColor = Color.White;
                
                // Aplicar auto-dimensionamento de fonte
                FontAutoSizeUtils.AutoResizeFont(labelRisco, classificacao);
            }
            if (labelAvaliacao != null)
            {
                // The longer recommendation text goes through the same font fitting as the risk
                // label, which replaces the label's Font object.
                labelAvaliacao.Text = recomendacao;
                labelAvaliacao.BackColor = cor;
                labelAvaliacao.ForeColor = Color.White;
                
                // Aplicar auto-dimensionamento de fonte
                FontAutoSizeUtils.AutoResizeFont(labelAvaliacao, recomendacao);
            }
            if (labelValor != null)
            {
                // The value label gets the band colour but no font fitting, so its designed font
                // size stays.
                labelValor.BackColor = cor;
                labelValor.ForeColor = Color.White;
            }
        }
    }
}
