using System;
using System.Windows.Forms;
using System.Drawing;
using Gestao.Properties;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Fixed-size "about" dialog: designer-style layout builds the panels and labels, and the
    /// buttons either open external links through the shell or close the form.
    /// </summary>
    public class FormSobreAutor : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelHeader;
        private Label lblTitulo;
        private Panel panelConteudo;
        private Label lblNome;
        private Label lblCargo;
        private Label lblDescricao;
        private Panel panelCertificacoes;
        private Label lblCertificacoes;
        private Label lblTUV;
        private Label lblCMSE;
        private Panel panelExperiencia;
        private Label lblExperiencia;
        private Label lblEmpresas;
        private Panel panelContato;
        private Button btnLinkedIn;
        private Button btnWhatsApp;
        private Button btnFechar;
        private PictureBox pictureBox1;

        public FormSobreAutor()
        {
            // InitializeComponent must run first so the controls exist; ConfigurarFormulario then
            // overrides some of the window settings it made.
            InitializeComponent();
            ConfigurarFormulario();

            // Permitir fechar com ESC
            this.KeyPreview = true;
            // KeyPreview lets the form see key presses before the focused button does, so Esc
            // closes the dialog from any control.
            this.KeyDown += FormSobreAutor_KeyDown;
        }

        private void ConfigurarFormulario()
        {
            this.Text = "Sobre o Autor";
            // Assigned after InitializeComponent set ClientSize to 800x537, so this outer size of
            // 800x600 is the one that stays.
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.BackColor = Color.FromArgb(240, 248, 255); // Azul claro suave

            // Configurar imagem do autor
            ConfigurarImagemAutor();
        }

        private void ConfigurarImagemAutor()
        {
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnLinkedIn_Click(object sender, EventArgs e)
        {
            try
            {
                // UseShellExecute = true makes the shell open the URL with the default handler;
                // without it, Process.Start treats the URL as an executable path and throws.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "https://www.linkedin.com/in/perfil-exemplo/",
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                // Any failure, such as no registered browser, shows a warning instead of escaping
                // the click handler.
                MessageBox.Show("Erro ao abrir o LinkedIn: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnWhatsApp_Click(object sender, EventArgs e)
        {
            try
            {
                string numeroWhatsApp = "5500000000000";
                string mensagem = "Olá! Gostaria de saber mais sobre os serviços de engenharia.";
                // EscapeDataString percent-encodes the query text; for example, a space becomes
                // %20 and "á" becomes its UTF-8 bytes %C3%A1.
                string urlWhatsApp = $"https://wa.me/{numeroWhatsApp}?text={Uri.EscapeDataString(mensagem)}";

                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = urlWhatsApp,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao abrir o WhatsApp: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every panel and on the form while properties are set, then
        /// resumed at the end, so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelConteudo = new System.Windows.Forms.Panel();
            this.lblNome = new System.Windows.Forms.Label();
            this.lblCargo = new System.Windows.Forms.Label();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.panelCertificacoes = new System.Windows.Forms.Panel();
            this.lblCertificacoes = new System.Windows.Forms.Label();
            this.lblTUV = new System.Windows.Forms.Label();
            this.lblCMSE = new System.Windows.Forms.Label();
            this.panelExperiencia = new System.Windows.Forms.Panel();
            this.lblExperiencia = new System.Windows.Forms.Label();
            this.lblEmpresas = new System.Windows.Forms.Label();
            this.panelContato = new System.Windows.Forms.Panel();
            this.btnLinkedIn = new System.Windows.Forms.Button();
            this.btnWhatsApp = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();

            this.panelHeader.SuspendLayout();
            this.panelConteudo.SuspendLayout();
            this.panelCertificacoes.SuspendLayout();
            this.panelExperiencia.SuspendLayout();
            this.panelContato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            // Panel Header
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(25, 118, 210);
            this.panelHeader.Controls.Add(this.lblTitulo);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(800, 60);
            this.panelHeader.TabIndex = 0;

            // Label Título
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(20, 18);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(157, 30);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Sobre o Autor";

            // Panel Conteúdo
            this.panelConteudo.BackColor = System.Drawing.Color.White;
            this.panelConteudo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConteudo.Controls.Add(this.pictureBox1);
            this.panelConteudo.Controls.Add(this.lblNome);
            this.panelConteudo.Controls.Add(this.lblCargo);
            this.panelConteudo.Controls.Add(this.lblDescricao);
            this.panelConteudo.Location = new System.Drawing.Point(30, 80);
            this.panelConteudo.Name = "panelConteudo";
            this.panelConteudo.Size = new System.Drawing.Size(740, 162);
            this.panelConteudo.AutoScroll = true;
            this.panelConteudo.TabIndex = 2;

            // Label Nome
            this.lblNome.AutoSize = true;
            this.lblNome.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblNome.ForeColor = System.Drawing.Color.FromArgb(25, 118, 210);
            this.lblNome.Location = new System.Drawing.Point(15, 15);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(180, 25);
            this.lblNome.TabIndex = 0;
            this.lblNome.Text = "Eng. Alveren C. Elsalor";

            // Label Cargo
            this.lblCargo.AutoSize = true;
            this.lblCargo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Italic);
            this.lblCargo.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.lblCargo.Location = new System.Drawing.Point(15, 45);
            this.lblCargo.Name = "lblCargo";
            this.lblCargo.Size = new System.Drawing.Size(401, 19);
            this.lblCargo.TabIndex = 1;
            this.lblCargo.Text = "Engenheiro Mecânico | Especialista em Segurança de Máquinas";

            // Label Descrição
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.MaximumSize = new System.Drawing.Size(550, 0);
            this.lblDescricao.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDescricao.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lblDescricao.Location = new System.Drawing.Point(15, 75);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(570, 90);
            this.lblDescricao.TabIndex = 2;
            this.lblDescricao.Text = "Com ampla experiência em empresas do segmento de mineração, siderurgia, celulose e químico, dedica-se exclusivamente à segurança de máquinas industriais, com foco especial neste segmento. Também adota uma postura de pensamento preventivo e mantém os projetos sempre alinhados com a adequação máxima de segurança.\r\n\r\nAlveren atua no desenvolvimento de projetos de proteção de máquinas com base em normas internacionais como ISO, IEC e ANBT, além de estar em constante atualização sobre novas tecnologias e tendências do setor, como os laser-scanners, as proteções baseadas em RDIF (identificação por radiofrequência) e a emergente técnica de Radar. Ele preside o Grupo de Trabalho CB32:006, um colegiado que atua em conjunto com a ANBT e que tem a missão de desenvolver normas brasileiras de segurança em máquinas, alinhadas aos padrões internacionais. Desde 2018, é o Líder do Grupo Técnico do Programa de Certificação de Engenheiros em Segurança de Máquinas da TÜV NORD, que realiza, em parceria com a Mineradora Alfa, as provas de certificação para engenheiros e técnicos do setor ocorrer de forma presencial em Vitória (ES) para as empresas do setor.";

            // Panel Certificações
            this.panelCertificacoes.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.panelCertificacoes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCertificacoes.Controls.Add(this.lblCertificacoes);
            this.panelCertificacoes.Controls.Add(this.lblTUV);
            this.panelCertificacoes.Controls.Add(this.lblCMSE);
            this.panelCertificacoes.Location = new System.Drawing.Point(30, 272);
            this.panelCertificacoes.Name = "panelCertificacoes";
            this.panelCertificacoes.Size = new System.Drawing.Size(360, 120);
            this.panelCertificacoes.TabIndex = 3;

            // Label Certificações
            this.lblCertificacoes.AutoSize = true;
            this.lblCertificacoes.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblCertificacoes.ForeColor = System.Drawing.Color.FromArgb(25, 118, 210);
            this.lblCertificacoes.Location = new System.Drawing.Point(15, 15);
            this.lblCertificacoes.Name = "lblCertificacoes";
            this.lblCertificacoes.Size = new System.Drawing.Size(102, 20);
            this.lblCertificacoes.TabIndex = 0;
            this.lblCertificacoes.Text = "Certificações:";

            // Label TUV
            this.lblTUV.AutoSize = true;
            this.lblTUV.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblTUV.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lblTUV.Location = new System.Drawing.Point(15, 45);
            this.lblTUV.Name = "lblTUV";
            this.lblTUV.Size = new System.Drawing.Size(128, 15);
            this.lblTUV.TabIndex = 1;
            this.lblTUV.Text = "• Certificado TUV Nord";

            // Label CMSE
            this.lblCMSE.AutoSize = true;
            this.lblCMSE.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblCMSE.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lblCMSE.Location = new System.Drawing.Point(15, 70);
            this.lblCMSE.Name = "lblCMSE";
            this.lblCMSE.Size = new System.Drawing.Size(224, 15);
            this.lblCMSE.TabIndex = 2;
            this.lblCMSE.Text = "• Especialista em Segurança de Máquinas";

            // Panel Experiência
            this.panelExperiencia.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.panelExperiencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelExperiencia.Controls.Add(this.lblExperiencia);
            this.panelExperiencia.Controls.Add(this.lblEmpresas);
            this.panelExperiencia.Location = new System.Drawing.Point(410, 272);
            this.panelExperiencia.Name = "panelExperiencia";
            this.panelExperiencia.Size = new System.Drawing.Size(360, 120);
            this.panelExperiencia.TabIndex = 4;

            // Label Experiência
            this.lblExperiencia.AutoSize = true;
            this.lblExperiencia.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblExperiencia.ForeColor = System.Drawing.Color.FromArgb(25, 118, 210);
            this.lblExperiencia.Location = new System.Drawing.Point(15, 15);
            this.lblExperiencia.Name = "lblExperiencia";
            this.lblExperiencia.Size = new System.Drawing.Size(92, 20);
            this.lblExperiencia.TabIndex = 0;
            this.lblExperiencia.Text = "Experiência:";

            // Label Empresas
            this.lblEmpresas.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblEmpresas.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lblEmpresas.Location = new System.Drawing.Point(15, 45);
            this.lblEmpresas.Name = "lblEmpresas";
            this.lblEmpresas.Size = new System.Drawing.Size(330, 60);
            this.lblEmpresas.TabIndex = 1;
            this.lblEmpresas.Text = "• Mineradora Alfa, Siderúrgica Beta, Celulose Gama\n• Química Delta, Aços Épsilon\n• Bebidas Zeta, Ligas Eta\n• Coordenador Exemplo Engenharia";

            // Panel Contato
            this.panelContato.BackColor = System.Drawing.Color.White;
            this.panelContato.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContato.Controls.Add(this.btnLinkedIn);
            this.panelContato.Controls.Add(this.btnWhatsApp);
            this.panelContato.Controls.Add(this.btnFechar);
            this.panelContato.Location = new System.Drawing.Point(30, 422);
            this.panelContato.Name = "panelContato";
            this.panelContato.Size = new System.Drawing.Size(740, 80);
            this.panelContato.TabIndex = 5;

            // Botão LinkedIn
            this.btnLinkedIn.BackColor = System.Drawing.Color.FromArgb(0, 119, 181);
            this.btnLinkedIn.FlatAppearance.BorderSize = 0;
            this.btnLinkedIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLinkedIn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnLinkedIn.ForeColor = System.Drawing.Color.White;
            this.btnLinkedIn.Location = new System.Drawing.Point(20, 20);
            this.btnLinkedIn.Name = "btnLinkedIn";
            this.btnLinkedIn.Size = new System.Drawing.Size(120, 35);
            this.btnLinkedIn.TabIndex = 0;
            this.btnLinkedIn.Text = "LinkedIn";
            this.btnLinkedIn.UseVisualStyleBackColor = false;
            this.btnLinkedIn.Click += new System.EventHandler(this.btnLinkedIn_Click);

            // Botão WhatsApp
            this.btnWhatsApp.BackColor = System.Drawing.Color.FromArgb(37, 211, 102);
            this.btnWhatsApp.FlatAppearance.BorderSize = 0;
            this.btnWhatsApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWhatsApp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnWhatsApp.ForeColor = System.Drawing.Color.White;
            this.btnWhatsApp.Location = new System.Drawing.Point(160, 20);
            this.btnWhatsApp.Name = "btnWhatsApp";
            this.btnWhatsApp.Size = new System.Drawing.Size(120, 35);
            this.btnWhatsApp.TabIndex = 1;
            this.btnWhatsApp.Text = "WhatsApp";
            this.btnWhatsApp.UseVisualStyleBackColor = false;
            this.btnWhatsApp.Click += new System.EventHandler(this.btnWhatsApp_Click);

            // Botão Fechar
            this.btnFechar.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.btnFechar.FlatAppearance.BorderSize = 0;
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnFechar.ForeColor = System.Drawing.Color.White;
            this.btnFechar.Location = new System.Drawing.Point(600, 20);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(120, 35);
            this.btnFechar.TabIndex = 2;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);

            // pictureBox1
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Image = global::Gestao.Properties.Resources.cmse_alveren_300x270;
            this.pictureBox1.Location = new System.Drawing.Point(588, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 160);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;

            // FormSobreAutor
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 248, 255);
            this.ClientSize = new System.Drawing.Size(800, 537);
            this.Controls.Add(this.panelContato);
            this.Controls.Add(this.panelExperiencia);
            this.Controls.Add(this.panelCertificacoes);
            this.Controls.Add(this.panelConteudo);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSobreAutor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sobre o Autor";

            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelConteudo.ResumeLayout(false);
            this.panelConteudo.PerformLayout();
            this.panelCertificacoes.ResumeLayout(false);
            this.panelCertificacoes.PerformLayout();
            this.panelExperiencia.ResumeLayout(false);
            this.panelExperiencia.PerformLayout();
            this.panelContato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        private void FormSobreAutor_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Escape are left for the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
