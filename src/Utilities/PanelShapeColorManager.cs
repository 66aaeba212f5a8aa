#nullable disable
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.Utilities
{
    /// <summary>
    /// Gerencia a mudança de cores de painéis e componentes com base nas combinações ativas
    /// de S1/S2, F1/F2 e P1/P2.
    /// </summary>
    public class PanelShapeColorManager
    {
        #region Configuração

        // Dicionário que mapeia cada combinação para seus componentes
        private readonly Dictionary<string, List<Control>> _combinationComponents;
        
        // Cor quando a combinação está ativa
        private readonly Color _activeColor;
        
        // Cor padrão (quando não está ativo)
        private readonly Color _defaultColor;

        // Cor inicial dos painéis/shapes (cinza claro) - nunca será alterada
        private readonly Color _initialColor;

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor da classe que inicializa o gerenciador de cores.
        /// </summary>
        /// <param name="activeColor">Cor a ser aplicada quando combinação ativa</param>
        /// <param name="defaultColor">Cor padrão para componentes inativos</param>
        /// <param name="initialColor">Cor inicial dos painéis/shapes (nunca será alterada)</param>
        public PanelShapeColorManager(
            Color? activeColor = null,
            Color? defaultColor = null,
            Color? initialColor = null)
        {
            // PanelColorMonitor detects a highlighted panel by equality with Color.Black. Any
            // other active color here means none of its rules ever becomes active.
            _activeColor = activeColor ?? Color.Black;
            _defaultColor = defaultColor ?? SystemColors.Control;
            _initialColor = initialColor ?? Color.FromArgb(224, 224, 224); // Cinza claro: #E0E0E0

            _combinationComponents = new Dictionary<string, List<Control>>();
            InitializeCombinations();
        }

        /// <summary>
        /// Inicializa o dicionário com todas as combinações possíveis.
        /// </summary>
        private void InitializeCombinations()
        {
            // These eight keys are the only accepted combination names. Lookup is case-sensitive
            // and ordinal, so "s1f1p1" is ignored by registration. GetActiveCombination builds
            // keys in exactly this S-F-P form.
            _combinationComponents["S1F1P1"] = new List<Control>();
            _combinationComponents["S1F1P2"] = new List<Control>();
            _combinationComponents["S1F2P1"] = new List<Control>();
            _combinationComponents["S1F2P2"] = new List<Control>();
            _combinationComponents["S2F1P1"] = new List<Control>();
            _combinationComponents["S2F1P2"] = new List<Control>();
            _combinationComponents["S2F2P1"] = new List<Control>();
            _combinationComponents["S2F2P2"] = new List<Control>();
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Registra um componente (painel ou shape) para uma combinação específica.
        /// </summary>
        /// <param name="combination">Combinação (ex: S1F1P1)</param>
        /// <param name="component">Componente (Panel, PanelControl, UserControl, etc)</param>
        public void RegisterComponent(string combination, Control component)
        {
            // There is no duplicate check. Registering the same control twice, or under several
            // combinations, keeps every entry. A null combination throws ArgumentNullException
            // from ContainsKey.
            if (_combinationComponents.ContainsKey(combination) && component != null)
            {
                _combinationComponents[combination].Add(component);
            }
        }

        /// <summary>
        /// Registra múltiplos componentes para uma combinação específica.
        /// </summary>
        /// <param name="combination">Combinação (ex: S1F1P1)</param>
        /// <param name="components">Componentes a registrar</param>
        public void RegisterComponents(string combination, params Control[] components)
        {
            if (_combinationComponents.ContainsKey(combination))
            {
                // Null entries are dropped, but passing a null array explicitly throws.
                foreach (var component in components.Where(c => c != null))
                {
                    _combinationComponents[combination].Add(component);
                }
            }
        }

        /// <summary>
        /// Atualiza as cores dos componentes com base no estado dos radio buttons.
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
            if (!string.IsNullOrEmpty(activeCombination) && _combinationComponents.ContainsKey(activeCombination))
            {
                // This runs after the reset so that controls shared between combinations end up in
                // the active color. Swapping the order would gray them again. With no valid
                // combination, every registered control stays at the initial color.
                ApplyActiveColor(_combinationComponents[activeCombination]);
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
            
            // Each pair must have exactly one flag set. If both are false or both are true, the
            // method returns null.
            if (f1Checked && !f2Checked || !f1Checked && f2Checked) { }
            else return null; // Nenhum ou múltiplos selecionados
            
            if (p1Checked && !p2Checked || !p1Checked && p2Checked) { }
            else return null; // Nenhum ou múltiplos selecionados

            // Construir a string da combinação
            string s = s1Checked ? "S1" : "S2";
            // Reading only the first flag of each pair is enough, because the checks above
            // guarantee exactly one of the pair is set.
            string f = f1Checked ? "F1" : "F2";
            string p = p1Checked ? "P1" : "P2";

            // Example: s1=false, s2=true, f1=true, f2=false, p1=false, p2=true gives "S2F1P2".
            return s + f + p;
        }

        /// <summary>
        /// Aplica a cor ativa aos componentes, exceto ao panel46 que nunca deve ser alterado.
        /// </summary>
        /// <param name="components">Lista de componentes</param>
        private void ApplyActiveColor(List<Control> components)
        {
            foreach (var component in components)
            {
                // Disposed controls stay registered but are skipped on every update.
                if (component != null && !component.IsDisposed)
                {
                    SetComponentColor(component, _activeColor);
                }
            }
        }

        /// <summary>
        /// Aplica uma cor a um componente, tratando corretamente diferentes tipos de controles.
        /// </summary>
        private void SetComponentColor(Control component, Color color)
        {
            // The name test ignores case, so a control named panel46 in any casing is left
            // untouched by both the reset and the highlight. panel46 is not in the automatic
            // mapping and only gets here through manual registration.
            try
            {
                // Panel46 nunca deve ser alterado
                if (component.Name.Equals("panel46", StringComparison.OrdinalIgnoreCase))
                {
                    return; // Não altera o panel46
                }

                if (component is Panel panel)
                {
                    panel.BackColor = color;
                }
                else if (component is PanelControl panelControl)
                {
                    // PanelControl is colored through its Appearance rather than through the
                    // control's own BackColor.
                    panelControl.Appearance.BackColor = color;
                }
                else if (component is UserControl userControl)
                {
                    userControl.BackColor = color;
                }
                else
                {
                    // Fallback genérico para outros controles
                    component.BackColor = color;
                }
            }
            catch (Exception)
            {
                // Falha silenciosa conforme requisito
            }
        }

        /// <summary>
        /// Restaura as cores de todos os componentes para o estado padrão.
        /// </summary>
        private void ResetAllColors()
        {
            // This resets to the initial color, not to the default color. A shared control is
            // painted once for each combination it belongs to.
            foreach (var components in _combinationComponents.Values)
            {
                foreach (var component in components)
                {
                    if (component != null && !component.IsDisposed)
                    {
                        SetComponentColor(component, _initialColor);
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
            // This returns a copy, so changes to it do not add or remove combinations.
            return new List<string>(_combinationComponents.Keys);
        }

        /// <summary>
        /// Obtém os componentes registrados para uma combinação específica.
        /// </summary>
        /// <param name="combination">Combinação</param>
        /// <returns>Lista de componentes ou lista vazia se combinação não encontrada</returns>
        public List<Control> GetComponentsForCombination(string combination)
        {
            // A null combination throws ArgumentNullException. An unknown name returns a new empty
            // list.
            if (!_combinationComponents.ContainsKey(combination))
            {
                return new List<Control>();
            }
            // This is a copy of the list, so removing items from it does not unregister anything.
            return new List<Control>(_combinationComponents[combination]);
        }

        /// <summary>
        /// Registra automaticamente os painéis específicos conforme o mapeamento fornecido.
        /// </summary>
        /// <param name="parentControl">Container principal (geralmente o Form)</param>
        public void RegisterComponentsAutomatically(Control parentControl)
        {
            // Names are searched across the whole nested tree. A name that is not found is skipped
            // without error, so a renamed panel simply stops changing color. Calling this again
            // appends every control a second time.
            var allControls = GetAllControls(parentControl);

            // Mapeamento definido pelo projetista
            RegisterComponentsForCombination("S1F1P1", allControls, "panel235", "panel241", "panel7", "panel31", "panel15", "panel14", "panel51");
            // The last name on each line is the panel PanelColorMonitor checks for black: panel51,
            // 53, 55, 54, 61, 60, 57, 58. Moving one of them to a different combination changes
            // which result text appears.
            RegisterComponentsForCombination("S1F1P2", allControls, "panel235", "panel241", "panel7", "panel31", "panel32", "panel11", "panel53");
            // Repeated names are shared. panel235 belongs to all four S1 combinations and panel18
            // to all four S2 ones, so each keeps one list entry per combination.
            RegisterComponentsForCombination("S1F2P1", allControls, "panel235", "panel9", "panel8", "panel17", "panel27", "panel26", "panel55");
            RegisterComponentsForCombination("S1F2P2", allControls, "panel235", "panel9", "panel8", "panel17", "panel12", "panel25", "panel54");
            RegisterComponentsForCombination("S2F1P1", allControls, "panel18", "panel19", "panel21", "panel34", "panel37", "panel36", "panel61");
            RegisterComponentsForCombination("S2F1P2", allControls, "panel18", "panel19", "panel21", "panel34", "panel29", "panel35", "panel60");
            RegisterComponentsForCombination("S2F2P1", allControls, "panel18", "panel22", "panel24", "panel41", "panel44", "panel43", "panel57");
            RegisterComponentsForCombination("S2F2P2", allControls, "panel18", "panel22", "panel24", "panel41", "panel39", "panel42", "panel58");

            // Aplicar cor inicial a todos os componentes registrados
            ApplyInitialColor();
        }

        /// <summary>
        /// Aplica a cor inicial (#E0E0E0) a todos os componentes registrados.
        /// </summary>
        public void ApplyInitialColor()
        {
            // This has the same effect as the reset UpdateColors performs first, and it does not
            // depend on any selection.
            foreach (var components in _combinationComponents.Values)
            {
                foreach (var component in components)
                {
                    if (component != null && !component.IsDisposed)
                    {
                        SetComponentColor(component, _initialColor);
                    }
                }
            }
        }

        /// <summary>
        /// Registra componentes específicos para uma combinação a partir de uma lista de nomes.
        /// </summary>
        private void RegisterComponentsForCombination(string combination, List<Control> allControls, params string[] panelNames)
        {
            foreach (var panelName in panelNames)
            {
                // If two controls in the tree share a name, only the first in depth-first order is
                // registered.
                var component = allControls.FirstOrDefault(c => 
                    c.Name.Equals(panelName, StringComparison.OrdinalIgnoreCase));
                
                if (component != null)
                {
                    RegisterComponent(combination, component);
                }
            }
        }

        /// <summary>
        /// Obtém todos os controles recursivamente de um container.
        /// </summary>
        private List<Control> GetAllControls(Control parent)
        {
            var controls = new List<Control>();

            foreach (Control control in parent.Controls)
            {
                controls.Add(control);
                // Pre-order traversal: each control comes before its children. The parent must not
                // be null.
                controls.AddRange(GetAllControls(control)); // Recursão para controles aninhados
            }

            return controls;
        }

        #endregion
    }
}
