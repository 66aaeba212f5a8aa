/*
 * Shows a dialog that activates one module: Ativar sends the licence key and code to
 * LicenseClient, stores the returned features in LicenseV2State and closes with OK only if they
 * include the feature key passed to the constructor. On a failed activation, or a licence without
 * the module, it shows a warning and stays open for another try; Cancel or Esc closes it with
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Licensing.V2;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Activates a module: asks for the licence key and the activation code and sends them to
    /// the licence server through LicenseClient. It closes with OK only when the activation
    /// succeeded and the licence holds the module.
    /// </summary>
    public class ActivationForm : XtraForm
    {
        private readonly string _featureKey;
        private readonly string _displayName;
        private LabelControl lblTitulo;
        private TextEdit textChave;
        private TextEdit textCodigo;
        private SimpleButton btnAtivar;
        private SimpleButton btnCancelar;

        public ActivationForm(string featureKey, string displayName)
        {
            _featureKey = featureKey;
            _displayName = displayName;
            InitializeComponent();
            Text = $"Ativar {displayName}";
            lblTitulo.Text = $"Ativação do módulo: {displayName}";
            btnAtivar.Click += async (_, __) => await AtivarAsync();
        }

        private async System.Threading.Tasks.Task AtivarAsync()
        {
            // Disabled during the request so a second click cannot start another activation; the
            // finally block re-enables it on every path, including an exception.
            btnAtivar.Enabled = false;
            try
            {
                var resultado = await new LicenseClient().ActivateAsync(textChave.Text, textCodigo.Text);
                if (resultado.Success)
                {
                    LicenseV2State.Set(resultado.Info?.Features, true);
                    if (LicenseV2State.HasFeature(_featureKey))
                    {
                        // Setting DialogResult closes a dialog shown with ShowDialog; the finally
                        // block still runs before it closes.
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    XtraMessageBox.Show($"A licença foi ativada, mas não inclui o módulo {_displayName}.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    XtraMessageBox.Show(resultado.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                btnAtivar.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            lblTitulo = new LabelControl();
            textChave = new TextEdit();
            textCodigo = new TextEdit();
            btnAtivar = new SimpleButton();
            btnCancelar = new SimpleButton();
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            lblTitulo.AutoSize = true;
            layout.Controls.Add(lblTitulo);
            layout.SetColumnSpan(lblTitulo, 2);
            layout.Controls.Add(new LabelControl { Text = "Chave de licença:", AutoSize = true, Anchor = AnchorStyles.Left });
            textChave.Dock = DockStyle.Fill;
            layout.Controls.Add(textChave);
            layout.Controls.Add(new LabelControl { Text = "Código de ativação:", AutoSize = true, Anchor = AnchorStyles.Left });
            textCodigo.Dock = DockStyle.Fill;
            layout.Controls.Add(textCodigo);
            btnAtivar.Text = "Ativar";
            btnCancelar.Text = "Cancelar";
            btnCancelar.DialogResult = DialogResult.Cancel;
            layout.Controls.Add(btnAtivar);
            layout.Controls.Add(btnCancelar);
            Controls.Add(layout);
            CancelButton = btnCancelar;
            ClientSize = new Size(440, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
