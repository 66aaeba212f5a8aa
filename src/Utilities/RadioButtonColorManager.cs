using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.Utilities
{
    /// <summary>
    /// Gerencia a mudança de cores de labels ocultos com base nas combinações ativas
    /// de S1/S2, F1/F2 e P1/P2.
    /// </summary>
    public class RadioButtonColorManager
    {
        #region Configuração

        // Dicionário que mapeia cada combinação para seus labels correspondentes
        private readonly Dictionary<string, List<Label>> _combinationLabels;
        
        // Cor quando o label está ativo
        private readonly Color _activeColor;
        
        // Cor padrão (quando não está ativo)
        private readonly Color _defaultColor;

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor da classe que inicializa o gerenciador de cores.
        /// </summary>
        /// <param name="activeColor">Cor a ser aplicada quando combinação ativa</param>
        /// <param name="defaultColor">Cor padrão para labels inativos</param>
        public RadioButtonColorManager(
            Color? activeColor = null,
            Color? defaultColor = null)
        {
            // Inactive labels return to defaultColor, which is SystemColors.Control unless another
            // color is given. PanelShapeColorManager instead resets to its initial gray.
            _activeColor = activeColor ?? Color.Navy;
            _defaultColor = defaultColor ?? SystemColors.Control;

            _combinationLabels = new Dictionary<string, List<Label>>();
            InitializeCombinations();
        }

        /// <summary>
        /// Inicializa o dicionário com todas as combinações possíveis.
        /// </summary>
        private void InitializeCombinations()
        {
            // These eight keys are the only accepted names. Lookup is case-sensitive and ordinal,
            // and GetActiveCombination produces exactly this S-F-P form.
            _combinationLabels["S1F1P1"] = new List<Label>();
            _combinationLabels["S1F1P2"] = new List<Label>();
            _combinationLabels["S1F2P1"] = new List<Label>();
            _combinationLabels["S1F2P2"] = new List<Label>();
            _combinationLabels["S2F1P1"] = new List<Label>();
            _combinationLabels["S2F1P2"] = new List<Label>();
            _combinationLabels["S2F2P1"] = new List<Label>();
            _combinationLabels["S2F2P2"] = new List<Label>();
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Registra um label para uma combinação específica.
        /// </summary>
        /// <param name="combination">Combinação (ex: S1F1P1)</param>
        /// <param name="label">Label a ser associado</param>
        public void RegisterLabel(string combination, Label label)
        {
            // Duplicates are not checked, so a label can appear under several combinations. A null
            // combination throws ArgumentNullException from ContainsKey.
            if (_combinationLabels.ContainsKey(combination) && label != null)
            {
                _combinationLabels[combination].Add(label);
            }
        }

        /// <summary>
        /// Registra múltiplos labels para uma combinação específica.
        /// </summary>
        /// <param name="combination">Combinação (ex: S1F1P1)</param>
        /// <param name="labels">Labels a serem associados</param>
        public void RegisterLabels(string combination, params Label[] labels)
        {
            if (_combinationLabels.ContainsKey(combination))
            {
                // Null labels are skipped, but an explicit null array throws.
                foreach (var label in labels.Where(l => l != null))
                {
                    _combinationLabels[combination].Add(label);
                }
            }
        }

        /// <summary>
        /// Atualiza as cores dos labels com base no estado dos radio buttons.
        /// </summary>
        /// <param name="s1Checked">Estado do radio S1</param>
        /// <param name="s2Checked">Estado do radio S2</param>
        /// <param name="f1Checked">Estado do radio F1</param>
        /// <param name="f2Checked">Estado do radio F2</param>
        /// <param name="p1Checked">Estado do radio P1</param>
        /// <param name="p2Checked">Estado do radio P2</param>
        public void UpdateColors(bool s1Checked, bool s2Checked, bool f1Checked, bool f2Checked, bool p1Checked, bool p2Checked)
        {
            // Primeiro, resetar todas as cores
            ResetAllColors();

            // Determinar a combinação ativa
            string activeCombination = GetActiveCombination(s1Checked, s2Checked, f1Checked, f2Checked, p1Checked, p2Checked);

            // Se uma combinação foi determinada, aplicar cor ativa
            if (!string.IsNullOrEmpty(activeCombination) && _combinationLabels.ContainsKey(activeCombination))
            {
                // The reset comes first, so a label registered under several combinations keeps
                // the active color when any of them is selected. If no pair has exactly one flag
                // set, every label stays at the default color.
                ApplyActiveColor(_combinationLabels[activeCombination]);
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Determina qual combinação está ativa com base nos estados dos radio buttons.
        /// </summary>
        /// <returns>String com a combinação ativa (ex: "S1F1P1") ou null se nenhuma/múltiplas</returns>
        private string GetActiveCombination(bool s1Checked, bool s2Checked, bool f1Checked, bool f2Checked, bool p1Checked, bool p2Checked)
        {
            // Verificar se exatamente um de cada grupo está selecionado
            if (s1Checked && !s2Checked || !s1Checked && s2Checked) { }
            else return null; // Nenhum ou múltiplos selecionados
            
            // Both flags false or both true means no combination. The method returns null and no
            // label is highlighted.
            if (f1Checked && !f2Checked || !f1Checked && f2Checked) { }
            else return null; // Nenhum ou múltiplos selecionados
            
            if (p1Checked && !p2Checked || !p1Checked && p2Checked) { }
            else return null; // Nenhum ou múltiplos selecionados

            // Construir a string da combinação
            string s = s1Checked ? "S1" : "S2";
            string f = f1Checked ? "F1" : "F2";
            string p = p1Checked ? "P1" : "P2";

            // Example: s1=true, s2=false, f1=false, f2=true, p1=true, p2=false gives "S1F2P1".
            return s + f + p;
        }

        /// <summary>
        /// Aplica a cor ativa aos labels fornecidos.
        /// </summary>
        /// <param name="labels">Lista de labels para aplicar a cor</param>
        private void ApplyActiveColor(List<Label> labels)
        {
            foreach (var label in labels)
            {
                // Disposed labels stay in the lists but are skipped.
                if (label != null && !label.IsDisposed)
                {
                    label.BackColor = _activeColor;
                }
            }
        }

        /// <summary>
        /// Restaura as cores de todos os labels para o estado padrão.
        /// </summary>
        private void ResetAllColors()
        {
            foreach (var labels in _combinationLabels.Values)
            {
                foreach (var label in labels)
                {
                    if (label != null && !label.IsDisposed)
                    {
                        label.BackColor = _defaultColor;
                    }
                }
            }
        }

        #endregion

        #region Métodos Públicos Adicionais

        /// <summary>
        /// Obtém todas as combinações disponíveis.
        /// </summary>
        /// <returns>Lista com todas as combinações suportadas</returns>
        public List<string> GetAvailableCombinations()
        {
            return new List<string>(_combinationLabels.Keys);
        }

        /// <summary>
        /// Obtém os labels registrados para uma combinação específica.
        /// </summary>
        /// <param name="combination">Combinação</param>
        /// <returns>Lista de labels ou lista vazia se combinação não encontrada</returns>
        public List<Label> GetLabelsForCombination(string combination)
        {
            // A null combination throws ArgumentNullException. An unknown name returns a new empty
            // list.
            if (!_combinationLabels.ContainsKey(combination))
            {
                return new List<Label>();
            }
            // This is a copy, so changes to it do not affect registration.
            return new List<Label>(_combinationLabels[combination]);
        }

        #endregion
    }
}
