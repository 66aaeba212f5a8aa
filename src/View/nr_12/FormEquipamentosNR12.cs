/*
 * Sets up and fills the NR12 equipment screen. The constructor builds the controls, then
 * InitializeForm creates the database context, wires the button bar, picture and grid events,
 * loads the client lookups and then the equipment list. CarregarClientes and CarregarAreas both
 * query through the shared _db context. Each one raises _carregando while it runs and clears it in
 * a finally block. The edit state in _editando decides whether reloading areas clears the current
 * area choice.
 */
using Gestao.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Gestao._controles;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Windows.Forms;
using Path = System.IO.Path;
using File = System.IO.File;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;

namespace Gestao.View.nr_12
{
    public partial class FormEquipamentosNR12 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created once in InitializeForm and used by every load method for the life of the form;
        /// the client and area queries use AsNoTracking, so the rows they return are not kept by
        /// this context.
        /// </summary>
        private MeuDbContext _db;
        /// <summary>
        /// Read by CarregarAreas: while true, rebinding the area lookup keeps its current EditValue
        /// instead of resetting it to null.
        /// </summary>
        private bool _editando;
        /// <summary>
        /// Set to true at the start of CarregarClientes and CarregarAreas and set back to false in
        /// their finally blocks, so it returns to false even when a query throws.
        /// </summary>
        private bool _carregando = false; // Flag para evitar CustomUnboundColumnData durante carregamento
        private Nr12Equipamentos _equipamentoAtual;
        
