/*
 * A fixed-size dialog that activates one named feature from a license code the user pastes. The
 * constructor stores the feature's internal and display names and then builds every control in
 * code, so the names must be set before SetupForm runs, because its title and labels interpolate
 * them. The controls are not kept in fields; the click handlers fetch the text boxes and the
 * activate button again by their Name through Controls.Find. Activation goes through
 * LicensingManager.ActivateFeature, and the outcome reaches the caller as the form's DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Licensing;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Formulário para ativação individual de features
    /// </summary>
    public class FormAtivarFeatureIndividual : XtraForm
    {
        /// <summary>
        /// Internal feature identifier passed to LicensingManager.ActivateFeature;
        /// _featureDisplayName is used only in text shown to the user.
        /// </summary>
        private string _featureName;
        private string _featureDisplayName;
        private System.ComponentModel.IContainer components;

        public FormAtivarFeatureIndividual(string featureName, string featureDisplayName)
        {
            // InitializeComponent runs first so that the title and size set in SetupForm override
            // its defaults; its 500x350 client size, for example, becomes a 500x350 outer size.
            InitializeComponent();
            _featureName = featureName;
            _featureDisplayName = featureDisplayName;
            SetupForm();
        }

        private void SetupForm()
        {
            this.Text = $"Ativar {_featureDisplayName}";
            this.Size = new Size(500, 350);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // KeyPreview lets the form's KeyDown handler see Escape even while a text box has
            // focus.
            this.KeyPreview = true;

            // Adicionar evento de tecla
            this.KeyDown += FormAtivarFeatureIndividual_KeyDown;

            // Labels e controles
            var labelTitle = new Label
            {
                Text = $"Ativação Individual: {_featureDisplayName}",
                Location = new Point(20, 20),
                Size = new Size(450, 30),
                Font = new Font("Segoe UI", 14, FontStyle.Bold),
                ForeColor = Color.FromArgb(25, 118, 210)
            };
            this.Controls.Add(labelTitle);

            var labelInfo = new Label
            {
                Text = "Cole o código de licença que contém esta feature específica:",
                Location = new Point(20, 60),
                Size = new Size(450, 25),
                Font = new Font("Segoe UI", 10),
                ForeColor = Color.FromArgb(73, 80, 87)
            };
            this.Controls.Add(labelInfo);

            var labelMachine = new Label
            {
                Text = "Código da Máquina:",
                Location = new Point(20, 100),
                Size = new Size(120, 20),
                Font = new Font("Segoe UI", 9, FontStyle.Bold),
                ForeColor = Color.FromArgb(73, 80, 87)
            };
            this.Controls.Add(labelMachine);

            var textBoxMachine = new TextBox
            {
                Name = "txtMachineCode",
                Location = new Point(20, 125),
                Size = new Size(350, 25),
                Font = new Font("Consolas", 9),
                ReadOnly = true,
                BackColor = Color.FromArgb(248, 249, 250)
            };
            // The machine code is read once, when the dialog is built, and is shown read-only so
            // it can be copied but not edited.
            textBoxMachine.Text = LicensingManager.GetMachineCodeString();
            this.Controls.Add(textBoxMachine);

            var btnCopyMachine = new Button
            {
                Text = "Copiar",
                Location = new Point(380, 125),
                Size = new Size(80, 25),
                BackColor = Color.FromArgb(108, 117, 125),
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 8),
                FlatStyle = FlatStyle.Flat
            };
            btnCopyMachine.FlatAppearance.BorderSize = 0;
            btnCopyMachine.Click += BtnCopyMachine_Click;
            this.Controls.Add(btnCopyMachine);

            var labelLicense = new Label
            {
                Text = "Código de Licença:",
                Location = new Point(20, 160),
                Size = new Size(120, 20),
                Font = new Font("Segoe UI", 9, FontStyle.Bold),
                ForeColor = Color.FromArgb(73, 80, 87)
            };
            this.Controls.Add(labelLicense);

            // The Name values on this box, the machine-code box and the activate button are the
            // keys the handlers pass to Controls.Find, so renaming one breaks its lookup.
            var textBoxLicense = new TextBox
            {
                Name = "txtLicenseCode",
                Location = new Point(20, 185),
                Size = new Size(440, 25),
                Font = new Font("Consolas", 9),
                Multiline = true,
                Height = 60,
                ScrollBars = ScrollBars.Vertical
            };
            this.Controls.Add(textBoxLicense);

            var labelFeature = new Label
            {
                Text = $"ℹ️ Esta licença deve conter a feature {_featureName} ({_featureDisplayName})",
                Location = new Point(20, 255),
                Size = new Size(450, 20),
                Font = new Font("Segoe UI", 9, FontStyle.Italic),
                ForeColor = Color.FromArgb(108, 117, 125)
            };
            this.Controls.Add(labelFeature);

            // Botões
            var btnAtivar = new Button
            {
                Name = "btnAtivar",
                Text = "Ativar Feature",
                Location = new Point(200, 290),
                Size = new Size(120, 35),
                BackColor = Color.FromArgb(25, 118, 210),
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                FlatStyle = FlatStyle.Flat,
                DialogResult = DialogResult.OK
            };
            btnAtivar.FlatAppearance.BorderSize = 0;
            btnAtivar.Click += BtnAtivar_Click;
            this.Controls.Add(btnAtivar);

            var btnCancelar = new Button
            {
                Text = "Cancelar",
                Location = new Point(330, 290),
                Size = new Size(100, 35),
                BackColor = Color.FromArgb(108, 117, 125),
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                FlatStyle = FlatStyle.Flat,
                DialogResult = DialogResult.Cancel
            };
            btnCancelar.FlatAppearance.BorderSize = 0;
            this.Controls.Add(btnCancelar);

            // Configurar botão padrão
            this.AcceptButton = btnAtivar;
            // Enter clicks btnAtivar and Escape clicks btnCancelar. The Cancel button has no click
            // handler and closes the dialog through its DialogResult alone.
            this.CancelButton = btnCancelar;

            // Focar no campo de licença
            textBoxLicense.Focus();
        }

        private void BtnCopyMachine_Click(object sender, EventArgs e)
        {
            try
            {
                // The search covers only direct children of the form, which is where SetupForm
                // added every control.
                var textBox = this.Controls.Find("txtMachineCode", false)[0] as TextBox;
                if (textBox != null && !string.IsNullOrWhiteSpace(textBox.Text))
                {
                    // The check above keeps an empty string away from Clipboard.SetText, which
                    // rejects it.
                    Clipboard.SetText(textBox.Text);
                    MessageBox.Show("Código da máquina copiado para a área de transferência!", 
                        "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao copiar código: {ex.Message}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnAtivar_Click(object sender, EventArgs e)
        {
            try
            {
                var textBoxLicense = this.Controls.Find("txtLicenseCode", false)[0] as TextBox;
                
                if (string.IsNullOrWhiteSpace(textBoxLicense.Text))
                {
                    MessageBox.Show("Cole o código de licença antes de ativar.", 
                        "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Desabilitar botões durante o processo
                var btnAtivar = sender as Button;
                // The button is disabled and relabelled while activation runs, and the UI thread
                // stays blocked until ActivateFeature returns.
                btnAtivar.Enabled = false;
                btnAtivar.Text = "Ativando...";
                this.Cursor = Cursors.WaitCursor;

                // Ativar a feature
                string errorMessage;
                // ActivateFeature reports success through its return value and assigns
                // errorMessage, which is shown to the user only on failure.
                var result = LicensingManager.ActivateFeature(_featureName, textBoxLicense.Text, out errorMessage);

                if (result)
                {
                    MessageBox.Show($"Feature {_featureDisplayName} ativada com sucesso!", 
                        "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    // Setting DialogResult on a form shown with ShowDialog closes it. The success,
                    // failure and exception paths therefore all end the dialog, and the caller can
                    // test for OK to learn that the feature was activated.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show($"Falha na ativação: {errorMessage}", 
                        "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro durante a ativação: {ex.Message}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                this.DialogResult = DialogResult.Cancel;
            }
            finally
            {
                // Restaurar estado dos controles
                var btnAtivar = this.Controls.Find("btnAtivar", false);
                // The local from the try block is out of scope in finally, so the button is looked
                // up again by name. This block runs on every path, including the early return for
                // empty input, and it also resets the wait cursor set before activation.
                if (btnAtivar.Length > 0)
                {
                    var button = btnAtivar[0] as Button;
                    button.Enabled = true;
                    button.Text = "Ativar Feature";
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void FormAtivarFeatureIndividual_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is also handled through CancelButton; this handler sets Cancel explicitly and
            // closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on explicit disposal. The
            // controls added in SetupForm belong to the form's Controls collection and are
            // disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the form's baseline size, scaling and name; every visible control is created
        /// later in SetupForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormAtivarFeatureIndividual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.Name = "FormAtivarFeatureIndividual";
            this.Text = "Ativar Feature Individual";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
