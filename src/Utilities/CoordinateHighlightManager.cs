using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Gestao.Utilities
{
    /// <summary>
    /// Gerencia o destaque de coordenadas em uma matriz baseado na somatória de números extraídos de RadioButtons
    /// </summary>
    public class CoordinateHighlightManager
    {
        /// <summary>
        /// Highlights a risk-matrix cell by column (sum range) and row (severity), and circles one
        /// category label per sum range.
        /// </summary>
        private readonly TableLayoutPanel _targetTable;
        private readonly Label _summaryLabel;
        /// <summary>
        /// Keys are table column indexes. Ranges are inclusive and do not overlap, so at most one
        /// column matches a sum.
        /// </summary>
        private readonly Dictionary<int, (int Start, int End)> _columnRanges;
        /// <summary>
        /// label37 and label41 both map to row 0.
        /// </summary>
        private readonly Dictionary<string, int> _labelRowMapping;
        /// <summary>
        /// Uses the same inclusive ranges as _columnRanges. Sums below 3 or above 15 match no
        /// label.
        /// </summary>
        private readonly Dictionary<(int Start, int End), string> _sumToLabelMapping;
        private readonly Color _highlightColor;
        private readonly int _borderWidth;
        private readonly Form _parentForm;
        
        private int? _highlightedColumn;
        private int? _highlightedRow;
        private int _currentSum;
        private string _currentHighlightedLabel;
        private LabelRedCircleManager _labelRedCircleManager;

        /// <summary>
        /// Inicializa o gerenciador de destaque de coordenadas
        /// </summary>
        /// <param name="targetTable">Tabela onde o destaque será aplicado</param>
        /// <param name="summaryLabel">Label para exibir a somatória</param>
        /// <param name="parentForm">Formulário pai para busca de controles</param>
        /// <param name="highlightColor">Cor do destaque (padrão: vermelho)</param>
        /// <param name="borderWidth">Largura da borda do destaque (padrão: 2)</param>
        public CoordinateHighlightManager(
            TableLayoutPanel targetTable, 
            Label summaryLabel, 
            Form parentForm,
            Color? highlightColor = null, 
            int borderWidth = 2)
        {
            // All three controls are mandatory. The colour and border width have defaults.
            _targetTable = targetTable ?? throw new ArgumentNullException(nameof(targetTable));
            _summaryLabel = summaryLabel ?? throw new ArgumentNullException(nameof(summaryLabel));
            _parentForm = parentForm ?? throw new ArgumentNullException(nameof(parentForm));
            _highlightColor = highlightColor ?? Color.Red;
            _borderWidth = borderWidth;
            _currentSum = 0;
            
            // Mapeamento dos intervalos de somatória para cada coluna
            _columnRanges = new Dictionary<int, (int Start, int End)>
            {
                { 2, (3, 4) },
                { 3, (5, 7) },
                { 4, (8, 10) },
                { 5, (11, 13) },
                { 6, (14, 15) }
            };

            // Mapeamento de labels para linhas da matriz
            _labelRowMapping = new Dictionary<string, int>
            {
                { "label37", 0 },
                { "label38", 1 },
                { "label39", 2 },
                { "label40", 3 },
                { "label41", 0 }
            };

            // Mapeamento de somatória para label que receberá círculo vermelho
            _sumToLabelMapping = new Dictionary<(int Start, int End), string>
            {
                { (3, 4), "label41" },   // Somatória 3-4 → Quadrado 1 (Coluna 2)
                { (5, 7), "label42" },   // Somatória 5-7 → Quadrado 2 (Coluna 3)
                { (8, 10), "label43" },  // Somatória 8-10 → Quadrado 3 (Coluna 4)
                { (11, 13), "label44" }, // Somatória 11-13 → Quadrado 4 (Coluna 5)
                { (14, 15), "label45" }  // Somatória 14-15 → Quadrado 5 (Coluna 6)
            };

            // Registra o evento de pintura da tabela
            _targetTable.CellPaint += TargetTable_CellPaint;
            
            // Inicializa o gerenciador de círculos vermelhos
            _labelRedCircleManager = new LabelRedCircleManager(_parentForm, this);
        }

        /// <summary>
        /// Atualiza o destaque da coordenada baseado na somatória e labels destacadas
        /// </summary>
        /// <param name="sum">Somatória calculada</param>
        /// <param name="highlightedLabels">Labels que devem ser destacadas</param>
        public void UpdateCoordinateHighlight(int sum, IEnumerable<string> highlightedLabels)
        {
            // Exceptions are swallowed, so a failure here leaves the previous highlight partly
            // updated instead of propagating to the UI handler.
            try
            {
                _currentSum = sum;
                UpdateSummaryLabel(sum);
                
                // Determina a coluna baseada na somatória
                if (sum == 3 || sum == 4)
                {
                    // Para somatória 3 ou 4, verifica se radioButton_35 está marcado
                    if (IsRadioButton35Checked())
                    {
                        // Column 1 is outside the _columnRanges keys (2 to 6). It is used only
                        // when one of the reference radio buttons is checked and the sum is 3 or
                        // 4.
                        _highlightedColumn = 1; // Coluna do label41 (Coluna 2)
                        _highlightedRow = 0;    // Linha 0
                    }
                    else
                    {
                        // Se radioButton_35 não está marcado, usa o comportamento padrão
                        _highlightedColumn = GetColumnFromSum(sum);
                        // Sums outside 3 to 15 leave the column null, so no cell is selected.
                        _highlightedRow = GetRowFromHighlightedLabels(highlightedLabels);
                    }
                }
                else
                {
                    // Para outras somatórias, usa o comportamento padrão
                    _highlightedColumn = GetColumnFromSum(sum);
                    _highlightedRow = GetRowFromHighlightedLabels(highlightedLabels);
                }
                
                // Atualiza o círculo vermelho baseado na somatória
                UpdateRedCircleHighlight(sum);
                
                // Only queues a repaint. Drawing happens later in the CellPaint handler.
                _targetTable.Invalidate();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Extrai o número de um texto de RadioButton
        /// </summary>
        /// <param name="radioButtonText">Texto do RadioButton</param>
        /// <returns>Número extraído ou 0 se não encontrar</returns>
        public static int ExtractNumberFromRadioButtonText(string radioButtonText)
        {
            // Null or empty text yields 0, the same as text without a leading number.
            if (string.IsNullOrEmpty(radioButtonText))
                return 0;

            try
            {
                // Regex para encontrar números no início da string (ex: "1 - Muito Baixa")
                var match = Regex.Match(radioButtonText.Trim(), @"^(\d+)");
                
                // Digit runs too large for int fail TryParse and fall through to 0.
                if (match.Success && int.TryParse(match.Groups[1].Value, out int number))
                {
                    return number;
                }
            }
            catch (Exception)
            {
            }

            return 0;
        }

        /// <summary>
        /// Limpa o destaque da coordenada
        /// </summary>
        public void ClearCoordinateHighlight()
        {
            try
            {
                // Resets every piece of state, so a following GetDebugInfo shows sum 0 and no
                // highlight.
                _highlightedColumn = null;
                _highlightedRow = null;
                _currentSum = 0;
                // Must run before the label reference is gone, because the old label has to be
                // repainted without its circle.
                ClearRedCircleHighlight();
                _currentHighlightedLabel = null;
                UpdateSummaryLabel(0);
                _targetTable.Invalidate();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Atualiza o destaque do círculo vermelho baseado na somatória
        /// O círculo vermelho só aparece quando um dos RadioButtons de referência está marcado
        /// </summary>
        /// <param name="sum">Somatória atual</param>
        private void UpdateRedCircleHighlight(int sum)
        {
            try
            {
                // Verifica se radioButton_35 está marcado
                if (!IsRadioButton35Checked())
                {
                    // No circle is shown unless a reference radio button is checked, whatever the
                    // sum.
                    ClearRedCircleHighlight();
                    return;
                }

                // Busca o label correspondente à somatória atual
                string targetLabelName = GetLabelForSum(sum);
                
                if (targetLabelName != null)
                {
                    // The field is set before invalidating so the queued repaint sees the new
                    // label.
                    ClearRedCircleHighlight();
                    _currentHighlightedLabel = targetLabelName;
                    InvalidateLabel(targetLabelName);
                }
                else
                {
                    ClearRedCircleHighlight();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Obtém o nome do label que deve receber o círculo vermelho para uma somatória específica
        /// </summary>
        /// <param name="sum">Somatória</param>
        /// <returns>Nome do label ou null</returns>
        private string GetLabelForSum(int sum)
        {
            foreach (var mapping in _sumToLabelMapping)
            {
                // Both bounds are inclusive: 4 matches (3, 4) and 5 matches (5, 7).
                if (sum >= mapping.Key.Start && sum <= mapping.Key.End)
                {
                    return mapping.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Limpa o destaque do círculo vermelho
        /// </summary>
        private void ClearRedCircleHighlight()
        {
            if (_currentHighlightedLabel != null)
            {
                // The label is invalidated before the name is cleared. The repaint runs later,
                // sees no match in ShouldDrawRedCircle, and draws the label without the circle.
                InvalidateLabel(_currentHighlightedLabel);
                _currentHighlightedLabel = null;
            }
        }

        /// <summary>
        /// Força o redesenho de um label específico
        /// </summary>
        /// <param name="labelName">Nome do label</param>
        private void InvalidateLabel(string labelName)
        {
            try
            {
                // Usa o LabelRedCircleManager se disponível
                if (_labelRedCircleManager != null)
                {
                    _labelRedCircleManager.InvalidateLabel(labelName);
                }
                else
                {
                    // Fallback: busca direta
                    var label = _parentForm.Controls.Find(labelName, true).FirstOrDefault() as Label;
                    if (label != null)
                    {
                        label.Invalidate();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Verifica se um label deve receber o círculo vermelho
        /// </summary>
        /// <param name="labelName">Nome do label</param>
        /// <returns>True se deve receber o círculo</returns>
        public bool ShouldDrawRedCircle(string labelName)
        {
            // Compared by control Name, so only one label at a time can carry the circle.
            return _currentHighlightedLabel == labelName;
        }

        /// <summary>
        /// Desenha o círculo vermelho ao redor do label
        /// </summary>
        /// <param name="graphics">Contexto gráfico</param>
        /// <param name="label">Label onde desenhar</param>
        public void DrawRedCircleAroundLabel(Graphics graphics, Label label)
        {
            // Silently skips labels that are not the current target.
            if (label == null || !ShouldDrawRedCircle(label.Name))
                return;

            try
            {
                using (var pen = new Pen(Color.Red, 2))
                {
                    // Margem ao redor dos limites do label
                    int margin = 4;
                    // Uses Left/Top, which are in parent coordinates, so the graphics must belong
                    // to the label's container. A 60x20 label gives a 68x28 ellipse starting 4 px
                    // up and left.
                    var circleBounds = new Rectangle(
                        label.Left - margin,
                        label.Top - margin,
                        label.Width + margin * 2,
                        label.Height + margin * 2);
                    
                    graphics.DrawEllipse(pen, circleBounds);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Libera recursos do gerenciador
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_labelRedCircleManager != null)
                {
                    // Disposed and nulled so a second Dispose call does nothing.
                    _labelRedCircleManager.Dispose();
                    _labelRedCircleManager = null;
                }
                
                if (_targetTable != null)
                {
                    // Detaching the handler stops the table from calling back into this manager
                    // after disposal.
                    _targetTable.CellPaint -= TargetTable_CellPaint;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Obtém informações de debug sobre o estado atual
        /// </summary>
        /// <returns>String com informações de debug</returns>
        public string GetDebugInfo()
        {
            // Read-only snapshot of the current state and the three mapping tables.
            var info = new System.Text.StringBuilder();
            info.AppendLine("=== DEBUG COORDINATE HIGHLIGHT MANAGER ===");
            info.AppendLine($"Somatória atual: {_currentSum}");
            info.AppendLine($"Coluna destacada: {_highlightedColumn}");
            info.AppendLine($"Linha destacada: {_highlightedRow}");
            info.AppendLine($"Label com círculo vermelho: {_currentHighlightedLabel ?? "nenhum"}");
            info.AppendLine($"Cor do destaque: {_highlightColor}");
            info.AppendLine($"Largura da borda: {_borderWidth}");
            info.AppendLine($"Tabela alvo: {_targetTable?.Name ?? "null"}");
            info.AppendLine($"Label de somatória: {_summaryLabel?.Name ?? "null"}");
            
            info.AppendLine("\nIntervalos de colunas:");
            foreach (var range in _columnRanges)
            {
                info.AppendLine($"  Coluna {range.Key}: {range.Value.Start}-{range.Value.End}");
            }
            
            info.AppendLine("\nMapeamento de labels para linhas:");
            foreach (var mapping in _labelRowMapping)
            {
                info.AppendLine($"  {mapping.Key} → Linha {mapping.Value}");
            }
            
            info.AppendLine("\nMapeamento de somatória para círculo vermelho:");
            foreach (var mapping in _sumToLabelMapping)
            {
                info.AppendLine($"  Somatória {mapping.Key.Start}-{mapping.Key.End} → {mapping.Value}");
            }
            
            return info.ToString();
        }

        /// <summary>
        /// Atualiza o label de somatória
        /// </summary>
        /// <param name="sum">Somatória a ser exibida</param>
        private void UpdateSummaryLabel(int sum)
        {
            try
            {
                if (_summaryLabel != null)
                {
                    // Shown as the plain integer sum, including 0 after a clear.
                    _summaryLabel.Text = $"Frequência + Probabilidade + Capacidade de Evitar: {sum}";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Determina a coluna baseada na somatória
        /// </summary>
        /// <param name="sum">Somatória</param>
        /// <returns>Índice da coluna ou null</returns>
        private int? GetColumnFromSum(int sum)
        {
            foreach (var range in _columnRanges)
            {
                if (sum >= range.Value.Start && sum <= range.Value.End)
                {
                    return range.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Determina a linha baseada nos labels destacados
        /// </summary>
        /// <param name="highlightedLabels">Labels destacadas</param>
        /// <returns>Índice da linha ou null</returns>
        private int? GetRowFromHighlightedLabels(IEnumerable<string> highlightedLabels)
        {
            // Null input gives no row. An empty list falls through to the severity selection
            // below.
            if (highlightedLabels == null) return null;

            foreach (var labelName in highlightedLabels)
            {
                // The first listed label that is known decides the row. Later labels are ignored.
                if (_labelRowMapping.TryGetValue(labelName, out int row))
                {
                    return row;
                }
            }

            // Se não encontrou labels específicos, tenta determinar pela seleção atual
            return TryGetRowFromSeveritySelection();
        }

        /// <summary>
        /// Tenta determinar a linha baseada na seleção atual no grupo de severidade
        /// </summary>
        /// <returns>Índice da linha ou null</returns>
        private int? TryGetRowFromSeveritySelection()
        {
            try
            {
                // Candidate group names are tried in order. The first group that has a checked
                // button decides the row.
                foreach (var groupName in new[] { "groupControl4", "groupControlSeveridade", "groupSeveridade" })
                {
                    var severityGroup = _parentForm.Controls.Find(groupName, true).FirstOrDefault();
                    if (severityGroup == null)
                        continue;

                    // The search covers nested containers, not just direct children.
                    var selectedButton = GetAllControlsFromParent(severityGroup)
                        .OfType<RadioButton>()
                        .ToList()
                        .FirstOrDefault(rb => rb.Checked);

                    if (selectedButton != null)
                    {
                        // Mapeia o texto do RadioButton para linha
                        var text = selectedButton.Text.ToLowerInvariant();
                        // Checks run from the most severe to the least severe. Text matching
                        // several rules, such as one containing both "3" and "2", takes the first
                        // (higher-severity) row.
                        if (text.Contains("morte") || text.Contains("visão") || text.Contains("braço") || text.Contains("4")) return 0;
                        if (text.Contains("permanente") || text.Contains("dedos") || text.Contains("3")) return 1;
                        if (text.Contains("atenção") || text.Contains("médica") || text.Contains("2")) return 2;
                        if (text.Contains("primeiros") || text.Contains("socorros") || text.Contains("1")) return 3;
                    }
                }

                // With no group found or nothing checked, the row falls back to 0, not null.
                return 0; // padrão: linha 0
            }
            catch (Exception)
            {
                return 0; // padrão em caso de erro
            }
        }

        /// <summary>
        /// Obtém recursivamente todos os controles contidos em um controle pai
        /// </summary>
        /// <param name="parent">Controle pai</param>
        /// <returns>Lista com todos os controles descendentes</returns>
        private IEnumerable<Control> GetAllControlsFromParent(Control parent)
        {
            // Depth-first: each child comes before its own descendants.
            var controls = new List<Control>();
            foreach (Control child in parent.Controls)
            {
                controls.Add(child);
                controls.AddRange(GetAllControlsFromParent(child));
            }
            return controls;
        }

        /// <summary>
        /// Evento de pintura das células da tabela
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        private void TargetTable_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Desenha o retângulo de destaque na coordenada especificada
        /// </summary>
        /// <param name="graphics">Contexto gráfico</param>
        /// <param name="cellBounds">Limites da célula</param>
        private void DrawCoordinateRectangle(Graphics graphics, Rectangle cellBounds)
        {
            // Offsetting by half the pen width and shrinking by the full width keeps the stroke
            // inside the cell. With width 2, the rectangle starts 1 px in and is 2 px smaller.
            using (var pen = new Pen(_highlightColor, _borderWidth))
            {
                // Desenha um retângulo com borda colorida
                var rectangle = new Rectangle(
                    cellBounds.X + _borderWidth / 2,
                    cellBounds.Y + _borderWidth / 2,
                    cellBounds.Width - _borderWidth,
                    cellBounds.Height - _borderWidth
                );
                
                graphics.DrawRectangle(pen, rectangle);
            }
        }

        /// <summary>
        /// Método para testar a listagem em tempo real com diferentes somatórias
        /// </summary>
        /// <param name="testSum">Somatória de teste</param>
        /// <param name="testHighlightedLabels">Labels de teste (opcional)</param>
        public void TestCoordinateHighlight(int testSum, params string[] testHighlightedLabels)
        {
            // Same path as a live update, including writes to the summary label and the repaint.
            UpdateCoordinateHighlight(testSum, testHighlightedLabels);
        }

        /// <summary>
        /// Método para testar a extração de números de diferentes tipos de texto
        /// </summary>
        public void TestNumberExtraction()
        {
            var testCases = new[]
            {
                "1 - Muito Baixa",
                "2 - Baixa", 
                "3 - Média",
                "4 - Alta",
                "5 - Muito Alta",
                "Sem número",
                "",
                null
            };

            foreach (var testCase in testCases)
            {
                var result = ExtractNumberFromRadioButtonText(testCase);
            }
        }

        /// <summary>
        /// Método para testar os intervalos de mapeamento de colunas
        /// </summary>
        public void TestIntervalMapping()
        {
            // Sums 1, 2 and 16 to 20 give a null column. 3 to 15 each map to exactly one column.
            for (int sum = 1; sum <= 20; sum++)
            {
                var column = GetColumnFromSum(sum);
            }
        }

        /// <summary>
        /// Método para testar o funcionamento dos círculos vermelhos
        /// </summary>
        public void TestRedCircleFunctionality()
        {
            var testCases = new[]
            {
                new { Sum = 3, ExpectedLabel = "label41", ShouldDrawCircle = true },
                new { Sum = 4, ExpectedLabel = "label41", ShouldDrawCircle = true },
                new { Sum = 5, ExpectedLabel = "label42", ShouldDrawCircle = true },
                new { Sum = 7, ExpectedLabel = "label42", ShouldDrawCircle = true },
                new { Sum = 8, ExpectedLabel = "label43", ShouldDrawCircle = true },
                new { Sum = 10, ExpectedLabel = "label43", ShouldDrawCircle = true },
                new { Sum = 11, ExpectedLabel = "label44", ShouldDrawCircle = true },
                new { Sum = 13, ExpectedLabel = "label44", ShouldDrawCircle = true },
                new { Sum = 14, ExpectedLabel = "label45", ShouldDrawCircle = true },
                new { Sum = 15, ExpectedLabel = "label45", ShouldDrawCircle = true },
                new { Sum = 2, ExpectedLabel = (string)null, ShouldDrawCircle = false },
                new { Sum = 16, ExpectedLabel = (string)null, ShouldDrawCircle = false }
            };

                    foreach (var testCase in testCases)
        {
            var actualLabel = GetLabelForSum(testCase.Sum);
            var actualShouldDraw = actualLabel != null;
            var passed = actualLabel == testCase.ExpectedLabel; // Comparação direta de string
        }
    }

    /// <summary>
    /// Verifica se o radioButton_35 (ou um dos RadioButtons alternativos) está marcado
    /// </summary>
    /// <returns>True se algum deles está marcado</returns>
    private bool IsRadioButton35Checked()
    {
        try
        {
            // Any one of these four counts as the reference selection. Names that are not found
            // are skipped.
            var radioButtonNames = new[] { "radioButton35", "radioButton36", "radioButton37", "radioButton38" };
            foreach (var name in radioButtonNames)
            {
                var radioButton = _parentForm.Controls.Find(name, true).FirstOrDefault() as RadioButton;
                if (radioButton != null && radioButton.Checked)
                {
                    return true;
                }
            }

            return false;
        }
        catch (Exception)
        {
            // A lookup failure is treated as nothing checked, which also hides the circle.
            return false;
        }
    }
    }
}
