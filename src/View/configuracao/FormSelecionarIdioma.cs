using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Gestao.Utilities;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Picks one of the languages LanguageManager knows; IdiomaSelecionado holds its code.
    /// </summary>
    public class FormSelecionarIdioma : XtraForm
    {
        private ComboBoxEdit cmbIdioma;
        private SimpleButton btnOk;
        private SimpleButton btnCancelar;

        public FormSelecionarIdioma(bool permitirCancelar)
        {
            InitializeComponent();
            btnCancelar.Visible = permitirCancelar;
            ControlBox = permitirCancelar;
            var codigos = LanguageManager.IdiomasDisponiveis.Keys.ToList();
            foreach (var codigo in codigos)
                cmbIdioma.Properties.Items.Add(LanguageManager.IdiomasDisponiveis[codigo].Nome);
            cmbIdioma.SelectedIndex = System.Math.Max(0, codigos.IndexOf(LanguageManager.IdiomaAtual));
        }

        public string IdiomaSelecionado => LanguageManager.IdiomasDisponiveis.Keys.ElementAt(cmbIdioma.SelectedIndex);

        private void InitializeComponent()
        {
            cmbIdioma = new ComboBoxEdit();
            btnOk = new SimpleButton();
            btnCancelar = new SimpleButton();
            cmbIdioma.Location = new Point(12, 12);
            cmbIdioma.Size = new Size(276, 22);
            cmbIdioma.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(132, 48);
            btnCancelar.Text = "Cancelar";
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnCancelar.Location = new Point(213, 48);
            Controls.AddRange(new Control[] { cmbIdioma, btnOk, btnCancelar });
            AcceptButton = btnOk;
            CancelButton = btnCancelar;
            ClientSize = new Size(300, 84);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "Idioma";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
