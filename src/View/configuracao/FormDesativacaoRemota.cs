using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Licensing.V2;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Frees this machine's slot of the licence on the licence server, so the same key can be
    /// activated on another computer. Closes with OK when the server confirmed it.
    /// </summary>
    public class FormDesativacaoRemota : XtraForm
    {
        private LabelControl lblAviso;
        private SimpleButton btnDesativar;
        private SimpleButton btnCancelar;

        public FormDesativacaoRemota()
        {
            InitializeComponent();
            btnDesativar.Click += async (_, __) =>
            {
                if (XtraMessageBox.Show("Deseja liberar esta máquina da licença?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                btnDesativar.Enabled = false;
                var (ok, mensagem) = await new LicenseClient().DeactivateCurrentMachineAsync();
                btnDesativar.Enabled = true;
                if (ok)
                    DialogResult = DialogResult.OK;
                else
                    XtraMessageBox.Show(mensagem, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            };
        }

        private void InitializeComponent()
        {
            lblAviso = new LabelControl();
            btnDesativar = new SimpleButton();
            btnCancelar = new SimpleButton();
            lblAviso.Text = "A licença desta máquina será desativada no servidor\ne poderá ser ativada em outro computador.";
            lblAviso.AutoSize = true;
            lblAviso.Location = new Point(12, 12);
            btnDesativar.Text = "Desativar";
            btnDesativar.Location = new Point(172, 64);
            btnCancelar.Text = "Cancelar";
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnCancelar.Location = new Point(253, 64);
            Controls.AddRange(new Control[] { lblAviso, btnDesativar, btnCancelar });
            CancelButton = btnCancelar;
            ClientSize = new Size(340, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "Desativação Remota";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
