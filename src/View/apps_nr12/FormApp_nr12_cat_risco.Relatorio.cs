/*
 * Handles the print button, UI translation refresh and closing of the NR-12 risk categorization
 * form. The category code is parsed out of label4's text, and the checked radio buttons are turned
 * into S/F/P codes with their explanation and example texts. Screenshots of panelControl1 and the
 * picture in pictureEdit1 are then captured. All of this, plus categoriasData, is handed to
 * RelatorioCatRiscoService for preview. Telemetry records the click, any errors and the form
 * close.
 */
using DevExpress.XtraEditors;
using Gestao.Services;
using Gestao.Utilities;
using System;
using System.Windows.Forms;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_cat_risco : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sets the window title, falling back to the fixed Portuguese title only when the
        /// translation is null (an empty string is kept). If label4 already names a category, its
        /// content is redrawn so the new language shows. Any exception is swallowed.
        /// </summary>
        public void AplicarTraducoes()
        {
            try
            {
                this.Text = Translations.FormApp_nr12_cat_risco_Title ?? "NR-12 Categorização de Risco";
                
                if (label4 != null && !string.IsNullOrEmpty(label4.Text))
                {
                    string categoria = ObterCategoriaSelecionada();
                    if (!string.IsNullOrEmpty(categoria))
                    {
                        ExibirConteudoCategoria(categoria);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Usa o RelatorioCatRiscoService para visualizar o relatório
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Outer handler: any failure not caught by the image-capture block is logged to
            // telemetry and shown to the user with the exception message.
            try
            {
                // Verificar se categoria foi selecionada
                if (label4 == null || string.IsNullOrEmpty(label4.Text))
                {
                    // With no category chosen, only a warning is shown and no report is built.
                    XtraMessageBox.Show(
                        Translations.CatRisco_SelecioneCategoria,
                        Translations.MsgCampoObrigatorio,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                // Obter categoria atual
                string categoriaRelatorio = ObterCategoriaSelecionada();
                if (string.IsNullOrEmpty(categoriaRelatorio))
                {
                    // label4 has text but no "CATEGORIA " marker, so ObterCategoriaSelecionada
                    // returned null; this is shown as an error rather than a warning.
                    XtraMessageBox.Show(
                        Translations.CatRisco_CategoriaNaoIdentificada,
                        Translations.ErroGenerico,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                // Preparar parâmetros para o service
                string severidade = "";
                // If no severity radio is checked, an empty string is passed for severity, while
                // an unchecked frequency or possibility pair is passed as null.
                string frequencia = null;
                string possibilidade = null;

                // Each pair is exclusive by if/else. RadioButton1/2 give S1/S2, RadioButton3/4
                // give F1/F2, and RadioButton5/6 give P1/P2. If both buttons of a pair were
                // checked, the first one wins.
                if (RadioButton1.Checked)
                    severidade = "S1";
                else if (RadioButton2.Checked)
                    severidade = "S2";

                if (RadioButton3.Checked)
                    frequencia = "F1";
                else if (RadioButton4.Checked)
                    frequencia = "F2";

                if (RadioButton5.Checked)
                    possibilidade = "P1";
                else if (RadioButton6.Checked)
                    possibilidade = "P2";

                // Preparar explicações e exemplos
                string explicacaoS = "", exemploS = "";
                // The radio number passed to the helpers matches the button's own number, so
                // explanation and example always describe the code chosen above for that group.
                if (RadioButton1.Checked)
                {
                    explicacaoS = ObterExplicacaoRadioButton(1);
                    exemploS = ObterExemploRadioButton(1);
                }
                else if (RadioButton2.Checked)
                {
                    explicacaoS = ObterExplicacaoRadioButton(2);
                    exemploS = ObterExemploRadioButton(2);
                }

                string explicacaoF = "", exemploF = "";
                if (RadioButton3.Checked)
                {
                    explicacaoF = ObterExplicacaoRadioButton(3);
                    exemploF = ObterExemploRadioButton(3);
                }
                else if (RadioButton4.Checked)
                {
                    explicacaoF = ObterExplicacaoRadioButton(4);
                    exemploF = ObterExemploRadioButton(4);
                }

                string explicacaoP = "", exemploP = "";
                if (RadioButton5.Checked)
                {
                    explicacaoP = ObterExplicacaoRadioButton(5);
                    exemploP = ObterExemploRadioButton(5);
                }
                else if (RadioButton6.Checked)
                {
                    explicacaoP = ObterExplicacaoRadioButton(6);
                    exemploP = ObterExemploRadioButton(6);
                }

                // Capturar automaticamente o conteúdo visual dos controles da tela
                System.Drawing.Bitmap conteudoCategoriaImg = null;
                System.Drawing.Bitmap imagemCategoriaImg = null;
                
                // Capture failures are logged but not rethrown. The report is still shown, with
                // whichever images are still null.
                try
                {
                    // Capturar conteúdo visual do panelControl1
                    if (panelControl1 != null)
                    {
                        conteudoCategoriaImg = CaptureControlsAsImage(panelControl1);
                    }
                    
                    // Capturar conteúdo visual do pictureEdit1 (imagem da categoria)
                    if (pictureEdit1 != null && pictureEdit1.EditValue != null)
                    {
                        if (pictureEdit1.EditValue is System.Drawing.Image imgEdit)
                        {
                            // An Image value is drawn into a new Bitmap, so the report gets its
                            // own bitmap rather than the editor's object.
                            imagemCategoriaImg = new System.Drawing.Bitmap(imgEdit);
                        }
                        else if (pictureEdit1.EditValue is System.Drawing.Bitmap bmpEdit)
                        {
                            imagemCategoriaImg = new System.Drawing.Bitmap(bmpEdit);
                        }
                        else
                        {
                            // Se não for Image ou Bitmap, tentar capturar o controle diretamente
                            imagemCategoriaImg = CapturePictureEditAsImage(pictureEdit1);
                        }
                    }
                }
                catch (Exception exCapture)
                {
                    // Registrar erro mas continuar com o relatório
                    FormTelemetryManager.RegisterFormError(
                        nameof(FormApp_nr12_cat_risco),
                        "Erro ao capturar imagens para relatório",
                        exCapture);
                }

                // Usar o RelatorioCatRiscoService para visualizar o relatório
                var reportService = new RelatorioCatRiscoService();
                // The selected codes, their texts, the JSON in categoriasData and the two captured
                // images (either may be null) are passed in one call. The service does the rest of
                // the preview.
                reportService.VisualizarRelatorio(
                    categoriaRelatorio,
                    severidade,
                    frequencia,
                    possibilidade,
                    explicacaoS,
                    exemploS,
                    explicacaoF,
                    exemploF,
                    explicacaoP,
                    exemploP,
                    categoriasData,           // Passar o JSON para buscar explicações e exemplos das categorias
                    conteudoCategoriaImg,     // Capturado automaticamente dos controles
                    imagemCategoriaImg        // Capturado automaticamente de pictureEdit1
                 );

                // Reached only when VisualizarRelatorio returns without throwing, so failed
                // previews are not counted as clicks.
                FormTelemetryManager.RegisterButtonClick(
                    nameof(FormApp_nr12_cat_risco),
                    nameof(btnImprimir),
                    "Visualizar Relatório",
                    $"Categoria {categoriaRelatorio} visualizada");
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError(
                    nameof(FormApp_nr12_cat_risco),
                    "Erro ao visualizar relatório",
                    ex);

                // The translated message is a format string; ex.Message fills its first
                // placeholder.
                XtraMessageBox.Show(
                    string.Format(Translations.CatRisco_ErroVisualizarRelatorio, ex.Message),
                    Translations.ErroGenerico,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Obtém a categoria selecionada do label4
        /// </summary>
        private string ObterCategoriaSelecionada()
        {
            // Both the button handler and AplicarTraducoes rely on this null return to mean "no
            // category".
            if (label4 == null || string.IsNullOrEmpty(label4.Text))
            {
                return null;
            }

            // Trimming and uppercasing make the match case-insensitive. For example, " Categoria b
            // " becomes "CATEGORIA B", and the method returns "B".
            string texto = label4.Text.Trim().ToUpper();
            if (texto.Contains("CATEGORIA "))
            {
                // Replace removes every occurrence of the marker wherever it appears in the text,
                // not only a leading one, then trims what is left.
                return texto.Replace("CATEGORIA ", "").Trim();
            }
            return null;
        }

        private void FormApp_nr12_cat_risco_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Telemetry errors are swallowed so they can never block or cancel the form closing.
            try
            {
                FormTelemetryManager.RegisterFormClose(
                    nameof(FormApp_nr12_cat_risco),
                    "NR-12 Categorização de Risco");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit Dispose (disposing
            // true). The base form is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