        // Declaração explícita dos campos dos LookUpEdit (para garantir compilação)
        private DevExpress.XtraEditors.LookUpEdit lueFiltroCliente;
        private DevExpress.XtraEditors.LookUpEdit lueFiltroArea;
        private ESTexedit txtFiltroNome;
        private ESTexedit txtFiltroModelo;
        private ESTexedit txtFiltroFabricante;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControlPrincipal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControl layoutControlBotoes;
        private DevExpress.XtraEditors.SimpleButton btnNovo;
        private DevExpress.XtraEditors.SimpleButton btnEditar;
        private DevExpress.XtraEditors.SimpleButton btnExcluir;
        private DevExpress.XtraEditors.SimpleButton btnSalvar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBotoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBtnNovo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBtnEditar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBtnExcluir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBtnSalvar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBtnCancelar;
        private DevExpress.XtraGrid.GridControl gridControlEquipamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEquipamentos;
        private GridColumn colId;
        private GridColumn colNome;
        private GridColumn colModelo;
        private GridColumn colFabricante;
        private GridColumn colAnoFabricacao;
        private GridColumn colNumeroSerie;
        private GridColumn colArea;
        private GridColumn colCliente;
        private GridColumn colTag;
        private GridColumn colTipoEquipamento;
        private GridColumn colDescricao;
        private Gestao.View.user.botoesUS botoesUS1;
        private DevExpress.XtraLayout.LayoutControl layoutControlEdicao;
        private ESTexedit txtTag;
        private ESTexedit txtNome;
        private ESTexedit txtModelo;
        private ESTexedit txtFabricante;
        private ESTextAno spinAnoFabricacao;
        private ESTexedit txtNumeroSerie;
        private ESTexedit txtPotencia;
        private ESTexedit txtTipoAcionamento;
        private DevExpress.XtraEditors.LookUpEdit lueCliente;
        private DevExpress.XtraEditors.LookUpEdit lueArea;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEdicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTag;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModelo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFabricante;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAnoFabricacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumeroSerie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPotencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTipoAcionamento;
        private DevExpress.XtraTab.XtraTabControl tabControlDadosRelacionados;
        private DevExpress.XtraTab.XtraTabPage tabPageRiscos;
        private DevExpress.XtraLayout.LayoutControl layoutControlRiscos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRiscos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridRiscos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBotoesRiscos;
        private System.Windows.Forms.Panel panelBotoesRiscos;
        private DevExpress.XtraEditors.SimpleButton btnNovoRisco;
        private DevExpress.XtraEditors.SimpleButton btnEditarRisco;
        private DevExpress.XtraEditors.SimpleButton btnExcluirRisco;
        private DevExpress.XtraGrid.GridControl gridControlRiscos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRiscos;
        private DevExpress.XtraTab.XtraTabPage tabPageDocumentacoes;
        private DevExpress.XtraLayout.LayoutControl layoutControlDocumentacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDocumentacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridDocumentacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBotoesDocumentacoes;
        private System.Windows.Forms.Panel panelBotoesDocumentacoes;
        private DevExpress.XtraEditors.SimpleButton btnNovoDocumentacao;
        private DevExpress.XtraEditors.SimpleButton btnEditarDocumentacao;
        private DevExpress.XtraEditors.SimpleButton btnExcluirDocumentacao;
        private DevExpress.XtraEditors.SimpleButton btnCancelarDocumentacao;
        private DevExpress.XtraEditors.SimpleButton btnSalvarDocumentacao;
        private DevExpress.XtraGrid.GridControl gridControlDocumentacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDocumentacoes;
        private DevExpress.XtraTab.XtraTabPage tabPageDispositivosSeguranca;
        private DevExpress.XtraLayout.LayoutControl layoutControlDispositivosSeguranca;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDispositivosSeguranca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridDispositivosSeguranca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBotoesDispositivosSeguranca;
        private System.Windows.Forms.Panel panelBotoesDispositivosSeguranca;
        private DevExpress.XtraEditors.SimpleButton btnNovoDispositivoSeguranca;
        private DevExpress.XtraEditors.SimpleButton btnEditarDispositivoSeguranca;
        private DevExpress.XtraEditors.SimpleButton btnExcluirDispositivoSeguranca;
        private DevExpress.XtraEditors.SimpleButton btnCancelarDispositivoSeguranca;
        private DevExpress.XtraEditors.SimpleButton btnSalvarDispositivoSeguranca;
        private DevExpress.XtraGrid.GridControl gridControlDispositivosSeguranca;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDispositivosSeguranca;
        private DevExpress.XtraTab.XtraTabPage tabPageTreinamentos;
        private DevExpress.XtraLayout.LayoutControl layoutControlTreinamentos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTreinamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridTreinamentos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBotoesTreinamentos;
        private System.Windows.Forms.Panel panelBotoesTreinamentos;
        private DevExpress.XtraEditors.SimpleButton btnNovoTreinamento;
        private DevExpress.XtraEditors.SimpleButton btnEditarTreinamento;
        private DevExpress.XtraEditors.SimpleButton btnExcluirTreinamento;
        private DevExpress.XtraEditors.SimpleButton btnCancelarTreinamento;
        private DevExpress.XtraEditors.SimpleButton btnSalvarTreinamento;
        private DevExpress.XtraGrid.GridControl gridControlTreinamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTreinamentos;
        private DevExpress.XtraTab.XtraTabPage tabPageOperacao;
        private DevExpress.XtraLayout.LayoutControl layoutControlOperacao;
        private DevExpress.XtraEditors.MemoEdit txtUtilizacaoEquipamento;
        private ESTexedit txtManutencaoMecanica;
        private DevExpress.XtraEditors.MemoEdit txtHabilidadesManutencaoMecanica;
        private ESTexedit txtManutencaoEletrica;
        private DevExpress.XtraEditors.MemoEdit txtHabilidadesManutencaoEletrica;
        private ESTexedit txtOperadores;
        private DevExpress.XtraEditors.MemoEdit txtHabilidadesOperadores;
        private DevExpress.XtraGrid.GridControl gridControlModoOperacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewModoOperacao;
        private GridColumn colOperacao;
        private GridColumn colAutomático;
        private GridColumn colManual;
        private GridColumn colSemiAutomático;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOperacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUtilizacaoEquipamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemManutencaoMecanica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHabilidadesManutencaoMecanica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemManutencaoEletrica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHabilidadesManutencaoEletrica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperadores;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHabilidadesOperadores;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModoOperacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFiltros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBotoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEdicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDadosRelacionados;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// Order matters: InitializeForm wires events and binds data on controls that must already
        /// exist, so it has to run after InitializeComponent.
        /// </summary>
        public FormEquipamentosNR12()
        {
            try
            {
                InitializeComponent();
                InitializeForm();
            }
            catch (Exception ex)
            {
                // InitializeForm catches everything inside its own body, so what reaches here
                // comes from InitializeComponent or from showing InitializeForm's error box;
                // `throw;` passes it to whoever creates the form with its original stack trace.
                var innerEx = ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Runs in a fixed sequence: it creates the context, recreates the filter editors, attaches
        /// handlers to each control that is non-null, loads clients and then equipment, sets the
        /// browse state, and queues a reload for the first display. If any step throws, the steps
        /// after it are skipped and an error box is shown.
        /// </summary>
        private void InitializeForm()
        {
            try
            {
                // Obtém o caminho do banco antes de criar o contexto
                var dbPath = MeuDbContext.GetDatabasePath();
                // Every later query on this form goes through this one context instance.
                _db = new MeuDbContext();
                
                // Atribuir explicitamente os campos dos filtros para garantir referências
                lueFiltroCliente = new DevExpress.XtraEditors.LookUpEdit();
                // These editors must exist before CarregarClientes runs, because that method sets
                // lueFiltroCliente.Properties with no null check.
                lueFiltroArea = new DevExpress.XtraEditors.LookUpEdit();
                txtFiltroNome = new ESTexedit();
                txtFiltroModelo = new ESTexedit();
                txtFiltroFabricante = new ESTexedit();

                // Inicializar BotoesUs e pictureEdit1 explicitamente (designer pode não ter criado corretamente)
                if (botoesUS1 != null)
                {
                    // The bar's five events map one-to-one onto the form's Novo, Editar, Excluir,
                    // Salvar and Cancelar handlers; if the bar is null, none of them is wired.
                    botoesUS1.NovoClick += BtnNovo_Click;
                    botoesUS1.EditarClick += BtnEditar_Click;
                    botoesUS1.ExcluirClick += BtnExcluir_Click;
                    botoesUS1.SalvarClick += BtnSalvar_Click;
                    botoesUS1.CancelarClick += BtnCancelar_Click;
                }

                if (pictureEdit1 != null)
                {
                    pictureEdit1.Click += PictureEdit1_Click;
                    // Zoom mode scales the image to fit the editor and keeps its aspect ratio; the
                    // wheel and the submenu let the user change the zoom in place.
                    pictureEdit1.Properties.AllowZoomOnMouseWheel = DefaultBoolean.True;
                    pictureEdit1.Properties.ShowZoomSubMenu = DefaultBoolean.True;
                    pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                }

                // Eventos
                if (lueCliente != null)
                {
                    lueCliente.EditValueChanged += LueCliente_EditValueChanged;
                }
                if (gridViewEquipamentos != null)
                {
                    // These handlers are attached before the first CarregarEquipamentos call
                    // below, so any row-focus change raised while that list is being bound already
                    // reaches them.
                    gridViewEquipamentos.FocusedRowChanged += GridViewEquipamentos_FocusedRowChanged;
                    gridViewEquipamentos.DoubleClick += GridViewEquipamentos_DoubleClick;
                }

                // Carregar dados
                CarregarClientes();
                // Clients are loaded first, so both client lookups are bound before the equipment
                // list is filled.
                CarregarEquipamentos();

                // Estado inicial
                HabilitarEdicao(false);
                HabilitarBotoes(true);
                
                // Garantir que o formulário seja exibido corretamente
                this.Shown += (s, e) =>
                {
                    // Form.Shown fires only on the first display. The handler blocks the UI thread
                    // for 100 ms and then reloads the equipment list a second time. Any exception
                    // from that reload is caught and not reported to the user.
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        CarregarEquipamentos();
                    }
                    catch (Exception)
                    {
                    }
                };
            }
            catch (Exception ex)
            {
                // Uses ex.ToString(), so the box shows the exception type, inner exceptions and
                // stack trace; the load methods below show only ex.Message.
                XtraMessageBox.Show($"Erro ao inicializar formulário:{Environment.NewLine}{ex.ToString()}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads every client once, sorted by Razao, and binds that single list to both the filter
        /// lookup and the edit lookup, so both list clients in the same order. Each lookup shows
        /// Razao and stores the client Id as its EditValue. Binding happens only after ToList
        /// succeeds, so a failed query leaves both lookups as they were.
        /// </summary>
        private void CarregarClientes()
        {
            try
            {
                _carregando = true;
                // The rows are used only as lookup data, so AsNoTracking keeps the shared context
                // from holding on to them between reloads.
                var clientes = _db.Clientes
                    .AsNoTracking()
                    .OrderBy(c => c.Razao)
                    .ToList();

                // Cliente para filtro
                lueFiltroCliente.Properties.DataSource = null;
                // Setting DataSource to null first makes the lookup drop its old list before the
                // new one is assigned.
                lueFiltroCliente.Properties.DataSource = clientes;
                lueFiltroCliente.Properties.DisplayMember = nameof(Cliente.Razao);
                lueFiltroCliente.Properties.ValueMember = nameof(Cliente.Id);
                lueFiltroCliente.Properties.NullText = "[Todos os clientes]";
                lueFiltroCliente.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue;
                lueFiltroCliente.Properties.NullValuePrompt = "[Todos os clientes]";
                lueFiltroCliente.Properties.ShowHeader = false;
                lueFiltroCliente.Properties.ShowFooter = false;
                // The column list is cleared before the Razao column is added, so repeated calls
                // leave exactly one column instead of stacking duplicates.
                lueFiltroCliente.Properties.Columns.Clear();
                lueFiltroCliente.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(nameof(Cliente.Razao), "Cliente"));
                lueFiltroCliente.EditValue = null;

                // Cliente para edição
                if (lueCliente != null)
                {
                    // The edit lookup gets the same list object and the same settings as the
                    // filter, but its EditValue is not reset here, so a client already chosen
                    // stays selected if its Id is still in the list.
                    lueCliente.Properties.DataSource = null;
                    lueCliente.Properties.DataSource = clientes;
                    lueCliente.Properties.DisplayMember = nameof(Cliente.Razao);
                    lueCliente.Properties.ValueMember = nameof(Cliente.Id);
                    lueCliente.Properties.NullText = "[Selecione um cliente]";
                    lueCliente.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue;
                    lueCliente.Properties.NullValuePrompt = "[Selecione um cliente]";
                    lueCliente.Properties.ShowHeader = false;
                    lueCliente.Properties.ShowFooter = false;
                    lueCliente.Properties.Columns.Clear();
                    lueCliente.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(nameof(Cliente.Razao), "Cliente"));
                }
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException;
                // Only ex.Message is shown, and the method returns normally, so the caller
                // continues as if the load had run.
                XtraMessageBox.Show("Erro ao carregar clientes:" + Environment.NewLine + ex.Message, 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on failure, so _carregando is never left raised by this
                // method.
                _carregando = false;
            }
        }

        /// <summary>
        /// Loads areas, optionally limited to one client, and binds them to lueArea with Id as the
        /// value and a computed Nome as the display text. For example, idCliente null or 0 lists
        /// every area, while idCliente 5 lists only areas whose IdCli is 5.
        /// </summary>
        private void CarregarAreas(int? idCliente = null)
        {
            try
            {
                _carregando = true;

                var areasQuery = _db.Areas.AsNoTracking();
                // A zero or negative id is treated like null: no client filter is applied, so
                // every area is listed.
                if (idCliente.HasValue && idCliente.Value > 0)
                {
                    // Areas with no IdCli can never match, so they are left out of any
                    // client-filtered list and appear only when no client is given.
                    areasQuery = areasQuery.Where(a => a.IdCli != null && a.IdCli == idCliente.Value);
                }

                // Ordenar antes de fazer Select
                var areasOrdenadas = areasQuery.OrderBy(a => a.Area1 ?? a.Regiao ?? "");
                
                // The display name falls back step by step. For example, Area1 "Prensa" gives
                // "Prensa"; Area1 blank and Regiao "Norte" gives "Norte"; both blank with Id 7
                // gives "Área 7". The sort above uses the ?? operator, which skips only nulls, so
                // an area whose Area1 is "" sorts as "" even when it is displayed by its Regiao.
                // ToList runs the filter, sort and projection as a single query.
                var areas = areasOrdenadas.Select(a => new
                    {
                        a.Id,
                        Nome = string.IsNullOrWhiteSpace(a.Area1) 
                            ? (string.IsNullOrWhiteSpace(a.Regiao) ? $"Área {a.Id}" : a.Regiao)
                            : a.Area1,
                        Area1 = a.Area1,
                        Regiao = a.Regiao,
                        IdCli = a.IdCli
                    })
                    .ToList();

                // Área não tem filtro por área, apenas para edição
                if (lueArea != null)
                {
                    // Clearing to null before assigning the new list makes the lookup drop the
                    // previous client's areas before rebinding.
                    lueArea.Properties.DataSource = null;
                    lueArea.Properties.DataSource = areas;
                    // The members are named as strings because the rows are an anonymous type;
                    // they must match the property names "Nome" and "Id" in the projection above.
                    lueArea.Properties.DisplayMember = "Nome";
                    lueArea.Properties.ValueMember = "Id";
                    lueArea.Properties.NullText = "[Selecione uma área]";
                    lueArea.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue;
                    lueArea.Properties.NullValuePrompt = "[Selecione uma área]";
                    lueArea.Properties.ShowHeader = false;
                    lueArea.Properties.ShowFooter = false;
                    lueArea.Properties.Columns.Clear();
                    // The columns are cleared first, so repeated reloads show a single "Área"
                    // column.
                    lueArea.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nome", "Área"));
                    
                    // NÃO limpar o EditValue se já estiver definido (pode estar sendo editado)
                    // Apenas garantir que o controle está pronto para exibir o valor
                    if (!_editando)
                    {
                        // Outside edit mode, every reload clears the selection. While editing, the
                        // current area Id is kept, so it stays selected only if that Id is in the
                        // newly bound list.
                        lueArea.EditValue = null;
                    }
                    
                    // Forçar atualização visual
                    lueArea.Refresh();
                }
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException;
                // Only ex.Message is shown. If the failure happens before binding, lueArea keeps
                // the areas it had before.
                XtraMessageBox.Show($"Erro ao carregar áreas:{Environment.NewLine}{ex.Message}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleared whether the load succeeded or failed, so later event handlers do not see
                // a stale raised flag.
                _carregando = false;
            }
        }
    }
}
