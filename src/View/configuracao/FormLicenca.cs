/*
 * Displays the stored license details from LicensingManager in read-only boxes and lets the user
 * copy the machine code or fingerprint. On confirmed deactivation it removes the stored license
 * and ends the application.
 */
using System;
using System.Windows.Forms;
using Gestao.Licensing;

namespace Gestao.View.configuracao
{
    public partial class FormLicenca : Form
    {
        public FormLicenca()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                // Null fields become empty text, and UTC dates are shown in local time in the
                // short "g" format. Any exception is swallowed, leaving the boxes as they were.
                var info = LicensingManager.GetLicenseInfo();
                txtStatus.Text = info.Status ?? "";
                txtMachineCode.Text = info.MachineCode ?? "";
                txtFingerprint.Text = info.Fingerprint ?? "";
                txtFilePath.Text = info.FilePath ?? "";
                txtActivation.Text = info.ActivationDateUtc?.ToLocalTime().ToString("g") ?? "";
                txtExpiration.Text = info.ExpirationDateUtc?.ToLocalTime().ToString("g") ?? "";
            }
            catch { }
        }

        private void btnCopyMachine_Click(object sender, EventArgs e)
        {
            TryCopy(txtMachineCode.Text);
        }

        private void btnCopyHash_Click(object sender, EventArgs e)
        {
            TryCopy(txtFingerprint.Text);
        }

        private static void TryCopy(string text)
        {
            // Blank or whitespace text is never copied, and clipboard errors are ignored.
            try { if (!string.IsNullOrWhiteSpace(text)) Clipboard.SetText(text); } catch { }
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja desativar e remover a licença deste computador?", "Confirmar", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            try
            {
                LicensingManager.RemoveStoredLicense();
                // Reloads after removal so the boxes show what GetLicenseInfo now reports before
                // the message appears.
                LoadData();
                MessageBox.Show("Licença removida. A aplicação será encerrada.");
                Application.Exit();
            }
            catch (Exception ex)
            {
                // When removal throws, the form stays open and the application keeps running.
                MessageBox.Show("Falha ao desativar: " + ex.Message);
            }
        }
    }
}
