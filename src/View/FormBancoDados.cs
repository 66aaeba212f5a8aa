/*
 * Builds a text report on the SQLite database file and shows it read-only in a small dialog. The
 * report gives the path, size, last write time and a table count read from sqlite_master. A
 * missing file stops the report after the path, and a failed open or query ends it with the error
 * message.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Models;
using Microsoft.EntityFrameworkCore;

namespace Gestao.View
{
    /// <summary>
    /// Shows the SQLite database file in use and its figures: size, last change and tables.
    /// </summary>
    public class FormBancoDados : XtraForm
    {
        private MemoEdit memoInfo;
        private SimpleButton btnFechar;

        public FormBancoDados()
        {
            InitializeComponent();
            memoInfo.Text = DescreverBanco();
        }

        /// <summary>Path, size, last change and number of tables of the database file.</summary>
        public static string DescreverBanco()
        {
            string caminho = MeuDbContext.GetDatabasePath();
            var texto = $"Arquivo: {caminho}{Environment.NewLine}";
            if (!File.Exists(caminho))
                return texto + "O arquivo ainda não existe.";

            var info = new FileInfo(caminho);
            // Length is in bytes and dividing by 1024.0 keeps the fraction, so 1536 bytes shows as
            // 1.5 KB.
            texto += $"Tamanho: {info.Length / 1024.0:N1} KB{Environment.NewLine}";
            texto += $"Última alteração: {info.LastWriteTime:dd/MM/yyyy HH:mm:ss}{Environment.NewLine}";
            try
            {
                using (var db = new MeuDbContext())
                {
                    var conexao = db.Database.GetDbConnection();
                    conexao.Open();
                    using (var cmd = conexao.CreateCommand())
                    {
                        // The type filter counts tables only and leaves out indexes, views and
                        // triggers.
                        cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
                        texto += $"Tabelas: {cmd.ExecuteScalar()}";
                    }
                }
            }
            catch (Exception ex)
            {
                texto += $"Não foi possível abrir o banco: {ex.Message}";
            }
            return texto;
        }

        /// <summary>
        /// Giving the button a Cancel result and making it the CancelButton lets both the button
        /// and Esc close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            memoInfo = new MemoEdit();
            btnFechar = new SimpleButton();
            memoInfo.Dock = DockStyle.Fill;
            memoInfo.Properties.ReadOnly = true;
            btnFechar.Text = "Fechar";
            btnFechar.Dock = DockStyle.Bottom;
            btnFechar.DialogResult = DialogResult.Cancel;
            Controls.Add(memoInfo);
            Controls.Add(btnFechar);
            CancelButton = btnFechar;
            ClientSize = new Size(520, 180);
            Text = "Banco de Dados";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
