using Gestao.Models;
using Gestao.Services;
using Gestao.Utils;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.EntityFrameworkCore;
using System.Text;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_sil_plr : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Obtém o RadioButton selecionado na severidade
        /// </summary>
        private RadioButton GetSelectedSeverityRadioButton()
        {
            // The candidate group names are tried in order. A group that exists but has no checked
            // button falls through to the next name, and the first checked button found wins.
            // Controls.Find with true also searches nested containers.
            try
            {
                // Buscar o grupo de severidade (pode ser groupControl4 ou outro)
                string[] severityGroupNames = { "groupControl4", "groupControlSeveridade", "groupSeveridade" };
                
                foreach (string groupName in severityGroupNames)
                {
                    var group = Controls.Find(groupName, true).FirstOrDefault();
                    if (group != null)
                    {
                        // With several checked buttons in one group, the first in the order
                        // GetAllControlsFromParent yields is returned.
                        var selectedRadioButton = GetAllControlsFromParent(group)
                            .OfType<RadioButton>()
                            .ToList()
                            .FirstOrDefault(rb => rb.Checked);
                        
                        if (selectedRadioButton != null)
                        {
                            return selectedRadioButton;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            
            // Null covers three cases: no candidate group exists, no group has a checked button,
            // or the lookup threw.
            return null;
        }

        /// <summary>
        /// Mapeia o texto da severidade selecionada para o label correspondente
        /// </summary>
        private string MapSeverityToLabel(string severityText)
        {
            if (string.IsNullOrEmpty(severityText))
                return null;

            // Matching is by substring on the lowercased text and runs from severity 4 down to 1.
            // The first hit wins, so a text holding words or digits of several levels maps to the
            // highest. "3 - perda de dedos" returns label39, while any text containing "4" returns
            // label40 before the lower checks run.
            string lowerText = severityText.ToLowerInvariant();
            
            // Mapeamento baseado no texto dos RadioButtons de severidade
            if (lowerText.Contains("morte") || lowerText.Contains("visão") || lowerText.Contains("braço") || lowerText.Contains("4"))
                return "label40"; // Morte, perda de visão pernas/braços - Severidade 4
            
            if (lowerText.Contains("permanente") || lowerText.Contains("dedos") || lowerText.Contains("3"))
                return "label39"; // Lesão permanente, perda de quaisquer dedos - Severidade 3
            
            if (lowerText.Contains("atenção") || lowerText.Contains("médica") || lowerText.Contains("2"))
                return "label38"; // Recebe atenção médica geralmente não grave - Severidade 2
            
            if (lowerText.Contains("primeiros") || lowerText.Contains("socorros") || lowerText.Contains("1"))
                return "label37"; // Recebe apenas primeiros socorros - Severidade 1
            
            // Text with none of the keywords or the digits 1 to 4 gets null, the same as empty
            // input.
            return null; // Se não conseguiu mapear, retorna null
        }

        /// <summary>
        /// Verifica se um label está atualmente destacado (com cor diferente do padrão)
        /// </summary>
        private bool IsLabelHighlighted(Label label)
        {
            // Verificar se o label tem uma cor de fundo diferente das cores padrão
            return label.BackColor != SystemColors.Control && 
                   label.BackColor != Color.Transparent;
        }

        /// <summary>
        /// Limpa todos os destaques de coordenada anteriores
        /// </summary>
        private void ClearCoordinateHighlight()
        {
            try
            {
                // The null-conditional call does nothing when the manager was never created or was
                // already released on close.
                _coordinateHighlightManager?.ClearCoordinateHighlight();
            }
            catch (Exception)
            {
            }
        }

        public void RefreshLabel29()
        {
            RefreshLabel("label29", "groupControl1", GetSelectedRadioButtonFromGroupControl1, 
                        UpdateLabel29WithSelectedRadioButton, ClearLabel29);
        }

        public void RefreshLabel27()
        {
            RefreshLabel("label27", "groupControl2", GetSelectedRadioButtonFromGroupControl2, 
                        UpdateLabel27WithSelectedRadioButton, ClearLabel27);
        }

        public void RefreshLabel28()
        {
            RefreshLabel("label28", "groupControl3", GetSelectedRadioButtonFromGroupControl3, 
                        UpdateLabel28WithSelectedRadioButton, ClearLabel28);
        }

        /// <summary>
        /// Either the update action or the clear action runs, never both. Any exception is
        /// swallowed, so a failing update may leave the label with its previous text.
        /// </summary>
        private void RefreshLabel(string labelName, string groupControlName, 
                                 Func<RadioButton> getSelectedMethod, 
                                 Action<RadioButton> updateMethod, 
                                 Action clearMethod)
        {
            try
            {
                var selectedRadioButton = getSelectedMethod();
                if (selectedRadioButton != null)
                {
                    updateMethod(selectedRadioButton);
                }
                else
                {
                    clearMethod();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each refresh catches its own exceptions, so one failing label does not stop the other
        /// two.
        /// </summary>
        public void RefreshAllGroupControlLabels()
        {
            RefreshLabel27();
            RefreshLabel28();
            RefreshLabel29();
        }

        /// <summary>
        /// Obtém informações de debug sobre groupControl1 e label29
        /// </summary>
        public string GetGroupControl1DebugInfo()
        {
            // Once the header is written, this method returns text instead of throwing. An
            // exception ends the report with its message after the lines already added.
            var debugInfo = new StringBuilder();
            debugInfo.AppendLine("=== DEBUG GROUPCONTROL1 E LABEL29 ===");
            
            try
            {
                // Verificar groupControl1
                var groupControl1 = Controls.Find("groupControl1", true).FirstOrDefault();
                if (groupControl1 != null)
                {
                    debugInfo.AppendLine($"groupControl1 encontrado: {groupControl1.Name}");
                    
                    var radioButtonsInGroup = GetAllControlsFromParent(groupControl1)
                        .OfType<RadioButton>()
                        .ToList();
                    
                    debugInfo.AppendLine($"RadioButtons no groupControl1: {radioButtonsInGroup.Count}");
                    
                    foreach (var radioButton in radioButtonsInGroup)
                    {
                        debugInfo.AppendLine($"  - {radioButton.Name} (Text: '{radioButton.Text}', Checked: {radioButton.Checked})");
                    }
                    
                    // "Nenhum" is reported when no button in the group is checked.
                    var selectedRadioButton = radioButtonsInGroup.FirstOrDefault(rb => rb.Checked);
                    debugInfo.AppendLine($"RadioButton selecionado: {selectedRadioButton?.Name ?? "Nenhum"}");
                }
                else
                {
                    debugInfo.AppendLine("groupControl1 NÃO ENCONTRADO");
                }

                // Verificar label29
                var label29 = Controls.Find("label29", true).FirstOrDefault() as Label;
                // A control with this name that is not a Label is reported as not found, because
                // the cast above yields null.
                if (label29 != null)
                {
                    debugInfo.AppendLine($"label29 encontrado: {label29.Name}");
                    debugInfo.AppendLine($"label29 texto atual: '{label29.Text}'");
                }
                else
                {
                    debugInfo.AppendLine("label29 NÃO ENCONTRADO");
                }
            }
            catch (Exception ex)
            {
                debugInfo.AppendLine($"ERRO no debug: {ex.Message}");
            }
            
            return debugInfo.ToString();
        }

        /// <summary>
        /// Obtém informações de debug sobre qualquer grupo e label
        /// </summary>
        public string GetGroupControlDebugInfo(string groupControlName, string labelName)
        {
            var debugInfo = new StringBuilder();
            // This runs before the try, so both names must be non-null. A null here throws to the
            // caller instead of landing in the report.
            debugInfo.AppendLine($"=== DEBUG {groupControlName.ToUpper()} E {labelName.ToUpper()} ===");
            
            try
            {
                // Verificar groupControl
                var groupControl = Controls.Find(groupControlName, true).FirstOrDefault();
                if (groupControl != null)
                {
                    debugInfo.AppendLine($"{groupControlName} encontrado: {groupControl.Name}");
                    
                    var radioButtonsInGroup = GetAllControlsFromParent(groupControl)
                        .OfType<RadioButton>()
                        .ToList();
                    
                    debugInfo.AppendLine($"RadioButtons no {groupControlName}: {radioButtonsInGroup.Count}");
                    
                    foreach (var radioButton in radioButtonsInGroup)
                    {
                        debugInfo.AppendLine($"  - {radioButton.Name} (Text: '{radioButton.Text}', Checked: {radioButton.Checked})");
                    }
                    
                    var selectedRadioButton = radioButtonsInGroup.FirstOrDefault(rb => rb.Checked);
                    debugInfo.AppendLine($"RadioButton selecionado: {selectedRadioButton?.Name ?? "Nenhum"}");
                }
                else
                {
                    debugInfo.AppendLine($"{groupControlName} NÃO ENCONTRADO");
                }

                // Verificar label
                var label = Controls.Find(labelName, true).FirstOrDefault() as Label;
                if (label != null)
                {
                    debugInfo.AppendLine($"{labelName} encontrado: {label.Name}");
                    debugInfo.AppendLine($"{labelName} texto atual: '{label.Text}'");
                }
                else
                {
                    debugInfo.AppendLine($"{labelName} NÃO ENCONTRADO");
                }
            }
            catch (Exception ex)
            {
                debugInfo.AppendLine($"ERRO no debug: {ex.Message}");
            }
            
            return debugInfo.ToString();
        }

        /// <summary>
        /// Método para testar manualmente a atualização do label29
        /// </summary>
        public void TestarGroupControl1Label29()
        {
            TestarGroupControlLabel("groupControl1", "label29", RefreshLabel29);
        }

        /// <summary>
        /// Método para testar manualmente a atualização dos labels 27 e 28
        /// </summary>
        public void TestarGroupControl2Label27()
        {
            TestarGroupControlLabel("groupControl2", "label27", RefreshLabel27);
        }

        public void TestarGroupControl3Label28()
        {
            TestarGroupControlLabel("groupControl3", "label28", RefreshLabel28);
        }

        private void TestarGroupControlLabel(string groupControlName, string labelName, Action refreshMethod)
        {
            // Obter informações de debug
            var debugInfo = GetGroupControlDebugInfo(groupControlName, labelName);
            
            // Forçar atualização
            refreshMethod();
        }

        /// <summary>
        /// Método para testar todos os groupControls e labels de uma vez
        /// </summary>
        public void TestarTodosGroupControlsLabels()
        {
            TestarGroupControl1Label29();
            TestarGroupControl2Label27();
            TestarGroupControl3Label28();
            
            // Testar também o highlighting do groupControl4
            TestarGroupControl4LabelHighlights();
        }

        /// <summary>
        /// Método para testar manualmente o highlighting dos labels do groupControl4
        /// </summary>
        public void TestarGroupControl4LabelHighlights()
        {
            // Nothing runs when the manager is absent, which includes after the form closes. The
            // sequence ends with a clear, so the test leaves no highlight behind.
            if (_labelHighlightManager != null)
            {
                var debugInfo = _labelHighlightManager.GetDebugInfo();
                
                // Testar destacar uma categoria específica
                _labelHighlightManager.TestHighlight("Categoria 1");
                
                // Testar destacar outra categoria
                _labelHighlightManager.TestHighlight("Categoria 2");
                
                // Limpar
                _labelHighlightManager.TestClearHighlights();
            }
        }

        /// <summary>
        /// Obtém informações de debug sobre o groupControl4 e highlighting dos labels
        /// </summary>
        public string GetGroupControl4DebugInfo()
        {
            var debugInfo = new StringBuilder();
            debugInfo.AppendLine("=== DEBUG GROUPCONTROL4 E DESTAQUE DE LABELS ===");
            
            try
            {
                // Verificar groupControl4
                var groupControl4 = Controls.Find("groupControl4", true).FirstOrDefault();
                if (groupControl4 != null)
                {
                    debugInfo.AppendLine($"groupControl4 encontrado: {groupControl4.Name}");
                    
                    var radioButtonsInGroup = GetAllControlsFromParent(groupControl4)
                        .OfType<RadioButton>()
                        .ToList();
                    
                    debugInfo.AppendLine($"RadioButtons no groupControl4: {radioButtonsInGroup.Count}");
                    
                    foreach (var radioButton in radioButtonsInGroup)
                    {
                        debugInfo.AppendLine($"  - {radioButton.Name} (Text: '{radioButton.Text}', Checked: {radioButton.Checked})");
                    }
                    
                    var selectedRadioButton = radioButtonsInGroup.FirstOrDefault(rb => rb.Checked);
                    debugInfo.AppendLine($"RadioButton selecionado: {selectedRadioButton?.Name ?? "Nenhum"}");
                    
                    if (selectedRadioButton != null)
                    {
                        debugInfo.AppendLine($"Texto selecionado: '{selectedRadioButton.Text}'");
                    }
                }
                else
                {
                    debugInfo.AppendLine("groupControl4 NÃO ENCONTRADO");
                }
                
                // Informações sobre os labels destacados
                if (_labelHighlightManager != null)
                {
                    debugInfo.AppendLine();
                    debugInfo.AppendLine(_labelHighlightManager.GetDebugInfo());
                }
                else
                {
                    debugInfo.AppendLine("LabelHighlightManager NÃO INICIALIZADO");
                }
            }
            catch (Exception ex)
            {
                debugInfo.AppendLine($"ERRO no debug: {ex.Message}");
            }
            
            return debugInfo.ToString();
        }

        /// <summary>
        /// Força atualização do destaque dos labels do groupControl4
        /// </summary>
        public void RefreshLabelHighlights()
        {
            try
            {
                // The highlight is keyed on the text of the selected button in groupControl4. With
                // nothing selected, the highlights are cleared instead.
                var selectedRadioButton = GetSelectedRadioButtonFromGroupControl("groupControl4");
                
                if (selectedRadioButton != null)
                {
                    UpdateLabelHighlights(selectedRadioButton.Text);
                }
                else
                {
                    ClearLabelHighlights();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Força atualização dos highlights das coordenadas (novo sistema matemático)
        /// </summary>
        public void RefreshCoordinateHighlight()
        {
            try
            {
                UpdateCoordinateHighlight();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Testa o sistema de coordenadas completo com valores específicos
        /// </summary>
        public void TestarSistemaCoordenadasCompleto()
        {
            try
            {
                // Testar extração de números primeiro
                if (_coordinateHighlightManager != null)
                {
                    _coordinateHighlightManager.TestNumberExtraction();
                    _coordinateHighlightManager.TestIntervalMapping();
                }

                var sum = CalculateGroupControlSum();
                var highlightedLabels = GetCurrentlyHighlightedLabels();

                // Testar casos específicos da imagem
                if (_coordinateHighlightManager != null)
                {
                    // Each call passes a sum and the label names it is checked against: sum 9 with
                    // label39, 6 with label38, 12 with label37.
                    _coordinateHighlightManager.TestCoordinateHighlight(9, new[] { "label39" });
                    _coordinateHighlightManager.TestCoordinateHighlight(6, new[] { "label38" });
                    _coordinateHighlightManager.TestCoordinateHighlight(12, new[] { "label37" });
                }

                if (_coordinateHighlightManager != null)
                {
                    var debugInfo = _coordinateHighlightManager.GetDebugInfo();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Testa o caso específico da imagem original (soma 8 = label40)
        /// </summary>
        public void TestarCasoImagemEspecifico()
        {
            try
            {
                // Simular o caso da imagem: somatória 8, severidade 4
                if (_coordinateHighlightManager != null)
                {
                    // Sum 8 is paired with label40, the severity 4 row.
                    _coordinateHighlightManager.TestCoordinateHighlight(8, new[] { "label40" });
                }

                // Capturar estado atual
                var sum = CalculateGroupControlSum();
                var highlightedLabels = GetCurrentlyHighlightedLabels();
                var selectedSeverity = GetSelectedSeverityRadioButton();
                // The expected label is worked out only when a severity button is checked;
                // otherwise it stays null.
                var expectedLabel = selectedSeverity != null ? MapSeverityToLabel(selectedSeverity.Text) : null;

                // Forçar atualização para ver o resultado
                UpdateCoordinateHighlight();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Obtém informações de debug sobre o sistema de coordenadas
        /// </summary>
        public string GetCoordinateSystemDebugInfo()
        {
            var debugInfo = new StringBuilder();
            debugInfo.AppendLine("=== DEBUG SISTEMA DE COORDENADAS ===");
            
            try
            {
                // Informações sobre os GroupControls
                for (int i = 1; i <= 3; i++)
                {
                    var groupName = $"groupControl{i}";
                    var selectedRadioButton = GetSelectedRadioButtonFromGroupControl(groupName);
                    var extractedNumber = GetSelectedNumberFromGroupControl(groupName);
                    
                    debugInfo.AppendLine($"{groupName}:");
                    debugInfo.AppendLine($"  RadioButton selecionado: {selectedRadioButton?.Name ?? "Nenhum"}");
                    debugInfo.AppendLine($"  Texto: '{selectedRadioButton?.Text ?? "N/A"}'");
                    debugInfo.AppendLine($"  Número extraído: {extractedNumber}");
                }

                var sum = CalculateGroupControlSum();
                // The leading "\n" plus AppendLine leaves a blank line before the total.
                debugInfo.AppendLine($"\nSomatória total: {sum}");

                var highlightedLabels = GetCurrentlyHighlightedLabels();
                debugInfo.AppendLine($"Labels destacados: {string.Join(", ", highlightedLabels)}");

                // Informações do CoordinateHighlightManager
                if (_coordinateHighlightManager != null)
                {
                    debugInfo.AppendLine();
                    debugInfo.AppendLine(_coordinateHighlightManager.GetDebugInfo());
                }
                else
                {
                    debugInfo.AppendLine("CoordinateHighlightManager NÃO INICIALIZADO");
                }
            }
            catch (Exception ex)
            {
                debugInfo.AppendLine($"ERRO no debug: {ex.Message}");
            }
            
            return debugInfo.ToString();
        }

        /// <summary>
        /// Método auxiliar para atualizar o StatusStrip com uma mensagem
        /// </summary>
        /// <param name="mensagem">Mensagem a ser exibida na StatusStrip</param>
        public void AtualizarStatusStrip(string mensagem)
        {
            // The one-argument overload resets the color to ControlText, so a message shown
            // earlier in another color does not pass its color on. Both overloads do nothing when
            // the status label is null.
            if (toolStripStatusLabel1 != null)
            {
                toolStripStatusLabel1.Text = mensagem;
                toolStripStatusLabel1.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Método auxiliar para atualizar o StatusStrip com uma mensagem e cor específica
        /// </summary>
        /// <param name="mensagem">Mensagem a ser exibida na StatusStrip</param>
        /// <param name="cor">Cor do texto da mensagem</param>
        public void AtualizarStatusStrip(string mensagem, Color cor)
        {
            if (toolStripStatusLabel1 != null)
            {
                toolStripStatusLabel1.Text = mensagem;
                toolStripStatusLabel1.ForeColor = cor;
            }
        }

        /// <summary>
        /// Evento de pintura das células das TableLayoutPanels
        /// </summary>
        private void TableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Não pinta bordas das tabelas - apenas os labels específicos têm bordas
        }

        /// <summary>
        /// Verifica se o radioButton35 está marcado
        /// </summary>
        private bool IsRadioButton35Checked()
        {
            try
            {
                // Buscar o radioButton35 em todos os containers possíveis
                var radioButton35 = Controls.Find("radioButton35", true).FirstOrDefault() as RadioButton;
                // A missing control, or one with this name that is not a RadioButton, reads as
                // unchecked: the cast gives null, and null == true is false.
                return radioButton35?.Checked == true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica se o radioButton36 está marcado
        /// </summary>
        private bool IsRadioButton36Checked()
        {
            try
            {
                // Buscar o radioButton36 em todos os containers possíveis
                var radioButton36 = Controls.Find("radioButton36", true).FirstOrDefault() as RadioButton;
                return radioButton36?.Checked == true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica se o radioButton37 está marcado
        /// </summary>
        private bool IsRadioButton37Checked()
        {
            try
            {
                // Buscar o radioButton37 em todos os containers possíveis
                var radioButton37 = Controls.Find("radioButton37", true).FirstOrDefault() as RadioButton;
                return radioButton37?.Checked == true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica se o radioButton38 está marcado
        /// </summary>
        private bool IsRadioButton38Checked()
        {
            try
            {
                // Buscar o radioButton38 em todos os containers possíveis
                var radioButton38 = Controls.Find("radioButton38", true).FirstOrDefault() as RadioButton;
                return radioButton38?.Checked == true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica se a soma dos groupControls é 3 ou 4
        /// </summary>
        private bool IsSum3Or4()
        {
            try
            {
                int sum = CalculateGroupControlSum();
                // The 3–4 range is the lowest band used by the SIL tables below.
                return sum == 3 || sum == 4;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Configura os eventos de pintura das TableLayoutPanels
        /// </summary>
        private void ConfigureTableLayoutPanelEvents()
        {
            // The subscribed handler paints nothing, so borders come only from Label_Paint on
            // single cells. Each call adds one more subscription per panel, so this should run
            // once.
            tableLayoutPanel1.CellPaint += TableLayoutPanel_CellPaint;
            tableLayoutPanel2.CellPaint += TableLayoutPanel_CellPaint;
            tableLayoutPanel3.CellPaint += TableLayoutPanel_CellPaint;
            tableLayoutPanel4.CellPaint += TableLayoutPanel_CellPaint;
            table_linha1.CellPaint += TableLayoutPanel_CellPaint;
        }

        /// <summary>
        /// Força a repintura de todas as TableLayoutPanels
        /// </summary>
        private void InvalidateAllTableLayoutPanels()
        {
            tableLayoutPanel1?.Invalidate();
            tableLayoutPanel2?.Invalidate();
            tableLayoutPanel3?.Invalidate();
            tableLayoutPanel4?.Invalidate();
            table_linha1?.Invalidate();
        }

        /// <summary>
        /// Aplica borda vermelha a um label (versão otimizada)
        /// </summary>
        private void ApplyRedBorderToLabel(Label label)
        {
            // Removing the handler before adding it keeps exactly one subscription, so repeated
            // calls on the same label never stack Paint handlers. BorderStyle is set to None so
            // only the painted red line shows. Invalidate is needed because the border is drawn
            // only on the next Paint.
            if (label != null)
            {
                // Remove borda padrão
                label.BorderStyle = BorderStyle.None;
                
                // Remove evento existente
                label.Paint -= Label_Paint;
                
                // Adiciona evento de pintura da borda
                label.Paint += Label_Paint;
                
                // Força repintura
                label.Invalidate();
            }
        }

        /// <summary>
        /// Evento de pintura para desenhar borda vermelha no label
        /// </summary>
        private void Label_Paint(object sender, PaintEventArgs e)
        {
            if (sender is Label label)
            {
                using (Pen redPen = new Pen(Color.Red, 1))
                {
                    // DrawRectangle with a 1-pixel pen covers width+1 by height+1 pixels, so the
                    // size is cut by one to keep the right and bottom edges inside the label. A
                    // 100x20 label gets the rectangle (0,0,99,19), whose last lines fall on pixel
                    // columns 99 and rows 19, the last ones visible.
                    Rectangle borderRect = new Rectangle(0, 0, label.Width - 1, label.Height - 1);
                    e.Graphics.DrawRectangle(redPen, borderRect);
                }
            }
        }

        /// <summary>
        /// Remove borda vermelha de um label
        /// </summary>
        private void RemoveRedBorderFromLabel(Label label)
        {
            // Removing a handler that was never added does nothing in .NET, so this can run on
            // every cell, bordered or not.
            if (label != null)
            {
                // Remove o evento de pintura customizada
                label.Paint -= Label_Paint;
                
                // Restaura o BorderStyle para None
                label.BorderStyle = BorderStyle.None;
                
                // Força a repintura do label para remover as bordas
                label.Invalidate();
            }
        }
        
        /// <summary>
        /// Transfere o conteúdo de um label origem para label62 com cores específicas
        /// </summary>
        private void TransferContentToLabel62(Label sourceLabel)
        {
            // Nothing changes when either label is null.
            if (sourceLabel != null && label62 != null)
            {
                // Copia o conteúdo do texto original
                string originalText = sourceLabel.Text;
                
                // Muda "OM" para "Outras Medidas" quando estava "OM"
                var displayText = GetDisplayTextForLabel62(originalText);
                // The shown text may be converted, but the color is chosen from the original text.
                // ApplyColorToLabel62 treats both "OM" and "OUTRAS MEDIDAS" as green, so either
                // form gives the same color.
                label62.Text = displayText;
                
                // Aplica cores baseadas no conteúdo original
                ApplyColorToLabel62(originalText);
                
                // Mantém formatação
                label62.Font = new Font("Tahoma", 15F, FontStyle.Bold);
                // White is set after the color step, so the text stays white whatever
                // ApplyColorToLabel62 picked.
                label62.ForeColor = Color.White;
                label62.TextAlign = ContentAlignment.MiddleCenter;
            }
        }
        
        /// <summary>
        /// Obtém o texto a ser exibido no label62 - converte "OM" para "Outras Medidas"
        /// </summary>
        private string GetDisplayTextForLabel62(string originalText)
        {
            // Null or empty text shows "---", the same placeholder ClearLabel62 uses.
            if (string.IsNullOrEmpty(originalText))
                return "---";
                
            // Quando for "OM", deixa "Outras Medidas"
            if (originalText.Trim().Equals("OM", StringComparison.OrdinalIgnoreCase))
            {
                // Only an exact "OM" after trimming, in any letter case, is converted. " om "
                // becomes "Outras Medidas", while "OM 2" passes through unchanged.
                return "Outras Medidas";
            }
            
            // Para outros textos, mantém como está
            return originalText;
        }

        /// <summary>
        /// Aplica cor baseada no conteúdo do label62
        /// </summary>
        private void ApplyColorToLabel62(string content)
        {
            // Empty content gets the same green as OM and the fallback, so only text naming SIL 1,
            // 2 or 3 gives another color.
            if (string.IsNullOrEmpty(content))
            {
                label62.BackColor = Color.Green; // ÁREA SEGURA
                label62.ForeColor = Color.White;
                return;
            }
            
            // The checks are substring matches on the uppercased, trimmed text, tested as SIL 1,
            // SIL 2, SIL 3 in that order. The space matters: "sil 2" turns red, but "SIL2" falls
            // through to green.
            string upperContent = content.ToUpper().Trim();
            
            // AZUL - SIL 1
            if (upperContent.Contains("SIL 1"))
            {
                label62.BackColor = Color.Blue;
                label62.ForeColor = Color.White;
                return;
            }
            
            // VERMELHO - SIL 2 
            if (upperContent.Contains("SIL 2"))
            {
                label62.BackColor = Color.Red;
                label62.ForeColor = Color.White;
                return;
            }
            
            // PRETO - SIL 3
            if (upperContent.Contains("SIL 3"))
            {
                label62.BackColor = Color.Black;
                label62.ForeColor = Color.White;
                return;
            }
            
            // VERDE - OM
            if (upperContent.Equals("OM") || upperContent.Equals("OUTRAS MEDIDAS"))
            {
                label62.BackColor = Color.Green;
                label62.ForeColor = Color.White;
                return;
            }
            
            // VERDE - Outros - fallback
            label62.BackColor = Color.Green;
            label62.ForeColor = Color.White;
        }
        
        /// <summary>
        /// Limpa o conteúdo do label62 mas mantém o fundo verde
        /// </summary>
        private void ClearLabel62()
        {
            // This reset state is used when no button is checked or the sum is outside 3 to 15.
            // The background stays green instead of going blank.
            if (label62 != null)
            {
                label62.Text = "---";
                label62.ForeColor = Color.White;
                label62.BackColor = Color.Green; // Mantém fundo verde para Área Segura
                // Mantém a formatação original
                label62.Font = new Font("Tahoma", 15F, FontStyle.Bold);
                label62.TextAlign = ContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Processa as ações conforme o radioButton marcado (35 a 38)
        /// </summary>
        private void ProcessRadioButtons35To38Actions()
        {
            // The sum is read once and shared by whichever branch runs. All twenty cells, 41 to
            // 60, lose their border first, so at most one cell is bordered when this returns.
            // It handles all four buttons: 35 uses labels 41–45, 37 uses
            // 46–50, 36 uses 51–55 and 38 uses 56–60. The buttons are tested in the order 35, 37,
            // 36, 38. If more than one reports Checked, the first in that order decides the row.
            int sum = CalculateGroupControlSum();
            
            // Remove bordas vermelhas de todos os labels (41-60)
            RemoveRedBorderFromLabel(label41);
            RemoveRedBorderFromLabel(label42);
            RemoveRedBorderFromLabel(label43);
            RemoveRedBorderFromLabel(label44);
            RemoveRedBorderFromLabel(label45);
            RemoveRedBorderFromLabel(label46);
            RemoveRedBorderFromLabel(label47);
            RemoveRedBorderFromLabel(label48);
            RemoveRedBorderFromLabel(label49);
            RemoveRedBorderFromLabel(label50);
            RemoveRedBorderFromLabel(label51);
            RemoveRedBorderFromLabel(label52);
            RemoveRedBorderFromLabel(label53);
            RemoveRedBorderFromLabel(label54);
            RemoveRedBorderFromLabel(label55);
            RemoveRedBorderFromLabel(label56);
            RemoveRedBorderFromLabel(label57);
            RemoveRedBorderFromLabel(label58);
            RemoveRedBorderFromLabel(label59);
            RemoveRedBorderFromLabel(label60);
            
            // Verifica qual radioButton está marcado
            if (IsRadioButton35Checked())
            {
                ProcessRadioButton35Conditions(sum);
            }
            else if (IsRadioButton37Checked())
            {
                ProcessRadioButton37Conditions(sum);
            }
            else if (IsRadioButton36Checked())
            {
                ProcessRadioButton36Conditions(sum);
            }
            else if (IsRadioButton38Checked())
            {
                ProcessRadioButton38Conditions(sum);
            }
            else
            {
                // Limpa o label62 quando nenhum radioButton está marcado
                ClearLabel62();
            }
        }

        /// <summary>
        /// Processa condições para radioButton35
        /// </summary>
        private void ProcessRadioButton35Conditions(int sum)
        {
            // Aplica bordas vermelhas e copia conteúdo conforme a soma e tabela SIL
            if (sum == 3 || sum == 4)
            {
                // The sum bands map to table columns: 3–4, 5–7, 8–10, 11–13 and 14–15. A sum of 9
                // selects the third cell, label43 here. Any sum under 3 or over 15 borders nothing
                // and resets label62. The other three methods use the same bands and must stay in
                // step with this one.
                ApplyRedBorderToLabel(label41);
                TransferContentToLabel62(label41);
            }
            else if (sum >= 5 && sum <= 7)
            {
                ApplyRedBorderToLabel(label42);
                TransferContentToLabel62(label42);
            }
            else if (sum >= 8 && sum <= 10)
            {
                ApplyRedBorderToLabel(label43);
                TransferContentToLabel62(label43);
            }
            else if (sum >= 11 && sum <= 13)
            {
                ApplyRedBorderToLabel(label44);
                TransferContentToLabel62(label44);
            }
            else if (sum == 14 || sum == 15)
            {
                ApplyRedBorderToLabel(label45);
                TransferContentToLabel62(label45);
            }
            else
            {
                // Limpa o label62 quando não há condições atendidas
                ClearLabel62();
            }
        }

        /// <summary>
        /// Processa condições para radioButton37
        /// </summary>
        private void ProcessRadioButton37Conditions(int sum)
        {
            // Aplica bordas vermelhas e copia conteúdo conforme a soma e tabela SIL para RB37
            if (sum == 3 || sum == 4)
            {
                // Same bands as for button 35, on cells 46–50; a sum of 9 gives label48.
                ApplyRedBorderToLabel(label46);
                TransferContentToLabel62(label46);
            }
            else if (sum >= 5 && sum <= 7)
            {
                ApplyRedBorderToLabel(label47);
                TransferContentToLabel62(label47);
            }
            else if (sum >= 8 && sum <= 10)
            {
                ApplyRedBorderToLabel(label48);
                TransferContentToLabel62(label48);
            }
            else if (sum >= 11 && sum <= 13)
            {
                ApplyRedBorderToLabel(label49);
                TransferContentToLabel62(label49);
            }
            else if (sum == 14 || sum == 15)
            {
                ApplyRedBorderToLabel(label50);
                TransferContentToLabel62(label50);
            }
            else
            {
                // Limpa o label62 quando não há condições atendidas
                ClearLabel62();
            }
        }

        /// <summary>
        /// Processa condições para radioButton36
        /// </summary>
        private void ProcessRadioButton36Conditions(int sum)
        {
            // Aplica bordas vermelhas e copia conteúdo conforme a soma e tabela SIL para RB36
            if (sum == 3 || sum == 4)
            {
                // Same bands as for button 35, on cells 51–55; a sum of 12 gives label54.
                ApplyRedBorderToLabel(label51);
                TransferContentToLabel62(label51);
            }
            else if (sum >= 5 && sum <= 7)
            {
                ApplyRedBorderToLabel(label52);
                TransferContentToLabel62(label52);
            }
            else if (sum >= 8 && sum <= 10)
            {
                ApplyRedBorderToLabel(label53);
                TransferContentToLabel62(label53);
            }
            else if (sum >= 11 && sum <= 13)
            {
                ApplyRedBorderToLabel(label54);
                TransferContentToLabel62(label54);
            }
            else if (sum == 14 || sum == 15)
            {
                ApplyRedBorderToLabel(label55);
                TransferContentToLabel62(label55);
            }
            else
            {
                // Limpa o label62 quando não há condições atendidas
                ClearLabel62();
            }
        }

        /// <summary>
        /// Processa condições para radioButton38
        /// </summary>
        private void ProcessRadioButton38Conditions(int sum)
        {
            // Aplica bordas vermelhas e copia conteúdo conforme a soma e tabela SIL para RB38
            if (sum == 3 || sum == 4)
            {
                // Same bands as for button 35, on cells 56–60; a sum of 14 or 15 gives label60.
                ApplyRedBorderToLabel(label56);
                TransferContentToLabel62(label56);
            }
            else if (sum >= 5 && sum <= 7)
            {
                ApplyRedBorderToLabel(label57);
                TransferContentToLabel62(label57);
            }
            else if (sum >= 8 && sum <= 10)
            {
                ApplyRedBorderToLabel(label58);
                TransferContentToLabel62(label58);
            }
            else if (sum >= 11 && sum <= 13)
            {
                ApplyRedBorderToLabel(label59);
                TransferContentToLabel62(label59);
            }
            else if (sum == 14 || sum == 15)
            {
                ApplyRedBorderToLabel(label60);
                TransferContentToLabel62(label60);
            }
            else
            {
                // Limpa o label62 quando não há condições atendidas
                ClearLabel62();
            }
        }

        /// <summary>
        /// Limpa todos os recursos e controladores do formulário
        /// </summary>
        private void CleanupResources()
        {
            // Only the coordinate manager is disposed; the other three references are just set to
            // null. Afterwards the test and debug methods find the managers null and either skip
            // them or report them as not initialized. Exceptions here are swallowed so that
            // closing the form goes on.
            try
            {
                // Limpar CoordinateHighlightManager
                if (_coordinateHighlightManager != null)
                {
                    _coordinateHighlightManager.Dispose();
                    _coordinateHighlightManager = null;
                }

                // Limpar LabelHighlightManager
                if (_labelHighlightManager != null)
                {
                    _labelHighlightManager = null;
                }

                // Limpar PanelColorMonitor se existir
                if (_panelColorMonitor != null)
                {
                    _panelColorMonitor = null;
                }

                // Limpar PanelShapeColorManager se existir
                if (_panelShapeColorManager != null)
                {
                    _panelShapeColorManager = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Override do método OnFormClosed para limpeza de recursos
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cleanup runs before base.OnFormClosed, which raises FormClosed, so FormClosed
            // subscribers already see the managers released.
            CleanupResources();
            base.OnFormClosed(e);
        }
    }
}
