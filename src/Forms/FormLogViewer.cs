/*
 * Lists the files of one folder, newest write time first, and shows the selected file's text in a
 * read-only monospace memo. The constructor builds the controls, attaches the list and button
 * handlers, then loads the list. Loading selects the first entry, which raises the selection
 * handler and fills the memo. Refresh clears both the list and the memo before reloading, so text
 * from an earlier file does not stay on screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.Forms
{
    /// <summary>
    /// Lists the log files of a folder, newest first, and shows the chosen one. Without a folder
    /// it shows the program's own logs (%AppData%/Gestao/logs, where NLog writes).
    /// </summary>
    public class FormLogViewer : XtraForm
    {
        /// <summary>
        /// The list holds only file names, so each is combined with this folder to rebuild the full
        /// path before reading.
        /// </summary>
        private readonly string _pasta;
        private ListBoxControl listArquivos;
        private MemoEdit memoConteudo;
        private SimpleButton btnAtualizar;

        public FormLogViewer()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gestao", "logs"), "Logs do Sistema")
        {
        }

        public FormLogViewer(string pasta, string titulo)
        {
            _pasta = pasta;
            InitializeComponent();
            Text = titulo;
            // The handlers are attached after InitializeComponent creates the controls and before
            // the first load, so selecting index 0 there already shows that file.
            listArquivos.SelectedIndexChanged += (_, __) => MostrarArquivo();
            btnAtualizar.Click += (_, __) => CarregarArquivos();
            CarregarArquivos();
        }

        private void CarregarArquivos()
        {
            listArquivos.Items.Clear();
            memoConteudo.Text = "";
            if (!Directory.Exists(_pasta))
            {
                memoConteudo.Text = $"Pasta de logs não encontrada: {_pasta}";
                return;
            }
            foreach (var arquivo in new DirectoryInfo(_pasta).GetFiles().OrderByDescending(f => f.LastWriteTime))
                listArquivos.Items.Add(arquivo.Name);
            if (listArquivos.Items.Count > 0)
                listArquivos.SelectedIndex = 0;
        }

        private void MostrarArquivo()
        {
            // With nothing selected the index is -1, and nothing is read.
            if (listArquivos.SelectedIndex < 0) return;
            string caminho = Path.Combine(_pasta, listArquivos.Items[listArquivos.SelectedIndex].ToString());
            try
            {
                // The logger may still hold the file open, so it is read with shared access.
                using (var fluxo = new FileStream(caminho, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var leitor = new StreamReader(fluxo))
                    memoConteudo.Text = leitor.ReadToEnd();
            }
            catch (Exception ex)
            {
                memoConteudo.Text = $"Erro ao ler {caminho}: {ex.Message}";
            }
        }

        private void InitializeComponent()
        {
            listArquivos = new ListBoxControl();
            memoConteudo = new MemoEdit();
            btnAtualizar = new SimpleButton();
            listArquivos.Dock = DockStyle.Left;
            listArquivos.Width = 220;
            memoConteudo.Dock = DockStyle.Fill;
            memoConteudo.Properties.ReadOnly = true;
            memoConteudo.Properties.ScrollBars = ScrollBars.Both;
            memoConteudo.Font = new Font(FontFamily.GenericMonospace, 9f);
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.Dock = DockStyle.Bottom;
            Controls.Add(memoConteudo);
            Controls.Add(listArquivos);
            Controls.Add(btnAtualizar);
            ClientSize = new Size(900, 560);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
