/*
 * Client register screen: a grid of clients, text editors for the focused client's fields, and
 * tabs that list its areas and contacts. One MeuDbContext is created with the form, shared by the
 * client, area and contact services, and disposed with the form. In view mode a focus change fills
 * the editors and queries both detail grids again; edit mode locks the client grid and the tabs.
 * Saving hands a Cliente built from the editors to the client service, then reloads the list and
 * refocuses that client.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Gestao.Models;
using Gestao.Services;
using Gestao.View.user;

namespace Gestao.View
{
    /// <summary>
    /// Clients register: the clients through ClienteService (which normalises and validates the
    /// CNPJ, e-mail and CEP with Cliente.NormalizarEValidar), and the selected client's areas and
    /// contacts through AreaService and ResponsavelClienteService.
    /// </summary>
    public class FormClientes : XtraForm
    {
        /// <summary>
        /// Cliente property names and captions for the editors; each must name a string property,
        /// since the editors' Text is written into them by reflection.
        /// </summary>
        private static readonly (string Campo, string Titulo)[] Campos =
        {
            ("Razao", "Razão social"), ("Cnpj", "CNPJ"), ("Endereco", "Endereço"), ("Numero", "Número"),
            ("Complemento", "Complemento"), ("Bairro", "Bairro"), ("Cep", "CEP"), ("Cidade", "Cidade"),
            ("Uf", "UF"), ("Telefone", "Telefone"), ("Email", "E-mail"), ("Resumo", "Resumo"),
        };

        private readonly MeuDbContext _context;
        private readonly ClienteService _clienteService;
        private readonly AreaService _areaService;
        private readonly ResponsavelClienteService _responsavelService;
        private readonly Dictionary<string, TextEdit> _editores = new Dictionary<string, TextEdit>();
        private List<Cliente> _clientes = new List<Cliente>();
        private Cliente _atual;
        /// <summary>
        /// Decides whether SalvarAsync adds a client or updates the focused one.
        /// </summary>
        private bool _modoNovo;

        private botoesUS botoesUS1;
        private GridControl gridClientes;
        private GridView viewClientes;
        private TableLayoutPanel painelCampos;
        private XtraTabControl tabDetalhes;
        private GridControl gridAreas;
        private GridView viewAreas;
        private GridControl gridResponsaveis;
        private GridView viewResponsaveis;
        private SimpleButton btnNovaArea;
        private SimpleButton btnExcluirArea;
        private SimpleButton btnNovoResponsavel;
        private SimpleButton btnExcluirResponsavel;

        public FormClientes()
        {
            InitializeComponent();
            _context = new MeuDbContext();
            _clienteService = new ClienteService(_context);
            _areaService = new AreaService(_context);
            _responsavelService = new ResponsavelClienteService(_context);

            botoesUS1.NovoClick += (_, __) => Novo();
            botoesUS1.EditarClick += (_, __) => Editar();
            botoesUS1.SalvarClick += async (_, __) => await SalvarAsync();
            botoesUS1.ExcluirClick += async (_, __) => await ExcluirAsync();
            botoesUS1.CancelarClick += async (_, __) => await CancelarAsync();
            viewClientes.FocusedRowChanged += async (_, __) => { if (!botoesUS1.EmEdicao) await MostrarAtualAsync(); };
            btnNovaArea.Click += async (_, __) => await NovaAreaAsync();
            btnExcluirArea.Click += async (_, __) => await ExcluirAreaAsync();
            btnNovoResponsavel.Click += async (_, __) => await NovoResponsavelAsync();
            btnExcluirResponsavel.Click += async (_, __) => await ExcluirResponsavelAsync();
            // The first load waits for the Load event rather than running in the constructor.
            Load += async (_, __) => await CarregarAsync();
        }

        /// <summary>Reads the clients again and shows the first one.</summary>
        public async Task CarregarAsync()
        {
            try
            {
                await _clienteService.ReloadAsync();
                _clientes = (await _clienteService.ListAsync()).ToList();
                gridClientes.DataSource = _clientes;
                gridClientes.RefreshDataSource();
                // Focuses the first client, or -1 for an empty list, which clears the editors and
                // the detail grids.
                viewClientes.FocusedRowHandle = _clientes.Count > 0 ? 0 : -1;
                await MostrarAtualAsync();
                // Also returns the toolbar to view mode, which SalvarAsync and ExcluirAsync rely
                // on after they reload.
                ConfigurarEstado(false);
            }
            catch (Exception ex)
            {
                botoesUS.ExibirErro($"Erro ao carregar clientes:\n{ex.Message}");
            }
        }

        private async Task MostrarAtualAsync()
        {
            _atual = viewClientes.FocusedRowHandle >= 0 ? viewClientes.GetRow(viewClientes.FocusedRowHandle) as Cliente : null;
            foreach (var (campo, _) in Campos)
                _editores[campo].Text = _atual == null ? "" : Convert.ToString(typeof(Cliente).GetProperty(campo).GetValue(_atual));
            // Each focus change queries the client's areas and contacts again; with no client,
            // both grids get empty lists.
            gridAreas.DataSource = _atual == null ? new List<Area>() : await _areaService.ObterPorClienteIdAsync(_atual.Id);
            gridResponsaveis.DataSource = _atual == null ? new List<ResponsavelCliente>() : await _responsavelService.ObterPorClienteIdAsync(_atual.Id);
        }

        private void ConfigurarEstado(bool editando)
        {
            if (editando) botoesUS1.ModoEdicao(); else botoesUS1.ModoVisualizacao();
            foreach (var editor in _editores.Values) editor.Properties.ReadOnly = !editando;
            gridClientes.Enabled = !editando;
            // The detail tabs need a focused client and lock while editing, so areas and contacts
            // attach only to a saved client.
            tabDetalhes.Enabled = !editando && _atual != null;
        }

        private void Novo()
        {
            _modoNovo = true;
            foreach (var editor in _editores.Values) editor.Text = "";
            ConfigurarEstado(true);
            _editores["Razao"].Focus();
        }

        private void Editar()
        {
            if (_atual == null)
            {
                botoesUS.ExibirAviso("Selecione um cliente para editar.");
                return;
            }
            _modoNovo = false;
            ConfigurarEstado(true);
        }

        /// <summary>
        /// Saves the client being edited. A rule the client breaks (for example an invalid CNPJ)
        /// is shown with the model's own message and nothing is saved.
        /// </summary>
        public async Task SalvarAsync()
        {
            // Builds a fresh Cliente instead of editing _atual; in edit mode it copies Id and
            // Logo, which the editors do not hold, so the update keeps them.
            var cliente = _modoNovo ? new Cliente() : new Cliente { Id = _atual.Id, Logo = _atual.Logo };
            foreach (var (campo, _) in Campos)
                typeof(Cliente).GetProperty(campo).SetValue(cliente, _editores[campo].Text);
            try
            {
                if (_modoNovo) await _clienteService.AddAsync(cliente);
                else await _clienteService.UpdateAsync(cliente);
            }
            catch (ValidationException ex)
            {
                // Validation failures show the model's message as a warning and leave the form in
                // edit mode.
                botoesUS.ExibirAviso(ex.Message);
                return;
            }
            catch (Exception ex)
            {
                // Other failures go to the shared save error handler, and edit mode also stays on.
                botoesUS.TratarErroSalvamento(ex, "Cliente");
                return;
            }
            _modoNovo = false;
            botoesUS.ExibirSucesso("Cliente salvo com sucesso!");
            await CarregarAsync();
            // CarregarAsync focuses the first row, so the saved client is refocused by Id, which
            // fires FocusedRowChanged and shows it; an Id missing from the list gives -1 and no
            // focused row.
            viewClientes.FocusedRowHandle = _clientes.FindIndex(c => c.Id == cliente.Id);
        }

        private async Task ExcluirAsync()
        {
            // Nothing happens without a focused client or when the user declines the confirmation.
            if (_atual == null || !botoesUS.ConfirmarExclusao($"Excluir o cliente '{_atual.Razao}'?")) return;
            try
            {
                await _clienteService.DeleteAsync(_atual.Id);
                await CarregarAsync();
            }
            catch (Exception ex)
            {
                botoesUS.TratarErroExclusao(ex, "Cliente");
                // The list is reloaded after a failed delete as well as after a successful one.
                await CarregarAsync();
            }
        }

        private async Task CancelarAsync()
        {
            _modoNovo = false;
            ConfigurarEstado(false);
            await MostrarAtualAsync();
        }

        private async Task NovaAreaAsync()
        {
            string nome = XtraInputBox.Show("Nome da área:", "Nova área", "");
            // An empty or whitespace name, or no focused client, adds nothing.
            if (string.IsNullOrWhiteSpace(nome) || _atual == null) return;
            // The area is tied to the client through IdCli, then both detail grids are queried
            // again.
            await _areaService.AdicionarAsync(new Area { Area1 = nome.Trim(), IdCli = _atual.Id });
            await MostrarAtualAsync();
        }

        private async Task ExcluirAreaAsync()
        {
            // The pattern match skips the delete when no area row is focused.
            if (viewAreas.GetFocusedRow() is Area area && botoesUS.ConfirmarExclusao($"Excluir a área '{area.Area1}'?"))
            {
                await _areaService.ExcluirAsync(area.Id);
                await MostrarAtualAsync();
            }
        }

        private async Task NovoResponsavelAsync()
        {
            string nome = XtraInputBox.Show("Nome do responsável:", "Novo responsável", "");
            if (string.IsNullOrWhiteSpace(nome) || _atual == null) return;
            // Follows the same flow as NovaAreaAsync, for a contact linked by IdCli.
            await _responsavelService.AdicionarAsync(new ResponsavelCliente { Nome = nome.Trim(), IdCli = _atual.Id });
            await MostrarAtualAsync();
        }

        private async Task ExcluirResponsavelAsync()
        {
            // Uses the same guard as ExcluirAreaAsync: a focused contact and a confirmation are
            // both required.
            if (viewResponsaveis.GetFocusedRow() is ResponsavelCliente responsavel && botoesUS.ConfirmarExclusao($"Excluir o responsável '{responsavel.Nome}'?"))
            {
                await _responsavelService.ExcluirAsync(responsavel.Id);
                await MostrarAtualAsync();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _context?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes a read-only grid view with one visible column per pair, each bound by property
        /// name, and sets it as the grid's main view.
        /// </summary>
        private static GridView CriarGrade(GridControl grade, params (string Campo, string Titulo)[] colunas)
        {
            var view = new GridView(grade);
            grade.MainView = view;
            grade.Dock = DockStyle.Fill;
            view.OptionsBehavior.Editable = false;
            foreach (var (campo, titulo) in colunas)
            {
                var coluna = view.Columns.AddField(campo);
                coluna.Caption = titulo;
                coluna.Visible = true;
            }
            return view;
        }

        /// <summary>
        /// Puts a grid above a row of Adicionar and Excluir buttons on a tab page; the caller wires
        /// up the buttons.
        /// </summary>
        private static XtraTabPage CriarAba(string titulo, GridControl grade, SimpleButton novo, SimpleButton excluir)
        {
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            novo.Text = "Adicionar";
            excluir.Text = "Excluir";
            botoes.Controls.Add(novo);
            botoes.Controls.Add(excluir);
            var aba = new XtraTabPage { Text = titulo };
            aba.Controls.Add(grade);
            aba.Controls.Add(botoes);
            return aba;
        }

        /// <summary>
        /// The client grid is added first so it fills the space left by the toolbar at the top, the
        /// field panel at the right and the detail tabs at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            botoesUS1 = new botoesUS { Dock = DockStyle.Top };
            gridClientes = new GridControl();
            viewClientes = CriarGrade(gridClientes, ("Razao", "Razão social"), ("Cnpj", "CNPJ"), ("Cidade", "Cidade"), ("Uf", "UF"));
            gridAreas = new GridControl();
            viewAreas = CriarGrade(gridAreas, ("Area1", "Área"), ("Regiao", "Região"));
            gridResponsaveis = new GridControl();
            viewResponsaveis = CriarGrade(gridResponsaveis, ("Nome", "Nome"), ("FuncaoCargo", "Função"), ("Email", "E-mail"), ("Whatsapp", "WhatsApp"));
            btnNovaArea = new SimpleButton();
            btnExcluirArea = new SimpleButton();
            btnNovoResponsavel = new SimpleButton();
            btnExcluirResponsavel = new SimpleButton();

            painelCampos = new TableLayoutPanel { Dock = DockStyle.Right, Width = 380, ColumnCount = 2, Padding = new Padding(8), AutoScroll = true };
            painelCampos.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            painelCampos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var (campo, titulo) in Campos)
            {
                var editor = new TextEdit { Name = "edit" + campo, Dock = DockStyle.Fill };
                _editores[campo] = editor;
                painelCampos.Controls.Add(new LabelControl { Text = titulo + ":", AutoSize = true, Anchor = AnchorStyles.Left });
                painelCampos.Controls.Add(editor);
            }

            tabDetalhes = new XtraTabControl { Dock = DockStyle.Bottom, Height = 180 };
            tabDetalhes.TabPages.Add(CriarAba("Áreas", gridAreas, btnNovaArea, btnExcluirArea));
            tabDetalhes.TabPages.Add(CriarAba("Responsáveis", gridResponsaveis, btnNovoResponsavel, btnExcluirResponsavel));

            Controls.Add(gridClientes);
            Controls.Add(painelCampos);
            Controls.Add(tabDetalhes);
            Controls.Add(botoesUS1);
            ClientSize = new Size(1000, 620);
            Text = "Clientes";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
