using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Menu;
using Gestao.Models;
using Application = System.Windows.Forms.Application;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.View.nr_12
{
    /// <summary>
    /// Formulário de gestão de equipamentos NR12
    /// </summary>
    public partial class FormEquipamentosNR12 : XtraForm
    {
        #region Riscos - Métodos de CRUD
        
        /// <summary>
        /// Inserts a new risk for _equipamentoAtual in a fixed order: guard, defaults, dialog,
        /// re-applied defaults, column alignment, then Add and SaveChanges. This order means the
        /// ALTER statements always run before the INSERT that may need those columns. Cancelling
        /// the dialog returns with nothing added to the context.
        /// </summary>
        private void AdicionarRisco()
        {
            try
            {
                // Id 0 is treated the same as no equipment, because an equipment that has not been
                // saved yet has no key the risk's EquipamentoId could point to.
                if (_equipamentoAtual == null || _equipamentoAtual.Id == 0)
                {
                    XtraMessageBox.Show("Selecione um equipamento antes de adicionar riscos.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                
                // The defaults are set before the dialog opens. MostrarFormularioRisco copies back
                // only its own eight fields, so these two values survive the dialog.
                var novoRisco = new Nr12Riscos
                {
                    EquipamentoId = _equipamentoAtual.Id,
                    DataIdentificacao = DateTime.Now
                };
                
                // This is true only when FormEditarRiscoNR12 closes with OK. It is false on cancel
                // or when the dialog throws, and the insert is skipped in both cases.
                if (MostrarFormularioRisco(novoRisco))
                {
                    // Garantir que EquipamentoId está definido
                    if (!novoRisco.EquipamentoId.HasValue || novoRisco.EquipamentoId.Value == 0)
                    {
                        // Falls back to the current equipment when the key is null or 0, so the
                        // row is inserted with the current equipment as its owner.
                        novoRisco.EquipamentoId = _equipamentoAtual.Id;
                    }
                    
                    // Garantir que DataIdentificacao está definida
                    if (!novoRisco.DataIdentificacao.HasValue)
                    {
                        // Falls back to the current time when the value is missing, so a risk
                        // inserted here always has an identification date.
                        novoRisco.DataIdentificacao = DateTime.Now;
                    }
                    
                    // Garantir que a tabela tem todas as colunas necessárias
                    // A tabela pode ter sido criada com schema antigo ou novo
                    try
                    {
                        // Verificar se a tabela existe
                        _db.Database.ExecuteSqlRaw("SELECT name FROM sqlite_master WHERE type='table' AND name='nr12_riscos'");
                        
                        // This is the context's own connection, so the ALTER statements sent
                        // through _db.Database below run on it too. The using var disposes it at
                        // the end of this try block.
                        using var conexao = _db.Database.GetDbConnection();
                        conexao.Open();
                        using var comando = conexao.CreateCommand();
                        
                        // Verificar quais colunas existem
                        comando.CommandText = "SELECT name FROM pragma_table_info('nr12_riscos')";
                        var reader = comando.ExecuteReader();
                        var colunasExistentes = new List<string>();
                        while (reader.Read())
                        {
                            // The Contains check below is ordinal and case-sensitive, so a column
                            // stored as "Observacoes" would not match "observacoes". The ALTER
                            // would then fail as a duplicate column and be swallowed by the
                            // per-column catch.
                            colunasExistentes.Add(reader.GetString(0));
                        }
                        // Closed before the loop, so no result set is still open on the connection
                        // when the ALTER statements run.
                        reader.Close();
                        
                        // Adicionar colunas extras se não existirem (caso a tabela tenha sido criada com schema antigo)
                        var colunasNecessarias = new Dictionary<string, string>
                        {
                            { "data_identificacao", "DATETIME" },
                            { "observacoes", "TEXT" },
                            { "tipo_risco", "TEXT(100)" },
                            { "descricao", "TEXT" },
                            { "severidade", "TEXT(50)" },
                            { "probabilidade", "TEXT(50)" },
                            { "medidas_controle", "TEXT" },
                            { "categoria_risco", "TEXT(50)" },
                            { "plr", "TEXT(10)" },
                            { "sil", "TEXT(10)" },
                            { "requer_automaticao", "INTEGER DEFAULT 0" }
                        };
                        
                        // Each missing column is added on its own, in dictionary order. Example: a
                        // table holding only data_identificacao and descricao from this list gets
                        // nine ALTER statements, one for each of the other nine entries.
                        foreach (var coluna in colunasNecessarias)
                        {
                            if (!colunasExistentes.Contains(coluna.Key))
                            {
                                // The per-column try lets one failed ALTER be logged while the
                                // remaining columns are still tried.
                                try
                                {
                                    // The name and type come from the fixed dictionary above.
                                    // SQLite appends the column at the end of the table, and a
                                    // column with DEFAULT 0 reads as 0 in rows that already exist.
                                    _db.Database.ExecuteSqlRaw($"ALTER TABLE nr12_riscos ADD COLUMN {coluna.Key} {coluna.Value}");
                                    // Debug.WriteLine is compiled only into builds with DEBUG
                                    // defined, so none of these traces appear in release builds.
                                    System.Diagnostics.Debug.WriteLine($">>> Coluna {coluna.Key} adicionada (opcional)");
                                }
                                catch (Exception ex)
                                {
                                    System.Diagnostics.Debug.WriteLine($">>> Aviso ao adicionar coluna {coluna.Key}: {ex.Message}");
                                }
                            }
                        }
                        
                        // Printed even when some ALTER statements failed, because those failures
                        // are caught per column.
                        System.Diagnostics.Debug.WriteLine(">>> Estrutura da tabela verificada/corrigida com sucesso");
                    }
                    catch (Exception ex)
                    {
                        // Any failure of the inspection itself, such as the connection not
                        // opening, is only logged and the insert still goes ahead. If a needed
                        // column really is missing, the SaveChanges below fails and is reported
                        // there.
                        System.Diagnostics.Debug.WriteLine($">>> Erro ao verificar estrutura da tabela: {ex.Message}");
                        // Continuar mesmo se houver erro - pode ser que a tabela esteja OK
                    }
                    
                    // 1. Adicionar ao contexto
                    _db.Nr12Riscos.Add(novoRisco);
                    
                    // 2. Obter a entrada da entidade no contexto
                    _db.Entry(novoRisco);
                    // Logged before saving, so the values sent to the INSERT can be compared with
                    // the error that may follow.
                    System.Diagnostics.Debug.WriteLine($">>> Equipamento ID: {novoRisco.EquipamentoId}");
                    System.Diagnostics.Debug.WriteLine($">>> Identificação: {novoRisco.ItemRisco}");
                    
                    // 3. Salvar alterações
                    try
                    {
                        // The INSERT is issued here. On success, EF Core writes the generated key
                        // back into novoRisco.Id, which the next log line prints.
                        _db.SaveChanges();
                        
                        System.Diagnostics.Debug.WriteLine(">>> SUCESSO! Risco salvo com ID: " + novoRisco.Id);
                        System.Diagnostics.Debug.WriteLine(">>> Item de Risco: " + (novoRisco.ItemRisco ?? "N/A"));
                        System.Diagnostics.Debug.WriteLine(">>> Descrição: " + (novoRisco.DescricaoRisco ?? "N/A"));
                        System.Diagnostics.Debug.WriteLine(">>> Equipamento ID: " + novoRisco.EquipamentoId);
                        
                        // Runs only after a successful save and reloads the related grids so the
                        // new row appears.
                        CarregarDadosRelacionados();
                        XtraMessageBox.Show($"Risco adicionado com sucesso!\n\nVocê pode agora calcular HRN, Categoria e SIL/PLr usando os botões correspondentes.", 
                            "Sucesso", 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Information);
                    }
                    catch (DbUpdateException dbEx)
                    {
                        // The provider's own text, such as a SQLite message naming a missing
                        // column or a failed constraint, is normally in InnerException, so both
                        // messages are logged and shown.
                        var innerEx = dbEx.InnerException;
                        System.Diagnostics.Debug.WriteLine($">>> ERRO ao salvar: {dbEx.Message}");
                        System.Diagnostics.Debug.WriteLine($">>> Inner: {innerEx?.Message ?? "N/A"}");
                        System.Diagnostics.Debug.WriteLine($">>> Stack Trace: {dbEx.StackTrace}");
                        
                        // Verificar estado das entidades afetadas
                        var entradas = _db.ChangeTracker.Entries<Nr12Riscos>().ToList();
                        // Logs the tracked state of every risk entity after a failed save. The
                        // entity whose insert failed is then detached, so the next SaveChanges on
                        // this same context does not retry it.
                        foreach (var entrada in entradas)
                        {
                            System.Diagnostics.Debug.WriteLine($">>> Entidade estado: {entrada.State}");
                        }
                        _db.Entry(novoRisco).State = EntityState.Detached;
                        
                        XtraMessageBox.Show(
                            $"Erro ao salvar risco no banco de dados:{Environment.NewLine}{dbEx.Message}{Environment.NewLine}{Environment.NewLine}Detalhes internos:{Environment.NewLine}{innerEx?.Message ?? "N/A"}",
                            "Erro",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    catch (Exception saveEx)
                    {
                        // Errors from SaveChanges that are not DbUpdateException land here and are
                        // only logged and reported.
                        System.Diagnostics.Debug.WriteLine($">>> ERRO GERAL ao salvar: {saveEx.Message}");
                        System.Diagnostics.Debug.WriteLine($">>> Stack Trace: {saveEx.StackTrace}");
                        XtraMessageBox.Show(
                            "Erro ao salvar risco:" + Environment.NewLine + saveEx.Message,
                            "Erro",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything outside the inner handlers, such as a failure while opening the
                // dialog, and shows both the message and the inner message.
                System.Diagnostics.Debug.WriteLine($">>> ERRO ao adicionar risco: {ex.Message}");
                System.Diagnostics.Debug.WriteLine($">>> Inner: {ex.InnerException?.Message ?? "N/A"}");
                System.Diagnostics.Debug.WriteLine($">>> Stack Trace: {ex.StackTrace}");
                
                XtraMessageBox.Show($"Erro ao adicionar risco:{Environment.NewLine}{ex.Message}{Environment.NewLine}{Environment.NewLine}Detalhes:{Environment.NewLine}{ex.InnerException?.Message ?? "N/A"}",
                    "Erro", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Edits the risk under the focused row of gridViewRiscos. The entity comes from the
        /// tracked context, so the change tracker sees the values copied onto it and SaveChanges
        /// sends an UPDATE for the changed columns only.
        /// </summary>
        private void EditarRisco()
        {
            try
            {
                // A negative row handle means no data row is focused, for example in an empty grid
                // or on a group row.
                if (gridViewRiscos.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione um risco para editar.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                // The Id cell is unboxed straight to int. A null cell throws
                // NullReferenceException and a non-int value throws InvalidCastException, and both
                // go to the outer catch.
                var id = (int)gridViewRiscos.GetRowCellValue(gridViewRiscos.FocusedRowHandle, "Id");
                // Find first looks among entities the context already tracks and queries the table
                // only when the key is not there, so an entity loaded earlier comes back in its
                // in-memory state.
                var risco = _db.Nr12Riscos.Find(id);
                
                if (risco == null)
                {
                    XtraMessageBox.Show("Risco não encontrado no banco de dados.", "Erro", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // Nothing is saved on cancel, and the entity is unchanged, because the fields are
                // copied back only on OK.
                if (MostrarFormularioRisco(risco))
                {
                    try
                    {
                        _db.SaveChanges();
                        // Reached only after the UPDATE succeeds, so the grid shows the saved
                        // values.
                        CarregarDadosRelacionados();
                        XtraMessageBox.Show("Risco atualizado com sucesso!", "Sucesso", 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (DbUpdateException dbEx)
                    {
                        // Database errors are shown with the provider's inner message. Any other
                        // exception from SaveChanges goes to the outer catch below.
                        var innerEx = dbEx.InnerException;
                        XtraMessageBox.Show(
                            $"Erro ao atualizar risco no banco de dados:{Environment.NewLine}{dbEx.Message}{Environment.NewLine}{Environment.NewLine}Detalhes internos:{Environment.NewLine}{innerEx?.Message ?? "N/A"}",
                            "Erro",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports failures in the row lookup, the Id cast or Find, and errors from saving
                // that are not DbUpdateException.
                XtraMessageBox.Show("Erro ao editar risco:" + Environment.NewLine + ex.Message, "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Deletes the focused risk after a Yes/No confirmation whose default button is No, so
        /// pressing Enter does not delete.
        /// </summary>
        private void ExcluirRisco()
        {
            try
            {
                if (gridViewRiscos.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione um risco para excluir.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                var id = (int)gridViewRiscos.GetRowCellValue(gridViewRiscos.FocusedRowHandle, "Id");
                var risco = _db.Nr12Riscos.Find(id);
                
                // When Find returns null, no confirmation is shown and the method ends without a
                // message.
                if (risco != null && XtraMessageBox.Show("Tem certeza que deseja excluir este risco?" + Environment.NewLine + Environment.NewLine +
                    "Esta ação não pode ser desfeita.", 
                    "Confirmar Exclusão", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Warning, 
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Remove plus SaveChanges deletes immediately, with no soft delete; if the
                    // save fails, the entity goes back to Unchanged in the context.
                    _db.Nr12Riscos.Remove(risco);
                    // After Unchanged is restored, the error is rethrown, so the outer catch shows
                    // it and the reload and success message below are skipped.
                    try { _db.SaveChanges(); }
                    catch { _db.Entry(risco).State = EntityState.Unchanged; throw; }
                    CarregarDadosRelacionados();
                    XtraMessageBox.Show("Risco excluído com sucesso!", "Sucesso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao excluir risco:" + Environment.NewLine + ex.Message, "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Formulário de edição de risco com 9 campos: ID, Item do Risco, Descrição, Tarefa/Operacional, 
        /// Origem, Consequência, Requer Automação, Recomendação Normativa, Recomendação Técnica
        /// </summary>
        private bool MostrarFormularioRisco(Nr12Riscos risco)
        {
            try
            {
                // The dialog receives the entity. On OK, ObterRisco supplies the edited values,
                // and the assignments below copy them onto risco, so in an edit the tracked
                // instance is the one that changes.
                var form = new FormEditarRiscoNR12(risco);
                
                // Only these eight properties are copied. EquipamentoId, DataIdentificacao and any
                // property not listed keep their current values.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Obter os dados atualizados do formulário
                    var riscoAtualizado = form.ObterRisco();
                    
                    // Atualizar os campos do risco original com os valores do formulário
                    risco.ItemRisco = riscoAtualizado.ItemRisco;
                    risco.DescricaoRisco = riscoAtualizado.DescricaoRisco;
                    risco.TarefaOperacional = riscoAtualizado.TarefaOperacional;
                    risco.OrigemRisco = riscoAtualizado.OrigemRisco;
                    risco.Consequencia = riscoAtualizado.Consequencia;
                    risco.RequerAutomaticao = riscoAtualizado.RequerAutomaticao;
                    risco.RecomendacaoNormativa = riscoAtualizado.RecomendacaoNormativa;
                    risco.RecomendacaoTecnica = riscoAtualizado.RecomendacaoTecnica;
                    
                    // A true result tells the caller to save; the values are already on the entity
                    // at this point.
                    return true;
                }
                
                return false;
            }
            catch (Exception ex)
            {
                // An exception while building or showing the dialog is reported here and turned
                // into false, so callers skip the save.
                XtraMessageBox.Show("Erro ao abrir formulário de edição:" + Environment.NewLine + ex.Message, "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        
        #endregion
        
        #region Documentações - Métodos de CRUD
        
        /// <summary>
        /// Replaces the context menu only for row menus with three actions. Other menu types, such
        /// as column headers, keep their default menus because e.Menu is left as it is.
        /// </summary>
        private void GridViewDocumentacoes_PopupMenuShowing(object? sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // The items call the same methods as the other entry points, so each acts on
                // whichever row is focused when it is clicked.
                var menu = new GridViewMenu(gridViewDocumentacoes);
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Nova Documentação", (s, args) => AdicionarDocumentacao()));
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Editar Documentação", (s, args) => EditarDocumentacao()));
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Excluir Documentação", (s, args) => ExcluirDocumentacao()));
                e.Menu = menu;
            }
        }
        
        /// <summary>
        /// With no row focused, EditarDocumentacao shows its own warning instead of opening the
        /// prompts.
        /// </summary>
        private void GridViewDocumentacoes_DoubleClick(object? sender, EventArgs e)
        {
            EditarDocumentacao();
        }
        
        /// <summary>
        /// Follows the same flow as AdicionarRisco for documentation rows: guard, defaults,
        /// prompts, column check, insert. DataEmissao is set to now and is not asked for by the
        /// prompts.
        /// </summary>
        private void AdicionarDocumentacao()
        {
            try
            {
                if (_equipamentoAtual == null || _equipamentoAtual.Id == 0)
                {
                    XtraMessageBox.Show("Selecione um equipamento antes de adicionar documentações.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                
                var novaDoc = new Nr12Documentacoes
                {
                    EquipamentoId = _equipamentoAtual.Id,
                    DataEmissao = DateTime.Now
                };
                
                // MostrarFormularioDocumentacao asks only for type and number. Cancelling either
                // prompt ends the method here with nothing added.
                if (MostrarFormularioDocumentacao(novaDoc))
                {
                    // Garantir que EquipamentoId está definido
                    if (!novaDoc.EquipamentoId.HasValue || novaDoc.EquipamentoId.Value == 0)
                    {
                        novaDoc.EquipamentoId = _equipamentoAtual.Id;
                    }
                    
                    // Garantir que a tabela tem todas as colunas necessárias
                    try
                    {
                        using var conexao = _db.Database.GetDbConnection();
                        conexao.Open();
                        using var comando = conexao.CreateCommand();
                        
                        // Verificar quais colunas existem
                        comando.CommandText = "SELECT name FROM pragma_table_info('nr12_documentacoes') WHERE name IN ('caminho_arquivo', 'arquivo_path')";
                        // ExecuteScalar returns the name from the first matching row, in the
                        // table's column order, or null when neither column exists. Example: a
                        // table with arquivo_path and no caminho_arquivo yields "arquivo_path"; a
                        // table with only caminho_arquivo yields "caminho_arquivo", and no ALTER
                        // runs.
                        var colunaExistente = comando.ExecuteScalar()?.ToString();
                        
                        // When both columns exist and arquivo_path comes first, this branch runs
                        // too. The ALTER then fails as a duplicate column, and the empty catch
                        // ignores the failure.
                        if (colunaExistente == "arquivo_path")
                        {
                            // Se a tabela tem arquivo_path (schema antigo), criar caminho_arquivo
                            try
                            {
                                // Only caminho_arquivo is added; arquivo_path stays in the table
                                // and nothing is copied between the two columns.
                                _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_documentacoes ADD COLUMN caminho_arquivo TEXT(500)");
                                System.Diagnostics.Debug.WriteLine(">>> Coluna caminho_arquivo adicionada (substituindo arquivo_path)");
                            }
                            catch
                            {
                                // Se der erro, pode ser que já tenha sido adicionada
                            }
                        }
                        else if (colunaExistente == null)
                        {
                            // Ambas não existem, adicionar caminho_arquivo
                            _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_documentacoes ADD COLUMN caminho_arquivo TEXT(500)");
                            // The ALTER in this branch has no inner try. If it fails, control goes
                            // to the outer catch, and the numero_documento, data_validade and
                            // observacoes checks below are not made.
                            System.Diagnostics.Debug.WriteLine(">>> Coluna caminho_arquivo adicionada");
                        }
                        
                        // Verificar e adicionar outras colunas necessárias
                        comando.CommandText = "SELECT name FROM pragma_table_info('nr12_documentacoes') WHERE name = 'numero_documento'";
                        // Each check reuses comando with a new query and adds the column only when
                        // no row matches. These ALTER statements are not wrapped one by one, so
                        // the first failure skips the checks after it.
                        if (comando.ExecuteScalar() == null)
                        {
                            _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_documentacoes ADD COLUMN numero_documento TEXT(100)");
                        }
                        
                        comando.CommandText = "SELECT name FROM pragma_table_info('nr12_documentacoes') WHERE name = 'data_validade'";
                        if (comando.ExecuteScalar() == null)
                        {
                            _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_documentacoes ADD COLUMN data_validade DATE");
                        }
                        
                        comando.CommandText = "SELECT name FROM pragma_table_info('nr12_documentacoes') WHERE name = 'observacoes'";
                        if (comando.ExecuteScalar() == null)
                        {
                            _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_documentacoes ADD COLUMN observacoes TEXT");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Column-check failures are only logged, and the insert below is tried
                        // anyway.
                        System.Diagnostics.Debug.WriteLine($">>> Aviso ao verificar colunas: {ex.Message}");
                        // Continuar mesmo se houver erro
                    }
                    
                    // Added after the column check, so the INSERT runs against any columns just
                    // created.
                    _db.Nr12Documentacoes.Add(novaDoc);
                    try
                    {
                        _db.SaveChanges();
                        CarregarDadosRelacionados();
                        XtraMessageBox.Show("Documentação adicionada com sucesso!", "Sucesso", 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (DbUpdateException dbEx)
                    {
                        var innerEx = dbEx.InnerException;
                        // Detaching removes the failed entity from the context, so a later
                        // SaveChanges on _db does not try to insert it again.
                        _db.Entry(novaDoc).State = EntityState.Detached;
                        System.Diagnostics.Debug.WriteLine($">>> ERRO ao salvar documentação: {dbEx.Message}");
                        System.Diagnostics.Debug.WriteLine($">>> Inner: {innerEx?.Message ?? "N/A"}");
                        XtraMessageBox.Show(
                            $"Erro ao salvar documentação no banco de dados:{Environment.NewLine}{dbEx.Message}{Environment.NewLine}{Environment.NewLine}Detalhes internos:{Environment.NewLine}{innerEx?.Message ?? "N/A"}",
                            "Erro",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the save handler, such as one raised by the prompts,
                // and shows the message together with the inner message.
                System.Diagnostics.Debug.WriteLine($">>> ERRO ao adicionar documentação: {ex.Message}");
                System.Diagnostics.Debug.WriteLine($">>> Inner: {ex.InnerException?.Message ?? "N/A"}");
                XtraMessageBox.Show(
                    $"Erro ao adicionar documentação:{Environment.NewLine}{ex.Message}{Environment.NewLine}{Environment.NewLine}Detalhes:{Environment.NewLine}{ex.InnerException?.Message ?? "N/A"}",
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Edits the focused documentation row. A row that Find cannot load ends without a message.
        /// Save errors go straight to the outer catch, which shows only the outer message.
        /// </summary>
        private void EditarDocumentacao()
        {
            try
            {
                if (gridViewDocumentacoes.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione uma documentação para editar.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                var id = (int)gridViewDocumentacoes.GetRowCellValue(gridViewDocumentacoes.FocusedRowHandle, "Id");
                var doc = _db.Nr12Documentacoes.Find(id);
                
                // The && stops evaluation early, so the prompts open only when Find returned an
                // entity.
                if (doc != null && MostrarFormularioDocumentacao(doc))
                {
                    // The change tracker compares the entity with the values it was loaded with,
                    // so accepting the prompts without changing the text sends no UPDATE.
                    _db.SaveChanges();
                    CarregarDadosRelacionados();
                    XtraMessageBox.Show("Documentação atualizada com sucesso!", "Sucesso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao editar documentação:" + Environment.NewLine + ex.Message, "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Uses the same confirm-then-delete flow as ExcluirRisco, applied to documentation rows.
        /// </summary>
        private void ExcluirDocumentacao()
        {
            try
            {
                if (gridViewDocumentacoes.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione uma documentação para excluir.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                var id = (int)gridViewDocumentacoes.GetRowCellValue(gridViewDocumentacoes.FocusedRowHandle, "Id");
                var doc = _db.Nr12Documentacoes.Find(id);
                
                if (doc != null && XtraMessageBox.Show("Tem certeza que deseja excluir esta documentação?" + Environment.NewLine + Environment.NewLine +
                    "Esta ação não pode ser desfeita.", 
                    "Confirmar Exclusão", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Warning, 
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    _db.Nr12Documentacoes.Remove(doc);
                    // On failure, the entity goes back to Unchanged and the error is rethrown. The
                    // outer catch then shows it, and the reload and success message are skipped.
                    try { _db.SaveChanges(); }
                    catch { _db.Entry(doc).State = EntityState.Unchanged; throw; }
                    CarregarDadosRelacionados();
                    XtraMessageBox.Show("Documentação excluída com sucesso!", "Sucesso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao excluir documentação:" + Environment.NewLine + ex.Message, "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Collects the document type and number with two input boxes, each filled in advance with
        /// the current value or with empty text.
        /// </summary>
        private bool MostrarFormularioDocumentacao(Nr12Documentacoes documentacao)
        {
            var tipo = XtraInputBox.Show("Tipo de Documento:", "Editar Documentação", documentacao.TipoDocumento ?? "");
            // A null result is treated as cancel. The entity stays untouched even if the second
            // prompt is cancelled, because both values are assigned only after both prompts
            // return.
            if (tipo == null) return false;
            
            var numero = XtraInputBox.Show("Número do Documento:", "Editar Documentação", documentacao.NumeroDocumento ?? "");
            if (numero == null) return false;
            
            // Empty strings are accepted and stored as typed; nothing here checks the content.
            documentacao.TipoDocumento = tipo;
            documentacao.NumeroDocumento = numero;
            
            return true;
        }
        
        #endregion
        
        #region Dispositivos de Segurança - Métodos de CRUD
        
        /// <summary>
        /// Builds the same row-only context menu as for documentation, here bound to the
        /// safety-device actions.
        /// </summary>
        private void GridViewDispositivosSeguranca_PopupMenuShowing(object? sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                var menu = new GridViewMenu(gridViewDispositivosSeguranca);
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Novo Dispositivo", (s, args) => AdicionarDispositivoSeguranca()));
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Editar Dispositivo", (s, args) => EditarDispositivoSeguranca()));
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Excluir Dispositivo", (s, args) => ExcluirDispositivoSeguranca()));
                e.Menu = menu;
            }
        }
        
        /// <summary>
        /// With no row focused, EditarDispositivoSeguranca shows its own warning.
        /// </summary>
        private void GridViewDispositivosSeguranca_DoubleClick(object? sender, EventArgs e)
        {
            EditarDispositivoSeguranca();
        }
        
        /// <summary>
        /// Inserts a safety device through the same sequence as the other two add methods.
        /// DataInstalacao defaults to now, and the prompts ask only for type and model.
        /// </summary>
        private void AdicionarDispositivoSeguranca()
        {
            try
            {
                if (_equipamentoAtual == null || _equipamentoAtual.Id == 0)
                {
                    XtraMessageBox.Show("Selecione um equipamento antes de adicionar dispositivos de segurança.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                
                var novoDispositivo = new Nr12DispositivosSeguranca
                {
                    EquipamentoId = _equipamentoAtual.Id,
                    DataInstalacao = DateTime.Now
                };
                
                // False when either prompt is cancelled, in which case nothing is added to the
                // context.
                if (MostrarFormularioDispositivoSeguranca(novoDispositivo))
                {
                    // Garantir que EquipamentoId está definido
                    if (!novoDispositivo.EquipamentoId.HasValue || novoDispositivo.EquipamentoId.Value == 0)
                    {
                        novoDispositivo.EquipamentoId = _equipamentoAtual.Id;
                    }
                    
                    // Garantir que a tabela tem todas as colunas necessárias
                    try
                    {
                        using var conexao = _db.Database.GetDbConnection();
                        conexao.Open();
                        using var comando = conexao.CreateCommand();
                        
                        // Verificar e adicionar colunas se não existirem
                        var colunasNecessarias = new Dictionary<string, string>
                        {
                            { "data_instalacao", "DATE" },
                            { "modelo", "TEXT(255)" },
                            { "fabricante", "TEXT(255)" },
                            { "numero_serie", "TEXT(255)" },
                            { "data_ultima_calibracao", "DATE" },
                            { "data_proxima_calibracao", "DATE" },
                            { "observacoes", "TEXT" }
                        };
                        
                        // Checks the seven columns in dictionary order, one query each. Because
                        // the ALTER is not wrapped per column, a failure on modelo, for example,
                        // leaves fabricante and every later column unchecked until the next add.
                        foreach (var coluna in colunasNecessarias)
                        {
                            // The name in the query comes from the fixed dictionary keys.
                            // ExecuteScalar returns null when no column has that name.
                            comando.CommandText = $"SELECT name FROM pragma_table_info('nr12_dispositivos_seguranca') WHERE name = '{coluna.Key}'";
                            if (comando.ExecuteScalar() == null)
                            {
                                System.Diagnostics.Debug.WriteLine($">>> Coluna {coluna.Key} não encontrada. Tentando adicionar...");
                                _db.Database.ExecuteSqlRaw($"ALTER TABLE nr12_dispositivos_seguranca ADD COLUMN {coluna.Key} {coluna.Value}");
                                System.Diagnostics.Debug.WriteLine($">>> Coluna {coluna.Key} adicionada com sucesso");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine($">>> Aviso ao verificar colunas: {ex.Message}");
                        // Continuar mesmo se houver erro
                    }
                    
                    // Added after the column check, so the INSERT runs against any columns just
                    // created.
                    _db.Nr12DispositivosSeguranca.Add(novoDispositivo);
                    try
                    {
                        _db.SaveChanges();
                        CarregarDadosRelacionados();
                        XtraMessageBox.Show("Dispositivo de segurança adicionado com sucesso!", "Sucesso", 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (DbUpdateException dbEx)
                    {
                        var innerEx = dbEx.InnerException;
                        // Detached after a failed insert so the entity is not sent again by a
                        // later SaveChanges on _db.
                        _db.Entry(novoDispositivo).State = EntityState.Detached;
                        System.Diagnostics.Debug.WriteLine($">>> ERRO ao salvar dispositivo: {dbEx.Message}");
                        System.Diagnostics.Debug.WriteLine($">>> Inner: {innerEx?.Message ?? "N/A"}");
                        XtraMessageBox.Show(
                            $"Erro ao salvar dispositivo de segurança no banco de dados:{Environment.NewLine}{dbEx.Message}{Environment.NewLine}{Environment.NewLine}Detalhes internos:{Environment.NewLine}{innerEx?.Message ?? "N/A"}",
                            "Erro",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($">>> ERRO ao adicionar dispositivo: {ex.Message}");
                System.Diagnostics.Debug.WriteLine($">>> Inner: {ex.InnerException?.Message ?? "N/A"}");
                XtraMessageBox.Show(
                    $"Erro ao adicionar dispositivo de segurança:{Environment.NewLine}{ex.Message}{Environment.NewLine}{Environment.NewLine}Detalhes:{Environment.NewLine}{ex.InnerException?.Message ?? "N/A"}",
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Edits the focused safety device. A row that Find cannot load ends without a message, and
        /// any save error is shown by the outer catch.
        /// </summary>
        private void EditarDispositivoSeguranca()
        {
            try
            {
                if (gridViewDispositivosSeguranca.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione um dispositivo de segurança para editar.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                var id = (int)gridViewDispositivosSeguranca.GetRowCellValue(gridViewDispositivosSeguranca.FocusedRowHandle, "Id");
                var dispositivo = _db.Nr12DispositivosSeguranca.Find(id);
                
                // The && stops evaluation early, so the prompts open only when the device was
                // found.
                if (dispositivo != null && MostrarFormularioDispositivoSeguranca(dispositivo))
                {
                    // Writes the new type and model through the tracked entity. If the values are
                    // unchanged, no UPDATE is sent.
                    _db.SaveChanges();
                    CarregarDadosRelacionados();
                    XtraMessageBox.Show("Dispositivo de segurança atualizado com sucesso!", "Sucesso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao editar dispositivo de segurança:" + Environment.NewLine + ex.Message, "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Uses the same confirm-then-delete flow as the other two lists, with No as the default
        /// button.
        /// </summary>
        private void ExcluirDispositivoSeguranca()
        {
            try
            {
                if (gridViewDispositivosSeguranca.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione um dispositivo de segurança para excluir.", "Aviso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                var id = (int)gridViewDispositivosSeguranca.GetRowCellValue(gridViewDispositivosSeguranca.FocusedRowHandle, "Id");
                var dispositivo = _db.Nr12DispositivosSeguranca.Find(id);
                
                if (dispositivo != null && XtraMessageBox.Show("Tem certeza que deseja excluir este dispositivo de segurança?" + Environment.NewLine + Environment.NewLine +
                    "Esta ação não pode ser desfeita.", 
                    "Confirmar Exclusão", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Warning, 
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    _db.Nr12DispositivosSeguranca.Remove(dispositivo);
                    // A failed delete restores Unchanged and rethrows to the outer catch, so the
                    // grid is not reloaded and no success message appears.
                    try { _db.SaveChanges(); }
                    catch { _db.Entry(dispositivo).State = EntityState.Unchanged; throw; }
                    CarregarDadosRelacionados();
                    XtraMessageBox.Show("Dispositivo de segurança excluído com sucesso!", "Sucesso", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao excluir dispositivo de segurança:" + Environment.NewLine + ex.Message, "Erro", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Asks for type and model, each filled in advance with the current value or empty text.
        /// Nothing on the entity changes unless both prompts return a value.
        /// </summary>
        private bool MostrarFormularioDispositivoSeguranca(Nr12DispositivosSeguranca dispositivo)
        {
            var tipo = XtraInputBox.Show("Tipo de Dispositivo:", "Editar Dispositivo de Segurança", dispositivo.TipoDispositivo ?? "");
            if (tipo == null) return false;
            
            var modelo = XtraInputBox.Show("Modelo:", "Editar Dispositivo de Segurança", dispositivo.Modelo ?? "");
            if (modelo == null) return false;
            
            dispositivo.TipoDispositivo = tipo;
            dispositivo.Modelo = modelo;
            
            // A true result means both properties were set and the caller should save.
            return true;
        }
        
        #endregion
    }
}
