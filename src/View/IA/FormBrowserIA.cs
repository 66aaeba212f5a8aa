/*
 * Hosts an embedded WebView2 browser that opens the ChatGPT site, with a left panel of stored
 * prompts and a right panel of image files picked from disk. The constructor builds the
 * repository, reapplies the designer's layout and styling, and starts WebView2 setup without
 * waiting for it; prompts are loaded later, in the Load event. Picking a prompt shows its text,
 * and sending copies that text to the clipboard so the user can paste it into the page by hand.
 * Each chosen image path is kept in _imagensSelecionadas with a matching thumbnail in flpImagens,
 * and adding, removing and clearing update both together.
 */
using DevExpress.XtraEditors;
using Gestao.Core.Interfaces;
using Gestao.Models;
using Gestao.Services;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Gestao.View.IA;

public partial class FormBrowserIA : XtraForm
{
    /// <summary>
    /// Built in the constructor over a new MeuDbContext and used only by CarregarPrompts.
    /// </summary>
    private readonly IPromptRepository _promptRepository;
    /// <summary>
    /// Replaced on each CarregarPrompts call and bound as the list box's data source, so the list
    /// box always shows the latest result.
    /// </summary>
    private List<Prompt> _prompts = null!;
    /// <summary>
    /// File paths in the order they were added, one per thumbnail in flpImagens; a path appears at
    /// most once because btnAdicionarImagem_Click checks Contains first.
    /// </summary>
    private List<string> _imagensSelecionadas = null!;
    /// <summary>
    /// Created in ConfigurarWebView; its CoreWebView2 stays null until EnsureCoreWebView2Async
    /// finishes, which is why the navigation buttons use null-conditional calls.
    /// </summary>
    private WebView2 _webView = null!;

    public FormBrowserIA()
    {
        // Must run first, because every Configurar method below sets properties on the
        // designer-created controls.
        InitializeComponent();

        // Inicializar repositórios e listas
        _promptRepository = new PromptRepository(new MeuDbContext());
        // Both lists are created here, before ConfigurarWebView and before any event can fire, so
        // handlers never see them as null.
        _prompts = new List<Prompt>();
        _imagensSelecionadas = new List<string>();

        // Configurar formulário
        ConfigurarFormulario();

        // Configurar WebView
        ConfigurarWebView();
    }

    private void ConfigurarFormulario()
    {
        // Configurar propriedades do formulário
        Text = "Browser IA - ChatGPT";
        // This overrides the designer's client size; the Width it produces is what
        // ConfigurarLayout uses to size the side panels.
        Size = new Size(1400, 900);
        StartPosition = FormStartPosition.CenterScreen;
        WindowState = FormWindowState.Maximized;
        BackColor = Color.FromArgb(240, 240, 240);

        // Configurar layout
        ConfigurarLayout();
    }

    private void ConfigurarLayout()
    {
        // Configurar painel de controles
        pnlControles.Dock = DockStyle.Left;
        // Computed once from the form's Width at this moment, not on resize: a Width of 1400 gives
        // 420 here and 280 for pnlAnexos, and the docked pnlWebView takes whatever width remains.
        pnlControles.Width = (int)(Width * 0.3);
        pnlControles.BackColor = Color.White;
        pnlControles.Padding = new Padding(10);

        // Configurar painel WebView
        pnlWebView.Dock = DockStyle.Fill;
        pnlWebView.BackColor = Color.White;
        pnlWebView.Padding = new Padding(5);

        // Configurar painel de anexos
        pnlAnexos.Dock = DockStyle.Right;
        pnlAnexos.Width = (int)(Width * 0.2);
        pnlAnexos.BackColor = Color.White;
        pnlAnexos.Padding = new Padding(10);

        // Configurar controles internos
        ConfigurarPainelControles();
        ConfigurarPainelAnexos();
    }

    /// <summary>
    /// Reapplies the same fonts, colors and docking as the designer, and also fixes single
    /// selection and a list height of 200.
    /// </summary>
    private void ConfigurarPainelControles()
    {
        // Label dos prompts
        lblPrompts.Text = "Prompts Cadastrados";
        lblPrompts.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        lblPrompts.ForeColor = Color.FromArgb(51, 51, 51);

        // ListBox dos prompts
        lstPrompts.Font = new Font("Segoe UI", 9F);
        // With single selection, SelectedItem holds at most one Prompt, which is what both the
        // selection handler and the send handler read.
        lstPrompts.SelectionMode = SelectionMode.One;
        lstPrompts.Dock = DockStyle.Top;
        lstPrompts.Height = 200;

        // TextBox do prompt selecionado
        txtPromptSelecionado.Font = new Font("Segoe UI", 9F);
        txtPromptSelecionado.ReadOnly = true;
        txtPromptSelecionado.Multiline = true;
        txtPromptSelecionado.ScrollBars = ScrollBars.Vertical;
        txtPromptSelecionado.Dock = DockStyle.Fill;
        txtPromptSelecionado.BackColor = Color.FromArgb(248, 249, 250);

        // Botões
        ConfigurarBotoes();
    }

