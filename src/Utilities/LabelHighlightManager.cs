/*
 * Draws a colored rectangle around labels inside TableLayoutPanel cells whose text matches a
 * selected string. Labels are first registered with their panel, which hooks that panel's
 * CellPaint event. UpdateHighlights then rebuilds the set of highlighted labels and invalidates
 * the affected panels. On repaint, the handler checks that set cell by cell to decide where to
 * draw the border. Highlighted labels come only from the registration map, so RemoveHighlight can
 * always look up which panel to repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.Utilities
{
    public class LabelHighlightManager
    {
        /// <summary>
        /// Maps each registered label to the panel whose cell painting draws its border;
        /// registering the same label again replaces its panel.
        /// </summary>
        private readonly Dictionary<Label, TableLayoutPanel> _labelTablePanelMap;
        /// <summary>
        /// Labels that matched the last selected text; the cell paint handler consults this set on
        /// every repaint.
        /// </summary>
        private readonly HashSet<Label> _highlightedLabels;
        private readonly Color _highlightColor;
        private readonly int _borderWidth;

        /// <summary>
        /// Without arguments the border is red and two pixels wide.
        /// </summary>
        public LabelHighlightManager(Color? highlightColor = null, int borderWidth = 2)
        {
            _labelTablePanelMap = new Dictionary<Label, TableLayoutPanel>();
            _highlightedLabels = new HashSet<Label>();
            _highlightColor = highlightColor ?? Color.Red;
            _borderWidth = borderWidth;
        }

        /// <summary>
        /// A null label or panel is ignored, and nothing is registered.
        /// </summary>
        public void RegisterLabel(Label label, TableLayoutPanel tableLayoutPanel)
        {
            if (label == null || tableLayoutPanel == null) return;

            _labelTablePanelMap[label] = tableLayoutPanel;

            // Registrar evento de pintura do TableLayoutPanel
            tableLayoutPanel.CellPaint += TableLayoutPanel_CellPaint;
        }
        /// <summary>
        /// Every highlight is cleared first, so a blank or whitespace-only selection leaves nothing
        /// highlighted. Both sides are trimmed and compared ignoring case, so a selection of "
        /// Sonda A " highlights a label reading "sonda a". Labels with empty text never match. An
        /// exception during the scan is swallowed, which keeps whatever highlights were already
        /// added.
        /// </summary>
        public void UpdateHighlights(string selectedText)
        {
            try
            {
                // Limpar destaques existentes
                ClearAllHighlights();

                if (string.IsNullOrWhiteSpace(selectedText))
                    return;

                // Normalizar o texto selecionado (remover espaços extras, converter para minúsculo)
                string normalizedSelectedText = NormalizeText(selectedText);

                // Procurar todos os labels que correspondem ao texto selecionado
                foreach (var kvp in _labelTablePanelMap)
                {
                    Label label = kvp.Key;
                    TableLayoutPanel tableLayoutPanel = kvp.Value;

                    if (label != null && !string.IsNullOrEmpty(label.Text))
                    {
                        string normalizedLabelText = NormalizeText(label.Text);

                        // Comparar textos normalizados
                        if (normalizedLabelText.Equals(normalizedSelectedText, StringComparison.OrdinalIgnoreCase))
                        {
                            AddHighlight(label, tableLayoutPanel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        public void ClearAllHighlights()
        {
            try
            {
                // The loop runs over a copy because RemoveHighlight removes from the set, and
                // changing a HashSet while enumerating it throws.
                foreach (Label label in _highlightedLabels.ToList())
                {
                    RemoveHighlight(label);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Builds a multi-line text summary of the counts, the settings and each registered label's
        /// highlight state.
        /// </summary>
        public string GetDebugInfo()
        {
            var info = new System.Text.StringBuilder();
            info.AppendLine("=== DEBUG LABEL HIGHLIGHT MANAGER ===");
            info.AppendLine($"Labels registrados: {_labelTablePanelMap.Count}");
            info.AppendLine($"Labels destacados: {_highlightedLabels.Count}");
            info.AppendLine($"Cor de destaque: {_highlightColor}");
            info.AppendLine($"Largura da borda: {_borderWidth}");

            info.AppendLine("\nLabels registrados:");
            foreach (var kvp in _labelTablePanelMap)
            {
                Label label = kvp.Key;
                TableLayoutPanel panel = kvp.Value;
                bool isHighlighted = _highlightedLabels.Contains(label);

                info.AppendLine($"  - {label.Name} (Text: '{label.Text}') no {panel.Name} - Destacado: {isHighlighted}");
            }

            return info.ToString();
        }

        /// <summary>
        /// Null or empty input becomes an empty string; otherwise surrounding whitespace is dropped
        /// and letters are lowercased with invariant culture rules.
        /// </summary>
        private string NormalizeText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            return text.Trim().ToLowerInvariant();
        }
        private void AddHighlight(Label label, TableLayoutPanel tableLayoutPanel)
        {
            if (label == null || tableLayoutPanel == null)
                return;

            // Adding to the set changes nothing on screen by itself; the Invalidate below triggers
            // the repaint in which CellPaint draws the border.
            _highlightedLabels.Add(label);

            // Forçar redesenho do TableLayoutPanel
            tableLayoutPanel.Invalidate();
        }

        private void RemoveHighlight(Label label)
        {
            if (label == null)
                return;

            _highlightedLabels.Remove(label);

            // The panel comes from the map so the border disappears on its next repaint; an
            // unregistered label is only removed from the set.
            if (_labelTablePanelMap.TryGetValue(label, out TableLayoutPanel tableLayoutPanel))
            {
                // Forçar redesenho do TableLayoutPanel
                tableLayoutPanel.Invalidate();
            }
        }

        /// <summary>
        /// Runs once per cell on each repaint of a registered panel. It finds the control occupying
        /// the cell and draws only when that control is a highlighted label. Cells with no control
        /// give null and are skipped.
        /// </summary>
        private void TableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (!(sender is TableLayoutPanel tableLayoutPanel))
                return;

            try
            {
                // Obter o controle na posição atual
                var control = tableLayoutPanel.GetControlFromPosition(e.Column, e.Row);

                if (control is Label label && _highlightedLabels.Contains(label))
                {
                    // Desenhar borda de destaque ao redor do label
                    DrawHighlightBorder(e.Graphics, e.CellBounds);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The rectangle is moved in by half the pen width and shrunk by the full width. With width
        /// 2 and a cell at (10,10) sized 100x30, the border rectangle is (11,11) sized 98x28.
        /// Because of integer division, a width of 3 moves it in by 1.
        /// </summary>
        private void DrawHighlightBorder(Graphics graphics, Rectangle cellBounds)
        {
            using (var pen = new Pen(_highlightColor, _borderWidth))
            {
                // Ajustar o retângulo para que a borda fique dentro da célula
                var borderRect = new Rectangle(
                    cellBounds.X + (_borderWidth / 2),
                    cellBounds.Y + (_borderWidth / 2),
                    cellBounds.Width - _borderWidth,
                    cellBounds.Height - _borderWidth
                );

                // Desenhar o retângulo da borda
                graphics.DrawRectangle(pen, borderRect);
            }
        }

        /// <summary>
        /// TestHighlight and TestClearHighlights only forward to UpdateHighlights and
        /// ClearAllHighlights.
        /// </summary>
        public void TestHighlight(string testText)
        {
            UpdateHighlights(testText);
        }

        public void TestClearHighlights()
        {
            ClearAllHighlights();
        }
    }
}
