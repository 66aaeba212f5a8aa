using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao.Utils
{
    /// <summary>
    /// Utilitário para cálculos HRN (Hazard Risk Number)
    /// </summary>
    public static class HRNCalculator
    {
        /// <summary>
        /// Calcula o HRN atual baseado nos 4 comboboxes ComboBoxEdit
        /// </summary>
        /// <param name="comboBoxEdit1">ComboBoxEdit para Probabilidade</param>
        /// <param name="comboBoxEdit2">ComboBoxEdit para Frequencia</param>
        /// <param name="comboBoxEdit3">ComboBoxEdit para Severidade</param>
        /// <param name="comboBoxEdit4">ComboBoxEdit para Número de Pessoas</param>
        /// <param name="lbl_resultado_hrn_antes">Label onde será exibido o resultado</param>
        public static void CalcularHRNAtual(
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4,
            System.Windows.Forms.Label lbl_resultado_hrn_antes,
            System.Windows.Forms.Panel panel13,
            System.Windows.Forms.Panel panel14,
            DevExpress.XtraEditors.MemoEdit memo9)
        {
            // Any exception from here on (for example a null combo box) is caught below, and the
            // label then shows "ERRO" instead of a number.
            try
            {
                // Extrair valores numéricos dos ComboBoxEdit
                double probabilidade = ExtrairValorNumerico(comboBoxEdit1.Text);
                // Each value is 0 when the combo box is empty or its text does not parse. Zero is
                // used as the marker for "not chosen".
                double frequencia = ExtrairValorNumerico(comboBoxEdit2.Text);
                double severidade_frequencia = ExtrairValorNumerico(comboBoxEdit3.Text);
                double pessoas = ExtrairValorNumerico(comboBoxEdit4.Text);


                // Verificar se todos os itens foram preenchidos
                double hrnAtual = 1.0;
                // Only factors above zero are multiplied in. A missing choice therefore acts as a
                // neutral 1 and does not turn the product into 0. Example: 5 × 2.5 with the other
                // two empty shows 12.50.
                int itensPreenchidos = 0;

                // Negative parsed values are skipped like empty ones, so the product never picks
                // up a sign change.
                if (probabilidade > 0)
                {
                    hrnAtual *= probabilidade;
                    itensPreenchidos++;
                }

                if (frequencia > 0)
                {
                    hrnAtual *= frequencia;
                    itensPreenchidos++;
                }

                if (severidade_frequencia > 0)
                {
                    hrnAtual *= severidade_frequencia;
                    itensPreenchidos++;
                }

                if (pessoas > 0)
                {
                    hrnAtual *= pessoas;
                    itensPreenchidos++;
                }

                // Se nenhum item foi preenchido, resultado é 0
                if (itensPreenchidos == 0)
                {
                    // Without this reset the starting value 1.0 would be shown as "1.00" when
                    // nothing is selected.
                    hrnAtual = 0.0;
                }

                // Atualizar label com resultado
                lbl_resultado_hrn_antes.Text = hrnAtual.ToString("F2");

                // Chamar método da HRNAuxiliar para atualizar outros resultados
                if (itensPreenchidos == 4)
                {
                    // Todos preenchidos - usar função completa
                    HRNAuxiliar.AtualizarResultados(hrnAtual, panel13, panel14, memo9, lbl_resultado_hrn_antes);
                }
                else
                {
                    // Nem todos preenchidos - limpar campos dependentes
                    panel13.Text = "";
                    // With fewer than four factors the partial product is still shown on the
                    // label. The dependent panels and memo are cleared so that no classification
                    // is left over from an earlier complete set.
                    panel14.Text = "";
                    panel13.BackColor = SystemColors.Control;
                    panel14.BackColor = SystemColors.Control;
                    // memo9 may be null and is skipped. panel13 and panel14 are used without a
                    // check, so a null panel falls into the catch.
                    memo9?.Clear();
                    if (memo9 != null) memo9.BackColor = SystemColors.Control;
                }
            }
            catch (Exception)
            {
                // Em caso de erro, definir valor padrão
                if (lbl_resultado_hrn_antes != null)
                {
                    // Only the label is marked. Panels and memo keep whatever state they had
                    // before the failure.
                    lbl_resultado_hrn_antes.Text = "ERRO";
                }
            }
        }

        /// <summary>
        /// Calcula o HRN Residual baseado nos 4 comboboxes ComboBoxEdit
        /// </summary>
        /// <param name="comboBoxEdit8">ComboBoxEdit para Probabilidade Residual</param>
        /// <param name="comboBoxEdit7">ComboBoxEdit para Frequencia Residual</param>
        /// <param name="comboBoxEdit6">ComboBoxEdit para Severidade</param>
        /// <param name="comboBoxEdit5">ComboBoxEdit para Número de Pessoas</param>
        /// <param name="label39">Label onde será exibido o resultado</param>
        public static void CalcularHRNResidual(
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit8,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit7,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6,
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5,
            System.Windows.Forms.Label label39,
            System.Windows.Forms.Panel evpnl311,
            System.Windows.Forms.Panel evpnl331,
            DevExpress.XtraEditors.MemoEdit mmo5,
            System.Windows.Forms.Label label37 = null,
            System.Windows.Forms.Label label40 = null)
        {
            // Same contract as CalcularHRNAtual: the partial product is shown, and classification
            // happens only when all four factors are above zero.
            try
            {
                // Extrair valores numéricos dos ComboBoxEdit
                double probabilidade = ExtrairValorNumerico(comboBoxEdit8.Text);
                double frequencia = ExtrairValorNumerico(comboBoxEdit7.Text);
                double severidade = ExtrairValorNumerico(comboBoxEdit6.Text);
                double numeroPessoas = ExtrairValorNumerico(comboBoxEdit5.Text);

                // When all four are positive, the direct product gives the same result as the loop
                // below. The branch only sets itensPreenchidos to 4 directly.
                double hrnResidual;
                int itensPreenchidos = 0;

                // Verificar se todos os itens foram preenchidos para usar a mesma lógica do HRN Atual
                if (probabilidade > 0 && frequencia > 0 && severidade > 0 && numeroPessoas > 0)
                {
                    // Todos preenchidos - usar a mesma lógica do CalcularHRN_Atual
                    hrnResidual = probabilidade * frequencia * severidade * numeroPessoas;
                    itensPreenchidos = 4;
                }
                else
                {
                    // Calcular com valores disponíveis (mesma lógica do HRN Atual)
                    hrnResidual = 1.0;
                    // Skipped factors act as 1. Example: probability 1 and severity 4 alone give
                    // 4.00.
                    itensPreenchidos = 0;

                    if (probabilidade > 0)
                    {
                        hrnResidual *= probabilidade;
                        itensPreenchidos++;
                    }

                    if (frequencia > 0)
                    {
                        hrnResidual *= frequencia;
                        itensPreenchidos++;
                    }

                    if (severidade > 0)
                    {
                        hrnResidual *= severidade;
                        itensPreenchidos++;
                    }

                    if (numeroPessoas > 0)
                    {
                        hrnResidual *= numeroPessoas;
                        itensPreenchidos++;
                    }
                }

                // Se nenhum item foi preenchido, resultado é 0
                if (itensPreenchidos == 0)
                {
                    // Keeps "0.00" rather than "1.00" when no residual factor has been chosen.
                    hrnResidual = 0.0;
                }

                // Atualizar label com resultado
                label39.Text = hrnResidual.ToString("F2");

                // Chamar método da HRNAuxiliar para atualizar outros resultados
                if (itensPreenchidos == 4)
                {
                    // Todos preenchidos - usar função completa
                    HRNAuxiliar.AtualizarHRNResidual(hrnResidual, evpnl311, evpnl331, mmo5, label39, label37, label40);
                }
                else
                {
                    // Nem todos preenchidos - limpar campos dependentes
                    evpnl311.Text = "";
                    // Partial input clears every dependent display so it does not contradict the
                    // partial number on label39.
                    evpnl331.Text = "";
                    evpnl311.BackColor = SystemColors.Control;
                    evpnl331.BackColor = SystemColors.Control;
                    // mmo5, label37 and label40 are optional and skipped when null. The two panels
                    // are required.
                    mmo5?.Clear();
                    if (mmo5 != null) mmo5.BackColor = SystemColors.Control;
                    
                    // Limpar labels 37 e 40 se fornecidos
                    if (label37 != null)
                    {
                        // Colors are reset to system defaults because AtualizarHRNResidual may
                        // have tinted these labels on an earlier complete calculation.
                        label37.Text = "";
                        label37.BackColor = SystemColors.Control;
                        label37.ForeColor = SystemColors.ControlText;
                    }
                    
                    if (label40 != null)
                    {
                        label40.Text = "";
                        label40.BackColor = SystemColors.Control;
                        label40.ForeColor = SystemColors.ControlText;
                    }
                }
            }
            catch (Exception)
            {
                // Em caso de erro, definir valor padrão
                if (label39 != null)
                {
                    // On failure only label39 changes. The dependent panels keep their earlier
                    // state.
                    label39.Text = "ERRO";
                }
            }
        }

        /// <summary>
        /// Extrai o valor numérico do texto do ComboBox
        /// </summary>
        /// <param name="texto">Texto do item selecionado</param>
        /// <returns>Valor numérico extraído</returns>
        private static double ExtrairValorNumerico(string texto)
        {
            // Empty or null text returns 0, which the callers read as "not selected".
            if (string.IsNullOrEmpty(texto))
                return 0.0;

            // Procurar pelo separador " - " que indica o valor numérico
            int indexSeparador = texto.IndexOf('-');
            // The first '-' ends the number. Index 0 is rejected, so a text that starts with '-'
            // (a negative number) returns 0.
            if (indexSeparador > 0)
            {
                // Extrair a parte antes do separador (que é o valor numérico)
                string valorTexto = texto.Substring(0, indexSeparador - 1).Trim().Replace(',', '.');

                // Converter para double usando InvariantCulture (ponto como separador decimal)
                if (double.TryParse(valorTexto, System.Globalization.NumberStyles.Float, 
                    System.Globalization.CultureInfo.InvariantCulture, out double valor))
                {
                    // A comma is swapped for a point before parsing with the invariant culture, so
                    // "0,033" reads as 0.033 whatever the OS culture is.
                    return valor;
                }
            }

            // A text with no '-' (typed free text) or an unparsable number gives 0, the same as
            // empty.
            return 0.0;
        }
        
        /// <summary>
        /// Extrai apenas a descrição do texto do ComboBox (sem o valor numérico)
        /// </summary>
        /// <param name="texto">Texto completo do item selecionado</param>
        /// <returns>Descrição extraída</returns>
        public static string ExtrairDescricao(string texto)
        {
            // Empty input gives an empty string, never null.
            if (string.IsNullOrEmpty(texto))
                return "";

            // Procurar pelo separador " - " que indica o valor numérico
            int indexSeparador = texto.IndexOf('-');
            // Splits at the first '-'. For "1 - 1-2 Pessoas" this returns "1-2 Pessoas", because
            // the later hyphen stays in the description.
            if (indexSeparador > 0)
            {
                // Extrair a parte após o separador (que é a descrição)
                return texto.Substring(indexSeparador + 1).Trim();
            }

            // Without a separator the whole text is treated as the description.
            return texto; // Se não houver separador, retorna o texto completo
        }

        /// <summary>
        /// Obtém os valores numéricos para cada categoria HRN
        /// </summary>
        /// <returns>Dicionário com categoria e valores</returns>
        public static System.Collections.Generic.Dictionary<string, double[]> ObterValoresHRN()
        {
            // A new dictionary is built on every call, so callers may change it freely. Each array
            // lines up index by index with the texts in ObterDescricoesHRN. Both must be edited
            // together, or the parsed numbers will no longer match these values.
            return new System.Collections.Generic.Dictionary<string, double[]>
            {
                // Probabilidade: 0.033, 1, 1.5, 5, 8, 10, 15
                ["Probabilidade"] = new double[] { 0.033, 1.0, 1.5, 5.0, 8.0, 10.0, 15.0 },

                // Frequencia: 0.5, 1, 1.5, 2.5, 4, 5
                ["Frequencia"] = new double[] { 0.5, 1.0, 1.5, 2.5, 4.0, 5.0 },

                // Severidade: 0.1, 0.5, 1, 2, 4, 6, 8, 15
                ["Severidade"] = new double[] { 0.1, 0.5, 1.0, 2.0, 4.0, 6.0, 8.0, 15.0 },

                // NumeroPessoas: 1, 2, 4, 8, 12
                ["NumeroPessoas"] = new double[] { 1.0, 2.0, 4.0, 8.0, 12.0 }
            };
        }

        /// <summary>
        /// Obtém as descrições para cada categoria HRN
        /// </summary>
        /// <returns>Dicionário com categoria e descrições</returns>
        public static System.Collections.Generic.Dictionary<string, string[]> ObterDescricoesHRN()
        {
            // Every entry must keep the "number - text" form with a comma as the decimal mark.
            // ExtrairValorNumerico depends on the " - " spacing and on the number coming first.
            return new System.Collections.Generic.Dictionary<string, string[]>
            {
                // Probabilidade
                ["Probabilidade"] = new string[]
                {
                    "0,033 - Quase impossível",
                    "1 - Muito improvável",
                    "1,5 - Improvável",
                    "5 - Possível",
                    "8 - Provável",
                    "10 - Muito provável",
                    "15 - Certamente"
                },

                // Frequencia
                ["Frequencia"] = new string[]
                {
                    "0,5 - Anualmente",
                    "1 - Mensalmente",
                    "1,5 - Semanalmente",
                    "2,5 - Diariamente",
                    "4 - Em termos de hora",
                    "5 - Constantemente"
                },

                // Severidade
                ["Severidade"] = new string[]
                {
                    "0,1 - Arranhão / Contusão Leve",
                    "0,5 - Laceração / Leves Problemas de Saúde",
                    "1 - Fratura de Ossos Pequenos / Enfermidade Leve",
                    "2 - Fratura de Ossos Grandes / Enfermidade Leve",
                    "4 - Fratura / Enfermidade Grave",
                    "6 - Perda de Um Membro ou Olho / Enfermidade",
                    "8 - Perda de Dois Membros ou Olhos / Enfermidade",
                    "15 - Fatalidade"
                },

                // NumeroPessoas
                ["NumeroPessoas"] = new string[]
                {
                    "1 - 1-2 Pessoas",
                    "2 - 3-7 Pessoas",
                    "4 - 8-15 Pessoas",
                    "8 - 16-50 Pessoas",
                    "12 - Mais de 50 Pessoas"
                }
            };
        }

        /// <summary>
        /// Verifica se todos os ComboBoxEdit têm valores selecionados
        /// </summary>
        /// <param name="comboBoxes">ComboBoxEdit para verificar</param>
        /// <returns>True se todos têm valores selecionados</returns>
        public static bool TodosValoresSelecionados(params DevExpress.XtraEditors.ComboBoxEdit[] comboBoxes)
        {
            // An empty argument list returns true. A null combo box counts as not selected.
            foreach (var comboBox in comboBoxes)
            {
                // Only checks that some text is present. Text that does not parse still passes,
                // even though ExtrairValor would give 0 for it.
                if (comboBox == null || string.IsNullOrEmpty(comboBox.Text))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Extrai valor numérico de um ComboBoxEdit
        /// </summary>
        /// <param name="comboBox">ComboBoxEdit para extrair valor</param>
        /// <returns>Valor numérico extraído</returns>
        public static double ExtrairValor(DevExpress.XtraEditors.ComboBoxEdit comboBox)
        {
            // Null or empty gives 0, the same marker used by the calculations.
            if (comboBox == null || string.IsNullOrEmpty(comboBox.Text))
                return 0.0;
                
            return ExtrairValorNumerico(comboBox.Text);
        }

        /// <summary>
        /// Verifica se todas as seleções foram feitas em comboboxes
        /// </summary>
        /// <param name="comboBoxes">ComboBoxEdit para verificar</param>
        /// <returns>True se todas as seleções foram feitas</returns>
        public static bool VerificarSelecoesComboboxes(params DevExpress.XtraEditors.ComboBoxEdit[] comboBoxes)
        {
            return TodosValoresSelecionados(comboBoxes);
        }

        /// <summary>
        /// Processa todas as seleções e retorna array de valores numéricos
        /// </summary>
        /// <param name="comboBoxes">ComboBoxEdit para processar</param>
        /// <returns>Array com valores numéricos extraídos</returns>
        public static double[] ProcessarSelecoes(params DevExpress.XtraEditors.ComboBoxEdit[] comboBoxes)
        {
            // The result keeps the argument order, with 0 for each missing or unparsable
            // selection.
            var valores = new double[comboBoxes.Length];
            for (int i = 0; i < comboBoxes.Length; i++)
            {
                valores[i] = ExtrairValor(comboBoxes[i]);
            }
            return valores;
        }

        /// <summary>
        /// Obtém array de itens selecionados para HRN Atual (4 comboboxes)
        /// </summary>
        /// <param name="comboBox1">ComboBoxEdit para Probabilidade</param>
        /// <param name="comboBox2">ComboBoxEdit para Frequência</param>
        /// <param name="comboBox3">ComboBoxEdit para Severidade</param>
        /// <param name="comboBox4">ComboBoxEdit para Número de Pessoas</param>
        /// <returns>Array com 4 valores extraídos</returns>
        public static double[] ItensSelecionadosHRNAtual(
            DevExpress.XtraEditors.ComboBoxEdit comboBox1,
            DevExpress.XtraEditors.ComboBoxEdit comboBox2,
            DevExpress.XtraEditors.ComboBoxEdit comboBox3,
            DevExpress.XtraEditors.ComboBoxEdit comboBox4)
        {
            // The order is probability, frequency, severity, people, the same as in
            // CalcularHRNAtual.
            return ProcessarSelecoes(comboBox1, comboBox2, comboBox3, comboBox4);
        }

        /// <summary>
        /// Obtém array de itens selecionados para HRN Residual (4 comboboxes)
        /// </summary>
        /// <param name="comboBox8">ComboBoxEdit para Probabilidade Residual</param>
        /// <param name="comboBox7">ComboBoxEdit para Frequência Residual</param>
        /// <param name="comboBox6">ComboBoxEdit para Severidade Residual</param>
        /// <param name="comboBox5">ComboBoxEdit para Número de Pessoas Residual</param>
        /// <returns>Array com 4 valores extraídos</returns>
        public static double[] ItensSelecionadosHRNResidual(
            DevExpress.XtraEditors.ComboBoxEdit comboBox8,
            DevExpress.XtraEditors.ComboBoxEdit comboBox7,
            DevExpress.XtraEditors.ComboBoxEdit comboBox6,
            DevExpress.XtraEditors.ComboBoxEdit comboBox5)
        {
            // The arguments run from 8 down to 5 to keep the same factor order as
            // CalcularHRNResidual.
            return ProcessarSelecoes(comboBox8, comboBox7, comboBox6, comboBox5);
        }

    }
}