    private void ConfigurarBotoes()
    {
        // Botão enviar prompt
        btnEnviarPrompt.Text = "📤 Enviar Prompt";
        btnEnviarPrompt.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        btnEnviarPrompt.BackColor = Color.FromArgb(0, 123, 255);
        btnEnviarPrompt.ForeColor = Color.White;
        btnEnviarPrompt.FlatStyle = FlatStyle.Flat;
        btnEnviarPrompt.FlatAppearance.BorderSize = 0;
        btnEnviarPrompt.Height = 35;
        btnEnviarPrompt.Dock = DockStyle.Bottom;

        // Botão gerenciar prompts
        btnGerenciarPrompts.Text = "⚙️ Gerenciar Prompts";
        btnGerenciarPrompts.Font = new Font("Segoe UI", 9F);
        btnGerenciarPrompts.BackColor = Color.FromArgb(108, 117, 125);
        btnGerenciarPrompts.ForeColor = Color.White;
        btnGerenciarPrompts.FlatStyle = FlatStyle.Flat;
        btnGerenciarPrompts.FlatAppearance.BorderSize = 0;
        btnGerenciarPrompts.Height = 35;
        btnGerenciarPrompts.Dock = DockStyle.Bottom;
    }

    private void ConfigurarPainelAnexos()
    {
        // Label de imagens
        lblImagens.Text = "Imagens para Upload";
        lblImagens.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        lblImagens.ForeColor = Color.FromArgb(51, 51, 51);

        // FlowLayoutPanel para imagens
        flpImagens.Dock = DockStyle.Fill;
        flpImagens.AutoScroll = true;
        flpImagens.BackColor = Color.FromArgb(248, 249, 250);
        flpImagens.Padding = new Padding(5);

        // Botões
        ConfigurarBotoesAnexos();
    }

    private void ConfigurarBotoesAnexos()
    {
        // Botão adicionar imagem
        btnAdicionarImagem.Text = "📷 Adicionar Imagem";
        btnAdicionarImagem.Font = new Font("Segoe UI", 9F);
        btnAdicionarImagem.BackColor = Color.FromArgb(40, 167, 69);
        btnAdicionarImagem.ForeColor = Color.White;
        btnAdicionarImagem.FlatStyle = FlatStyle.Flat;
        btnAdicionarImagem.FlatAppearance.BorderSize = 0;
        btnAdicionarImagem.Height = 35;
        btnAdicionarImagem.Dock = DockStyle.Bottom;

        // Botão limpar imagens
        btnLimparImagens.Text = "🗑️ Limpar Tudo";
        btnLimparImagens.Font = new Font("Segoe UI", 9F);
        btnLimparImagens.BackColor = Color.FromArgb(220, 53, 69);
        btnLimparImagens.ForeColor = Color.White;
        btnLimparImagens.FlatStyle = FlatStyle.Flat;
        btnLimparImagens.FlatAppearance.BorderSize = 0;
        btnLimparImagens.Height = 35;
        btnLimparImagens.Dock = DockStyle.Bottom;
    }

