/*
 * Shows a dialog for listing, searching, creating, editing and deleting Prompt records through an
 * IPromptRepository. On load the grid is filled from the repository. Focusing a row copies that
 * prompt into the title, text and active fields, which stay read-only until New, Edit or a
 * double-click turns on edit mode. Two fields drive the form: _promptSelecionado, the prompt shown
 * or being edited, and _modoEdicao, which AtualizarEstadoBotoes turns into enabled buttons and
 * read-only fields. Save copies the fields into the selected object, persists it, reloads the grid
 * and leaves edit mode; Delete asks for confirmation first.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gestao.Core.Interfaces;
using Gestao.Core.Exceptions;
using Gestao.Models;
using Gestao.Services;

namespace Gestao.View.IA
{
    /// <summary>
    /// Formulário para gerenciamento de prompts
    /// </summary>
    public class FormGerenciarPrompts : XtraForm
    {
        /// <summary>
        /// Built in the constructor on a new MeuDbContext; loading, searching, saving and deleting
        /// all go through this one instance.
        /// </summary>
        private readonly IPromptRepository _promptRepository;
        /// <summary>
        /// Holds the last list returned by the repository and is bound as the grid's data source;
        /// each load or search replaces it rather than merging into it.
        /// </summary>
        private List<Prompt> _prompts;
        /// <summary>
        /// Null means nothing is selected; a fresh Prompt from btnNovo_Click is an unsaved record;
        /// an object taken from the grid is an existing one. Save writes the field values into this
        /// same object before persisting it.
        /// </summary>
        private Prompt _promptSelecionado;
        /// <summary>
        /// True from New or Edit until Save succeeds or Cancel is pressed; while set, grid focus
        /// changes no longer replace the selection.
        /// </summary>
        private bool _modoEdicao;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcPrompts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrompts;
        private Panel pnlCampos;
        private CheckBox chkAtivo;
        private Label lblTexto;
        private TextBox txtTexto;
        private Label lblTitulo;
        private TextBox txtTitulo;
        private Panel pnlBotoes;
        private Button btnBuscar;
        private TextBox txtBusca;
        private Label lblBusca;
        private Button btnExcluir;
        private Button btnCancelar;
        private Button btnSalvar;
        private Button btnEditar;
        private Button btnNovo;
        private SplitContainer splitContainer;

        /// <summary>
        /// InitializeComponent must run before ConfigurarFormulario, because the configuration
        /// methods set properties on the controls it creates and would otherwise hit null fields.
        /// </summary>
        public FormGerenciarPrompts()
        {
            InitializeComponent();
            _promptRepository = new PromptRepository(new MeuDbContext());
            _prompts = new List<Prompt>();
            _promptSelecionado = null;
            _modoEdicao = false;
            
            ConfigurarFormulario();
        }

        /// <summary>
        /// Configura o formulário
        /// </summary>
        private void ConfigurarFormulario()
        {
            // Size sets the outer window to 800 by 600, while InitializeComponent set the client
            // area to 800 by 600, so after this line the client area is smaller by the border and
            // caption.
            this.Text = "Gerenciar Prompts";
            this.Size = new System.Drawing.Size(800, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);

            ConfigurarControles();
        }

        /// <summary>
        /// Configura os controles do formulário
        /// </summary>
        private void ConfigurarControles()
        {
            // Configurar GridView
            ConfigurarGridView();
            
            // Configurar campos de edição
            ConfigurarCamposEdicao();
            
            // Configurar botões
            ConfigurarBotoes();
        }

        /// <summary>
        /// Configura o GridView de prompts
        /// </summary>
        private void ConfigurarGridView()
        {
            // Hides the group panel and row indicator, and highlights the whole focused row
            // instead of a single cell.
            gvPrompts.OptionsView.ShowGroupPanel = false;
            gvPrompts.OptionsView.ShowIndicator = false;
            gvPrompts.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvPrompts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;

            // Configurar colunas
            var colId = gvPrompts.Columns.AddField("Id");
            // Columns bind by property name, so these strings must match Prompt's property names;
            // Id is bound but hidden.
            colId.Caption = "ID";
            colId.Visible = false;
            
            var colTitulo = gvPrompts.Columns.AddField("Titulo");
            colTitulo.Caption = "Título";
            colTitulo.VisibleIndex = 0;
            colTitulo.Width = 200;
            
            var colDataCriacao = gvPrompts.Columns.AddField("DataCriacao");
            colDataCriacao.Caption = "Data Criação";
            colDataCriacao.VisibleIndex = 1;
            colDataCriacao.Width = 120;
            // Dates show day first, then month, four-digit year and 24-hour time.
            colDataCriacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colDataCriacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            
            var colAtivo = gvPrompts.Columns.AddField("Ativo");
            colAtivo.Caption = "Ativo";
            colAtivo.VisibleIndex = 2;
            colAtivo.Width = 60;

            // Eventos
            gvPrompts.FocusedRowChanged += GvPrompts_FocusedRowChanged;
            // Handlers are attached before any data is bound, so the first row focus after loading
            // already runs GvPrompts_FocusedRowChanged.
            gvPrompts.DoubleClick += GvPrompts_DoubleClick;
        }

        /// <summary>
        /// Configura os campos de edição
        /// </summary>
        private void ConfigurarCamposEdicao()
        {
            // Configurar campo de título
            txtTitulo.Font = new System.Drawing.Font("Segoe UI", 9F);
            // MaxLength limits typed input to 200 characters for the title and 10000 for the text,
            // matching the values set in InitializeComponent.
            txtTitulo.MaxLength = 200;
            
            // Configurar campo de texto
            txtTexto.Font = new System.Drawing.Font("Segoe UI", 9F);
            txtTexto.Multiline = true;
            txtTexto.ScrollBars = ScrollBars.Vertical;
            txtTexto.MaxLength = 10000;
            
            // Configurar campo ativo
            chkAtivo.Text = "Ativo";
            // Checked is the default, and LimparCampos restores it, so a new prompt starts out
            // active.
            chkAtivo.Checked = true;
        }

        /// <summary>
        /// Configura os botões
        /// </summary>
        private void ConfigurarBotoes()
        {
            // Configurar botões
            btnNovo.Text = "➕ Novo";
            btnNovo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnNovo.BackColor = System.Drawing.Color.FromArgb(40, 167, 69);
            btnNovo.ForeColor = System.Drawing.Color.White;
            btnNovo.FlatStyle = FlatStyle.Flat;
            btnNovo.FlatAppearance.BorderSize = 0;
            btnNovo.Height = 35;

            btnEditar.Text = "✏️ Editar";
            btnEditar.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnEditar.BackColor = System.Drawing.Color.FromArgb(255, 193, 7);
            btnEditar.ForeColor = System.Drawing.Color.Black;
            btnEditar.FlatStyle = FlatStyle.Flat;
            btnEditar.FlatAppearance.BorderSize = 0;
            btnEditar.Height = 35;

            btnSalvar.Text = "💾 Salvar";
            btnSalvar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnSalvar.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            btnSalvar.ForeColor = System.Drawing.Color.White;
            btnSalvar.FlatStyle = FlatStyle.Flat;
            btnSalvar.FlatAppearance.BorderSize = 0;
            btnSalvar.Height = 35;
            // Save and Cancel start disabled because the form opens outside edit mode;
            // AtualizarEstadoBotoes manages them once a row is focused or the mode changes.
            btnSalvar.Enabled = false;

            btnCancelar.Text = "❌ Cancelar";
            btnCancelar.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnCancelar.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            btnCancelar.ForeColor = System.Drawing.Color.White;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.Height = 35;
            btnCancelar.Enabled = false;

            btnExcluir.Text = "🗑️ Excluir";
            btnExcluir.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnExcluir.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            btnExcluir.ForeColor = System.Drawing.Color.White;
            btnExcluir.FlatStyle = FlatStyle.Flat;
            btnExcluir.FlatAppearance.BorderSize = 0;
            btnExcluir.Height = 35;

            btnBuscar.Text = "🔍 Buscar";
            btnBuscar.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnBuscar.BackColor = System.Drawing.Color.FromArgb(23, 162, 184);
            btnBuscar.ForeColor = System.Drawing.Color.White;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.FlatAppearance.BorderSize = 0;
            btnBuscar.Height = 35;
        }


        /// <summary>
        /// Carrega os prompts no grid
        /// </summary>
        private async Task CarregarPrompts(string termo = "")
        {
            try
            {
                // A blank or whitespace-only term loads every prompt; any other term goes to
                // BuscarAsync, and the repository decides how it matches.
                if (string.IsNullOrWhiteSpace(termo))
                {
                    _prompts = await _promptRepository.ObterTodosAsync();
                }
                else
                {
                    _prompts = await _promptRepository.BuscarAsync(termo);
                }
                
                // If either query throws, execution skips to the catch before this line, so
                // _prompts and the grid keep their previous contents.
                gcPrompts.DataSource = _prompts;
                gcPrompts.RefreshDataSource();
            }
            catch (Exception ex)
            {
                // The error is shown, not rethrown, so callers such as btnSalvar_Click go on to
                // CancelarEdicao even after a failed reload.
                XtraMessageBox.Show($"Erro ao carregar prompts: {ex.Message}", "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Preenche os campos com os dados do prompt selecionado
        /// </summary>
        private void PreencherCampos()
        {
            // A null selection clears the fields rather than leaving the previous prompt visible.
            if (_promptSelecionado != null)
            {
                txtTitulo.Text = _promptSelecionado.Titulo;
                txtTexto.Text = _promptSelecionado.Texto;
                chkAtivo.Checked = _promptSelecionado.Ativo;
            }
            else
            {
                LimparCampos();
            }
        }

        /// <summary>
        /// Limpa os campos de edição
        /// </summary>
        private void LimparCampos()
        {
            txtTitulo.Text = string.Empty;
            txtTexto.Text = string.Empty;
            // Clearing also resets Ativo to checked, matching the default for a new prompt.
            chkAtivo.Checked = true;
        }

        /// <summary>
        /// Preenche o objeto prompt com os dados dos campos
        /// </summary>
        private void PreencherPrompt()
        {
            // Values are trimmed, so a title typed as "  Resumo  " is stored as "Resumo". With no
            // selection nothing is written.
            if (_promptSelecionado != null)
            {
                _promptSelecionado.Titulo = txtTitulo.Text.Trim();
                _promptSelecionado.Texto = txtTexto.Text.Trim();
                _promptSelecionado.Ativo = chkAtivo.Checked;
            }
        }

        /// <summary>
        /// Valida os campos obrigatórios
        /// </summary>
        private bool ValidarCampos()
        {
            // Both checks run before any message, so the user sees every missing field at once,
            // one per line. A whitespace-only value counts as empty, in line with the trimming in
            // PreencherPrompt.
            var erros = new List<string>();

            if (string.IsNullOrWhiteSpace(txtTitulo.Text))
                erros.Add("O título é obrigatório.");

            if (string.IsNullOrWhiteSpace(txtTexto.Text))
                erros.Add("O texto do prompt é obrigatório.");

            if (erros.Any())
            {
                XtraMessageBox.Show(string.Join("\n", erros), "Erro de Validação", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Inicia a edição
        /// </summary>
        private void IniciarEdicao()
        {
            // Keeps the current _promptSelecionado, so Save later updates that existing object
            // instead of creating a new one.
            _modoEdicao = true;
            AtualizarEstadoBotoes();
            txtTitulo.Focus();
        }

        /// <summary>
        /// Cancela a edição
        /// </summary>
        private void CancelarEdicao()
        {
            // Clears the selection as well as the mode. Because field values reach the object only
            // on Save, cancelling leaves an existing prompt unchanged. Edit and Delete then stay
            // disabled until the grid's focused row changes.
            _modoEdicao = false;
            _promptSelecionado = null;
            LimparCampos();
            AtualizarEstadoBotoes();
        }

        /// <summary>
        /// Atualiza o estado dos botões
        /// </summary>
        private void AtualizarEstadoBotoes()
        {
            // Edit and Delete need a selection and no edit in progress; outside edit mode the text
            // boxes are read-only and the check box is disabled.
            btnNovo.Enabled = !_modoEdicao;
            btnEditar.Enabled = !_modoEdicao && _promptSelecionado != null;
            btnExcluir.Enabled = !_modoEdicao && _promptSelecionado != null;
            btnSalvar.Enabled = _modoEdicao;
            btnCancelar.Enabled = _modoEdicao;
            
            txtTitulo.ReadOnly = !_modoEdicao;
            txtTexto.ReadOnly = !_modoEdicao;
            chkAtivo.Enabled = _modoEdicao;
        }


        #region Event Handlers

        /// <summary>
        /// Fills the grid with all prompts when the form loads; the handler is wired in
        /// InitializeComponent.
        /// </summary>
        private async void FormGerenciarPrompts_Load(object sender, EventArgs e)
        {
            await CarregarPrompts();
        }

        private void GvPrompts_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative row handles (no focused data row, such as an empty grid) are ignored, so
            // the previous selection and field contents stay as they were. So is a row change
            // while editing: the prompt being edited and its typed text stay until Save or Cancel.
            if (gvPrompts.FocusedRowHandle >= 0 && !_modoEdicao)
            {
                // The "as" cast gives null for a row that is not a Prompt, and PreencherCampos
                // then clears the fields.
                _promptSelecionado = gvPrompts.GetFocusedRow() as Prompt;
                PreencherCampos();
                AtualizarEstadoBotoes();
            }
        }

        /// <summary>
        /// A double-click enters edit mode only when a prompt is already selected; otherwise it
        /// does nothing.
        /// </summary>
        private void GvPrompts_DoubleClick(object sender, EventArgs e)
        {
            if (_promptSelecionado != null)
            {
                IniciarEdicao();
            }
        }

        /// <summary>
        /// The new Prompt is not in _prompts, so it appears in the grid only after a successful
        /// Save reloads the list.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            LimparCampos();
            _promptSelecionado = new Prompt();
            _modoEdicao = true;
            AtualizarEstadoBotoes();
            txtTitulo.Focus();
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (_promptSelecionado != null)
            {
                IniciarEdicao();
            }
            else
            {
                XtraMessageBox.Show("Selecione um prompt para editar.", "Aviso", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Validation comes first, then the fields are copied into the object, then it is saved.
        /// The grid reloads while _modoEdicao is still true, so focus changes during rebinding are
        /// ignored, and only then is edit mode left. On an exception the form stays in edit mode
        /// with the typed values, so the user can correct them and retry.
        /// </summary>
        private async void btnSalvar_Click(object sender, EventArgs e)
        {
            if (ValidarCampos())
            {
                try
                {
                    PreencherPrompt();
                    await _promptRepository.SalvarAsync(_promptSelecionado);
                    
                    XtraMessageBox.Show("Prompt salvo com sucesso!", "Sucesso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    await CarregarPrompts();
                    CancelarEdicao();
                }
                catch (ValidationException ex)
                {
                    // The ValidationException catch must stay before the general Exception catch,
                    // or the compiler rejects it as unreachable.
                    XtraMessageBox.Show($"Erro de validação: {ex.Message}", "Erro", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show($"Erro ao salvar prompt: {ex.Message}", "Erro", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            CancelarEdicao();
        }

        private async void btnExcluir_Click(object sender, EventArgs e)
        {
            if (_promptSelecionado != null)
            {
                // The confirmation shows the prompt's title. Answering No leaves the selection and
                // fields as they were.
                var resultado = XtraMessageBox.Show(
                    $"Deseja realmente excluir o prompt '{_promptSelecionado.Titulo}'?", 
                    "Confirmar Exclusão", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question);

                if (resultado == DialogResult.Yes)
                {
                    try
                    {
                        await _promptRepository.ExcluirAsync(_promptSelecionado.Id);
                        
                        XtraMessageBox.Show("Prompt excluído com sucesso!", "Sucesso", 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        // The grid is reloaded after a successful delete so the removed row
                        // disappears. The selection and the input fields are then cleared.
                        await CarregarPrompts();
                        CancelarEdicao();
                    }
                    catch (Exception ex)
                    {
                        // On failure the selection is kept, so the user can retry the delete.
                        XtraMessageBox.Show($"Erro ao excluir prompt: {ex.Message}", "Erro", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Selecione um prompt para excluir.", "Aviso", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            // The term is trimmed, so a search box holding only spaces reloads the full list.
            var termo = txtBusca.Text.Trim();
            await CarregarPrompts(termo);
        }

        private void txtBusca_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter reuses the Search button's handler. That async void handler returns at its
            // first await, so Handled is set before the search finishes, and the text box does not
            // process the key further.
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnBuscar_Click(sender, e);
                e.Handled = true;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposal is left to the base form, which disposes the controls added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid in the left panel of a split container, the edit fields in
        /// the right panel, and a bottom panel with the search box and action buttons. The
        /// BeginInit and SuspendLayout calls defer layout until every property is set, and the
        /// matching EndInit and ResumeLayout calls at the end finish it. Click, KeyPress and Load
        /// handlers are wired here; grid events are wired in ConfigurarGridView.
        /// </summary>
        private void InitializeComponent()
        {
            gcPrompts = new DevExpress.XtraGrid.GridControl();
            gvPrompts = new DevExpress.XtraGrid.Views.Grid.GridView();
            pnlCampos = new Panel();
            chkAtivo = new CheckBox();
            lblTexto = new Label();
            txtTexto = new TextBox();
            lblTitulo = new Label();
            txtTitulo = new TextBox();
            pnlBotoes = new Panel();
            btnBuscar = new Button();
            txtBusca = new TextBox();
            lblBusca = new Label();
            btnExcluir = new Button();
            btnCancelar = new Button();
            btnSalvar = new Button();
            btnEditar = new Button();
            btnNovo = new Button();
            splitContainer = new SplitContainer();
            ((System.ComponentModel.ISupportInitialize)gcPrompts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvPrompts).BeginInit();
            pnlCampos.SuspendLayout();
            pnlBotoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcPrompts
            // 
            gcPrompts.Dock = DockStyle.Fill;
            gcPrompts.Location = new System.Drawing.Point(0, 0);
            gcPrompts.MainView = gvPrompts;
            gcPrompts.Name = "gcPrompts";
            gcPrompts.Size = new System.Drawing.Size(400, 500);
            gcPrompts.TabIndex = 0;
            gcPrompts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvPrompts });
            // 
            // gvPrompts
            // 
            gvPrompts.GridControl = gcPrompts;
            gvPrompts.Name = "gvPrompts";
            gvPrompts.OptionsView.ShowGroupPanel = false;
            // 
            // pnlCampos
            // 
            pnlCampos.Controls.Add(chkAtivo);
            pnlCampos.Controls.Add(lblTexto);
            pnlCampos.Controls.Add(txtTexto);
            pnlCampos.Controls.Add(lblTitulo);
            pnlCampos.Controls.Add(txtTitulo);
            pnlCampos.Dock = DockStyle.Fill;
            pnlCampos.Location = new System.Drawing.Point(0, 0);
            pnlCampos.Name = "pnlCampos";
            pnlCampos.Padding = new Padding(10);
            pnlCampos.Size = new System.Drawing.Size(376, 500);
            pnlCampos.TabIndex = 0;
            // 
            // chkAtivo
            // 
            chkAtivo.AutoSize = true;
            chkAtivo.Checked = true;
            chkAtivo.CheckState = CheckState.Checked;
            chkAtivo.Font = new System.Drawing.Font("Segoe UI", 9F);
            chkAtivo.Location = new System.Drawing.Point(13, 470);
            chkAtivo.Name = "chkAtivo";
            chkAtivo.Size = new System.Drawing.Size(54, 19);
            chkAtivo.TabIndex = 4;
            chkAtivo.Text = "Ativo";
            chkAtivo.UseVisualStyleBackColor = true;
            // 
            // lblTexto
            // 
            lblTexto.AutoSize = true;
            lblTexto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblTexto.Location = new System.Drawing.Point(13, 60);
            lblTexto.Name = "lblTexto";
            lblTexto.Size = new System.Drawing.Size(40, 15);
            lblTexto.TabIndex = 3;
            lblTexto.Text = "Texto:";
            // 
            // txtTexto
            // 
            txtTexto.Font = new System.Drawing.Font("Segoe UI", 9F);
            txtTexto.Location = new System.Drawing.Point(13, 80);
            txtTexto.MaxLength = 10000;
            txtTexto.Multiline = true;
            txtTexto.Name = "txtTexto";
            txtTexto.ReadOnly = true;
            txtTexto.ScrollBars = ScrollBars.Vertical;
            txtTexto.Size = new System.Drawing.Size(350, 380);
            txtTexto.TabIndex = 2;
            // 
            // lblTitulo
            // 
            lblTitulo.AutoSize = true;
            lblTitulo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblTitulo.Location = new System.Drawing.Point(13, 13);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new System.Drawing.Size(42, 15);
            lblTitulo.TabIndex = 1;
            lblTitulo.Text = "Título:";
            // 
            // txtTitulo
            // 
            txtTitulo.Font = new System.Drawing.Font("Segoe UI", 9F);
            txtTitulo.Location = new System.Drawing.Point(13, 33);
            txtTitulo.MaxLength = 200;
            txtTitulo.Name = "txtTitulo";
            txtTitulo.ReadOnly = true;
            txtTitulo.Size = new System.Drawing.Size(350, 23);
            txtTitulo.TabIndex = 0;
            // 
            // pnlBotoes
            // 
            pnlBotoes.Controls.Add(btnBuscar);
            pnlBotoes.Controls.Add(txtBusca);
            pnlBotoes.Controls.Add(lblBusca);
            pnlBotoes.Controls.Add(btnExcluir);
            pnlBotoes.Controls.Add(btnCancelar);
            pnlBotoes.Controls.Add(btnSalvar);
            pnlBotoes.Controls.Add(btnEditar);
            pnlBotoes.Controls.Add(btnNovo);
            pnlBotoes.Dock = DockStyle.Bottom;
            pnlBotoes.Location = new System.Drawing.Point(0, 500);
            pnlBotoes.Name = "pnlBotoes";
            pnlBotoes.Padding = new Padding(10);
            pnlBotoes.Size = new System.Drawing.Size(776, 100);
            pnlBotoes.TabIndex = 1;
            // 
            // btnBuscar
            // 
            btnBuscar.BackColor = System.Drawing.Color.FromArgb(23, 162, 184);
            btnBuscar.FlatAppearance.BorderSize = 0;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnBuscar.ForeColor = System.Drawing.Color.White;
            btnBuscar.Location = new System.Drawing.Point(690, 13);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new System.Drawing.Size(75, 35);
            btnBuscar.TabIndex = 7;
            btnBuscar.Text = "🔍 Buscar";
            btnBuscar.UseVisualStyleBackColor = false;
            btnBuscar.Click += btnBuscar_Click;
            // 
            // txtBusca
            // 
            txtBusca.Font = new System.Drawing.Font("Segoe UI", 9F);
            txtBusca.Location = new System.Drawing.Point(60, 20);
            txtBusca.Name = "txtBusca";
            txtBusca.Size = new System.Drawing.Size(624, 23);
            txtBusca.TabIndex = 6;
            txtBusca.KeyPress += txtBusca_KeyPress;
            // 
            // lblBusca
            // 
            lblBusca.AutoSize = true;
            lblBusca.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblBusca.Location = new System.Drawing.Point(13, 23);
            lblBusca.Name = "lblBusca";
            lblBusca.Size = new System.Drawing.Size(45, 15);
            lblBusca.TabIndex = 5;
            lblBusca.Text = "Buscar:";
            // 
            // btnExcluir
            // 
            btnExcluir.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            btnExcluir.FlatAppearance.BorderSize = 0;
            btnExcluir.FlatStyle = FlatStyle.Flat;
            btnExcluir.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnExcluir.ForeColor = System.Drawing.Color.White;
            btnExcluir.Location = new System.Drawing.Point(330, 55);
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new System.Drawing.Size(75, 35);
            btnExcluir.TabIndex = 4;
            btnExcluir.Text = "🗑️ Excluir";
            btnExcluir.UseVisualStyleBackColor = false;
            btnExcluir.Click += btnExcluir_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            btnCancelar.Enabled = false;
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnCancelar.ForeColor = System.Drawing.Color.White;
            btnCancelar.Location = new System.Drawing.Point(249, 55);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(75, 35);
            btnCancelar.TabIndex = 3;
            btnCancelar.Text = "❌ Cancelar";
            btnCancelar.UseVisualStyleBackColor = false;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // btnSalvar
            // 
            btnSalvar.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            btnSalvar.Enabled = false;
            btnSalvar.FlatAppearance.BorderSize = 0;
            btnSalvar.FlatStyle = FlatStyle.Flat;
            btnSalvar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnSalvar.ForeColor = System.Drawing.Color.White;
            btnSalvar.Location = new System.Drawing.Point(168, 55);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new System.Drawing.Size(75, 35);
            btnSalvar.TabIndex = 2;
            btnSalvar.Text = "💾 Salvar";
            btnSalvar.UseVisualStyleBackColor = false;
            btnSalvar.Click += btnSalvar_Click;
            // 
            // btnEditar
            // 
            btnEditar.BackColor = System.Drawing.Color.FromArgb(255, 193, 7);
            btnEditar.FlatAppearance.BorderSize = 0;
            btnEditar.FlatStyle = FlatStyle.Flat;
            btnEditar.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnEditar.ForeColor = System.Drawing.Color.Black;
            btnEditar.Location = new System.Drawing.Point(87, 55);
            btnEditar.Name = "btnEditar";
            btnEditar.Size = new System.Drawing.Size(75, 35);
            btnEditar.TabIndex = 1;
            btnEditar.Text = "✏️ Editar";
            btnEditar.UseVisualStyleBackColor = false;
            btnEditar.Click += btnEditar_Click;
            // 
            // btnNovo
            // 
            btnNovo.BackColor = System.Drawing.Color.FromArgb(40, 167, 69);
            btnNovo.FlatAppearance.BorderSize = 0;
            btnNovo.FlatStyle = FlatStyle.Flat;
            btnNovo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnNovo.ForeColor = System.Drawing.Color.White;
            btnNovo.Location = new System.Drawing.Point(13, 55);
            btnNovo.Name = "btnNovo";
            btnNovo.Size = new System.Drawing.Size(68, 35);
            btnNovo.TabIndex = 0;
            btnNovo.Text = "➕ Novo";
            btnNovo.UseVisualStyleBackColor = false;
            btnNovo.Click += btnNovo_Click;
            // 
            // splitContainer
            // 
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(0, 0);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(gcPrompts);
            splitContainer.Panel2.Controls.Add(pnlCampos);
            splitContainer.Size = new System.Drawing.Size(780, 500);
            splitContainer.SplitterDistance = 400;
            splitContainer.TabIndex = 0;
            // 
            // FormGerenciarPrompts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(splitContainer);
            this.Controls.Add(pnlBotoes);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGerenciarPrompts";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Gerenciar Prompts";
            this.Load += FormGerenciarPrompts_Load;
            ((System.ComponentModel.ISupportInitialize)gcPrompts).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvPrompts).EndInit();
            pnlCampos.ResumeLayout(false);
            pnlCampos.PerformLayout();
            pnlBotoes.ResumeLayout(false);
            pnlBotoes.PerformLayout();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
