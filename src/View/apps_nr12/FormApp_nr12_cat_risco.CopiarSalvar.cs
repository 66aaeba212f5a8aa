/*
 * Part of the risk-category form: it wires up painting and button events when the form loads,
 * turns on-screen controls into bitmaps, and copies those bitmaps to the clipboard or saves them
 * to disk. The copy and save handlers share one path: a capture helper draws a control into a new
 * bitmap, an optional combiner joins two bitmaps side by side, and the result goes to
 * Clipboard.SetImage or to a file chosen in a SaveFileDialog. The outcome is reported through the
 * status-strip helpers, or through message boxes for saves. The rest resets the radio buttons,
 * selections, result labels and image, returns explanation and example texts for radio buttons 1
 * to 6, and opens the explanatory video.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_cat_risco: XtraForm
    {
        /// <summary>
        /// Runs on form load and must finish before the first paint of the row tables, because the
        /// five tables get their DotMode arrays and their CellPaint handler here. The order inside
        /// matters: Tag is set first, CellPaint is hooked next, and Invalidate comes last, so the
        /// repaint it queues finds both in place.
        /// </summary>
        private void FormApp_nr12_cat_risco_Load(object? sender, EventArgs e)
        {

            // Each row table stores a five-entry DotMode array in its Tag. Row 1 has no None
            // entry. Rows 3 to 5 start with None. Rows 3 and 4 hold identical arrays.
            table_linha1.Tag = new[] { DotMode.SmallBlack, DotMode.FilledBlack, DotMode.RingWhite, DotMode.RingWhite, DotMode.RingWhite };
            table_linha2.Tag = new[] { DotMode.SmallBlack, DotMode.SmallBlack, DotMode.FilledBlack, DotMode.RingWhite, DotMode.RingWhite };
            table_linha3.Tag = new[] { DotMode.None, DotMode.SmallBlack, DotMode.SmallBlack, DotMode.FilledBlack, DotMode.RingWhite };
            table_linha4.Tag = new[] { DotMode.None, DotMode.SmallBlack, DotMode.SmallBlack, DotMode.FilledBlack, DotMode.RingWhite };
            table_linha5.Tag = new[] { DotMode.None, DotMode.SmallBlack, DotMode.SmallBlack, DotMode.SmallBlack, DotMode.FilledBlack };

            // Registrar o desenho das células das tabelas
            var tablePanels = new[] { table_linha1, table_linha2, table_linha3, table_linha4, table_linha5 };
            // Every table shares the single tlp_CellPaint handler; it is attached once per table,
            // so it fires once per cell paint of each of the five.
            foreach (var tbl in tablePanels)
            {
                tbl.CellPaint += tlp_CellPaint;
            }

            // Registrar eventos dos botões de salvar e copiar
            this.btn_copiar.Click += btn_copiar_Click;
            // These subscriptions are made in Load, so the buttons do nothing until the form has
            // loaded.
            this.btn_copiar2.Click += btn_copiar2_Click;
            this.btn_copiadupla.Click += btn_copiadupla_Click;
            this.btn_salvar.Click += btn_salvar_Click;
            this.btn_salvar2.Click += btn_salvar2_Click;
            this.btnImprimir.Click += btnImprimir_Click;

            // Forçar um repaint inicial
            table_linha1.Invalidate();
            table_linha2.Invalidate();
            table_linha3.Invalidate();
            table_linha4.Invalidate();
            table_linha5.Invalidate();
        }

        /// <summary>
        /// Changes no state. It only queues repaints of tables 2 through 5, so their CellPaint
        /// handlers run again against whatever values are current when the paint happens.
        /// </summary>
        private void InvalidarTabelasParaNovasCondicoes()
        {
            // Apenas invalida as tabelas para que o evento Paint dispare com a nova condição
            table_linha2.Invalidate();
            table_linha3.Invalidate();
            table_linha4.Invalidate();
            table_linha5.Invalidate();
        }

        /// <summary>
        /// Logs the click to telemetry before anything else, then renders panelControl1 and places
        /// it on the clipboard. Success shows a green status message. Any exception is sent to
        /// telemetry and shown in red on the status strip.
        /// </summary>
        private void btn_copiar_Click(object? sender, EventArgs e)
        {
            try
            {
                Utilities.FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_cat_risco", 
                    "btn_copiar", 
                    "Copiar Categoria de Risco", 
                    "Captura do panelControl1");

                // Capturar o panelControl1 como imagem
                using (Bitmap? image = CaptureControlsAsImage(this.panelControl1))
                {
                    // The single-control overload returns null only when panelControl1 is null. In
                    // that case nothing is copied and the status strip is left unchanged.
                    if (image != null)
                    {
                        Clipboard.SetImage(image);
                        AtualizarStatusStrip(Gestao.Utilities.Translations.CatRisco_CategoriaCopiado, Color.Green);
                    }
                }
            }
            catch (Exception ex)
            {
                // Error telemetry is recorded before the status update, so the error is logged
                // even if the status message cannot be shown.
                Utilities.FormTelemetryManager.RegisterFormError(
                    "FormApp_nr12_cat_risco",
                    "Erro ao copiar imagem",
                    ex);
                    
                AtualizarStatusStrip(string.Format(Gestao.Utilities.Translations.CatRisco_ErroCopiarImagem, ex.Message), Color.Red);
            }
        }

        /// <summary>
        /// Renders two controls into one white-backed bitmap, placing the control with the smaller
        /// Left first. The caller owns and must dispose the returned bitmap. It returns null if
        /// either control is null.
        /// </summary>
        private Bitmap? CaptureControlsAsImage(Control? control1, Control? control2)
        {
            if (control1 == null || control2 == null)
                return null;

            // Calcular o tamanho da imagem combinada (lado a lado)
            int totalWidth = Math.Max(control1.Width + control2.Width + 10, 
                                      Math.Max(control1.Bounds.Right, control2.Bounds.Right) - 
                                      Math.Min(control1.Bounds.Left, control2.Bounds.Left));
            // Width is the larger of the two widths plus a 10px gap, or the span from the leftmost
            // Left to the rightmost Right. Example: control1 at Left 0, width 200 and control2 at
            // Left 300, width 150 give max(360, 450 - 0) = 450.
            int totalHeight = Math.Max(control1.Height, control2.Height);

            // Criar bitmap combinado
            Bitmap combinedImage = new Bitmap(totalWidth, totalHeight);
            using (Graphics g = Graphics.FromImage(combinedImage))
            {
                g.Clear(Color.White);

                // Capturar primeira imagem
                using (Bitmap bmp1 = new Bitmap(control1.Width, control1.Height))
                {
                    control1.DrawToBitmap(bmp1, new Rectangle(0, 0, control1.Width, control1.Height));
                    // With the example above, control1 is leftmost and lands at x = 0. control2
                    // then lands at control1.Width + 10 = 210, not at its on-screen 300. When both
                    // Left values are equal, neither test is true, so each control is offset by
                    // the other's width plus 10.
                    int x1 = control1.Left < control2.Left ? 0 : control2.Width + 10;
                    g.DrawImage(bmp1, x1, 0);
                }

                // Capturar segunda imagem
                using (Bitmap bmp2 = new Bitmap(control2.Width, control2.Height))
                {
                    // Each control is drawn into its own temporary bitmap first. That temporary
                    // bitmap is disposed once it has been copied into the combined image.
                    control2.DrawToBitmap(bmp2, new Rectangle(0, 0, control2.Width, control2.Height));
                    int x2 = control2.Left < control1.Left ? 0 : control1.Width + 10;
                    g.DrawImage(bmp2, x2, 0);
                }
            }

            return combinedImage;
        }

        /// <summary>
        /// Returns a new bitmap of the control's full size that the caller must dispose. A control
        /// with zero width or height makes the Bitmap constructor throw ArgumentException, which
        /// reaches the caller's catch.
        /// </summary>
        private Bitmap? CaptureControlsAsImage(Control? control)
        {
            if (control == null)
                return null;

            // Criar bitmap da imagem individual
            Bitmap image = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(image, new Rectangle(0, 0, control.Width, control.Height));
            return image;
        }

        /// <summary>
        /// Copies the image editor's content. If EditValue holds an Image, the bitmap is a copy of
        /// that image. Otherwise it is a rendering of the editor control. A null EditValue shows a
        /// blue notice and copies nothing.
        /// </summary>
        private void btn_copiar2_Click(object? sender, EventArgs e)
        {
            try
            {
                if (this.pictureEdit1.EditValue != null)
                {
                    // A copy is taken even when EditValue is already an Image, so the clipboard
                    // call and the Dispose below never touch the editor's own object.
                    Image? imageToCopy = null;
                    
                    // Verificar se o EditValue é uma imagem
                    if (this.pictureEdit1.EditValue is Image image)
                    {
                        // Criar uma cópia da imagem
                        imageToCopy = new Bitmap(image);
                    }
                    else
                    {
                        // Tentar capturar a imagem do PictureEdit
                        imageToCopy = CapturePictureEditAsImage(this.pictureEdit1);
                    }
                    
                    // Null here means CapturePictureEditAsImage failed or found a zero-sized
                    // editor. That case gets the orange "could not capture" message.
                    if (imageToCopy != null)
                    {
                        Clipboard.SetImage(imageToCopy);
                        AtualizarStatusStrip(Gestao.Utilities.Translations.CatRisco_SistemaEletricoCopiado, Color.Green);
                        
                        // Liberar recursos se criamos uma cópia
                        if (imageToCopy != this.pictureEdit1.EditValue)
                        {
                            // Both branches produce a new bitmap, so the reference check is true
                            // here and the temporary is always released after copying.
                            imageToCopy.Dispose();
                        }
                    }
                    else
                    {
                        AtualizarStatusStrip(Gestao.Utilities.Translations.CatRisco_NaoFoiPossivelCapturar, Color.Orange);
                    }
                }
                else
                {
                    AtualizarStatusStrip(Gestao.Utilities.Translations.CatRisco_NaoHaImagemCopiar, Color.Blue);
                }
            }
            catch (Exception ex)
            {
                AtualizarStatusStrip(string.Format(Gestao.Utilities.Translations.CatRisco_ErroCopiarImagem, ex.Message), Color.Red);
            }
        }

        /// <summary>
        /// Copies panelControl1 and the rendered picture editor as one image, with the panel on the
        /// left. Unlike btn_copiar2_Click, it always renders the editor control rather than using
        /// EditValue. The using blocks dispose both captures and the combined bitmap.
        /// </summary>
        private void btn_copiadupla_Click(object? sender, EventArgs e)
        {
            try
            {
                // Capturar ambos os controles como imagens individuais
                using (Bitmap? categoryImage = CaptureControlsAsImage(this.panelControl1))
                using (Bitmap? pictureEditImage = CapturePictureEditAsImage(this.pictureEdit1))
                {
                    // If either capture fails, nothing is combined or copied, and the orange
                    // status message is shown.
                    if (categoryImage != null && pictureEditImage != null)
                    {
                        // Combinar as duas imagens lado a lado
                        using (Bitmap combinedImage = CombineBitmapsHorizontally(categoryImage, pictureEditImage))
                        {
                            Clipboard.SetImage(combinedImage);
                            AtualizarStatusStrip(Gestao.Utilities.Translations.CatRisco_CategoriaESistemaCopiados, Color.Green);
                        }
                    }
                    else
                    {
                        AtualizarStatusStrip(Gestao.Utilities.Translations.CatRisco_NaoFoiPossivelCapturar, Color.Orange);
                    }
                }
            }
            catch (Exception ex)
            {
                AtualizarStatusStrip(string.Format(Gestao.Utilities.Translations.CatRisco_ErroCopiarImagem, ex.Message), Color.Red);
            }
        }

        /// <summary>
        /// Returns a new editor-sized bitmap that the caller owns. It returns null when the editor
        /// is null, has zero width or height, or when rendering throws, so callers only need a null
        /// check.
        /// </summary>
        private Bitmap? CapturePictureEditAsImage(DevExpress.XtraEditors.PictureEdit pictureEdit)
        {
            if (pictureEdit == null || pictureEdit.Width <= 0 || pictureEdit.Height <= 0)
                return null;

            try
            {
                // Criar bitmap da imagem
                Bitmap image = new Bitmap(pictureEdit.Width, pictureEdit.Height);
                pictureEdit.DrawToBitmap(image, new Rectangle(0, 0, pictureEdit.Width, pictureEdit.Height));
                return image;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same rules as CapturePictureEditAsImage, applied to a MemoEdit: null for a
        /// null editor, a zero size or any rendering exception, otherwise a new bitmap the caller
        /// must dispose.
        /// </summary>
        private Bitmap? CaptureMemoEditAsImage(DevExpress.XtraEditors.MemoEdit memoEdit)
        {
            if (memoEdit == null || memoEdit.Width <= 0 || memoEdit.Height <= 0)
                return null;

            try
            {
                // Criar bitmap da imagem
                Bitmap image = new Bitmap(memoEdit.Width, memoEdit.Height);
                memoEdit.DrawToBitmap(image, new Rectangle(0, 0, memoEdit.Width, memoEdit.Height));
                return image;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a new bitmap the caller must dispose. The inputs are only read and are left for
        /// the caller to dispose. Null arguments throw ArgumentNullException rather than producing
        /// a partial image.
        /// </summary>
        private Bitmap CombineBitmapsHorizontally(Bitmap leftBitmap, Bitmap rightBitmap)
        {
            if (leftBitmap == null)
                throw new ArgumentNullException(nameof(leftBitmap));
            
            if (rightBitmap == null)
                throw new ArgumentNullException(nameof(rightBitmap));

            // Calcular dimensões da imagem combinada
            int totalWidth = leftBitmap.Width + rightBitmap.Width + 10; // 10px de espaçamento
            // Example: a 300x200 left image and a 150x250 right image give a 460x250 result, with
            // the right image drawn at x = 310. The strip below the shorter image keeps the white
            // fill from Clear.
            int maxHeight = Math.Max(leftBitmap.Height, rightBitmap.Height);

            // Criar bitmap combinado
            Bitmap combinedBitmap = new Bitmap(totalWidth, maxHeight);

            using (Graphics g = Graphics.FromImage(combinedBitmap))
            {
                g.Clear(Color.White);
                
                // Desenhar bitmap esquerdo
                g.DrawImage(leftBitmap, 0, 0);
                
                // Desenhar bitmap direito
                g.DrawImage(rightBitmap, leftBitmap.Width + 10, 0);
            }

            return combinedBitmap;
        }

        /// <summary>
        /// Renders panelControl1 and writes it to a file the user picks. The bitmap is disposed by
        /// the outer using whether the dialog is confirmed or cancelled. Capture failure and
        /// exceptions are reported in message boxes, not on the status strip.
        /// </summary>
        private void btn_salvar_Click(object? sender, EventArgs e)
        {
            try
            {
                // Capturar o panelControl1 como imagem
                using (Bitmap? image = CaptureControlsAsImage(this.panelControl1))
                {
                    if (image != null)
                    {
                        using (SaveFileDialog saveDialog = new SaveFileDialog())
                        {
                            saveDialog.Title = Gestao.Utilities.Translations.BtnSalvar;
                            saveDialog.Filter = "Imagem PNG (*.png)|*.png|Imagem JPEG (*.jpg)|*.jpg|Imagem BMP (*.bmp)|*.bmp|Todos os arquivos (*.*)|*.*";
                            saveDialog.FilterIndex = 1;
                            saveDialog.DefaultExt = "png";
                            // The default name carries a timestamp down to the second, for example
                            // Categoria_Risco_20240131_142305, so repeated saves do not propose
                            // the same name.
                            saveDialog.FileName = $"Categoria_Risco_{DateTime.Now:yyyyMMdd_HHmmss}";

                            if (saveDialog.ShowDialog() == DialogResult.OK)
                            {
                                // The extension is lowercased, so ".JPG" also matches the JPEG
                                // case. The format follows the typed extension, not the selected
                                // filter.
                                string extension = Path.GetExtension(saveDialog.FileName).ToLower();
                                System.Drawing.Imaging.ImageFormat format;

                                switch (extension)
                                {
                                    case ".jpg":
                                    case ".jpeg":
                                        format = System.Drawing.Imaging.ImageFormat.Jpeg;
                                        break;
                                    case ".bmp":
                                        format = System.Drawing.Imaging.ImageFormat.Bmp;
                                        break;
                                    case ".png":
                                    // Any extension other than jpg, jpeg or bmp, including one
                                    // chosen under the all-files filter, is written as PNG data.
                                    default:
                                        format = System.Drawing.Imaging.ImageFormat.Png;
                                        break;
                                }

                                image.Save(saveDialog.FileName, format);
                                XtraMessageBox.Show(string.Format(Gestao.Utilities.Translations.CatRisco_ImagemSalvaSucesso, saveDialog.FileName), 
                                    Gestao.Utilities.Translations.BtnSalvar, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("Não foi possível capturar a imagem para salvar.", "Erro", 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(Gestao.Utilities.Translations.CatRisco_ErroSalvarImagem, ex.Message), 
                    Gestao.Utilities.Translations.ErroGenerico, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the picture editor's content. An Image in EditValue is saved directly without a
        /// copy. Any other EditValue is rendered from the control. A null EditValue shows an
        /// informational message, and a failed capture shows a warning.
        /// </summary>
        private void btn_salvar2_Click(object? sender, EventArgs e)
        {
            try
            {
                // Verificar se há uma imagem no pictureEdit1
                if (this.pictureEdit1.EditValue != null)
                {
                    Image? imageToSave = null;
                    
                    // Verificar se o EditValue é uma imagem
                    if (this.pictureEdit1.EditValue is Image image)
                    {
                        // This is the editor's own Image object, not a copy. The reference check
                        // further down is what keeps it from being disposed.
                        imageToSave = image;
                    }
                    else
                    {
                        // Tentar capturar a imagem do PictureEdit
                        imageToSave = CapturePictureEditAsImage(this.pictureEdit1);
                    }
                    
                    if (imageToSave != null)
                    {
                        using (SaveFileDialog saveDialog = new SaveFileDialog())
                        {
                            saveDialog.Title = Gestao.Utilities.Translations.BtnSalvar;
                            saveDialog.Filter = "Imagem PNG (*.png)|*.png|Imagem JPEG (*.jpg)|*.jpg|Imagem BMP (*.bmp)|*.bmp|Todos os arquivos (*.*)|*.*";
                            saveDialog.FilterIndex = 1;
                            saveDialog.DefaultExt = "png";
                            saveDialog.FileName = $"Imagem_Categoria_{DateTime.Now:yyyyMMdd_HHmmss}";

                            if (saveDialog.ShowDialog() == DialogResult.OK)
                            {
                                string extension = Path.GetExtension(saveDialog.FileName).ToLower();
                                System.Drawing.Imaging.ImageFormat format;

                                switch (extension)
                                {
                                    case ".jpg":
                                    case ".jpeg":
                                        format = System.Drawing.Imaging.ImageFormat.Jpeg;
                                        break;
                                    case ".bmp":
                                        format = System.Drawing.Imaging.ImageFormat.Bmp;
                                        break;
                                    case ".png":
                                    default:
                                        format = System.Drawing.Imaging.ImageFormat.Png;
                                        break;
                                }

                                // The format is chosen exactly as in btn_salvar_Click: jpg or jpeg
                                // becomes JPEG, bmp becomes BMP, and everything else becomes PNG.
                                imageToSave.Save(saveDialog.FileName, format);
                                XtraMessageBox.Show(string.Format(Gestao.Utilities.Translations.CatRisco_ImagemSalvaSucesso, saveDialog.FileName), 
                                    Gestao.Utilities.Translations.BtnSalvar, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            // Liberar recursos se criamos uma cópia
                            if (imageToSave != this.pictureEdit1.EditValue)
                            {
                                // This runs whether or not the user confirmed the dialog. A
                                // rendered bitmap is released here, while the editor's own image
                                // is skipped because it equals EditValue.
                                imageToSave?.Dispose();
                            }
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("Não foi possível capturar a imagem para salvar.", "Erro", 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    XtraMessageBox.Show(Gestao.Utilities.Translations.CatRisco_NaoHaImagem, Gestao.Utilities.Translations.MsgCampoObrigatorio, 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(Gestao.Utilities.Translations.CatRisco_ErroSalvarImagem, ex.Message), 
                    Gestao.Utilities.Translations.ErroGenerico, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        
        /// <summary>
        /// Resets the form for a new assessment. Selections become 0 here, unlike
        /// LimparFormularioCompleto, which sets them to null. Both result labels get system colours
        /// back, and the status strip returns to the default text colour.
        /// </summary>
        private void btn_limpar_Click(object? sender, EventArgs e)
        {
            RadioButton1.Checked = false;
            RadioButton2.Checked = false;
            RadioButton3.Checked = false;
            RadioButton4.Checked = false;
            RadioButton5.Checked = false;
            RadioButton6.Checked = false;
            // The three selections accept both 0 here and null in LimparFormularioCompleto, so
            // they are nullable. Code that reads them must handle both values as "nothing chosen".
            this.SeveridadeSelecionada = 0;
            this.FrequenciaSelecionada = 0;
            this.PossibilidadeSelecionada = 0;
            label1.Text = "";
            label1.BackColor = System.Drawing.SystemColors.Control;
            label1.ForeColor = System.Drawing.SystemColors.ControlText;
            label4.Text = "";
            label4.BackColor = System.Drawing.SystemColors.Control;
            label4.ForeColor = System.Drawing.SystemColors.ControlText;
            pictureEdit1.Image = null;
            if (richEditControl1 != null)
            {
                richEditControl1.Text = "";
            }
            // This runs after the radio buttons and selections are cleared, so the
            // element-deactivation routines see the reset state.
            DesativarTodosElementos();
            AtualizarStatusStrip("Pronto");
            // Only tableLayoutPanel1 is repainted here, and only if it exists. The row tables
            // repaint through InvalidarTabelasParaNovasCondicoes or their own paint cycle.
            if (tableLayoutPanel1 != null)
            {
                tableLayoutPanel1.Invalidate();
            }
        }

        /// <summary>
        /// Calls the deactivation routine for radio buttons 1 through 6 in order, then the P1/P2
        /// combination routine. The combination routine runs last, after every per-button routine.
        /// </summary>
        private void DesativarTodosElementos()
        {
            DesativarElementosRadioButton1();
            DesativarElementosRadioButton2();
            DesativarElementosRadioButton3();
            DesativarElementosRadioButton4();
            DesativarElementosRadioButton5();
            DesativarElementosRadioButton6();
            DesativarElementosCombinacoesP1P2();
        }

        /// <summary>
        /// Fills the rectangle first and draws the border on top, so the fill cannot hide the
        /// outline. The text is then centred by measuring it with the same Graphics and font.
        /// </summary>
        private void DrawBlock(Graphics g, int x, int y, int width, int height, string text, Brush fillBrush, Brush textBrush, Pen borderPen, System.Drawing.Font font)
        {
            Rectangle rect = new Rectangle(x, y, width, height);
            g.FillRectangle(fillBrush, rect);
            g.DrawRectangle(borderPen, rect);

            SizeF size = g.MeasureString(text, font);
            // Example: x = 10, width 100 and text measured at 40 wide give textX = 10 + 30 = 40.
            // Text wider than the block gets a negative offset and spills out evenly on both
            // sides.
            float textX = x + (width - size.Width) / 2;
            float textY = y + (height - size.Height) / 2;
            g.DrawString(text, font, textBrush, textX, textY);
        }

        /// <summary>
        /// Clears the same inputs as btn_limpar_Click, but sets the selections to null and leaves
        /// the label colours and the status strip unchanged. Any exception is swallowed, so a
        /// failure part-way leaves the remaining fields uncleared without any notice.
        /// </summary>
        private void LimparFormularioCompleto()
        {
            try
            {
                // Resetar todos os radio buttons
                RadioButton1.Checked = false;
                RadioButton2.Checked = false;
                RadioButton3.Checked = false;
                RadioButton4.Checked = false;
                RadioButton5.Checked = false;
                RadioButton6.Checked = false;

                // Resetar os valores de seleção
                this.SeveridadeSelecionada = null;
                this.FrequenciaSelecionada = null;
                this.PossibilidadeSelecionada = null;

                // Limpar labels de resultado
                if (label1 != null) label1.Text = string.Empty;
                if (label4 != null) label4.Text = string.Empty;

                // Limpar imagem do sistema elétrico
                if (pictureEdit1 != null) pictureEdit1.Image = null;

                if (richEditControl1 != null)
                {
                    richEditControl1.Text = "";
                }

                // Desativar primeiro tabela P2, depois P1
                DesativarTodosElementos();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reports the loaded state on the status strip. If that throws, the same formatted error
        /// is shown in a standard MessageBox and then written to the status strip too.
        /// </summary>
        private void CarregarFormularioHRN()
        {
            try
            {
                AtualizarStatusStrip(Gestao.Utilities.Translations.CatRisco_FormularioCarregado);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Gestao.Utilities.Translations.CatRisco_ErroInicializar, ex.Message),
                    Gestao.Utilities.Translations.ErroGenerico, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AtualizarStatusStrip(string.Format(Gestao.Utilities.Translations.CatRisco_ErroInicializar, ex.Message));
            }
        }

        /// <summary>
        /// Atualiza o StatusStrip com fundo padrão
        /// </summary>
        public void AtualizarStatusStrip(string mensagem)
        {
            // A null status label makes this a no-op. Resetting ForeColor keeps a previous red or
            // green message colour from carrying over to neutral text.
            if (toolStripStatusLabel1 != null)
            {
                toolStripStatusLabel1.Text = mensagem;
                toolStripStatusLabel1.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Atualiza o StatusStrip com cor personalizada
        /// </summary>
        public void AtualizarStatusStrip(string mensagem, Color cor)
        {
            // Same null guard. The colour stays until the next status update, since nothing here
            // resets it.
            if (toolStripStatusLabel1 != null)
            {
                toolStripStatusLabel1.Text = mensagem;
                toolStripStatusLabel1.ForeColor = cor;
            }
        }

        /// <summary>
        /// Atualiza o StatusStrip2 com fundo padrão
        /// </summary>
        public void AtualizarStatusStrip2(string mensagem)
        {
            // Does the same as AtualizarStatusStrip, but for the second status label.
            if (toolStripStatusLabel2 != null)
            {
                toolStripStatusLabel2.Text = mensagem;
                toolStripStatusLabel2.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Atualiza o StatusStrip2 com cor personalizada
        /// </summary>
        public void AtualizarStatusStrip2(string mensagem, Color cor)
        {
            if (toolStripStatusLabel2 != null)
            {
                toolStripStatusLabel2.Text = mensagem;
                toolStripStatusLabel2.ForeColor = cor;
            }
        }

        /// <summary>
        /// Retorna a explicação correspondente a cada radioButton específico
        /// </summary>
        private string ObterExplicacaoRadioButton(int radioButtonNumber)
        {
            // Numbers 1 to 6 map in order to S1, S2, F1, F2, P1 and P2. Any other number returns
            // the "not identified" text instead of throwing.
            switch (radioButtonNumber)
            {
                case 1:
                    return Gestao.Utilities.Translations.CatRisco_ExplicacaoS1;
                case 2:
                    return Gestao.Utilities.Translations.CatRisco_ExplicacaoS2;
                case 3:
                    return Gestao.Utilities.Translations.CatRisco_ExplicacaoF1;
                case 4:
                    return Gestao.Utilities.Translations.CatRisco_ExplicacaoF2;
                case 5:
                    return Gestao.Utilities.Translations.CatRisco_ExplicacaoP1;
                case 6:
                    return Gestao.Utilities.Translations.CatRisco_ExplicacaoP2;
                default:
                    return Gestao.Utilities.Translations.CatRisco_RadioButtonNaoIdentificado;
            }
        }


        /// <summary>
        /// Retorna o exemplo correspondente a cada radioButton específico
        /// </summary>
        private string ObterExemploRadioButton(int radioButtonNumber)
        {
            // Uses the same 1 to 6 mapping as ObterExplicacaoRadioButton. Any number outside that
            // range returns the "example not available" text.
            switch (radioButtonNumber)
            {
                case 1:
                    return Gestao.Utilities.Translations.CatRisco_ExemploS1;
                case 2:
                    return Gestao.Utilities.Translations.CatRisco_ExemploS2;
                case 3:
                    return Gestao.Utilities.Translations.CatRisco_ExemploF1;
                case 4:
                    return Gestao.Utilities.Translations.CatRisco_ExemploF2;
                case 5:
                    return Gestao.Utilities.Translations.CatRisco_ExemploP1;
                case 6:
                    return Gestao.Utilities.Translations.CatRisco_ExemploP2;
                default:
                    return Gestao.Utilities.Translations.CatRisco_ExemploNaoDisponivel;
            }
        }

        private void richEditControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Abre o vídeo explicativo de categorização de risco
        /// </summary>
        private void menu_video_Click(object sender, EventArgs e)
        {
            // Opens the video without logging telemetry. A failure to open it is shown in an error
            // box with the exception message.
            try
            {
                Utilities.VideoManager.OpenCategorizacaoRiscoVideo();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    string.Format(Gestao.Utilities.Translations.CatRisco_ErroAbrirVideo, ex.Message),
                    Gestao.Utilities.Translations.ErroGenerico,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the same video as menu_video_Click, but first logs the click to telemetry. On
        /// failure it logs the error before showing the message box.
        /// </summary>
        private void Menu_item_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_cat_risco",
                    "Menu_item",
                    "Abrir Vídeo Explicativo",
                    "Abrir vídeo de categorização de risco");

                Utilities.VideoManager.OpenCategorizacaoRiscoVideo();
            }
            catch (Exception ex)
            {
                Utilities.FormTelemetryManager.RegisterFormError(
                    "FormApp_nr12_cat_risco",
                    "Erro ao abrir vídeo",
                    ex);

                DevExpress.XtraEditors.XtraMessageBox.Show(
                    string.Format(Gestao.Utilities.Translations.CatRisco_ErroAbrirVideo, ex.Message),
                    Gestao.Utilities.Translations.ErroGenerico,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

    }
}
