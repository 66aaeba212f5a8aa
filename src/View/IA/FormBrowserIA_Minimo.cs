/*
 * Builds a window that shows a web page in an embedded WebView2 beside a left-hand panel of stored
 * prompts read from a repository. The constructor lays out the controls and then starts loading
 * prompts without waiting. Separately, the browser initializes asynchronously and then opens the
 * ChatGPT page. Picking a list entry shows that prompt's text. The send button copies that text to
 * the clipboard for the user to paste, and the manage button opens an editor dialog and reloads
 * the list when it closes. Every event handler catches and discards exceptions, so a failure
 * leaves the screen as it was.
 */
using DevExpress.XtraEditors;
using Gestao.Core.Interfaces;
using Gestao.Models;
using Gestao.Services;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Gestao.View.IA
{
    /// <summary>
    /// Versão mínima do FormBrowserIA para diagnóstico
    /// </summary>
    public class FormBrowserIA_Minimo : XtraForm
    {
        private WebView2 _webView;
        private IPromptRepository _promptRepository;
        /// <summary>
        /// Holds the prompts in the same order as the list box items, so a list index selects the
        /// matching prompt here.
        /// </summary>
        private List<Prompt> _prompts;
        private Panel _pnlPrompts;
        private ListBox _lstPrompts;
        private TextBox _txtPromptSelecionado;
        private Button _btnEnviarPrompt;
        private Button _btnGerenciarPrompts;

        public FormBrowserIA_Minimo()
        {
            // Inicializar repositório diretamente
            var context = new Models.MeuDbContext();
            _promptRepository = new Services.PromptRepository(context);
            _prompts = new List<Prompt>();
            
            // Layout must come first, because CarregarPrompts writes into _lstPrompts, which
            // exists only after ConfigurarPainelPrompts has run.
            ConfigurarFormulario();
            // Not awaited, so the constructor returns while the query runs and the list fills in
            // when it completes.
            _ = CarregarPrompts();
        }

        private void ConfigurarFormulario()
        {
            // The web view is added before the panel; WinForms docks the last-added control first,
            // so the left panel takes its 350 pixels and the fill view gets the remaining width.
            SuspendLayout();

            // Configurar formulário
            Text = "Browser IA - ChatGPT com Prompts";
            Size = new Size(1400, 900);
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Normal;
            BackColor = Color.FromArgb(240, 240, 240);

            // WebView para navegar sites de IA
            ConfigurarWebView();

            // Painel de prompts (lado esquerdo)
            ConfigurarPainelPrompts();

            ResumeLayout(false);
        }

        /// <summary>
        /// Positions are fixed pixel offsets: the list spans y 40 to 240, the label sits at 250,
        /// the text box spans 275 to 425 and the buttons sit at 435. The 330-wide controls leave a
        /// 10-pixel margin on each side of the 350-wide panel, and the buttons span x 10 to 160 and
        /// 170 to 320.
        /// </summary>
        private void ConfigurarPainelPrompts()
        {
            _pnlPrompts = new Panel();
            _pnlPrompts.Dock = DockStyle.Left;
            _pnlPrompts.Width = 350;
            _pnlPrompts.BackColor = Color.White;
            _pnlPrompts.Padding = new Padding(10);

            // Título do painel
            var lblTitulo = new Label();
            lblTitulo.Text = "Prompts Cadastrados";
            lblTitulo.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            lblTitulo.ForeColor = Color.FromArgb(0, 120, 215);
            lblTitulo.Location = new Point(10, 10);
            lblTitulo.Size = new Size(200, 25);

            // Lista de prompts
            _lstPrompts = new ListBox();
            _lstPrompts.Location = new Point(10, 40);
            _lstPrompts.Size = new Size(330, 200);
            _lstPrompts.Font = new Font("Segoe UI", 9);
            _lstPrompts.SelectionMode = SelectionMode.One;
            // This event also fires when a reload clears the items and the selection drops to -1;
            // the handler's range check ignores that case.
            _lstPrompts.SelectedIndexChanged += LstPrompts_SelectedIndexChanged;

            // Label de prompt selecionado
            var lblPromptSelecionado = new Label();
            lblPromptSelecionado.Text = "Prompt Selecionado:";
            lblPromptSelecionado.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblPromptSelecionado.ForeColor = Color.FromArgb(0, 120, 215);
            lblPromptSelecionado.Location = new Point(10, 250);
            lblPromptSelecionado.Size = new Size(150, 20);

            // TextBox do prompt selecionado
            _txtPromptSelecionado = new TextBox();
            _txtPromptSelecionado.Location = new Point(10, 275);
            _txtPromptSelecionado.Size = new Size(330, 150);
            _txtPromptSelecionado.Multiline = true;
            _txtPromptSelecionado.ScrollBars = ScrollBars.Vertical;
            // Users cannot type here, so the send button copies the stored prompt text rather than
            // an edited version.
            _txtPromptSelecionado.ReadOnly = true;
            _txtPromptSelecionado.Font = new Font("Segoe UI", 9);
            _txtPromptSelecionado.BackColor = Color.FromArgb(248, 248, 248);

            // Botão para enviar prompt
            _btnEnviarPrompt = new Button();
            _btnEnviarPrompt.Text = "📋 Enviar Prompt";
            _btnEnviarPrompt.Location = new Point(10, 435);
            _btnEnviarPrompt.Size = new Size(150, 35);
            _btnEnviarPrompt.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            _btnEnviarPrompt.BackColor = Color.FromArgb(0, 120, 215);
            _btnEnviarPrompt.ForeColor = Color.White;
            _btnEnviarPrompt.FlatStyle = FlatStyle.Flat;
            _btnEnviarPrompt.Click += BtnEnviarPrompt_Click;

            // Botão para gerenciar prompts
            _btnGerenciarPrompts = new Button();
            _btnGerenciarPrompts.Text = "⚙\uFE0F Gerenciar";
            _btnGerenciarPrompts.Location = new Point(170, 435);
            _btnGerenciarPrompts.Size = new Size(150, 35);
            _btnGerenciarPrompts.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            _btnGerenciarPrompts.BackColor = Color.FromArgb(40, 167, 69);
            _btnGerenciarPrompts.ForeColor = Color.White;
            _btnGerenciarPrompts.FlatStyle = FlatStyle.Flat;
            _btnGerenciarPrompts.Click += BtnGerenciarPrompts_Click;

            _pnlPrompts.Controls.Add(lblTitulo);
            _pnlPrompts.Controls.Add(_lstPrompts);
            _pnlPrompts.Controls.Add(lblPromptSelecionado);
            _pnlPrompts.Controls.Add(_txtPromptSelecionado);
            _pnlPrompts.Controls.Add(_btnEnviarPrompt);
            _pnlPrompts.Controls.Add(_btnGerenciarPrompts);

            Controls.Add(_pnlPrompts);
        }

        private void ConfigurarWebView()
        {
            try
            {
                _webView = new WebView2();
                _webView.Dock = DockStyle.Fill;
                _webView.BackColor = Color.White;

                // Eventos do WebView
                _webView.NavigationCompleted += WebView_NavigationCompleted;
                // Both handlers are attached before NavegarParaChatGPT starts initialization, so
                // the completion events are not missed.
                _webView.CoreWebView2InitializationCompleted += WebView_CoreWebView2InitializationCompleted;

                Controls.Add(_webView);

                // Navegar para ChatGPT por padrão
                _ = NavegarParaChatGPT();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// CoreWebView2 is null until EnsureCoreWebView2Async completes, so setting the download
        /// folder and navigating must both follow the await.
        /// </summary>
        private async Task NavegarParaChatGPT()
        {
            try
            {
                
                if (_webView != null)
                {
                    await _webView.EnsureCoreWebView2Async();
                    // Files downloaded in the page are saved to the user's profile folder by
                    // default.
                    _webView.CoreWebView2.Profile.DefaultDownloadFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                    _webView.CoreWebView2.Navigate("https://chat.openai.com");
                    
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs when engine initialization ends. CoreWebView2 is usable only on success, so the
        /// settings (context menu and status bar on, developer tools off) are applied only when
        /// IsSuccess is true.
        /// </summary>
        private void WebView_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            try
            {
                if (e.IsSuccess)
                {
                    _webView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = true;
                    _webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
                    _webView.CoreWebView2.Settings.IsStatusBarEnabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles each finished navigation; only a successful one reads the current address from
        /// CoreWebView2.Source.
        /// </summary>
        private void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                if (e.IsSuccess)
                {
                    var url = _webView.CoreWebView2.Source;
                    
                    // Verificar se é ChatGPT
                    if (url.Contains("chat.openai.com") && !url.Contains("auth") && !url.Contains("login"))
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces _prompts and then rebuilds the list from that same sequence, so item indexes
        /// line up with it; the list shows titles while the texts stay in _prompts. If the query
        /// throws, both the list and _prompts keep their previous contents.
        /// </summary>
        private async Task CarregarPrompts()
        {
            try
            {
                var prompts = await _promptRepository.ObterTodosAsync();
                _prompts = prompts.ToList();
                
                _lstPrompts.Items.Clear();
                foreach (var prompt in _prompts)
                {
                    _lstPrompts.Items.Add(prompt.Titulo);
                }
            }
            catch (Exception)
            {
            }
        }

        private void LstPrompts_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With three prompts, selecting index 2 shows _prompts[2].Texto; an index of -1 or
                // one past the end leaves the text box unchanged.
                if (_lstPrompts.SelectedIndex >= 0 && _lstPrompts.SelectedIndex < _prompts.Count)
                {
                    var promptSelecionado = _prompts[_lstPrompts.SelectedIndex];
                    _txtPromptSelecionado.Text = promptSelecionado.Texto;
                }
            }
            catch (Exception)
            {
            }
        }

        private void BtnEnviarPrompt_Click(object sender, EventArgs e)
        {
            try
            {
                // Clipboard.SetText rejects an empty string, so the call is skipped when nothing
                // is selected. Nothing is typed into the web page; the user pastes the text there.
                if (!string.IsNullOrEmpty(_txtPromptSelecionado.Text))
                {
                    // Copiar prompt para clipboard
                    Clipboard.SetText(_txtPromptSelecionado.Text);
                    
                    // Mostrar feedback
                    XtraMessageBox.Show(this, "✅ Prompt copiado para a área de transferência!\n\nAgora vá ao ChatGPT e cole (Ctrl+V) o prompt na caixa de texto.");
                }
            }
            catch (Exception)
            {
            }
        }

        private void BtnGerenciarPrompts_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog blocks until the editor closes, so the reload that follows sees any
                // changes made in it.
                var formGerenciarPrompts = new FormGerenciarPrompts();
                formGerenciarPrompts.ShowDialog();
                _ = CarregarPrompts(); // Recarregar prompts após fechamento
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null-conditional covers the case where creating the web view failed and
                // _webView was never assigned.
                _webView?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
