/*
 * Borderless, topmost loading popup with a marquee bar; its message text and its closing can be
 * requested from any thread, and each request is run on the form's UI thread.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Gestao.View
{
    public class FormLoadingClientes : XtraForm
    {
        private System.Windows.Forms.Label lblMensagem;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;

        public FormLoadingClientes()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // Configurações do formulário
            this.Text = "Carregando...";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(400, 120);
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackColor = System.Drawing.Color.White;

            // Label
            lblMensagem = new System.Windows.Forms.Label();
            lblMensagem.Text = "Carregando clientes...";
            lblMensagem.Font = new System.Drawing.Font("Segoe UI", 10F);
            lblMensagem.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lblMensagem.AutoSize = false;
            lblMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMensagem.Dock = DockStyle.Top;
            lblMensagem.Height = 50;
            lblMensagem.Padding = new System.Windows.Forms.Padding(10);

            // ProgressBar (barra de progresso indeterminada)
            progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            progressBar.EditValue = 0;
            progressBar.Height = 30;
            progressBar.Dock = System.Windows.Forms.DockStyle.Fill;

            // Adiciona controles
            this.Controls.Add(progressBar);
            this.Controls.Add(lblMensagem);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Atualiza a mensagem de progresso
        /// </summary>
        public void AtualizarMensagem(string mensagem)
        {
            if (lblMensagem != null && this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has re-run this method with
                // the same text.
                this.Invoke(new Action<string>(AtualizarMensagem), mensagem);
                return;
            }

            if (lblMensagem != null)
            {
                lblMensagem.Text = mensagem;
                // Forces an immediate repaint so the new text shows even while the UI thread is
                // busy.
                lblMensagem.Refresh();
            }
        }

        /// <summary>
        /// Fecha o formulário de loading
        /// </summary>
        public void Fechar()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(Fechar));
                return;
            }
            
            this.Close();
        }
    }
}
