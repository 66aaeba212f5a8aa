/*
 * Edits contract records. Contratos, Clientes and ResponsavelClientes are loaded into one Entity
 * Framework Core context, and the tracked contracts are bound through contratoBindingSource to
 * both the grid and the data layout editors. The form's Shown event runs CarregarAsync, which
 * creates the context, fills the lookups and wires the bindings. Each grid row change
 * resynchronises the lookups and takes a snapshot of the row; each editor change then compares the
 * row against that snapshot to switch the button bar between edit and view modes. Saving, deleting
 * and reloading all go through the same context, and _carregando mutes change detection while the
 * code itself is updating controls.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.DesignSystem;
using Gestao.Models;
using Gestao.Utils;
using Gestao.View.user;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Gestao.View
{
    public partial class FormContratos : XtraFormBase
    {
        /// <summary>
        /// The single context for the form's lifetime. It is created in CarregarAsync, shared by
        /// every handler below, and disposed in OnFormClosed, so no handler can use it before the
        /// form is shown.
        /// </summary>
        private MeuDbContext _db;
        /// <summary>
        /// True while the current row differs from its snapshot, or after Novo. It picks the button
        /// mode passed to ConfigurarBotoes.
        /// </summary>
        private bool _editando = false;
        /// <summary>
        /// Set while the code itself changes bound values, for example during the initial load or a
        /// row change, so that VerificarMudancas ignores the EditValueChanged events those updates
        /// raise.
        /// </summary>
        private bool _carregando = false;
        /// <summary>
        /// Untracked copy of the current contract's fields, taken when a row gains focus, after a
        /// load, or by Novo. HouveMudancasReais compares the live entity against it.
        /// </summary>
        private Contrato _contratoOriginal;

        /// <summary>
        /// Only wires events here; nothing touches the database until the form is shown. Any
        /// handler that reaches _db before CarregarAsync has run ends up in its own catch block.
        /// </summary>
        public FormContratos()
        {
            InitializeComponent();
            // Applies the project's shared navigation settings to the DevExpress controls on this
            // form.
            NavegacaoUtils.ConfigurarNavegacaoDevExpress(this);

            // Configurar eventos dos botões
            botoesUS1.NovoClick += (_, __) => Novo();
            // Async lambdas on these events run as fire-and-forget handlers, so their exceptions
            // have to be handled inside each target method, and all four methods do that.
            botoesUS1.SalvarClick += async (_, __) => await SalvarAsync();
            botoesUS1.ExcluirClick += async (_, __) => await ExcluirAsync();
            botoesUS1.CancelarClick += async (_, __) => await RecarregarAsync();

            // Loading on Shown rather than in the constructor lets the window appear first while
            // the queries run.
            this.Shown += async (_, __) => await CarregarAsync();

            // Eventos do Grid
            gridView1.FocusedRowChanged += GridView1_FocusedRowChanged;
            gridView1.RowClick += GridView1_RowClick;

            // Eventos do LookUpEdit
            lookUpCliente.EditValueChanged += LookUpCliente_EditValueChanged;
            // Responsável changes go straight to change detection. Client changes use their own
            // handler, which rebuilds the responsável list and does not call VerificarMudancas
            // itself.
            lookUpResponsavel.EditValueChanged += (_, __) => VerificarMudancas();

            // Configurar eventos de mudança nos campos
            ConfigurarEventosMudanca();

            // Starts in view mode. The temporary empty list on the next line gives the grid and
            // the layout a typed source until the Local binding list replaces it.
            ConfigurarBotoes(false);

            // Inicializar binding source vazio
            contratoBindingSource.DataSource = new List<Contrato>();
        }

        /// <summary>
        /// Loads the lookups first so the client and responsável editors can resolve their IDs when
        /// the contract bindings attach. It then loads every contract into the context and binds
        /// the Local view. Any failure shows one error box, and _carregando is cleared in finally
        /// either way.
        /// </summary>
        private async Task CarregarAsync()
        {
            try
            {
                // Keeps the EditValueChanged events raised while bindings attach from being read
                // as user edits.
                _carregando = true;

                // Garantir caminho do banco antes de conectar
                MeuDbContext.GetDatabasePath();
                // A previous context, if any, is replaced here without being disposed.
                _db = new MeuDbContext();

                // Carregar lookups primeiro
                await CarregarLookUpsAsync();

                // Limpar dados anteriores
                contratoBindingSource.DataSource = new List<Contrato>();

                // Carregar banco
                await _db.Contratos.LoadAsync();
                // ToBindingList keeps the list in sync with the context's Local view. Entities
                // added to or removed from the DbSet therefore appear in or leave the grid and
                // editors, which Novo and ExcluirAsync rely on.
                contratoBindingSource.DataSource = _db.Contratos.Local.ToBindingList();
                // Must run after the DataSource swap so that each editor binds to contract
                // properties, not to the temporary empty list.
                ConfigurarBindings();

                // Configurar grid com delay
                gridControlContratos.DataSource = contratoBindingSource;
                // Awaiting 100 ms lets pending UI messages run before the grid refreshes and sizes
                // its columns.
                await Task.Delay(100);
                gridControlContratos.RefreshDataSource();

                // The grid is read-only; all editing happens in the layout editors above it, which
                // share the same binding source.
                var gridView = (GridView)gridControlContratos.MainView;
                gridView.OptionsBehavior.Editable = false;
                gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                gridView.OptionsView.ColumnAutoWidth = false;
                gridView.BestFitColumns();

                // Armazenar estado inicial
                var current = contratoBindingSource.Current as Contrato;
                // An empty contract table leaves _contratoOriginal null, and HouveMudancasReais
                // then reports no changes.
                if (current != null)
                {
                    ArmazenarEstadoOriginal(current);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao carregar contratos:\n{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _carregando = false;
            }
        }

        /// <summary>
        /// Fills both lookup sources from the context's Local views. Any error is swallowed, which
        /// leaves the lookups empty while CarregarAsync carries on.
        /// </summary>
        private async Task CarregarLookUpsAsync()
        {
            try
            {
                // Carregar clientes e responsáveis
                await _db.Clientes.LoadAsync();
                // Bound to the tracked Local list, so the client lookup shows every loaded client.
                // The lookup's display member and value member come from the designer.
                clienteBindingSource.DataSource = _db.Clientes.Local.ToBindingList();

                await _db.ResponsavelClientes.LoadAsync();
                // The initial responsável source holds every responsável.
                // LookUpCliente_EditValueChanged and ForcarSincronizacaoLookUp later replace it
                // with a filtered copy.
                responsavelClienteBindingSource.DataSource = _db.ResponsavelClientes.Local.ToBindingList();

                // Configurar LookUpEdits
                lookUpCliente.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                // With null input allowed, a contract whose IdCli or IdRc is null shows this
                // placeholder text instead of a blank editor.
                lookUpCliente.Properties.NullText = "Selecione um cliente";

                lookUpResponsavel.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                lookUpResponsavel.Properties.NullText = "Selecione um responsável";
            }
            catch (Exception)
            {
                // Erro silencioso ao carregar lookups
            }
        }

        /// <summary>
        /// Binds each editor's EditValue to one Contrato property on contratoBindingSource. The
        /// bindings are cleared first because WinForms throws when a second binding targets the
        /// same control property.
        /// </summary>
        private void ConfigurarBindings()
        {
            try
            {
                // Limpar bindings existentes
                textNContrato.DataBindings.Clear();
                lookUpCliente.DataBindings.Clear();
                lookUpResponsavel.DataBindings.Clear();
                textAno.DataBindings.Clear();
                textEmail.DataBindings.Clear();
                textTipoContrato.DataBindings.Clear();
                textDescricaoServico.DataBindings.Clear();

                // Campos de texto normais
                textNContrato.DataBindings.Add("EditValue", contratoBindingSource, "NContrato", true, DataSourceUpdateMode.OnPropertyChanged);
                // OnPropertyChanged writes every edit into the entity at once. That is why
                // VerificarMudancas can compare the live entity right away and why EF sees the
                // edit as a modification. The lookup's integer value flows into IdCli.
                lookUpCliente.DataBindings.Add("EditValue", contratoBindingSource, "IdCli", true, DataSourceUpdateMode.OnPropertyChanged).FormattingEnabled = true;
                lookUpResponsavel.DataBindings.Add("EditValue", contratoBindingSource, "IdRc", true, DataSourceUpdateMode.OnPropertyChanged).FormattingEnabled = true;
                textAno.DataBindings.Add("EditValue", contratoBindingSource, "Ano", true, DataSourceUpdateMode.OnPropertyChanged);
                textEmail.DataBindings.Add("EditValue", contratoBindingSource, "Email", true, DataSourceUpdateMode.OnPropertyChanged);
                textTipoContrato.DataBindings.Add("EditValue", contratoBindingSource, "TipoContrato", true, DataSourceUpdateMode.OnPropertyChanged);
                textDescricaoServico.DataBindings.Add("EditValue", contratoBindingSource, "DescricaoServico", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            catch (Exception)
            {
                // Erro silencioso na configuração de bindings
            }
        }

        /// <summary>
        /// Runs on every focus change in the grid. It re-pushes the new row into the editors,
        /// waits, realigns the lookups, and then takes a fresh snapshot so that the newly focused
        /// row starts in view mode. Because the handler is async void, the try/catch is the only
        /// thing that stops an error from escaping.
        /// </summary>
        private async void GridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Held across the delay and the lookup resync, so the programmatic EditValue
                // changes they cause do not enable editing.
                _carregando = true;

                // Refresh do binding source
                contratoBindingSource.ResetBindings(false);

                // Delay mínimo
                await Task.Delay(100);

                // Forçar sincronização dos LookUpEdits
                ForcarSincronizacaoLookUp();

                // Armazenar estado original após sincronização
                var contratoAtual = contratoBindingSource.Current as Contrato;
                if (contratoAtual != null)
                {
                    ArmazenarEstadoOriginal(contratoAtual);
                }
                else
                {
                    _contratoOriginal = null;
                }

                // Focus moves away from any unsaved edits. Those edits stay in the context, and
                // the button bar drops back to view mode.
                _editando = false;
            }
            catch (Exception)
            {
                // Erro silencioso ao mudar de linha
            }
            finally
            {
                _carregando = false;
                // Runs in finally so the buttons match _editando even when the resync throws.
                ConfigurarBotoes(_editando);
            }
        }

        /// <summary>
        /// Only a double click (Clicks == 2) acts: it moves keyboard focus to the contract number
        /// editor. A single click just changes the focused row, which FocusedRowChanged handles.
        /// </summary>
        private void GridView1_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {
                // Quando clicar em uma linha, dar foco no primeiro campo
                if (e.Clicks == 2) // Duplo clique
                {
                    dataLayoutControl1.Focus();
                    textNContrato.Focus();
                }
            }
            catch (Exception)
            {
                // Erro silencioso no clique da linha
            }
        }

        private void LimparCamposFormulario()
        {
            try
            {
                textNContrato.EditValue = "";
                textAno.EditValue = DateTime.Now.Year.ToString();
                textEmail.EditValue = "";
                textTipoContrato.EditValue = "";
                textDescricaoServico.EditValue = "";
                lookUpCliente.EditValue = null;
                lookUpResponsavel.EditValue = null;
            }
            catch (Exception)
            {
                // Erro silencioso ao limpar campos
            }
        }

        private void SincronizarLookUpEdit()
        {
            try
            {
                // Forçar atualização dos LookUpEdits para refletir o que está no grid agora
                var contratoAtual = contratoBindingSource.Current as Contrato;
                if (contratoAtual != null)
                {
                    // Forçar que os LookUpEdits reflitam os valores do contrato atual
                    lookUpCliente.EditValue = contratoAtual.IdCli;
                    lookUpResponsavel.EditValue = contratoAtual.IdRc;
                }
            }
            catch (Exception)
            {
                // Erro silencioso na sincronização
            }
        }

        /// <summary>
        /// Hooks the five text editors to change detection. The responsável lookup is hooked in the
        /// constructor, and the client lookup has its own handler.
        /// </summary>
        private void ConfigurarEventosMudanca()
        {
            try
            {
                // Detectar mudanças nos campos para habilitar botão salvar
                textNContrato.EditValueChanged += (_, __) => VerificarMudancas();
                textAno.EditValueChanged += (_, __) => VerificarMudancas();
                textEmail.EditValueChanged += (_, __) => VerificarMudancas();
                textTipoContrato.EditValueChanged += (_, __) => VerificarMudancas();
                textDescricaoServico.EditValueChanged += (_, __) => VerificarMudancas();

                // lookUpCliente tem seu próprio evento
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Detecta mudanças reais e habilita botões adequadamente
        /// </summary>
        private void VerificarMudancas()
        {
            // Enters edit mode only when the row really differs from its snapshot, and leaves it
            // once the user reverts the fields. For example, typing a character and deleting it
            // again returns the bar to view mode. Nothing happens while _carregando is set or when
            // no row is current.
            try
            {
                // Não verificar durante carregamento inicial
                if (_carregando || contratoBindingSource.Current == null) return;

                // Comparar valores reais correntes (não só IsChanged)
                bool temMudancas = HouveMudancasReais();

                // Habilitar botões quando há mudanças reais detectadas
                if (temMudancas && !_editando)
                {
                    _editando = true;
                }
                else if (!temMudancas && _editando)
                {
                    _editando = false;
                }

                // Atualizar estado dos botões baseado nas mudanças reais
                ConfigurarBotoes(_editando);
            }
            catch (Exception)
            {
                // Silencioso se der erro
            }
        }

        /// <summary>
        /// Compara valores atuais com originais de forma independente
        /// </summary>
        private bool HouveMudancasReais()
        {
            // Checks the fields in a fixed order and returns true at the first difference. Text is
            // compared after trimming, without case, and with null treated as empty, so "AB-1 "
            // against "ab-1" counts as unchanged and null against "" counts as equal. It returns
            // false when there is no snapshot, no current row, or an exception.
            try
            {
                if (_contratoOriginal == null)
                    return false;

                var contratoAtual = contratoBindingSource.Current as Contrato;
                if (contratoAtual == null)
                    return false;

                // Comparação direta dos valores atuais vs originais
                // Não depende do IsChanged do EF que pode estar inconsistente

                // Comparar campos de texto
                if (!string.Equals(_contratoOriginal.NContrato?.Trim() ?? "", contratoAtual.NContrato?.Trim() ?? "",
                                  StringComparison.OrdinalIgnoreCase))
                    return true;

                // IdCli and IdRc are compared as nullable values, so null against 3 counts as a
                // change and null against null does not.
                if (_contratoOriginal.IdCli != contratoAtual.IdCli)
                    return true;

                if (_contratoOriginal.IdRc != contratoAtual.IdRc)
                    return true;

                if (!string.Equals(_contratoOriginal.Ano?.Trim() ?? "", contratoAtual.Ano?.Trim() ?? "",
                                  StringComparison.OrdinalIgnoreCase))
                    return true;

                if (!string.Equals(_contratoOriginal.Email?.Trim() ?? "", contratoAtual.Email?.Trim() ?? "",
                                  StringComparison.OrdinalIgnoreCase))
                    return true;

                if (!string.Equals(_contratoOriginal.TipoContrato?.Trim() ?? "", contratoAtual.TipoContrato?.Trim() ?? "",
                                  StringComparison.OrdinalIgnoreCase))
                    return true;

                if (!string.Equals(_contratoOriginal.DescricaoServico?.Trim() ?? "", contratoAtual.DescricaoServico?.Trim() ?? "",
                                  StringComparison.OrdinalIgnoreCase))
                    return true;

                return false; // Nenhuma mudança detectada
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Armazena o estado original do contrato para comparação correta
        /// </summary>
        private void ArmazenarEstadoOriginal(Contrato contrato)
        {
            try
            {
                // Copies scalar fields into a new Contrato that is never added to the context.
                // Later edits to the tracked entity therefore cannot alter the snapshot, and EF
                // never tracks the copy.
                if (contrato == null)
                {
                    _contratoOriginal = null;
                    return;
                }

                // Criar cópia dos valores originais para comparação
                _contratoOriginal = new Contrato
                {
                    Id = contrato.Id,
                    NContrato = contrato.NContrato,
                    IdCli = contrato.IdCli,
                    IdRc = contrato.IdRc,
                    Ano = contrato.Ano,
                    Email = contrato.Email,
                    TipoContrato = contrato.TipoContrato,
                    DescricaoServico = contrato.DescricaoServico,
                    DtCriacao = contrato.DtCriacao,
                    HoraCriacao = contrato.HoraCriacao
                };
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Narrows the responsável list to those whose IdCli matches the chosen client, or shows
        /// every responsável when the client is empty or not a positive int. Errors are swallowed.
        /// ForcarSincronizacaoLookUp detaches this handler while it sets values itself.
        /// </summary>
        private void LookUpCliente_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Verificar se a referência ainda é válida antes de usar
                if (lookUpCliente.EditValue is int clienteId && clienteId > 0)
                {
                    // Filters only the entities already in the context, with no database query, so
                    // it depends on CarregarLookUpsAsync having loaded them.
                    var responsaveisDoCliente = _db.ResponsavelClientes.Local
                        .Where(rc => rc.IdCli == clienteId)
                        .ToList();

                    // Read before the source is replaced, so it can be checked against the new
                    // list.
                    var responsavelAtualId = lookUpResponsavel.EditValue;

                    // Atualizar binding diretamente
                    responsavelClienteBindingSource.DataSource = new BindingList<ResponsavelCliente>(responsaveisDoCliente);

                    // Limpar seleção se não existir mais
                    if (!responsaveisDoCliente.Any(rc => rc.Id.Equals(responsavelAtualId)))
                    {
                        // The previous responsável does not belong to the new client. For example,
                        // client 5 owns responsáveis 10 and 11, and a selection of 12 is cleared.
                        // Through the binding, clearing it also sets IdRc on the contract to null,
                        // which the save-time validation then catches. A null previous value also
                        // reaches this branch.
                        lookUpResponsavel.EditValue = null;
                    }

                    lookUpResponsavel.Update();
                }
                else
                {
                    // Cliente vazio - mostrar todos os responsáveis
                    var todosResponsaveis = _db.ResponsavelClientes.Local.ToList();
                    // A new BindingList copy is built each time, so later changes to Local do not
                    // show up in this list until it is rebuilt.
                    responsavelClienteBindingSource.DataSource = new BindingList<ResponsavelCliente>(todosResponsaveis);
                    lookUpResponsavel.Update();
                }

            }
            catch (Exception)
            {
                // Erro silencioso no EditValueChanged para evitar loops
            }
        }

        /// <summary>
        /// Reverts every pending change in the context, then adds a blank contract stamped with
        /// today's year and the creation date and time. It moves the grid onto the new row and
        /// snapshots it. The snapshot matches the blank row, yet _editando is forced on so Salvar
        /// and Cancelar are available straight away.
        /// </summary>
        private void Novo()
        {
            try
            {
                // Commits any edit still in progress before the tracker is reset.
                contratoBindingSource.EndEdit();

                // Descartar alterações do registro atual
                DescartarAlteracoesLocais();

                // Ano defaults to the current year as text, such as "2025", which ValidarAno
                // accepts. IdCli and IdRc start null so that validation demands a client and a
                // responsável.
                var novo = new Contrato
                {
                    NContrato = "",
                    IdCli = null,
                    IdRc = null,
                    Ano = DateTime.Now.Year.ToString(),
                    Email = "",
                    TipoContrato = "",
                    DescricaoServico = "",
                    DtCriacao = DateTime.Now.ToString("yyyy-MM-dd"),
                    HoraCriacao = DateTime.Now.ToString("HH:mm:ss")
                };

                // Adding to the DbSet puts the entity in Local in the Added state, and the synced
                // binding list then shows it.
                _db.Contratos.Add(novo);

                // The cast holds only once CarregarAsync has replaced the initial List with the
                // Local binding list; before that it throws, and the catch shows the message. The
                // position assumes the added entity is appended last.
                var bindingList = (BindingList<Contrato>)contratoBindingSource.DataSource;
                contratoBindingSource.Position = bindingList.Count - 1;

                // Armazenar como estado original (novo registro)
                ArmazenarEstadoOriginal(novo);

                textNContrato.Focus();
                ConfigurarBotoes(true);
                // Set after ConfigurarBotoes and after the focus change, so edit mode stays on
                // even if focus or binding events reset the flag in between.
                _editando = true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao criar novo registro:\n{ex.Message}");
            }
        }

        /// <summary>
        /// Validates the current row and then every other added or modified contract. It stops at
        /// the first invalid one after showing that validation's message. Only then does it write
        /// all pending changes in one SaveChangesAsync call. Errors go to the button bar's shared
        /// handler.
        /// </summary>
        private async Task SalvarAsync()
        {
            try
            {
                // Without a current row there is nothing to validate against, so it warns and
                // returns before committing any edit.
                if (contratoBindingSource.Current == null)
                {
                    XtraMessageBox.Show("Nenhum contrato selecionado para salvar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Pushes any pending editor value into the entity so that validation and change
                // tracking see it.
                contratoBindingSource.EndEdit();

                // Os LookUpEdits já sincronizaram os valores na classe durante EndEdit()

                var current = contratoBindingSource.Current as Contrato;
                // The current row is validated first, then every other pending contract in the
                // tracker; an invalid one becomes the current row, so its fields can be mended.
                if (current != null && !AplicarValidacoes(current))
                {
                    return;
                }
                // FirstOrDefault stops at the first contract that fails, so only one message box
                // appears. A contract that passes is simply checked and left alone.
                var invalido = _db.ChangeTracker.Entries<Contrato>()
                    .Where(e => e.Entity != current && (e.State == EntityState.Added || e.State == EntityState.Modified))
                    .Select(e => e.Entity).FirstOrDefault(c => !AplicarValidacoes(c));
                if (invalido != null)
                {
                    // Moves the grid to the failing contract. The focus call inside
                    // AplicarValidacoes ran while the previous row was current, so the user lands
                    // on the failing row and can correct it there.
                    contratoBindingSource.Position = contratoBindingSource.IndexOf(invalido);
                    return;
                }

                // Verificar se há alterações no banco
                int alteracoesCount = _db.ChangeTracker.Entries()
                    .Count(e => e.State != EntityState.Unchanged);

                // The count covers every tracked entity, not only contracts. With no pending
                // change of any kind, it reports that there is nothing to save.
                if (alteracoesCount == 0)
                {
                    XtraMessageBox.Show("Nada para salvar.");
                    return;
                }

                var entradas = _db.ChangeTracker.Entries()
                    .Where(e => e.State != EntityState.Unchanged)
                    .ToList();

                // After a successful save, added contracts get their generated Id, and the entries
                // return to Unchanged.
                await _db.SaveChangesAsync();

                botoesUS.ExibirSucesso("Contrato salvo com sucesso!");
                ConfigurarBotoes(false);
                _editando = false;
                // The snapshot is not retaken here. It still holds the pre-save values until the
                // focused row changes, but _editando has already been reset.
                gridControlContratos.RefreshDataSource();
            }
            catch (Exception ex)
            {
                botoesUS.TratarErroSalvamento(ex, "Contrato");
            }
        }

        /// <summary>
        /// A contract that was never saved (Id 0 and Added) is dropped from the list with no
        /// confirmation and no database call. A stored contract is removed and saved only after the
        /// user confirms.
        /// </summary>
        private async Task ExcluirAsync()
        {
            try
            {
                var contratoAtual = contratoBindingSource.Current as Contrato;
                if (contratoAtual == null) return;

                // Permitir descartar alterações de registro novo
                if (contratoAtual.Id == 0 && _db.Entry(contratoAtual).State == EntityState.Added)
                {
                    // Removing it from the synced list takes it out of the Local view, so nothing
                    // is written for a row that never reached the database.
                    contratoBindingSource.RemoveCurrent();
                    return;
                }

                // If the user declines, nothing changes and the button mode stays as it was.
                if (botoesUS.ConfirmarExclusao($"Excluir contrato '{contratoAtual.NContrato}'?"))
                {
                    _db.Contratos.Remove(contratoAtual);
                    // Remove marks the entity Deleted, and the save issues the delete. If the save
                    // fails, the entity stays marked Deleted and the error handler reports it.
                    await _db.SaveChangesAsync();

                    botoesUS.ExibirSucesso("Contrato excluído com sucesso!");
                    ConfigurarBotoes(false);
                    _editando = false;
                }
            }
            catch (Exception ex)
            {
                botoesUS.TratarErroExclusao(ex, "Contrato");
            }
        }

        /// <summary>
        /// Cancel reverts local changes, then detaches every tracked entity and queries the
        /// contracts again. The grid then shows database values in fresh instances rather than the
        /// in-memory objects.
        /// </summary>
        private async Task RecarregarAsync()
        {
            try
            {
                // Runs before the detach loop so that added entities are dropped and modified ones
                // restored, even though everything is detached right after.
                DescartarAlteracoesLocais();

                // Limpar cache para forçar reload
                foreach (var entrada in _db.ChangeTracker.Entries().ToList()) entrada.State = EntityState.Detached;
                // With nothing tracked, LoadAsync materialises new instances. The binding list is
                // then rebuilt from Local, because the old list held the detached objects.
                await _db.Contratos.LoadAsync();
                contratoBindingSource.DataSource = _db.Contratos.Local.ToBindingList();
                gridControlContratos.RefreshDataSource();

                ConfigurarBotoes(false);
                _editando = false;

                botoesUS.ExibirInfo("Dados recarregados do banco com sucesso.");
            }
            catch (Exception ex)
            {
                botoesUS.ExibirErro($"Erro ao recarregar dados:\n{ex.Message}");
            }
        }

        private void Fechar()
        {
            try
            {
                if (ConfirmarFechamentoSeNecessario())
                    Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao fechar:\n{ex.Message}");
            }
        }

        /// <summary>
        /// Validações dos dados antes de salvar
        /// </summary>
        private bool AplicarValidacoes(Contrato contrato)
        {
            // Checks the rules in order and stops at the first failure: a contract number, a
            // client, a responsável, a year present and valid, an email, a contract type, and a
            // number and year pair not used by another loaded contract. Each failure shows a
            // warning and, except for the duplicate check, focuses the matching editor. The result
            // is false on any failure or exception.
            try
            {
                // Validação: Número do contrato obrigatório
                if (string.IsNullOrWhiteSpace(contrato.NContrato))
                {
                    XtraMessageBox.Show("Campo 'Número do Contrato' é obrigatório!", "Validação",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textNContrato.Focus();
                    return false;
                }

                // Validação: Cliente obrigatório
                if (!contrato.IdCli.HasValue)
                {
                    XtraMessageBox.Show("Campo 'Cliente' é obrigatório!", "Validação",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lookUpCliente.Focus();
                    return false;
                }

                // Validação: Responsável obrigatório
                if (!contrato.IdRc.HasValue)
                {
                    XtraMessageBox.Show("Campo 'Responsável' é obrigatório!", "Validação",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lookUpResponsavel.Focus();
                    return false;
                }


                // Validação: Ano obrigatório
                if (string.IsNullOrWhiteSpace(contrato.Ano))
                {
                    XtraMessageBox.Show("Campo 'Ano' é obrigatório!", "Validação",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textAno.Focus();
                    return false;
                }

                // Validar formato do ano
                if (!ValidarAno(contrato.Ano))
                {
                    XtraMessageBox.Show("Campo 'Ano' deve ter 4 dígitos numéricos!", "Validação",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textAno.Focus();
                    return false;
                }

                // Validação: Email obrigatório
                if (string.IsNullOrWhiteSpace(contrato.Email))
                {
                    XtraMessageBox.Show("Campo 'Email' é obrigatório!", "Validação",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textEmail.Focus();
                    return false;
                }

                // Validação: Tipo de contrato obrigatório
                if (string.IsNullOrWhiteSpace(contrato.TipoContrato))
                {
                    XtraMessageBox.Show("Campo 'Tipo de Contrato' é obrigatório!", "Validação",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textTipoContrato.Focus();
                    return false;
                }

                // Validação: NContrato único por Ano
                if (!string.IsNullOrWhiteSpace(contrato.NContrato) && !string.IsNullOrWhiteSpace(contrato.Ano))
                {
                    // The duplicate search runs over the Local view only. Matching ignores case,
                    // so "c-01"/"2024" clashes with "C-01"/"2024". The record itself is excluded
                    // by Id.
                    var contratoExistente = _db.Contratos.Local
                        .Where(c => c.Id != contrato.Id
                            && c.NContrato.Equals(contrato.NContrato, StringComparison.OrdinalIgnoreCase)
                            && c.Ano.Equals(contrato.Ano, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

                    if (contratoExistente != null)
                    {
                        XtraMessageBox.Show("Já existe um contrato com este Número e Ano!", "Validação",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro na validação:\n{ex.Message}", "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Valida se o ano tem 4 dígitos e é válido
        /// </summary>
        private bool ValidarAno(string ano)
        {
            // The year must be exactly four characters, all digits, and between 1900 and 2100
            // inclusive. For example, "2024" passes, while "1899", "24" and "20a4" fail.
            // char.IsDigit also accepts non-ASCII digits, which int.Parse rejects; that exception
            // lands in the catch and also yields false.
            try
            {
                // Deve ter exatamente 4 caracteres
                if (ano.Length != 4)
                    return false;

                // Deve ser composto apenas por dígitos
                if (!ano.All(char.IsDigit))
                    return false;

                // Converter para número e verificar se é um ano válido
                int anoNumerico = int.Parse(ano);

                // Ano deve estar em um range razoável (ex: 1900-2100)
                if (anoNumerico < 1900 || anoNumerico > 2100)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reverts the tracker without a database round trip. It iterates over a ToList copy
        /// because changing states removes entries from the live sequence. Unchanged and Detached
        /// entries are left alone.
        /// </summary>
        private void DescartarAlteracoesLocais()
        {
            foreach (var entry in _db.ChangeTracker.Entries().ToList())
            {
                switch (entry.State)
                {
                    case EntityState.Modified:
                        // Copying the original values back first makes the bound editors show the
                        // stored data again. Only then is the entry marked Unchanged.
                        entry.CurrentValues.SetValues(entry.OriginalValues);
                        entry.State = EntityState.Unchanged;
                        break;

                    case EntityState.Added:
                        // Detaching an added entity removes it from Local, so it also disappears
                        // from the grid's synced list.
                        entry.State = EntityState.Detached;
                        break;

                    case EntityState.Deleted:
                        // Cancels a pending delete; the entity's values were never changed, so no
                        // restore is needed.
                        entry.State = EntityState.Unchanged;
                        break;
                }
            }
        }

        private bool ConfirmarFechamentoSeNecessario()
        {
            try
            {
                // Verificar alterações pendentes
                int alteracoes = _db.ChangeTracker.Entries()
                    .Count(e => e.State != EntityState.Unchanged);

                if (alteracoes > 0)
                {
                    return XtraMessageBox.Show(
                        "Existem alterações não salvas. Deseja realmente fechar?",
                        "Confirmar Fechamento",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes;
                }

                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Maps the edit flag onto the button bar's two modes. Failures are ignored, so the form
        /// keeps working with the bar in its previous mode.
        /// </summary>
        private void ConfigurarBotoes(bool editando)
        {
            try
            {
                if (editando)
                {
                    botoesUS1.ModoEdicao();
                }
                else
                {
                    botoesUS1.ModoVisualizacao();
                }
            }
            catch (Exception)
            {
                // Erro silencioso nos botões
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The null check covers a form closed before Shown ran CarregarAsync.
            _db?.Dispose();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Força a sincronização dos LookUpEdit com os dados do registro atual
        /// </summary>
        private void ForcarSincronizacaoLookUp()
        {
            // Realigns both lookups with the current contract. First it makes the responsável list
            // match the contract's client, rebuilding it only when the contents differ. Then it
            // sets the client value, and finally the responsável, while the client handler is
            // detached so that it cannot clear or refilter the responsável midway. The finally
            // block always reattaches the handler.
            try
            {
                var contratoAtual = contratoBindingSource.Current;
                if (contratoAtual is Contrato contratoModel)
                {
                    // Desconectar evento completamente
                    lookUpCliente.EditValueChanged -= LookUpCliente_EditValueChanged;

                    try
                    {
                        // PASSO 1: Atualizar responsáveis PRIMEIRO (sem eventos)
                        List<ResponsavelCliente> responsaveisDoCliente = null;
                        // A positive IdCli filters responsáveis by client. A null or non-positive
                        // IdCli falls to the branch that shows all of them.
                        if (contratoModel.IdCli.HasValue && contratoModel.IdCli.Value > 0)
                        {
                            responsaveisDoCliente = _db.ResponsavelClientes.Local
                                .Where(rc => rc.IdCli == contratoModel.IdCli.Value)
                                .ToList();

                            var bindingList = responsavelClienteBindingSource.DataSource as BindingList<ResponsavelCliente>;
                            // The list counts as current when its size matches and every expected
                            // Id is in it. For example, both holding Ids 10 and 11 leaves the
                            // source untouched, which avoids resetting the lookup.
                            if (bindingList != null &&
                                bindingList.Count == responsaveisDoCliente.Count &&
                                responsaveisDoCliente.All(r => bindingList.Any(b => b.Id == r.Id)))
                            {
                                // Lista já está atualizada, não fazer nada
                            }
                            else
                            {
                                // Atualizar silenciosamente
                                var valorAtual = lookUpResponsavel.EditValue;
                                // The previous value is kept only if it still belongs to the
                                // filtered list. Step 3 sets the definitive value in any case.
                                responsavelClienteBindingSource.DataSource = new BindingList<ResponsavelCliente>(responsaveisDoCliente);

                                // Tentar manter valor se válido
                                if (valorAtual != null && responsaveisDoCliente.Any(r => r.Id.Equals(valorAtual)))
                                {
                                    lookUpResponsavel.EditValue = valorAtual;
                                }
                            }
                        }
                        else
                        {
                            // Cliente vazio - mostrar todos os responsáveis
                            var todosResponsaveis = _db.ResponsavelClientes.Local.ToList();
                            var bindingList = responsavelClienteBindingSource.DataSource as BindingList<ResponsavelCliente>;
                            // In the unfiltered case only the count is compared: a list of the
                            // same size is treated as already holding every responsável.
                            if (bindingList == null || bindingList.Count != todosResponsaveis.Count)
                            {
                                var valorAtual = lookUpResponsavel.EditValue;
                                responsavelClienteBindingSource.DataSource = new BindingList<ResponsavelCliente>(todosResponsaveis);

                                // Tentar manter valor se válido
                                if (valorAtual != null)
                                {
                                    lookUpResponsavel.EditValue = valorAtual;
                                }
                            }
                        }

                        // PASSO 2: Sincronizar LookUpEdit Cliente (SETAR SEM EVENTOS)
                        lookUpCliente.EditValue = contratoModel.IdCli;

                        // PASSO 3: Sincronizar LookUpEdit Responsável (DEPOIS, FILTRADO)
                        if (contratoModel.IdRc.HasValue)
                        {
                            // Verificar se o responsável está na lista filtrada
                            if (responsaveisDoCliente != null &&
                                responsaveisDoCliente.Any(r => r.Id == contratoModel.IdRc.Value))
                            {
                                // Only a responsável that belongs to the client's filtered list is
                                // kept; one from another client is cleared, and through the
                                // binding that sets IdRc to null. With no client,
                                // responsaveisDoCliente stays null and the stored IdRc is applied
                                // unchecked.
                                lookUpResponsavel.EditValue = contratoModel.IdRc.Value;
                            }
                            else if (responsaveisDoCliente != null)
                            {
                                // Responsável não está na lista filtrada - limpar
                                lookUpResponsavel.EditValue = null;
                            }
                            else
                            {
                                // Lista vazia temporariamente - tentar mesmo assim
                                lookUpResponsavel.EditValue = contratoModel.IdRc;
                            }
                        }
                        else
                        {
                            lookUpResponsavel.EditValue = null;
                        }
                    }
                    finally
                    {
                        // RECONECTAR evento DEPOIS de tudo estar sincronizado
                        lookUpCliente.EditValueChanged += LookUpCliente_EditValueChanged;
                    }
                }
            }
            catch (Exception)
            {
                // Erro silencioso
            }
        }

        private void FormContratos_Load(object sender, EventArgs e)
        {
        }
    }
}
