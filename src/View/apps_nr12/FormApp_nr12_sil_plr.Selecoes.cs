/*
 * Runs the selection side of the SIL/PLr form: it reads and sets the S, F and P radio choices,
 * resets panels, labels and the status strip, and turns panel46 (PLr) and panel47 (SIL) into
 * bitmaps for the clipboard, for files or for a report. Selection is read two ways: exact control
 * names ("radioS1" through "radioP2") for combinations, and a name-or-text match over every
 * control for the report. Most handlers end by calling UpdateLabelColors so colours follow the
 * current selection. Many helpers swallow their own exceptions, so a missing control leaves its
 * step undone without stopping the caller.
 */
using DevExpress.XtraEditors;
using Gestao.Services;
using Gestao.Utilities;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.View.apps_nr12;

public partial class FormApp_nr12_sil_plr : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Builds the S/F/P state by scanning every control that GetAllControls returns for the form,
    /// matching on lowercase name or text instead of exact names.
    /// </summary>
    private RadioButtonStates GetRadioButtonStates()
    {
        var states = new RadioButtonStates();
        
        var allControls = GetAllControls(this);
        
        foreach (Control control in allControls)
        {
            if (control is System.Windows.Forms.RadioButton radio)
            {
                // Name and text are both lowercased, so a radio captioned "S1" matches as well as
                // one named "radioS1".
                var radioName = radio.Name.ToLower();
                var radioText = radio.Text.ToLower();
                
                // Tests run in the order s1, s2, f1, f2, p1, p2 and the first hit wins, so a radio
                // whose name contains both "s1" and "f1" only sets S1. Each hit assigns Checked,
                // true or false, so when two radios match the same key, the one visited last
                // decides.
                if (radioName.Contains("s1") || radioText.Contains("s1"))
                    states.S1 = radio.Checked;
                else if (radioName.Contains("s2") || radioText.Contains("s2"))
                    states.S2 = radio.Checked;
                else if (radioName.Contains("f1") || radioText.Contains("f1"))
                    states.F1 = radio.Checked;
                else if (radioName.Contains("f2") || radioText.Contains("f2"))
                    states.F2 = radio.Checked;
                else if (radioName.Contains("p1") || radioText.Contains("p1"))
                    states.P1 = radio.Checked;
                else if (radioName.Contains("p2") || radioText.Contains("p2"))
                    states.P2 = radio.Checked;
            }
            else if (control is DevExpress.XtraEditors.RadioGroup radioGroup)
            {
                var groupName = radioGroup.Name.ToLower();
                
                // Groups are sorted by single letters tested in the order s, f, p. For example,
                // "radioGroup4" lowercases to "radiogroup4", which has no "s" or "f" but has a
                // "p", so it feeds P. Only indexes 0 and 1 count, and they only ever set true.
                if (groupName.Contains("s") && radioGroup.SelectedIndex >= 0)
                {
                    if (radioGroup.SelectedIndex == 0) states.S1 = true;
                    else if (radioGroup.SelectedIndex == 1) states.S2 = true;
                }
                else if (groupName.Contains("f") && radioGroup.SelectedIndex >= 0)
                {
                    if (radioGroup.SelectedIndex == 0) states.F1 = true;
                    else if (radioGroup.SelectedIndex == 1) states.F2 = true;
                }
                else if (groupName.Contains("p") && radioGroup.SelectedIndex >= 0)
                {
                    if (radioGroup.SelectedIndex == 0) states.P1 = true;
                    else if (radioGroup.SelectedIndex == 1) states.P2 = true;
                }
            }
        }
        
        return states;
    }
    
    /// <summary>
    /// Returns false when no control has that name or the match is not a WinForms RadioButton; the
    /// search includes nested children.
    /// </summary>
    private bool GetRadioButtonState(string controlName)
    {
        var radioButton = Controls.Find(controlName, true).FirstOrDefault() as System.Windows.Forms.RadioButton;
        return radioButton?.Checked == true;
    }
    
    /// <summary>
    /// Returns a six-character code such as "S1F2P1", or null unless exactly one radio of each pair
    /// is checked.
    /// </summary>
    public string? GetActiveCombination()
    {
        var s1Checked = GetRadioButtonState("radioS1");
        var s2Checked = GetRadioButtonState("radioS2");
        var f1Checked = GetRadioButtonState("radioF1");
        var f2Checked = GetRadioButtonState("radioF2");
        var p1Checked = GetRadioButtonState("radioP1");
        var p2Checked = GetRadioButtonState("radioP2");
        
        // Both unchecked and both checked are rejected alike, so an inconsistent pair yields null
        // rather than a guess.
        if ((!s1Checked && !s2Checked) || (s1Checked && s2Checked))
            return null;
        if ((!f1Checked && !f2Checked) || (f1Checked && f2Checked))
            return null;
        if ((!p1Checked && !p2Checked) || (p1Checked && p2Checked))
            return null;
        
        var s = s1Checked ? "S1" : "S2";
        var f = f1Checked ? "F1" : "F2";
        var p = p1Checked ? "P1" : "P2";
        
        return s + f + p;
    }
    
    public void ResetAllSelections()
    {
        // The reset happens before the colour update so the colours reflect the cleared radios.
        ResetAllRadioButtons();
        UpdateLabelColors();
    }
    
    /// <summary>
    /// A missing or non-RadioButton control is skipped without error.
    /// </summary>
    private void SetRadioButtonState(string controlName, bool @checked)
    {
        var radioButton = Controls.Find(controlName, true).FirstOrDefault() as System.Windows.Forms.RadioButton;
        if (radioButton != null)
        {
            radioButton.Checked = @checked;
        }
    }
    
    /// <summary>
    /// Expects three two-character codes in S, F, P order. Example: "S2F1P2" checks radioS2,
    /// radioF1 and radioP2 and unchecks their partners.
    /// </summary>
    public void SetCombination(string combination)
    {
        // Any length other than six is ignored, leaving the current selection as it is.
        if (string.IsNullOrEmpty(combination) || combination.Length != 6)
            return;
            
        try
        {
            var s = combination.Substring(0, 2);
            var f = combination.Substring(2, 2);
            var p = combination.Substring(4, 2);
            
            // Comparison is case-sensitive and exact. A part such as "s1" or "X1" matches neither
            // option, so both radios of that pair end up unchecked.
            SetRadioButtonState("radioS1", s == "S1");
            SetRadioButtonState("radioS2", s == "S2");
            SetRadioButtonState("radioF1", f == "F1");
            SetRadioButtonState("radioF2", f == "F2");
            SetRadioButtonState("radioP1", p == "P1");
            SetRadioButtonState("radioP2", p == "P2");
            
            // Setting Checked can run change handlers; any exception from them or from the colour
            // update is swallowed here.
            UpdateLabelColors();
        }
        catch (Exception)
        {
        }
    }
    
    private void radioGroup4_SelectedIndexChanged(object? sender, EventArgs e)
    {
        // Any change in radioGroup4 only refreshes the colours; it stores no state itself.
        UpdateLabelColors();
    }
    
    private void FormApp_nr12_sil_plr_Load(object? sender, EventArgs e)
    {
        ResetAllRadioButtons();
        
        DebugFormControls();
        
        UpdateLabelColors();
        
        // A one-shot WinForms timer repeats the reset and colour update about 100 ms later, on the
        // UI thread, after the Load handler has returned.
        var timer = new System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += (s, args) => {
            // The tick stops and disposes its own timer first, so the reset runs only once.
            timer.Stop();
            timer.Dispose();
            ResetAllRadioButtons();
            UpdateLabelColors();
        };
        timer.Start();
    }
    
    private void DebugFormControls()
    {
        var allControls = GetAllControls(this);
        
        foreach (Control control in allControls)
        {
            if (control is System.Windows.Forms.RadioButton || control is DevExpress.XtraEditors.RadioGroup)
            {
            }
        }
    }
    
    private void panel50_Paint(object sender, PaintEventArgs e)
    {
    }
    
    /// <summary>
    /// Shows S1F1P1 and then S2F2P2. The Sleep blocks the calling thread for one second between
    /// them.
    /// </summary>
    public void TestarSistema()
    {
        DebugFormControls();
        
        SetCombination("S1F1P1");
        System.Threading.Thread.Sleep(1000);
        
        SetCombination("S2F2P2");
    }
    
    public void ForcarAtualizacaoCores()
    {
        UpdateLabelColors();
    }
    
    public void TestarMonitorCores()
    {
        // Asks the shared panel colour monitor for its debug info for this form, then has it
        // recompute colours from the current controls.
        _panelColorMonitor.GetDebugInfo(this);
        _panelColorMonitor.MonitorAndUpdate(this);
    }
    
    public void TestarPanels()
    {
        var controls = GetAllControls(this);
        var panels = controls.Where(c => c is Panel).ToList();
        
        var panel46 = controls.FirstOrDefault(c => c.Name.Equals("panel46", StringComparison.OrdinalIgnoreCase));
        if (panel46 != null)
        {
            foreach (var control in panel46.Controls)
            {
                var ctrl = control as Control;
            }
        }
        
        // Switches between the same two combinations as TestarSistema, with the same one-second
        // blocking pause.
        SetCombination("S1F1P1");
        System.Threading.Thread.Sleep(1000);
        
        SetCombination("S2F2P2");
    }
    
    /// <summary>
    /// Copies an image of the PLr panel (panel46) to the clipboard and reports it on the status
    /// strip.
    /// </summary>
    private void simpleButton2_Click(object? sender, EventArgs e)
    {
        try
        {
            if (panel46 == null)
            {
                MessageBox.Show("Panel46 não encontrado!", "Erro", 
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // The bitmap is disposed when the block ends, after the clipboard call returns.
            using (var bitmap = CapturePanel(panel46))
            {
                Clipboard.SetImage(bitmap);
                AtualizarStatusStrip("✓ PLr Copiado", Color.Green);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao copiar para área de transferência: {ex.Message}", "Erro", 
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    
    /// <summary>
    /// Saves an image of panel46 to a file the user chooses.
    /// </summary>
    private void simpleButton1_Click(object? sender, EventArgs e)
    {
        try
        {
            if (panel46 == null)
            {
                MessageBox.Show("Panel46 não encontrado!", "Erro", 
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            using (var saveDialog = new SaveFileDialog())
            {
                saveDialog.Title = "Salvar Imagem do Panel";
                saveDialog.Filter = "PNG Files (*.png)|*.png|JPEG Files (*.jpg)|*.jpg|Bitmap Files (*.bmp)|*.bmp|All Files (*.*)|*.*";
                saveDialog.FilterIndex = 1;
                saveDialog.DefaultExt = "png";
                // The suggested name carries a timestamp down to the second, so repeated saves get
                // distinct default names.
                saveDialog.FileName = $"Panel46_Captura_{DateTime.Now:yyyyMMdd_HHmmss}";
                
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    using (var bitmap = CapturePanel(panel46))
                    {
                        // The format follows the typed extension, not the selected filter.
                        // "captura.jpeg" is saved as JPEG; an unknown extension under "All Files"
                        // is still written as PNG. Lowercasing lets ".PNG" match.
                        var extension = Path.GetExtension(saveDialog.FileName).ToLower();
                        var imageFormat = GetImageFormat(extension);
                        
                        bitmap.Save(saveDialog.FileName, imageFormat);
                        
                        MessageBox.Show($"Imagem salva com sucesso em:\n{saveDialog.FileName}", 
                                       "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao salvar arquivo: {ex.Message}", "Erro", 
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    
    /// <summary>
    /// Clears the whole form in a fixed order. If any step throws, the steps after it are skipped
    /// and an error box is shown, although most helpers catch their own errors.
    /// </summary>
    private void btn_limpar_Click(object? sender, EventArgs e)
    {
        try
        {
            if (panel56 != null)
            {
                ResetRadioButtonsInPanel(panel56);
            }
            
            // This also empties the text of every Label inside panel46, not only its radio
            // choices.
            ResetPanel46ToInitialState();
            
            ResetStatusStripToInitialState();
            
            // Colours are recomputed after the radios are cleared and before the labels and
            // highlights are reset.
            UpdateLabelColors();
            
            // Resetar label22 para estado inicial
            ResetLabel22();
            
            // Limpar todos os Labels dos GroupControls
            ClearAllGroupControlLabels();
            
            // Limpar todo o estado de destaque dos labels
            ClearLabelHighlights();
            
            // Limpar todo o estado de destaque das coordenadas
            ClearCoordinateHighlight();
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao limpar seleções: {ex.Message}", "Erro", 
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    
    /// <summary>
    /// Same flow as the PLr copy, but for the SIL panel (panel47).
    /// </summary>
    private void btn_copiar_Click(object? sender, EventArgs e)
    {
        try
        {
            if (panel47 == null)
            {
                MessageBox.Show("Panel47 não encontrado!", "Erro", 
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            using (var bitmap = CapturePanel(panel47))
            {
                Clipboard.SetImage(bitmap);
                AtualizarStatusStrip("✓ SIL Copiado", Color.Green);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao copiar conteúdo SIL: {ex.Message}", "Erro", 
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    
    /// <summary>
    /// Copies PLr and SIL side by side as one image; both panels must exist or nothing is copied.
    /// </summary>
    private void btn_copiadupla_Click(object? sender, EventArgs e)
    {
        try
        {
            if (panel46 == null || panel47 == null)
            {
                MessageBox.Show("Panel46 ou Panel47 não encontrado!", "Erro", 
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // The three using statements dispose the combined bitmap first and then the two panel
            // captures.
            using (var bitmap46 = CapturePanel(panel46))
            using (var bitmap47 = CapturePanel(panel47))
            using (var combinedBitmap = CombineBitmapsHorizontally(bitmap46, bitmap47))
            {
                Clipboard.SetImage(combinedBitmap);
                AtualizarStatusStrip("✓ PLr e SIL Copiados", Color.Green);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao copiar conteúdo PLr e SIL: {ex.Message}", "Erro", 
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    
    /// <summary>
    /// Clears panel52 and then refreshes colours and the status strip.
    /// </summary>
    private void simpleButton3_Click(object? sender, EventArgs e)
    {
        try
        {
            if (panel52 != null)
            {
                ResetRadioButtonsInPanel(panel52);
            }
            
            if (panel52 != null)
            {
                // The radios were already cleared by the previous call. This pass also blanks
                // labels and text boxes and deselects combo boxes in panel52.
                ResetAllControlsInPanel(panel52);
            }
            
            if (panel52 != null)
            {
                // Invalidate queues a repaint so the cleared panel is redrawn.
                panel52.Invalidate();
            }
            
            UpdateLabelColors();
            
            ResetStatusStripToInitialState();
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao limpar controles do panel52: {ex.Message}", "Erro", 
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    
    /// <summary>
    /// Gathers panel images, selections, label texts and computed values and passes them to the
    /// report service for preview.
    /// </summary>
    private void btnImprimir_Click(object? sender, EventArgs e)
    {
        try
        {
            Bitmap? panel46Image = null;
            Bitmap? panel47Image = null;
            
            // A missing panel leaves its image null, and the report is still produced without it.
            if (panel46 != null)
            {
                panel46Image = CapturePanel(panel46);
            }
            
            if (panel47 != null)
            {
                panel47Image = CapturePanel(panel47);
            }
            
            // Uses the name-or-text scan, not GetActiveCombination. If S1 and S2 are both true, S1
            // wins; if neither is, the part is an empty string.
            var radioStates = GetRadioButtonStates();
            var s = radioStates.S1 ? "S1" : radioStates.S2 ? "S2" : "";
            var f = radioStates.F1 ? "F1" : radioStates.F2 ? "F2" : "";
            var p = radioStates.P1 ? "P1" : radioStates.P2 ? "P2" : "";
            
            var label27 = Controls.Find("label27", true).FirstOrDefault() as Label;
            var label28 = Controls.Find("label28", true).FirstOrDefault() as Label;
            var label29 = Controls.Find("label29", true).FirstOrDefault() as Label;
            
            // A missing label contributes an empty string.
            string label27Content = label27?.Text ?? "";
            string label28Content = label28?.Text ?? "";
            string label29Content = label29?.Text ?? "";
            
            // Captura o texto do RadioButton selecionado no groupControl4
            string groupControl4Selection = "";
            // Reads only WinForms RadioButtons nested in groupControl4; it is null when none is
            // checked.
            var selectedRadioButtonGroup4 = GetSelectedRadioButtonFromGroupControl("groupControl4");
            if (selectedRadioButtonGroup4 != null)
            {
                groupControl4Selection = selectedRadioButtonGroup4.Text;
            }
            
            // Calcula a soma dos números dos RadioButtons selecionados
            int numeroLogSoma = CalculateGroupControlSum();
            
            string silResult = "";
            // The PLr is the one label22 shows: "Resultado Plr:e" gives "e".
            string plrResult = label22.Text.Substring(label22.Text.IndexOf(':') + 1).Trim();
            
            if (label62 != null)
            {
                var label62Content = label62.Text;
                // "---" is treated the same as an empty result. Text containing "SIL" goes to SIL,
                // and any other text too when the SIL panel was captured.
                if (!string.IsNullOrEmpty(label62Content) && label62Content != "---")
                {
                    // The test is case-insensitive because the text is uppercased first. For
                    // example, "Nível 2" with panel47 missing leaves silResult empty.
                    if (label62Content.ToUpper().Contains("SIL"))
                    {
                        silResult = label62Content;
                    }
                    else
                    {
                        if (panel47Image != null)
                        {
                            silResult = label62Content;
                        }
                    }
                }
            }
            
            var relatorioService = new Gestao.Services.RelatorioSilPlrService();
            // The two images are disposed right after this call returns, so the service must
            // finish with them within the call.
            relatorioService.VisualizarRelatorio(s, f, p, numeroLogSoma, silResult, plrResult, groupControl4Selection, label29Content, label27Content, label28Content, panel46Image, panel47Image);
            
            panel46Image?.Dispose();
            panel47Image?.Dispose();
        }
        catch (Exception ex)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show($"Erro ao gerar relatório: {ex.Message}", 
                           "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    
    /// <summary>
    /// Renders the panel and its children into a new bitmap at the panel's current size; the caller
    /// owns and must dispose the result.
    /// </summary>
    private Bitmap CapturePanel(Panel panel)
    {
        if (panel == null)
            throw new ArgumentNullException(nameof(panel), "Panel não pode ser nulo");
        
        // A zero-size panel, for example a collapsed one, is refused because a bitmap cannot have
        // zero dimensions.
        if (panel.Width <= 0 || panel.Height <= 0)
            throw new InvalidOperationException("Panel deve ter dimensões válidas");
        
        var bitmap = new Bitmap(panel.Width, panel.Height);
        
        panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
        
        return bitmap;
    }
    
    /// <summary>
    /// Expects a lowercase extension with its dot, as Path.GetExtension gives after ToLower. An
    /// empty or unknown extension maps to PNG.
    /// </summary>
    private ImageFormat GetImageFormat(string extension)
    {
        return extension switch
        {
            ".png" => ImageFormat.Png,
            ".jpg" or ".jpeg" => ImageFormat.Jpeg,
            ".bmp" => ImageFormat.Bmp,
            ".gif" => ImageFormat.Gif,
            ".tif" or ".tiff" => ImageFormat.Tiff,
            _ => ImageFormat.Png
        };
    }
    
    /// <summary>
    /// Lays out two bitmaps left to right with a 10-pixel white gap, top-aligned.
    /// </summary>
    private Bitmap CombineBitmapsHorizontally(Bitmap leftBitmap, Bitmap rightBitmap)
    {
        if (leftBitmap == null)
            throw new ArgumentNullException(nameof(leftBitmap));
        
        if (rightBitmap == null)
            throw new ArgumentNullException(nameof(rightBitmap));
        
        // Example: images 300×150 and 200×180 give a 510×180 result, and the right image starts at
        // x = 310.
        var totalWidth = leftBitmap.Width + rightBitmap.Width + 10;
        var maxHeight = Math.Max(leftBitmap.Height, rightBitmap.Height);
        
        var combinedBitmap = new Bitmap(totalWidth, maxHeight);
        
        using (var graphics = Graphics.FromImage(combinedBitmap))
        {
            // The white fill shows in the gap and below the shorter image.
            graphics.Clear(Color.White);
            
            graphics.DrawImage(leftBitmap, 0, 0);
            
            graphics.DrawImage(rightBitmap, leftBitmap.Width + 10, 0);
        }
        
        return combinedBitmap;
    }
    
    /// <summary>
    /// Looks label22 up by name, ignoring case, and restores its default caption and system
    /// colours.
    /// </summary>
    private void ResetLabel22()
    {
        try
        {
            var label22 = GetAllControls(this)
                .OfType<Label>()
                .FirstOrDefault(l => l.Name.Equals("label22", StringComparison.OrdinalIgnoreCase));
            
            if (label22 != null)
            {
                // With this caption, the PLr parse in btnImprimir_Click yields an empty string.
                label22.Text = "Resultado Plr:";
                label22.BackColor = SystemColors.Control;
                label22.ForeColor = SystemColors.ControlText;
            }
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Full clear for outside callers. Unlike btn_limpar_Click, it lets exceptions reach the
    /// caller.
    /// </summary>
    public void LimparTudoCompleto()
    {
        try
        {
            ResetAllRadioButtons();
            // The null-conditional calls skip managers that have not been created yet.
            _panelShapeColorManager?.ApplyInitialColor();
            // All six flags are false, matching the unchecked radios.
            _colorManager?.UpdateColors(false, false, false, false, false, false);
            ResetLabel22();
            ClearAllGroupControlLabels();
            ClearLabelHighlights();
            ClearCoordinateHighlight();
            _panelColorMonitor?.MonitorAndUpdate(this);
        }
        catch (Exception)
        {
            throw;
        }
    }
    
    /// <summary>
    /// Collects all descendants of parent depth-first, each control before its own children, and
    /// excludes parent itself. Recursion goes as deep as the nesting.
    /// </summary>
    private System.Collections.Generic.List<Control> GetAllControlsFromParent(Control parent)
    {
        var controls = new System.Collections.Generic.List<Control>();
        
        foreach (Control control in parent.Controls)
        {
            controls.Add(control);
            controls.AddRange(GetAllControlsFromParent(control));
        }
        
        return controls;
    }
    
    /// <summary>
    /// Unchecks every nested RadioButton and sets every nested DevExpress RadioGroup to no
    /// selection.
    /// </summary>
    private void ResetRadioButtonsInPanel(Panel panel)
    {
        if (panel == null) return;
        
        try
        {
            var allControls = GetAllControlsFromParent(panel);
            int resetCount = 0;
            
            foreach (var control in allControls)
            {
                if (control is System.Windows.Forms.RadioButton radioButton)
                {
                    radioButton.Checked = false;
                    resetCount++;
                }
                else if (control is DevExpress.XtraEditors.RadioGroup radioGroup)
                {
                    radioGroup.SelectedIndex = -1; // Reset para nenhuma opção selecionada
                    resetCount++;
                }
            }
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Type checks run in order and each control takes the first that fits. Every Label at any
    /// depth is blanked, captions included. Controls of other types are left alone.
    /// </summary>
    private void ResetAllControlsInPanel(Panel panel)
    {
        if (panel == null) return;
        
        try
        {
            var allControls = GetAllControlsFromParent(panel);
            int resetCount = 0;
            
            foreach (var control in allControls)
            {
                if (control is System.Windows.Forms.RadioButton radioButton)
                {
                    radioButton.Checked = false;
                    resetCount++;
                }
                else if (control is DevExpress.XtraEditors.RadioGroup radioGroup)
                {
                    radioGroup.SelectedIndex = -1;
                    resetCount++;
                }
                else if (control is Label label)
                {
                    label.Text = "";
                    label.BackColor = SystemColors.Control;
                    label.ForeColor = SystemColors.ControlText;
                    resetCount++;
                }
                else if (control is System.Windows.Forms.TextBox textBox)
                {
                    textBox.Text = "";
                    resetCount++;
                }
                else if (control is System.Windows.Forms.ComboBox comboBox)
                {
                    // An index of -1 leaves the combo box with no selected item.
                    comboBox.SelectedIndex = -1;
                    resetCount++;
                }
            }
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Blanks panel46's contents and queues a repaint; a null panel is skipped.
    /// </summary>
    private void ResetPanel46ToInitialState()
    {
        try
        {
            if (panel46 == null) return;

            ResetAllControlsInPanel(panel46);

            panel46.Invalidate();
        }
        catch (Exception)
        {
        }
    }
    
    private void ResetStatusStripToInitialState()
    {
        try
        {
            if (toolStripStatusLabel1 != null)
            {
                // "Pronto" is the idle text; the copy handlers overwrite it in green.
                toolStripStatusLabel1.Text = "Pronto";
                toolStripStatusLabel1.ForeColor = SystemColors.ControlText;
            }
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// These three wrappers each copy a radio's caption into one of the labels that
    /// btnImprimir_Click later reads.
    /// </summary>
    private void UpdateLabel29WithSelectedRadioButton(System.Windows.Forms.RadioButton selectedRadioButton)
    {
        UpdateLabelWithSelectedRadioButton(selectedRadioButton, "label29");
    }
    
    private void UpdateLabel27WithSelectedRadioButton(System.Windows.Forms.RadioButton selectedRadioButton)
    {
        UpdateLabelWithSelectedRadioButton(selectedRadioButton, "label27");
    }
    
    private void UpdateLabel28WithSelectedRadioButton(System.Windows.Forms.RadioButton selectedRadioButton)
    {
        UpdateLabelWithSelectedRadioButton(selectedRadioButton, "label28");
    }
    
    /// <summary>
    /// A missing label is skipped. A null radio throws inside the try, is swallowed, and leaves the
    /// label unchanged.
    /// </summary>
    private void UpdateLabelWithSelectedRadioButton(System.Windows.Forms.RadioButton selectedRadioButton, string labelName)
    {
        try
        {
            var label = Controls.Find(labelName, true).FirstOrDefault() as Label;
            if (label == null) return;
            
            label.Text = selectedRadioButton.Text;
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Fixed-name shortcuts for the three groups whose numbers are summed.
    /// </summary>
    private System.Windows.Forms.RadioButton? GetSelectedRadioButtonFromGroupControl1()
    {
        return GetSelectedRadioButtonFromGroupControl("groupControl1");
    }
    
    private System.Windows.Forms.RadioButton? GetSelectedRadioButtonFromGroupControl2()
    {
        return GetSelectedRadioButtonFromGroupControl("groupControl2");
    }
    
    private System.Windows.Forms.RadioButton? GetSelectedRadioButtonFromGroupControl3()
    {
        return GetSelectedRadioButtonFromGroupControl("groupControl3");
    }
    
    /// <summary>
    /// Returns the first checked WinForms RadioButton found depth-first under the named control. It
    /// returns null if the control is missing or none is checked; DevExpress RadioGroups are not
    /// considered.
    /// </summary>
    private System.Windows.Forms.RadioButton? GetSelectedRadioButtonFromGroupControl(string groupControlName)
    {
        try
        {
            var groupControl = Controls.Find(groupControlName, true).FirstOrDefault();
            if (groupControl == null) return null;
            
            var radioButtons = GetAllControlsFromParent(groupControl).OfType<System.Windows.Forms.RadioButton>().ToList();
            return radioButtons.FirstOrDefault(rb => rb.Checked);
        }
        catch (Exception)
        {
            return null;
        }
    }
    
    /// <summary>
    /// Public shortcuts that blank one of the three selection labels each.
    /// </summary>
    public void ClearLabel29()
    {
        ClearLabel("label29");
    }
    
    public void ClearLabel27()
    {
        ClearLabel("label27");
    }
    
    public void ClearLabel28()
    {
        ClearLabel("label28");
    }
    
    /// <summary>
    /// Sets the text to empty without changing colours; a missing label is ignored.
    /// </summary>
    private void ClearLabel(string labelName)
    {
        try
        {
            var label = Controls.Find(labelName, true).FirstOrDefault() as Label;
            if (label != null)
            {
                label.Text = "";
            }
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Clears the three labels that btnImprimir_Click passes to the report, so a cleared form sends
    /// empty strings.
    /// </summary>
    public void ClearAllGroupControlLabels()
    {
        ClearLabel27();
        ClearLabel28();
        ClearLabel29();
    }
    
    /// <summary>
    /// Does nothing when no highlight manager exists; the manager decides what the selected text
    /// highlights.
    /// </summary>
    private void UpdateLabelHighlights(string selectedText)
    {
        try
        {
            if (_labelHighlightManager == null) return;
            
            _labelHighlightManager.UpdateHighlights(selectedText);
        }
        catch (Exception)
        {
        }
    }
    
    private void ClearLabelHighlights()
    {
        try
        {
            if (_labelHighlightManager == null) return;
            
            _labelHighlightManager.ClearAllHighlights();
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Recomputes the coordinate highlight from the group sum and the highlighted severity labels,
    /// then repaints.
    /// </summary>
    private void UpdateCoordinateHighlight()
    {
        try
        {
            if (_coordinateHighlightManager == null) return;
            
            // The sum is computed before the labels are read, and both go to the manager in one
            // call.
            var sum = CalculateGroupControlSum();
            
            // Verificar quais labels estão destacados atualmente
            var highlightedLabels = GetCurrentlyHighlightedLabels();
            
            _coordinateHighlightManager.UpdateCoordinateHighlight(sum, highlightedLabels);
            
            // Table layout panels are invalidated after the manager updates, so the repaint shows
            // the new highlight.
            InvalidateAllTableLayoutPanels();
            
            // The radio actions run last; any exception earlier stops them without notice.
            ProcessRadioButtons35To38Actions();
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Adds the numbers taken from the checked radio in groups 1–3. If they are 2, 1 and 3, the
    /// result is 6; a group with no checked radio adds 0.
    /// </summary>
    private int CalculateGroupControlSum()
    {
        try
        {
            var value1 = GetSelectedNumberFromGroupControl("groupControl1");
            var value2 = GetSelectedNumberFromGroupControl("groupControl2");
            var value3 = GetSelectedNumberFromGroupControl("groupControl3");
            
            return value1 + value2 + value3;
        }
        catch (Exception)
        {
            return 0;
        }
    }
    
    private int GetSelectedNumberFromGroupControl(string groupControlName)
    {
        try
        {
            var radioButton = GetSelectedRadioButtonFromGroupControl(groupControlName);
            if (radioButton != null)
            {
                // The number comes from the radio's caption via the coordinate manager's static
                // parser, not from its name or position.
                return Gestao.Utilities.CoordinateHighlightManager.ExtractNumberFromRadioButtonText(radioButton.Text);
            }
            return 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }
    
    /// <summary>
    /// Lists which of label37–label40 currently count as highlighted, in that fixed order.
    /// </summary>
    private System.Collections.Generic.List<string> GetCurrentlyHighlightedLabels()
    {
        var highlightedLabels = new System.Collections.Generic.List<string>();
        
        try
        {
            var allLabelNames = new[] { "label37", "label38", "label39", "label40" };
            
            foreach (var labelName in allLabelNames)
            {
                var label = Controls.Find(labelName, true).FirstOrDefault() as System.Windows.Forms.Label;
                if (label != null && IsLabelHighlighted(label))
                {
                    highlightedLabels.Add(labelName);
                }
            }
            
            // Only when none is highlighted does the checked severity radio stand in, mapped to
            // one label name. An empty mapping adds nothing, and any failure leaves an empty list.
            if (highlightedLabels.Count == 0)
            {
                var selectedRadioButton = GetSelectedSeverityRadioButton();
                if (selectedRadioButton != null)
                {
                    var labelName = MapSeverityToLabel(selectedRadioButton.Text);
                    if (!string.IsNullOrEmpty(labelName))
                    {
                        highlightedLabels.Add(labelName);
                    }
                }
            }
        }
        catch (Exception)
        {
        }
        
        return highlightedLabels;
    }
}
