namespace Gestao.View.IA
{
    partial class FormBrowserIA
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlControles = new Panel();
            btnGerenciarPrompts = new Button();
            btnEnviarPrompt = new Button();
            txtPromptSelecionado = new TextBox();
            lstPrompts = new ListBox();
            lblPrompts = new Label();
            pnlWebView = new Panel();
            pnlAnexos = new Panel();
            btnLimparImagens = new Button();
            btnAdicionarImagem = new Button();
            flpImagens = new FlowLayoutPanel();
            lblImagens = new Label();
            pnlControles.SuspendLayout();
            pnlAnexos.SuspendLayout();
            SuspendLayout();
            // 
            // pnlControles
            // 
            pnlControles.Controls.Add(btnGerenciarPrompts);
            pnlControles.Controls.Add(btnEnviarPrompt);
            pnlControles.Controls.Add(txtPromptSelecionado);
            pnlControles.Controls.Add(lstPrompts);
            pnlControles.Controls.Add(lblPrompts);
            pnlControles.Dock = DockStyle.Left;
            pnlControles.Location = new Point(0, 0);
            pnlControles.Name = "pnlControles";
            pnlControles.Padding = new Padding(10);
            pnlControles.Size = new Size(420, 657);
            pnlControles.TabIndex = 0;
            // 
            // btnGerenciarPrompts
            // 
            btnGerenciarPrompts.BackColor = Color.FromArgb(108, 117, 125);
            btnGerenciarPrompts.Dock = DockStyle.Bottom;
            btnGerenciarPrompts.FlatAppearance.BorderSize = 0;
            btnGerenciarPrompts.FlatStyle = FlatStyle.Flat;
            btnGerenciarPrompts.Font = new Font("Segoe UI", 9F);
            btnGerenciarPrompts.ForeColor = Color.White;
            btnGerenciarPrompts.Location = new Point(10, 577);
            btnGerenciarPrompts.Name = "btnGerenciarPrompts";
            btnGerenciarPrompts.Size = new Size(400, 35);
            btnGerenciarPrompts.TabIndex = 4;
            btnGerenciarPrompts.Text = "⚙️ Gerenciar Prompts";
            btnGerenciarPrompts.UseVisualStyleBackColor = false;
            btnGerenciarPrompts.Click += btnGerenciarPrompts_Click;
            // 
            // btnEnviarPrompt
            // 
            btnEnviarPrompt.BackColor = Color.FromArgb(0, 123, 255);
            btnEnviarPrompt.Dock = DockStyle.Bottom;
            btnEnviarPrompt.FlatAppearance.BorderSize = 0;
            btnEnviarPrompt.FlatStyle = FlatStyle.Flat;
            btnEnviarPrompt.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnEnviarPrompt.ForeColor = Color.White;
            btnEnviarPrompt.Location = new Point(10, 612);
            btnEnviarPrompt.Name = "btnEnviarPrompt";
            btnEnviarPrompt.Size = new Size(400, 35);
            btnEnviarPrompt.TabIndex = 3;
            btnEnviarPrompt.Text = "📤 Enviar Prompt";
            btnEnviarPrompt.UseVisualStyleBackColor = false;
            btnEnviarPrompt.Click += btnEnviarPrompt_Click;
            // 
            // txtPromptSelecionado
            // 
            txtPromptSelecionado.BackColor = Color.FromArgb(248, 249, 250);
            txtPromptSelecionado.Dock = DockStyle.Fill;
            txtPromptSelecionado.Font = new Font("Segoe UI", 9F);
            txtPromptSelecionado.Location = new Point(10, 209);
            txtPromptSelecionado.Multiline = true;
            txtPromptSelecionado.Name = "txtPromptSelecionado";
            txtPromptSelecionado.ReadOnly = true;
            txtPromptSelecionado.ScrollBars = ScrollBars.Vertical;
            txtPromptSelecionado.Size = new Size(400, 438);
            txtPromptSelecionado.TabIndex = 2;
            // 
            // lstPrompts
            // 
            lstPrompts.Dock = DockStyle.Top;
            lstPrompts.Font = new Font("Segoe UI", 9F);
            lstPrompts.FormattingEnabled = true;
            lstPrompts.ItemHeight = 15;
            lstPrompts.Location = new Point(10, 10);
            lstPrompts.Name = "lstPrompts";
            lstPrompts.Size = new Size(400, 199);
            lstPrompts.TabIndex = 1;
            lstPrompts.SelectedIndexChanged += lstPrompts_SelectedIndexChanged;
            // 
            // lblPrompts
            // 
            lblPrompts.AutoSize = true;
            lblPrompts.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblPrompts.ForeColor = Color.FromArgb(51, 51, 51);
            lblPrompts.Location = new Point(13, 13);
            lblPrompts.Name = "lblPrompts";
            lblPrompts.Size = new Size(153, 19);
            lblPrompts.TabIndex = 0;
            lblPrompts.Text = "Prompts Cadastrados";
            // 
            // pnlWebView
            // 
            pnlWebView.BackColor = Color.White;
            pnlWebView.Dock = DockStyle.Fill;
            pnlWebView.Location = new Point(420, 0);
            pnlWebView.Name = "pnlWebView";
            pnlWebView.Padding = new Padding(5);
            pnlWebView.Size = new Size(577, 657);
            pnlWebView.TabIndex = 1;
            // 
            // pnlAnexos
            // 
            pnlAnexos.Controls.Add(btnLimparImagens);
            pnlAnexos.Controls.Add(btnAdicionarImagem);
            pnlAnexos.Controls.Add(flpImagens);
            pnlAnexos.Controls.Add(lblImagens);
            pnlAnexos.Dock = DockStyle.Right;
            pnlAnexos.Location = new Point(997, 0);
            pnlAnexos.Name = "pnlAnexos";
            pnlAnexos.Padding = new Padding(10);
            pnlAnexos.Size = new Size(280, 657);
            pnlAnexos.TabIndex = 2;
            // 
            // btnLimparImagens
            // 
            btnLimparImagens.BackColor = Color.FromArgb(220, 53, 69);
            btnLimparImagens.Dock = DockStyle.Bottom;
            btnLimparImagens.FlatAppearance.BorderSize = 0;
            btnLimparImagens.FlatStyle = FlatStyle.Flat;
            btnLimparImagens.Font = new Font("Segoe UI", 9F);
            btnLimparImagens.ForeColor = Color.White;
            btnLimparImagens.Location = new Point(10, 577);
            btnLimparImagens.Name = "btnLimparImagens";
            btnLimparImagens.Size = new Size(260, 35);
            btnLimparImagens.TabIndex = 3;
            btnLimparImagens.Text = "🗑️ Limpar Tudo";
            btnLimparImagens.UseVisualStyleBackColor = false;
            btnLimparImagens.Click += btnLimparImagens_Click;
            // 
            // btnAdicionarImagem
            // 
            btnAdicionarImagem.BackColor = Color.FromArgb(40, 167, 69);
            btnAdicionarImagem.Dock = DockStyle.Bottom;
            btnAdicionarImagem.FlatAppearance.BorderSize = 0;
            btnAdicionarImagem.FlatStyle = FlatStyle.Flat;
            btnAdicionarImagem.Font = new Font("Segoe UI", 9F);
            btnAdicionarImagem.ForeColor = Color.White;
            btnAdicionarImagem.Location = new Point(10, 612);
            btnAdicionarImagem.Name = "btnAdicionarImagem";
            btnAdicionarImagem.Size = new Size(260, 35);
            btnAdicionarImagem.TabIndex = 2;
            btnAdicionarImagem.Text = "📷 Adicionar Imagem";
            btnAdicionarImagem.UseVisualStyleBackColor = false;
            btnAdicionarImagem.Click += btnAdicionarImagem_Click;
            // 
            // flpImagens
            // 
            flpImagens.AutoScroll = true;
            flpImagens.BackColor = Color.FromArgb(248, 249, 250);
            flpImagens.Dock = DockStyle.Fill;
            flpImagens.Location = new Point(10, 10);
            flpImagens.Name = "flpImagens";
            flpImagens.Padding = new Padding(5);
            flpImagens.Size = new Size(260, 637);
            flpImagens.TabIndex = 1;
            // 
            // lblImagens
            // 
            lblImagens.AutoSize = true;
            lblImagens.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblImagens.ForeColor = Color.FromArgb(51, 51, 51);
            lblImagens.Location = new Point(13, 13);
            lblImagens.Name = "lblImagens";
            lblImagens.Size = new Size(153, 19);
            lblImagens.TabIndex = 0;
            lblImagens.Text = "Imagens para Upload";
            // 
            // FormBrowserIA
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1277, 657);
            Controls.Add(pnlWebView);
            Controls.Add(pnlAnexos);
            Controls.Add(pnlControles);
            Name = "FormBrowserIA";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Browser IA - ChatGPT";
            WindowState = FormWindowState.Maximized;
            Load += FormBrowserIA_Load;
            pnlControles.ResumeLayout(false);
            pnlControles.PerformLayout();
            pnlAnexos.ResumeLayout(false);
            pnlAnexos.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Panel pnlControles;
        private Label lblPrompts;
        private ListBox lstPrompts;
        private TextBox txtPromptSelecionado;
        private Button btnEnviarPrompt;
        private Button btnGerenciarPrompts;
        private Panel pnlWebView;
        private Panel pnlAnexos;
        private Label lblImagens;
        private FlowLayoutPanel flpImagens;
        private Button btnAdicionarImagem;
        private Button btnLimparImagens;
    }
}
