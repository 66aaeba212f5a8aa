/*
 * Collects a release's file path, version, description, notes and pre-release flag and passes them
 * to UploadReleaseManager.UploadReleaseAsync, showing its progress messages in a label. The
 * constructor builds the controls and wires Procurar to a file dialog and Enviar to EnviarAsync.
 * EnviarAsync disables Enviar while it awaits, then reports success with size and download link,
 * or the returned error message.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Services;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Sends a new release (file, version, description, notes one per line, pre-release flag) to the
    /// update server through UploadReleaseManager, showing its progress and result.
    /// </summary>
    public class FormUploadRelease : XtraForm
    {
        private LabelControl lblArquivo;
        private TextEdit textArquivo;
        private SimpleButton btnProcurar;
        private LabelControl lblVersao;
        private TextEdit textVersao;
        private LabelControl lblDescricao;
        private TextEdit textDescricao;
        private LabelControl lblNotas;
        private MemoEdit memoNotas;
        private CheckEdit checkPreRelease;
        private LabelControl lblProgresso;
        private SimpleButton btnEnviar;
        private SimpleButton btnFechar;

        public FormUploadRelease()
        {
            InitializeComponent();
            btnProcurar.Click += (_, __) => ProcurarArquivo();
            btnEnviar.Click += async (_, __) => await EnviarAsync();
        }

        private void ProcurarArquivo()
        {
            using (var dialogo = new OpenFileDialog { Title = "Selecionar arquivo da release", Filter = "Todos os arquivos (*.*)|*.*" })
            {
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    textArquivo.Text = dialogo.FileName;
            }
        }

        internal async Task EnviarAsync()
        {
            // Notes are split on CR and LF, trimmed, and blank lines dropped; for example
            // "a\r\n\r\n  b " becomes ["a", "b"].
            var dados = new ReleaseUploadData
            {
                FilePath = textArquivo.Text.Trim(),
                Version = textVersao.Text.Trim(),
                Description = textDescricao.Text.Trim(),
                ReleaseNotes = memoNotas.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(n => n.Trim()).Where(n => n.Length > 0).ToList(),
                IsPreRelease = checkPreRelease.Checked
            };

            // Keeps a second click from starting another upload while this one is awaited.
            btnEnviar.Enabled = false;
            // Progress<T> posts its reports: one still queued when the upload ends must not cover the result.
            var concluido = false;
            // Progress<T> captures the UI synchronization context when it is created here, so the
            // callback runs on the UI thread and may set the label.
            var progresso = new Progress<string>(mensagem => { if (!concluido) lblProgresso.Text = mensagem; });
            var resultado = await UploadReleaseManager.UploadReleaseAsync(dados, progresso);
            concluido = true;
            btnEnviar.Enabled = true;

            if (resultado.Success)
            {
                lblProgresso.Text = "Upload concluído!";
                // F2 rounds the size to two decimals, so 3.456 MB shows as "3.46".
                XtraMessageBox.Show(
                    $"Release {dados.Version} enviada com sucesso.\n\nTamanho: {resultado.FileSizeMB:F2} MB\nDownload: {resultado.DownloadUrl}",
                    "Upload de Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lblProgresso.Text = "Falha no upload.";
                XtraMessageBox.Show($"Erro no upload da release:\n{resultado.ErrorMessage}",
                    "Upload de Release", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fechar is both CancelButton and DialogResult.Cancel, so Esc or a click closes the dialog
        /// when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            lblArquivo = new LabelControl();
            textArquivo = new TextEdit();
            btnProcurar = new SimpleButton();
            lblVersao = new LabelControl();
            textVersao = new TextEdit();
            lblDescricao = new LabelControl();
            textDescricao = new TextEdit();
            lblNotas = new LabelControl();
            memoNotas = new MemoEdit();
            checkPreRelease = new CheckEdit();
            lblProgresso = new LabelControl();
            btnEnviar = new SimpleButton();
            btnFechar = new SimpleButton();

            lblArquivo.Text = "Arquivo:";
            lblArquivo.Location = new Point(12, 15);
            textArquivo.Location = new Point(110, 12);
            textArquivo.Size = new Size(330, 22);
            btnProcurar.Text = "Procurar...";
            btnProcurar.Location = new Point(446, 11);
            btnProcurar.Size = new Size(90, 24);

            lblVersao.Text = "Versão:";
            lblVersao.Location = new Point(12, 47);
            textVersao.Location = new Point(110, 44);
            textVersao.Size = new Size(140, 22);

            lblDescricao.Text = "Descrição:";
            lblDescricao.Location = new Point(12, 79);
            textDescricao.Location = new Point(110, 76);
            textDescricao.Size = new Size(426, 22);

            lblNotas.Text = "Notas (uma por linha):";
            lblNotas.Location = new Point(12, 108);
            memoNotas.Location = new Point(12, 126);
            memoNotas.Size = new Size(524, 140);

            checkPreRelease.Text = "Pré-release";
            checkPreRelease.Location = new Point(12, 274);
            checkPreRelease.Size = new Size(150, 22);

            lblProgresso.Location = new Point(12, 306);
            lblProgresso.AutoSize = true;

            btnEnviar.Text = "Enviar";
            btnEnviar.Location = new Point(350, 330);
            btnEnviar.Size = new Size(90, 26);
            btnFechar.Text = "Fechar";
            btnFechar.DialogResult = DialogResult.Cancel;
            btnFechar.Location = new Point(446, 330);
            btnFechar.Size = new Size(90, 26);

            Controls.AddRange(new Control[] { lblArquivo, textArquivo, btnProcurar, lblVersao, textVersao, lblDescricao, textDescricao,
                lblNotas, memoNotas, checkPreRelease, lblProgresso, btnEnviar, btnFechar });
            CancelButton = btnFechar;
            ClientSize = new Size(548, 368);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Upload de Release";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
