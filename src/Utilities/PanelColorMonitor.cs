using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.Utilities
{
    /// <summary>
    /// Classe utilitária responsável por monitorar painéis específicos
    /// e atualizar o Label22 com a cor do Label correspondente.
    /// </summary>
    public class PanelColorMonitor
    {
        #region Configuração

        // Dicionário que mapeia painéis para seus labels de referência
        private readonly Dictionary<string, PanelRule> _panelRules;

        // Label que deve ser atualizado
        private Label _targetLabel;

        // Dicionário para rastrear labels de referência
        private readonly Dictionary<string, Label> _referenceLabels;

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor da classe que inicializa as regras de monitoramento.
        /// </summary>
        public PanelColorMonitor()
        {
            // Rules are fixed at construction. The dictionary key only names a rule; GetActiveRule
            // chooses among active rules by Priority, not by key or insertion order.
            _panelRules = new Dictionary<string, PanelRule>();
            _referenceLabels = new Dictionary<string, Label>();
            
            InitializeRules();
        }

        /// <summary>
        /// Inicializa as regras de monitoramento entre painéis e labels.
        /// </summary>
        private void InitializeRules()
        {
            // Regra 1: panel51 → label18
            _panelRules["panel51"] = new PanelRule
            {
                PanelNames = new[] { "panel51" },
                ReferenceLabelName = "label18",
                ResultText = "Resultado Plr:a",
                Priority = 1  // Maior prioridade
            };

            // Regra 2: panel53 ou panel55 → label17
            _panelRules["panel53_55"] = new PanelRule
            {
                PanelNames = new[] { "panel53", "panel55" },
                ReferenceLabelName = "label17",
                ResultText = "Resultado Plr:b",
                Priority = 2
            };

            // Regra 3: panel54 ou panel61 → label19
            _panelRules["panel54_61"] = new PanelRule
            {
                PanelNames = new[] { "panel54", "panel61" },
                ReferenceLabelName = "label19",
                ResultText = "Resultado Plr:c",
                Priority = 3
            };

            // Regra 4: panel60 ou panel57 → label20
            _panelRules["panel60_57"] = new PanelRule
            {
                PanelNames = new[] { "panel60", "panel57" },
                ReferenceLabelName = "label20",
                ResultText = "Resultado Plr:d",
                Priority = 4
            };

            // Regra 5: panel58 → label21
            _panelRules["panel58"] = new PanelRule
            {
                PanelNames = new[] { "panel58" },
                ReferenceLabelName = "label21",
                ResultText = "Resultado Plr:e",
                Priority = 5
            };
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Configura os labels de referência a partir do container.
        /// </summary>
        /// <param name="parentControl">Container principal (geralmente o Form)</param>
        public void ConfigureLabels(Control parentControl)
        {
            // Lookups are case-insensitive and take the first match in depth-first order, so a
            // nested control with the same name is ignored. Calling this again overwrites
            // reference labels that are found and keeps earlier entries for any that are not.
            var allControls = GetAllControls(parentControl);

            // Encontrar o label de destino (label22)
            _targetLabel = allControls
                .OfType<Label>()
                .FirstOrDefault(l => l.Name.Equals("label22", StringComparison.OrdinalIgnoreCase));

            // Without label22 the reference labels are never mapped, and MonitorAndUpdate returns
            // immediately on every call.
            if (_targetLabel == null)
            {
                return; // Falha silenciosa conforme requisito
            }

            // Mapear labels de referência
            string[] referenceLabels = { "label18", "label17", "label19", "label20", "label21" };
            
            // These names must match each rule's ReferenceLabelName. A label that is not found
            // leaves its rule with no effect in ApplyRule.
            foreach (string labelName in referenceLabels)
            {
                var label = allControls
                    .OfType<Label>()
                    .FirstOrDefault(l => l.Name.Equals(labelName, StringComparison.OrdinalIgnoreCase));

                if (label != null)
                {
                    _referenceLabels[labelName] = label;
                }
            }
        }

        /// <summary>
        /// Monitora os painéis e atualiza o Label22 conforme as regras definidas.
        /// </summary>
        /// <param name="parentControl">Container principal</param>
        public void MonitorAndUpdate(Control parentControl)
        {
            // Every exception is swallowed here, including the one from a null parentControl, and
            // label22 keeps whatever state it had reached.
            try
            {
                // Verificação defensiva
                if (_targetLabel == null)
                {
                    return;
                }

                // Encontrar todos os painéis no container
                var allControls = GetAllControls(parentControl);
                // Only Panel and its subclasses count, and the whole control tree is walked again
                // on every call. The colors read are whatever the panels hold at that moment, so
                // the result only reflects a selection after the panels have been recolored.
                var panels = allControls.OfType<Panel>().ToList();

                // Encontrar a regra ativa com maior prioridade
                var activeRule = GetActiveRule(panels);

                // With no black panel, label22 returns to the Control color and the bare prefix
                // text. Clearing every selection therefore also clears the result.
                if (activeRule != null)
                {
                    ApplyRule(activeRule);
                }
                else
                {
                    // Restaurar estado padrão
                    ResetTargetLabel();
                }
            }
            catch (Exception)
            {
                // Falha silenciosa - aplicação continua funcionando
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Obtém a regra ativa com maior prioridade.
        /// </summary>
        /// <param name="panels">Lista de painéis no container</param>
        /// <returns>Regra ativa ou null se nenhuma</returns>
        private PanelRule GetActiveRule(List<Panel> panels)
        {
            // Several rules can be active at once. For example, if panel53 and panel58 are both
            // black, the rules with priority 2 and 5 are active; priority 2 wins, giving label17's
            // color and "Resultado Plr:b". Priorities are distinct, so dictionary order never
            // decides a tie.
            var activePanelRules = new List<PanelRule>();

            // Verificar qual painel está preto e aplicar as regras
            foreach (var rule in _panelRules.Values)
            {
                if (IsRuleActive(rule, panels))
                {
                    activePanelRules.Add(rule);
                }
            }

            // Retornar a regra com maior prioridade (menor número)
            return activePanelRules
                .OrderBy(r => r.Priority)
                .FirstOrDefault();
        }

        /// <summary>
        /// Verifica se uma regra está ativa (algum painel é preto).
        /// </summary>
        /// <param name="rule">Regra a verificar</param>
        /// <param name="panels">Painéis disponíveis</param>
        /// <returns>True se a regra está ativa</returns>
        private bool IsRuleActive(PanelRule rule, List<Panel> panels)
        {
            // A rule is active if any one of its panels is black. A panel missing from the form
            // counts as not black.
            foreach (var panelName in rule.PanelNames)
            {
                // The BackColor test uses Color equality, which also compares the known-color and
                // name state. Black built with Color.FromArgb(0, 0, 0) does not match.
                // PanelShapeColorManager's default active color is Color.Black itself.
                var panel = panels.FirstOrDefault(p => 
                    p.Name.Equals(panelName, StringComparison.OrdinalIgnoreCase));

                // O painel está ativo se for preto (Black)
                if (panel != null && panel.BackColor == Color.Black)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Aplica uma regra: atualiza o Label22 com a cor e texto do label de referência.
        /// </summary>
        /// <param name="rule">Regra a ser aplicada</param>
        private void ApplyRule(PanelRule rule)
        {
            try
            {
                // When the reference label was not found, label22 keeps its previous text and
                // color rather than the reset state.
                if (!_referenceLabels.ContainsKey(rule.ReferenceLabelName))
                {
                    return; // Proteção contra referência nula
                }

                // The color is read at call time, so later changes to the reference label appear
                // only on the next MonitorAndUpdate.
                var referenceLabel = _referenceLabels[rule.ReferenceLabelName];
                
                // DINÂMICO: Copiar a cor do label de referência
                _targetLabel.BackColor = referenceLabel.BackColor;
                
                // Atualizar o texto conforme a regra
                _targetLabel.Text = rule.ResultText;
            }
            catch (Exception)
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Restaura o Label22 ao estado padrão (nenhuma regra ativa).
        /// </summary>
        private void ResetTargetLabel()
        {
            try
            {
                // These two values are the no-rule state. Every rule's ResultText extends this
                // same prefix.
                _targetLabel.BackColor = SystemColors.Control;
                _targetLabel.Text = "Resultado Plr:";
            }
            catch (Exception)
            {
                // Falha silenciosa
            }
        }

        /// <summary>
        /// Obtém todos os controles recursivamente.
        /// </summary>
        /// <param name="parent">Controle pai</param>
        /// <returns>Lista de todos os controles</returns>
        private List<Control> GetAllControls(Control parent)
        {
            var controls = new List<Control>();

            // This is a depth-first pre-order walk: each control comes before its children. The
            // parent must not be null.
            foreach (Control control in parent.Controls)
            {
                controls.Add(control);
                controls.AddRange(GetAllControls(control));
            }

            return controls;
        }

        #endregion

        #region Métodos de Diagnóstico

        /// <summary>
        /// Retorna informações de debug sobre o estado atual do monitor.
        /// </summary>
        /// <param name="parentControl">Container principal</param>
        /// <returns>String com informações de debug</returns>
        public string GetDebugInfo(Control parentControl)
        {
            // Unlike MonitorAndUpdate, this has no try/catch, so a null parentControl throws to
            // the caller. It only reads colors and never changes them.
            var debug = new System.Text.StringBuilder();
            
            debug.AppendLine("=== DEBUG PANEL COLOR MONITOR ===");
            
            if (_targetLabel != null)
            {
                debug.AppendLine($"Label22 - Texto: '{_targetLabel.Text}', BackColor: {_targetLabel.BackColor}");
            }
            else
            {
                debug.AppendLine("Label22: NÃO ENCONTRADO");
            }

            debug.AppendLine($"Labels de referência: {_referenceLabels.Count}");
            foreach (var kvp in _referenceLabels)
            {
                debug.AppendLine($"  {kvp.Key}: {kvp.Value.BackColor}");
            }

            var allControls = GetAllControls(parentControl);
            var panels = allControls.OfType<Panel>().ToList();
            
            debug.AppendLine("Panels monitorados:");

            // This list must contain the same panels as the rules' PanelNames. It is not built
            // from _panelRules, so changing a rule does not update it.
            string[] monitoredPanels = { "panel51", "panel53", "panel54", "panel55", "panel57", "panel58", "panel60", "panel61" };
            
            foreach (string panelName in monitoredPanels)
            {
                var panel = panels.FirstOrDefault(p => 
                    p.Name.Equals(panelName, StringComparison.OrdinalIgnoreCase));
                
                if (panel != null)
                {
                    bool isBlack = (panel.BackColor == Color.Black);
                    debug.AppendLine($"  {panelName}: {panel.BackColor} {(isBlack ? "(PRETO)" : "")}");
                }
                else
                {
                    debug.AppendLine($"  {panelName}: NÃO ENCONTRADO");
                }
            }

            return debug.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Representa uma regra de monitoramento de painéis.
    /// </summary>
    public class PanelRule
    {
        /// <summary>
        /// Nomes dos painéis que, quando pretos, ativam esta regra.
        /// </summary>
        public string[] PanelNames { get; set; }

        /// <summary>
        /// Nome do label de referência cuja cor será aplicada ao Label22.
        /// </summary>
        public string ReferenceLabelName { get; set; }

        /// <summary>
        /// Texto que será aplicado ao Label22.
        /// </summary>
        public string ResultText { get; set; }

        /// <summary>
        /// Prioridade da regra (menor número = maior prioridade).
        /// </summary>
        public int Priority { get; set; }
    }
}
