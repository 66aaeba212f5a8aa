/*
 * Builds a three-column window: a left column with a read-only prompt box and buttons, a center
 * column that hosts an embedded WebView2 browser, and a right column where chosen image files
 * appear as thumbnails. The column panels exist only as locals in InitializeComponent, so later
 * code finds each one again by its Dock value in the form's Controls collection. The list of image
 * paths and the thumbnail container are kept in step: adding appends to both, a thumbnail's X
 * button removes from both, and clearing empties both. Sending a prompt copies the text box
 * contents to the clipboard for the user to paste into the page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Microsoft.Web.WebView2.WinForms;

namespace Gestao.View.IA
{
    public class FormBrowserIA_Simples : XtraForm
    {
        private WebView2 _webView;
        /// <summary>
        /// Paths of the images currently shown as thumbnails, with no duplicates; it must be
        /// created before any image button handler runs.
        /// </summary>
        private List<string> _imagensSelecionadas;

        public FormBrowserIA_Simples()
        {
            // This must run before ConfigurarFormulario, because that method searches the form's
            // controls for the Fill-docked panel that is created here.
            InitializeComponent();
            _imagensSelecionadas = new List<string>();
            ConfigurarFormulario();
        }

        /// <summary>
        /// WinForms docks controls from the highest index in the collection down, so the Left and
        /// Right panels, added last, claim their edges first and the Fill panel, added first, takes
        /// the space that remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // Configurar formulário
            this.Text = "Browser IA - ChatGPT (Versão Simples)";
            this.Size = new System.Drawing.Size(1200, 800);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);

            // Painel esquerdo - Prompts
            var pnlPrompts = new System.Windows.Forms.Panel();
            pnlPrompts.Dock = System.Windows.Forms.DockStyle.Left;
            pnlPrompts.Width = 300;
            pnlPrompts.BackColor = System.Drawing.Color.White;
            pnlPrompts.Padding = new System.Windows.Forms.Padding(10);

            // Browser (centro)
            var pnlBrowser = new System.Windows.Forms.Panel();
            pnlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBrowser.BackColor = System.Drawing.Color.White;
            pnlBrowser.Padding = new System.Windows.Forms.Padding(5);

            // Painel direito - Imagens
            var pnlImagens = new System.Windows.Forms.Panel();
            pnlImagens.Dock = System.Windows.Forms.DockStyle.Right;
            pnlImagens.Width = 250;
            pnlImagens.BackColor = System.Drawing.Color.White;
            pnlImagens.Padding = new System.Windows.Forms.Padding(10);

            // Controles do painel de prompts
            var lblPrompts = new System.Windows.Forms.Label();
            lblPrompts.Text = "Prompts Cadastrados";
            lblPrompts.Font = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Bold);
            lblPrompts.Location = new System.Drawing.Point(10, 10);
            lblPrompts.Size = new System.Drawing.Size(280, 25);

            var lstPrompts = new System.Windows.Forms.ListBox();
            lstPrompts.Location = new System.Drawing.Point(10, 40);
            lstPrompts.Size = new System.Drawing.Size(280, 200);
            lstPrompts.Font = new System.Drawing.Font("Segoe UI", 9);

            var txtPrompt = new System.Windows.Forms.TextBox();
            txtPrompt.Location = new System.Drawing.Point(10, 250);
            txtPrompt.Size = new System.Drawing.Size(280, 150);
            txtPrompt.Multiline = true;
            txtPrompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtPrompt.ReadOnly = true;
            txtPrompt.Font = new System.Drawing.Font("Segoe UI", 9);

            var btnEnviarPrompt = new System.Windows.Forms.Button();
            btnEnviarPrompt.Text = "Enviar Prompt";
            btnEnviarPrompt.Location = new System.Drawing.Point(10, 410);
            btnEnviarPrompt.Size = new System.Drawing.Size(130, 35);
            btnEnviarPrompt.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Bold);
            btnEnviarPrompt.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            btnEnviarPrompt.ForeColor = System.Drawing.Color.White;
            btnEnviarPrompt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEnviarPrompt.Click += BtnEnviarPrompt_Click;

            var btnGerenciarPrompts = new System.Windows.Forms.Button();
            btnGerenciarPrompts.Text = "Gerenciar Prompts";
            btnGerenciarPrompts.Location = new System.Drawing.Point(150, 410);
            btnGerenciarPrompts.Size = new System.Drawing.Size(140, 35);
            btnGerenciarPrompts.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Bold);
            btnGerenciarPrompts.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            btnGerenciarPrompts.ForeColor = System.Drawing.Color.White;
            btnGerenciarPrompts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGerenciarPrompts.Click += BtnGerenciarPrompts_Click;

            // Controles do painel de imagens
            var lblImagens = new System.Windows.Forms.Label();
            lblImagens.Text = "Imagens para Upload";
            lblImagens.Font = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Bold);
            lblImagens.Location = new System.Drawing.Point(10, 10);
            lblImagens.Size = new System.Drawing.Size(230, 25);

            var pnlImagensContainer = new System.Windows.Forms.FlowLayoutPanel();
            pnlImagensContainer.Location = new System.Drawing.Point(10, 40);
            pnlImagensContainer.Size = new System.Drawing.Size(230, 300);
            pnlImagensContainer.AutoScroll = true;
            pnlImagensContainer.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            pnlImagensContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            var btnAdicionarImagem = new System.Windows.Forms.Button();
            btnAdicionarImagem.Text = "Adicionar Imagem";
            btnAdicionarImagem.Location = new System.Drawing.Point(10, 350);
            btnAdicionarImagem.Size = new System.Drawing.Size(110, 35);
            btnAdicionarImagem.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Bold);
            btnAdicionarImagem.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            btnAdicionarImagem.ForeColor = System.Drawing.Color.White;
            btnAdicionarImagem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAdicionarImagem.Click += BtnAdicionarImagem_Click;

            var btnLimparImagens = new System.Windows.Forms.Button();
            btnLimparImagens.Text = "Limpar Tudo";
            btnLimparImagens.Location = new System.Drawing.Point(130, 350);
            btnLimparImagens.Size = new System.Drawing.Size(110, 35);
            btnLimparImagens.Font = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Bold);
            btnLimparImagens.BackColor = System.Drawing.Color.FromArgb(196, 43, 28);
            btnLimparImagens.ForeColor = System.Drawing.Color.White;
            btnLimparImagens.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLimparImagens.Click += BtnLimparImagens_Click;

            // Adicionar controles aos painéis
            pnlPrompts.Controls.Add(lblPrompts);
            pnlPrompts.Controls.Add(lstPrompts);
            pnlPrompts.Controls.Add(txtPrompt);
            pnlPrompts.Controls.Add(btnEnviarPrompt);
            pnlPrompts.Controls.Add(btnGerenciarPrompts);

            pnlImagens.Controls.Add(lblImagens);
            pnlImagens.Controls.Add(pnlImagensContainer);
            pnlImagens.Controls.Add(btnAdicionarImagem);
            pnlImagens.Controls.Add(btnLimparImagens);

            this.Controls.Add(pnlBrowser);
            this.Controls.Add(pnlImagens);
            this.Controls.Add(pnlPrompts);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places the browser inside the center panel and starts navigation; if the Fill panel is
        /// not found, the browser is created but never shown.
        /// </summary>
        private void ConfigurarFormulario()
        {
            try
            {
                // Inicializar WebView2
                _webView = new WebView2();
                // Fill makes the browser resize with the center panel, inside its 5-pixel padding.
                _webView.Dock = System.Windows.Forms.DockStyle.Fill;

                // Adicionar WebView ao painel central
                var pnlBrowser = this.Controls.OfType<System.Windows.Forms.Panel>()
                    .FirstOrDefault(p => p.Dock == System.Windows.Forms.DockStyle.Fill);
                
                if (pnlBrowser != null)
                {
                    pnlBrowser.Controls.Add(_webView);
                }

                // Navegar para ChatGPT
                NavegarParaChatGPT();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Erro ao configurar WebView2: {ex.Message}", 
                    "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This is started without being awaited, so an error during navigation is reported by this
        /// method's own catch rather than by the caller's.
        /// </summary>
        private async Task NavegarParaChatGPT()
        {
            try
            {
                if (_webView != null)
                {
                    // CoreWebView2 is null until this initialization completes, so Navigate can
                    // only be called after the await.
                    await _webView.EnsureCoreWebView2Async();
                    _webView.CoreWebView2.Navigate("https://chat.openai.com");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Erro ao navegar para ChatGPT: {ex.Message}", 
                    "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The only TextBox in the Left-docked panel is the prompt box, so the first TextBox found
        /// is that one; the ListBox is not a TextBox and is skipped.
        /// </summary>
        private void BtnEnviarPrompt_Click(object sender, EventArgs e)
        {
            try
            {
                var pnlPrompts = this.Controls.OfType<System.Windows.Forms.Panel>()
                    .FirstOrDefault(p => p.Dock == System.Windows.Forms.DockStyle.Left);
                
                var txtPrompt = pnlPrompts?.Controls.OfType<System.Windows.Forms.TextBox>().FirstOrDefault();
                
                // Both a missing box and empty text lead to the same warning, so the clipboard is
                // written only when there is text to copy.
                if (txtPrompt != null && !string.IsNullOrEmpty(txtPrompt.Text))
                {
                    // Copiar prompt para área de transferência
                    System.Windows.Forms.Clipboard.SetText(txtPrompt.Text);
                    
                    System.Windows.Forms.MessageBox.Show("Prompt copiado para a área de transferência!\n\nAgora você pode colar no ChatGPT.", 
                        "Prompt Enviado", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Nenhum prompt selecionado!", 
                        "Aviso", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Erro ao enviar prompt: {ex.Message}", 
                    "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows only an information message; the catch wraps that single call.
        /// </summary>
        private void BtnGerenciarPrompts_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show("Funcionalidade de gerenciamento de prompts será implementada em breve!", 
                    "Em Desenvolvimento", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Erro ao abrir gerenciador de prompts: {ex.Message}", 
                    "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick several files at once and adds a thumbnail only for each path not
        /// already listed.
        /// </summary>
        private void BtnAdicionarImagem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    openFileDialog.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
                    openFileDialog.Multiselect = true;

                    if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        foreach (string caminhoImagem in openFileDialog.FileNames)
                        {
                            // List Contains uses ordinal string equality, so picking C:\a.png
                            // twice adds one thumbnail, but C:\A.png and c:\a.png count as two
                            // different paths.
                            if (!_imagensSelecionadas.Contains(caminhoImagem))
                            {
                                _imagensSelecionadas.Add(caminhoImagem);
                                // If this thumbnail fails, for example because the file is not a
                                // readable image, its own catch shows the error, yet the path
                                // stays in the list.
                                AdicionarMiniaturaImagem(caminhoImagem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Erro ao adicionar imagem: {ex.Message}", 
                    "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the path list first and then removes every thumbnail from the container, so a
        /// missing container still leaves the list empty.
        /// </summary>
        private void BtnLimparImagens_Click(object sender, EventArgs e)
        {
            try
            {
                _imagensSelecionadas.Clear();
                
                // The Right-docked panel is the image column; its single FlowLayoutPanel holds the
                // thumbnails.
                var pnlImagens = this.Controls.OfType<System.Windows.Forms.Panel>()
                    .FirstOrDefault(p => p.Dock == System.Windows.Forms.DockStyle.Right);
                
                var pnlImagensContainer = pnlImagens?.Controls.OfType<System.Windows.Forms.FlowLayoutPanel>().FirstOrDefault();
                
                if (pnlImagensContainer != null)
                {
                    pnlImagensContainer.Controls.Clear();
                }
                
                System.Windows.Forms.MessageBox.Show("Todas as imagens foram removidas!", 
                    "Imagens Limpas", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Erro ao limpar imagens: {ex.Message}", 
                    "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a 100x100 bordered tile that holds an 80x80 zoomed picture and a small remove
        /// button, then appends it to the flow container, which wraps tiles into rows.
        /// </summary>
        private void AdicionarMiniaturaImagem(string caminhoImagem)
        {
            try
            {
                var pnlImagens = this.Controls.OfType<System.Windows.Forms.Panel>()
                    .FirstOrDefault(p => p.Dock == System.Windows.Forms.DockStyle.Right);
                
                var pnlImagensContainer = pnlImagens?.Controls.OfType<System.Windows.Forms.FlowLayoutPanel>().FirstOrDefault();
                
                if (pnlImagensContainer != null)
                {
                    var pnlMiniatura = new System.Windows.Forms.Panel();
                    pnlMiniatura.Size = new System.Drawing.Size(100, 100);
                    pnlMiniatura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    pnlMiniatura.BackColor = System.Drawing.Color.White;

                    var picMiniatura = new System.Windows.Forms.PictureBox();
                    picMiniatura.Size = new System.Drawing.Size(80, 80);
                    picMiniatura.Location = new System.Drawing.Point(10, 10);
                    // Zoom scales the image to fit 80x80 and keeps its aspect ratio, so a 400x200
                    // picture is drawn at 80x40.
                    picMiniatura.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    picMiniatura.Image = System.Drawing.Image.FromFile(caminhoImagem);

                    var btnRemover = new System.Windows.Forms.Button();
                    btnRemover.Text = "X";
                    btnRemover.Size = new System.Drawing.Size(20, 20);
                    btnRemover.Location = new System.Drawing.Point(75, 5);
                    btnRemover.BackColor = System.Drawing.Color.Red;
                    btnRemover.ForeColor = System.Drawing.Color.White;
                    btnRemover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    btnRemover.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
                    
                    // The lambda captures this call's tile and path, so each X button removes only
                    // its own thumbnail and entry.
                    btnRemover.Click += (s, e) => {
                        RemoverImagem(pnlMiniatura, caminhoImagem);
                    };

                    pnlMiniatura.Controls.Add(picMiniatura);
                    pnlMiniatura.Controls.Add(btnRemover);
                    pnlImagensContainer.Controls.Add(pnlMiniatura);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Erro ao adicionar miniatura: {ex.Message}", 
                    "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The tile's Parent is the flow container; it is taken out of the container before being
        /// disposed, which also disposes the picture box and button inside it.
        /// </summary>
        private void RemoverImagem(System.Windows.Forms.Panel pnlMiniatura, string caminhoImagem)
        {
            try
            {
                // List Remove drops only the first match, which is enough because duplicates are
                // never added.
                _imagensSelecionadas.Remove(caminhoImagem);
                pnlMiniatura.Parent.Controls.Remove(pnlMiniatura);
                pnlMiniatura.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show($"Erro ao remover imagem: {ex.Message}", 
                    "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The browser is disposed only on explicit disposal, not when the form is
                // finalized.
                _webView?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