    /// <summary>
    /// Being async void, the constructor does not wait for this method, and any exception must be
    /// caught here, because nothing else can observe it.
    /// </summary>
    private async void ConfigurarWebView()
    {
        try
        {
            // Criar WebView2 com configurações específicas
            _webView = new WebView2();
            // Setting CreationProperties only has an effect before the CoreWebView2 is
            // initialized, so it comes before EnsureCoreWebView2Async; an empty instance leaves
            // every option at its default.
            _webView.Dock = DockStyle.Fill;

            // Configurar propriedades de criação do WebView2
            _webView.CreationProperties = new CoreWebView2CreationProperties();

            // Configurar controles de navegação
            ConfigurarControlesNavegacao();

            // Adicionar ao painel
            pnlWebView.Controls.Add(_webView);

            // Inicializar WebView com configurações básicas
            await _webView.EnsureCoreWebView2Async();

            // Navegar para ChatGPT diretamente
            _webView.CoreWebView2.Navigate("https://chat.openai.com");

            // Configurar event handlers
            _webView.CoreWebView2.NavigationCompleted += WebView_NavigationCompleted;
        }
        catch (Exception ex)
        {
            // Shown for failures such as a missing WebView2 runtime; the panel is then left
            // without a working browser, and the navigation buttons do nothing because
            // CoreWebView2 stays null.
            XtraMessageBox.Show($"Erro ao inicializar WebView2: {ex.Message}", "Erro",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Builds a toolbar at the top of pnlWebView; its buttons call the browser only through
    /// _webView, so they can be created before the browser is ready.
    /// </summary>
    private void ConfigurarControlesNavegacao()
    {
        // Criar painel de controles de navegação
        var pnlControlesNav = new Panel();
        pnlControlesNav.Dock = DockStyle.Top;
        pnlControlesNav.Height = 40;
        pnlControlesNav.BackColor = Color.FromArgb(248, 249, 250);
        pnlControlesNav.Padding = new Padding(5);

        // Campo de URL
        var txtUrl = new TextBox();
        txtUrl.Dock = DockStyle.Fill;
        txtUrl.Font = new Font("Segoe UI", 9F);
        txtUrl.ReadOnly = true;
        txtUrl.BackColor = Color.White;

        // Botões de navegação
        var btnVoltar = new Button();
        btnVoltar.Text = "◀";
        btnVoltar.Width = 30;
        btnVoltar.Dock = DockStyle.Left;
        // The null-conditional chain makes a click before initialization finishes, or after it
        // fails, do nothing instead of throwing.
        btnVoltar.Click += (s, e) => _webView?.CoreWebView2?.GoBack();

        var btnAvancar = new Button();
        btnAvancar.Text = "▶";
        btnAvancar.Width = 30;
        btnAvancar.Dock = DockStyle.Left;
        btnAvancar.Click += (s, e) => _webView?.CoreWebView2?.GoForward();

        var btnRefresh = new Button();
        btnRefresh.Text = "🔄";
        btnRefresh.Width = 30;
        btnRefresh.Dock = DockStyle.Left;
        btnRefresh.Click += (s, e) => _webView?.CoreWebView2?.Reload();

        var btnHome = new Button();
        btnHome.Text = "🏠";
        btnHome.Width = 30;
        btnHome.Dock = DockStyle.Left;
        // Goes back to the same start address that ConfigurarWebView opens.
        btnHome.Click += (s, e) => _webView?.CoreWebView2?.Navigate("https://chat.openai.com");

        // Adicionar controles ao painel
        pnlControlesNav.Controls.Add(txtUrl);
        pnlControlesNav.Controls.Add(btnHome);
        pnlControlesNav.Controls.Add(btnRefresh);
        pnlControlesNav.Controls.Add(btnAvancar);
        pnlControlesNav.Controls.Add(btnVoltar);

        pnlWebView.Controls.Add(pnlControlesNav);
    }

    private async void FormBrowserIA_Load(object sender, EventArgs e)
    {
        // Prompts load here rather than in the constructor, so the awaited repository call runs
        // once the form is being shown.
        await CarregarPrompts();
    }

    private void lstPrompts_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedItem is null when nothing is selected, for example while the data source is
        // rebound; the pattern match then fails and the previous text stays.
        if (lstPrompts.SelectedItem is Prompt promptSelecionado)
        {
            txtPromptSelecionado.Text = promptSelecionado.Texto;
        }
    }

    private async void btnEnviarPrompt_Click(object sender, EventArgs e)
    {
        // This reads the list box's current selection, not the text box, so the check fails while
        // the list is empty or nothing is selected.
        if (lstPrompts.SelectedItem is Prompt promptSelecionado)
        {
            // Nothing is typed into the web page by code; the text only goes to the clipboard, and
            // the message tells the user to paste and submit it.
            try
            {
                // Copiar prompt para a área de transferência
                Clipboard.SetText(promptSelecionado.Texto);

                // Exibir instruções para colar o prompt
                XtraMessageBox.Show($"Prompt copiado para a área de transferência!\n\nInstruções:\n1. Clique na área de texto do ChatGPT\n2. Pressione Ctrl+V para colar o prompt\n3. Pressione Enter para enviar",
                    "Prompt Enviado", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Clipboard.SetText throws on a null or empty string and when another program
                // holds the clipboard; both cases end here.
                XtraMessageBox.Show($"Erro ao copiar prompt: {ex.Message}", "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        else
        {
            XtraMessageBox.Show("Selecione um prompt da lista.", "Aviso",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void btnGerenciarPrompts_Click(object sender, EventArgs e)
    {
        try
        {
            // ShowDialog blocks until the manager form closes, so the reload below sees any
            // changes made there.
            var formGerenciarPrompts = new FormGerenciarPrompts();
            formGerenciarPrompts.ShowDialog();

            // Recarregar prompts após fechar o formulário
            CarregarPrompts();
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show($"Erro ao abrir gerenciador de prompts: {ex.Message}", "Erro",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void btnAdicionarImagem_Click(object sender, EventArgs e)
    {
        using (var openFileDialog = new OpenFileDialog())
        {
            // The filter restricts the dialog to common raster formats, and Multiselect allows
            // several files to be picked in one pass.
            openFileDialog.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "Selecionar Imagens";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string arquivo in openFileDialog.FileNames)
                {
                    // Comparison is by exact path string: picking the same file again, alone or
                    // with new files, adds only the files not already listed.
                    if (!_imagensSelecionadas.Contains(arquivo))
                    {
                        _imagensSelecionadas.Add(arquivo);
                        AdicionarMiniaturaImagem(arquivo);
                    }
                }
            }
        }
    }

    private void btnLimparImagens_Click(object sender, EventArgs e)
    {
        // Asks for confirmation first, because clearing removes the path list and every thumbnail
        // together, and there is no undo.
        var resultado = XtraMessageBox.Show("Deseja remover todas as imagens selecionadas?", "Confirmar",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        if (resultado == DialogResult.Yes)
        {
            _imagensSelecionadas.Clear();
            flpImagens.Controls.Clear();
        }
    }

    private void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
    {
    }

    private async Task CarregarPrompts()
    {
        try
        {
            // The repository's result replaces the old list, and only then is the list box rebound
            // to it.
            _prompts = await _promptRepository.ObterTodosAsync();

            // Clearing the data source first drops the old binding, so the list box rebuilds its
            // items from the new list even if the same instance is assigned.
            lstPrompts.DataSource = null;
            lstPrompts.DataSource = _prompts;
            lstPrompts.DisplayMember = "Titulo";
            lstPrompts.ValueMember = "Id";
        }
        catch (Exception ex)
        {
            // On failure the list box keeps its previous items and binding.
            XtraMessageBox.Show($"Erro ao carregar prompts: {ex.Message}", "Erro",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Builds a 120x120 bordered card with a 100x100 zoomed image inset 10 pixels, so the image is
    /// centered, plus a 20x20 remove button at (95, 5) over its top-right corner.
    /// </summary>
    private void AdicionarMiniaturaImagem(string caminhoImagem)
    {
        try
        {
            // Criar miniatura da imagem
            var pnlMiniatura = new Panel();
            // The Margin of 5 sets the gap between cards as the FlowLayoutPanel wraps them into
            // rows.
            pnlMiniatura.Size = new Size(120, 120);
            pnlMiniatura.BorderStyle = BorderStyle.FixedSingle;
            pnlMiniatura.BackColor = Color.White;
            pnlMiniatura.Margin = new Padding(5);

            // PictureBox para a imagem
            var pbImagem = new PictureBox();
            pbImagem.Size = new Size(100, 100);
            pbImagem.Location = new Point(10, 10);
            pbImagem.SizeMode = PictureBoxSizeMode.Zoom;
            pbImagem.BorderStyle = BorderStyle.None;

            // Carregar imagem
            if (System.IO.File.Exists(caminhoImagem))
            {
                // A path that no longer exists still gets a card, just without an image; a file
                // that cannot be read as an image throws and goes to the catch.
                var imagem = Image.FromFile(caminhoImagem);
                pbImagem.Image = imagem;
            }

            // Botão remover
            var btnRemover = new Button();
            btnRemover.Text = "✕";
            btnRemover.Size = new Size(20, 20);
            btnRemover.Location = new Point(95, 5);
            btnRemover.BackColor = Color.Red;
            btnRemover.ForeColor = Color.White;
            btnRemover.FlatStyle = FlatStyle.Flat;
            btnRemover.Font = new Font("Arial", 8F, FontStyle.Bold);
            // The lambda captures this card's path and panel, so each remove button removes only
            // its own entry.
            btnRemover.Click += (s, e) => RemoverImagem(caminhoImagem, pnlMiniatura);

            // Adicionar controles ao painel
            pnlMiniatura.Controls.Add(pbImagem);
            pnlMiniatura.Controls.Add(btnRemover);

            // Adicionar miniatura ao FlowLayoutPanel
            flpImagens.Controls.Add(pnlMiniatura);
        }
        catch (Exception ex)
        {
            // The caller has already added the path to _imagensSelecionadas, so when this message
            // shows, that path stays in the list without a card.
            XtraMessageBox.Show($"Erro ao adicionar miniatura: {ex.Message}", "Erro",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Removes the path and its card together; disposing the panel also disposes the picture box
    /// and button it contains.
    /// </summary>
    private void RemoverImagem(string caminhoImagem, Panel panel)
    {
        // List.Remove drops only the first match, which is enough here because duplicate paths are
        // never added.
        _imagensSelecionadas.Remove(caminhoImagem);
        flpImagens.Controls.Remove(panel);
        panel.Dispose();
    }

    /// <summary>
    /// The explicit WebView2 dispose runs only on a managed Dispose call, not from a finalizer; the
    /// base call then disposes the form and its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _webView?.Dispose();
        }
        base.Dispose(disposing);
    }
}
