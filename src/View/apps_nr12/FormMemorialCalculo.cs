/*
 * Shows a read-only calculation text in a fixed-size dialog, with buttons to copy it or close. All
 * controls are built in code by InitializeComponent, which the constructor runs first. The caller
 * then passes the text through DefinirMemorial before or after showing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Gestao.Models;

namespace Gestao.View.apps_nr12
{
    /// <summary>
    /// Formulário secundário para exibir o Memorial de Cálculo completo.
    /// Usa código programático para criar a interface.
    /// </summary>
    public class FormMemorialCalculo : DevExpress.XtraEditors.XtraForm
    {
        private MemoEdit memoMemorial;
        private SimpleButton btnCopiar;
        private SimpleButton btnFechar;

        public FormMemorialCalculo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // Configuração do formulário
            this.Text = "Memorial de Cálculo - Cortina de Luz";
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            // Controle MemoEdit para exibir o memorial
            memoMemorial = new MemoEdit();
            memoMemorial.Location = new Point(12, 12);
            memoMemorial.Size = new Size(760, 500);
            memoMemorial.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            memoMemorial.BackColor = System.Drawing.Color.LightYellow;
            memoMemorial.ReadOnly = true;
            memoMemorial.Properties.ScrollBars = ScrollBars.Vertical;
            memoMemorial.Font = new Font("Consolas", 9F);
            memoMemorial.Text = "Memorial de cálculo será exibido aqui...";

            // Botão Copiar
            btnCopiar = new SimpleButton();
            btnCopiar.Location = new Point(12, 530);
            btnCopiar.Size = new Size(100, 30);
            btnCopiar.Text = "Copiar";
            btnCopiar.Click += BtnCopiar_Click;

            // Botão Fechar
            btnFechar = new SimpleButton();
            btnFechar.Location = new Point(680, 530);
            btnFechar.Size = new Size(100, 30);
            btnFechar.Text = "Fechar";
            btnFechar.Click += BtnFechar_Click;

            // Adicionar controles ao formulário
            this.Controls.Add(memoMemorial);
            this.Controls.Add(btnCopiar);
            this.Controls.Add(btnFechar);

            this.ResumeLayout(false);
        }

        public void DefinirMemorial(string memorial)
        {
            if (memoMemorial != null)
            {
                // Null becomes a placeholder message; an empty string is kept as is.
                memoMemorial.Text = memorial ?? "Nenhum memorial disponível.";
            }
        }

        private void BtnCopiar_Click(object sender, EventArgs e)
        {
            try
            {
                // The placeholder text set at construction is non-empty, so copying before
                // DefinirMemorial copies that placeholder.
                if (!string.IsNullOrEmpty(memoMemorial.Text))
                {
                    Clipboard.SetText(memoMemorial.Text);
                    
                    // Feedback visual
                    btnCopiar.Text = "✅ Copiado!";
                    btnCopiar.BackColor = System.Drawing.Color.LightGreen;
                    
                    // Reset após 2 segundos
                    var timer = new System.Windows.Forms.Timer();
                    timer.Interval = 2000;
                    timer.Tick += (s, args) => {
                        btnCopiar.Text = "Copiar";
                        btnCopiar.BackColor = System.Drawing.SystemColors.Control;
                        timer.Stop();
                        timer.Dispose();
                    };
                    timer.Start();
                }
                else
                {
                    MessageBox.Show("Nenhum memorial disponível para copiar.", "Memorial Vazio", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the clipboard call is reported here instead of escaping the
                // click handler.
                MessageBox.Show($"Erro ao copiar memorial: {ex.Message}", "Erro", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
