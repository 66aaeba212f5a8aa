/*
 * Adds, edits and deletes training records for the current NR12 equipment, wires the documentation
 * and safety-device buttons, sets up the risk grid, and releases resources on close. Training
 * actions can start from the grid's row context menu, a double-click or the tab buttons; edit and
 * delete act on the grid's focused row. All three actions go through the form's shared _db
 * context. Each successful save is followed by CarregarDadosRelacionados and a confirmation box.
 * Adding needs a current equipment with a non-zero Id, collects two text fields through input
 * boxes, and makes sure the SQLite table has the expected columns before inserting.
 */
using Gestao.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.Utils;

namespace Gestao.View.nr_12
{
    /// <summary>
    /// Formulário específico para NR12 - Equipamentos
    /// </summary>
    public partial class FormEquipamentosNR12 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaces the grid's menu only when the user right-clicks a data row, so other menu types
        /// such as column headers keep their default menus.
        /// </summary>
        private void GridViewTreinamentos_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                // A new menu is built on every right-click, and its three items call the same
                // methods as the tab buttons.
                var menu = new DevExpress.XtraGrid.Menu.GridViewMenu(gridViewTreinamentos);
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Novo Treinamento", (s, args) => AdicionarTreinamento()));
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Editar Treinamento", (s, args) => EditarTreinamento()));
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Excluir Treinamento", (s, args) => ExcluirTreinamento()));
                e.Menu = menu;
            }
        }

        /// <summary>
        /// A double-click anywhere on the view goes to EditarTreinamento, which itself checks for a
        /// focused row, so double-clicking empty space only shows the selection warning.
        /// </summary>
        private void GridViewTreinamentos_DoubleClick(object sender, EventArgs e)
        {
            EditarTreinamento();
        }

        private void AdicionarTreinamento()
        {
            try
            {
                // An equipment whose Id is still 0 is refused like having none, because the new
                // record's EquipamentoId would then point at no row.
                if (_equipamentoAtual == null || _equipamentoAtual.Id == 0)
                {
                    XtraMessageBox.Show("Selecione um equipamento antes de adicionar treinamentos.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The new record is pre-filled with the equipment key and the current time, so the
                // input dialogs only need to supply type and description.
                var novoTreinamento = new Nr12Treinamentos
                {
                    EquipamentoId = _equipamentoAtual.Id,
                    DataTreinamento = DateTime.Now
                };

                // Mostrar formulário de edição inline (simplificado)
                if (MostrarFormularioTreinamento(novoTreinamento))
                {
                    // Garantir que EquipamentoId está definido antes de salvar
                    if (!novoTreinamento.EquipamentoId.HasValue || novoTreinamento.EquipamentoId.Value == 0)
                    {
                        // MostrarFormularioTreinamento writes only TipoTreinamento and Descricao,
                        // so this fallback and the date fallback below act only if those two
                        // values were cleared some other way.
                        novoTreinamento.EquipamentoId = _equipamentoAtual.Id;
                    }
                    // Garantir que DataTreinamento está definido
                    if (!novoTreinamento.DataTreinamento.HasValue)
                    {
                        novoTreinamento.DataTreinamento = DateTime.Now;
                    }
                    
                    // Verificar se as novas colunas existem na tabela e criar se necessário
                    try
                    {
                        using (var connection = _db.Database.GetDbConnection())
                        {
                            connection.Open();
                            using (var command = connection.CreateCommand())
                            {
                                // Verificar quais colunas existem
                                var colunasNecessarias = new Dictionary<string, string>
                                {
                                    { "data_treinamento", "DATE" },
                                    { "data_validade", "DATE" },
                                    { "tipo_treinamento", "TEXT(100)" },
                                    { "descricao", "TEXT" },
                                    { "instrutor", "TEXT(255)" },
                                    { "participantes", "TEXT" },
                                    { "certificado_path", "TEXT(500)" },
                                    { "caminho_arquivo", "TEXT(500)" },
                                    { "observacoes", "TEXT" }
                                };
                                
                                foreach (var coluna in colunasNecessarias)
                                {
                                    command.CommandText = $"SELECT name FROM pragma_table_info('nr12_treinamentos') WHERE name = '{coluna.Key}'";
                                    var resultado = command.ExecuteScalar();
                                    
                                    // ExecuteScalar returns null when the query yields no row,
                                    // which here means the column is missing; for example, if only
                                    // data_treinamento exists, the other eight columns are each
                                    // sent an ALTER TABLE.
                                    if (resultado == null)
                                    {
                                        // Coluna não existe, criar
                                        try
                                        {
                                            // A failure adding one column is swallowed, so the
                                            // loop goes on to the remaining columns.
                                            _db.Database.ExecuteSqlRaw($"ALTER TABLE nr12_treinamentos ADD COLUMN {coluna.Key} {coluna.Value}");
                                        }
                                        catch (Exception)
                                        {
                                            // Coluna pode já existir ou erro ao criar
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Continuar mesmo se não conseguir verificar/criar colunas
                    }
                    
                    // The entity becomes tracked as Added only after the schema check, and nothing
                    // is written until SaveChanges.
                    _db.Nr12Treinamentos.Add(novoTreinamento);
                    
                    // Salvar e capturar erros detalhados
                    try
                    {
                        _db.SaveChanges();
                        CarregarDadosRelacionados();
                        XtraMessageBox.Show("Treinamento adicionado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Microsoft.EntityFrameworkCore.DbUpdateException dbEx)
                    {
                        // Detaching the failed entity stops the shared context from trying to
                        // insert it again on the next SaveChanges from edit or delete.
                        _db.Entry(novoTreinamento).State = EntityState.Detached;
                        // Capturar erro de banco de dados específico
                        var innerException = dbEx.InnerException;
                        // The message joins the EF error text with its inner exception, which
                        // usually carries the database's own error, and shows N/A when there is
                        // none.
                        var erroMsg = $"Erro ao salvar treinamento no banco de dados:{Environment.NewLine}";
                        erroMsg += $"{dbEx.Message}{Environment.NewLine}{Environment.NewLine}";
                        erroMsg += $"Detalhes internos:{Environment.NewLine}{innerException?.Message ?? "N/A"}";
                        XtraMessageBox.Show(erroMsg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch handles failures outside the save block, such as an exception
                // thrown from the input dialogs.
                var innerEx = ex.InnerException;
                var mensagemErro = $"Erro ao adicionar treinamento:{Environment.NewLine}{ex.Message}{Environment.NewLine}{Environment.NewLine}Detalhes:{Environment.NewLine}{innerEx?.Message ?? "N/A"}";
                XtraMessageBox.Show(mensagemErro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void EditarTreinamento()
        {
            try
            {
                // A negative handle means no data row is focused, for example when the grid is
                // empty or a group row is focused.
                if (gridViewTreinamentos.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione um treinamento para editar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The hidden Id column gives the key, and Find returns the context's tracked
                // instance when it has one, so the changes made by the dialog are what SaveChanges
                // writes.
                var treinamentoId = (int)gridViewTreinamentos.GetRowCellValue(gridViewTreinamentos.FocusedRowHandle, "Id");
                var treinamento = _db.Nr12Treinamentos.Find(treinamentoId);

                if (treinamento != null)
                {
                    // The record is saved only if the user confirmed both input boxes; cancelling
                    // leaves the grid unchanged.
                    if (MostrarFormularioTreinamento(treinamento))
                    {
                        _db.SaveChanges();
                        CarregarDadosRelacionados();
                        XtraMessageBox.Show("Treinamento atualizado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao editar treinamento:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ExcluirTreinamento()
        {
            try
            {
                if (gridViewTreinamentos.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione um treinamento para excluir.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The record is re-fetched by key rather than taken from the grid row, so Remove
                // acts on an entity the context tracks.
                var treinamentoId = (int)gridViewTreinamentos.GetRowCellValue(gridViewTreinamentos.FocusedRowHandle, "Id");
                var treinamento = _db.Nr12Treinamentos.Find(treinamentoId);

                if (treinamento != null)
                {
                    // Button2 makes No the default, so pressing Enter does not delete.
                    var result = XtraMessageBox.Show(
                        $"Tem certeza que deseja excluir este treinamento?{Environment.NewLine}{Environment.NewLine}Esta ação não pode ser desfeita.", 
                        "Confirmar Exclusão", 
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        _db.Nr12Treinamentos.Remove(treinamento);
                        // If SaveChanges fails, resetting the entity to Unchanged stops a later
                        // SaveChanges from retrying the delete; the rethrow sends the error to the
                        // catch below.
                        try { _db.SaveChanges(); }
                        catch { _db.Entry(treinamento).State = EntityState.Unchanged; throw; }
                        CarregarDadosRelacionados();
                        XtraMessageBox.Show("Treinamento excluído com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao excluir treinamento:{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool MostrarFormularioTreinamento(Nr12Treinamentos treinamento)
        {
            // Formulário simplificado usando InputBox
            var tipo = XtraInputBox.Show("Tipo de Treinamento:", "Editar Treinamento", treinamento.TipoTreinamento ?? "");
            // A null return is treated as cancel, and it stops the method before either property
            // is written, so cancelling the second box also leaves TipoTreinamento unchanged.
            if (tipo == null) return false;
            
            var descricao = XtraInputBox.Show("Descrição:", "Editar Treinamento", treinamento.Descricao ?? "");
            if (descricao == null) return false;
            
            // Both properties are written only after both boxes return, so the record is updated
            // as a whole or not at all.
            treinamento.TipoTreinamento = tipo;
            treinamento.Descricao = descricao;
            
            return true;
        }

        private void BtnNovoDocumentacao_Click(object sender, EventArgs e)
        {
            AdicionarDocumentacao();
        }

        private void BtnEditarDocumentacao_Click(object sender, EventArgs e)
        {
            EditarDocumentacao();
        }

        private void BtnExcluirDocumentacao_Click(object sender, EventArgs e)
        {
            ExcluirDocumentacao();
        }

        /// <summary>
        /// Cancel and Save both put the documentation buttons back to browse state: new, edit and
        /// delete shown, cancel and save hidden.
        /// </summary>
        private void BtnCancelarDocumentacao_Click(object sender, EventArgs e)
        {
            btnNovoDocumentacao.Visible = true;
            btnEditarDocumentacao.Visible = true;
            btnExcluirDocumentacao.Visible = true;
            btnCancelarDocumentacao.Visible = false;
            btnSalvarDocumentacao.Visible = false;
        }

        private void BtnSalvarDocumentacao_Click(object sender, EventArgs e)
        {
            btnNovoDocumentacao.Visible = true;
            btnEditarDocumentacao.Visible = true;
            btnExcluirDocumentacao.Visible = true;
            btnCancelarDocumentacao.Visible = false;
            btnSalvarDocumentacao.Visible = false;
        }

        private void BtnNovoDispositivoSeguranca_Click(object sender, EventArgs e)
        {
            AdicionarDispositivoSeguranca();
        }

        private void BtnEditarDispositivoSeguranca_Click(object sender, EventArgs e)
        {
            EditarDispositivoSeguranca();
        }

        private void BtnExcluirDispositivoSeguranca_Click(object sender, EventArgs e)
        {
            ExcluirDispositivoSeguranca();
        }

        /// <summary>
        /// Cancel and Save both put the safety-device buttons back to browse state: new, edit and
        /// delete shown, cancel and save hidden.
        /// </summary>
        private void BtnCancelarDispositivoSeguranca_Click(object sender, EventArgs e)
        {
            btnNovoDispositivoSeguranca.Visible = true;
            btnEditarDispositivoSeguranca.Visible = true;
            btnExcluirDispositivoSeguranca.Visible = true;
            btnCancelarDispositivoSeguranca.Visible = false;
            btnSalvarDispositivoSeguranca.Visible = false;
        }

        private void BtnSalvarDispositivoSeguranca_Click(object sender, EventArgs e)
        {
            btnNovoDispositivoSeguranca.Visible = true;
            btnEditarDispositivoSeguranca.Visible = true;
            btnExcluirDispositivoSeguranca.Visible = true;
            btnCancelarDispositivoSeguranca.Visible = false;
            btnSalvarDispositivoSeguranca.Visible = false;
        }

        private void BtnNovoTreinamento_Click(object sender, EventArgs e)
        {
            AdicionarTreinamento();
        }

        private void BtnEditarTreinamento_Click(object sender, EventArgs e)
        {
            EditarTreinamento();
        }

        private void BtnExcluirTreinamento_Click(object sender, EventArgs e)
        {
            ExcluirTreinamento();
        }

        /// <summary>
        /// Cancel and Save both put the training buttons back to browse state: new, edit and delete
        /// shown, cancel and save hidden.
        /// </summary>
        private void BtnCancelarTreinamento_Click(object sender, EventArgs e)
        {
            btnNovoTreinamento.Visible = true;
            btnEditarTreinamento.Visible = true;
            btnExcluirTreinamento.Visible = true;
            btnCancelarTreinamento.Visible = false;
            btnSalvarTreinamento.Visible = false;
        }

        private void BtnSalvarTreinamento_Click(object sender, EventArgs e)
        {
            btnNovoTreinamento.Visible = true;
            btnEditarTreinamento.Visible = true;
            btnExcluirTreinamento.Visible = true;
            btnCancelarTreinamento.Visible = false;
            btnSalvarTreinamento.Visible = false;
        }

        private void ConfigurarGridRiscos()
        {
            try
            {
                // Clearing first means each call rebuilds the column set from scratch rather than
                // appending duplicate fields.
                gridViewRiscos.Columns.Clear();
                
                // Id is added but hidden, so the value stays available to code reading the row
                // while users never see it.
                var colId = gridViewRiscos.Columns.AddField(nameof(Nr12Riscos.Id));
                colId.Visible = false;
                
                var colTitulo = gridViewRiscos.Columns.AddField(nameof(Nr12Riscos.ItemRisco));
                colTitulo.Caption = "Título";
                colTitulo.Visible = true;
                colTitulo.VisibleIndex = 0;
                colTitulo.Width = 200;
                
                var colRequerAutomacao = gridViewRiscos.Columns.AddField(nameof(Nr12Riscos.RequerAutomaticao));
                colRequerAutomacao.Caption = "Requer Automação";
                colRequerAutomacao.Visible = true;
                colRequerAutomacao.VisibleIndex = 1;
                colRequerAutomacao.Width = 120;
                
                // Editor de checkbox para coluna boolean
                var riCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                // The check-box editor shows the nullable flag as a tick box instead of text.
                colRequerAutomacao.ColumnEdit = riCheckEdit;
                if (!gridControlRiscos.RepositoryItems.Contains(riCheckEdit))
                {
                    gridControlRiscos.RepositoryItems.Add(riCheckEdit);
                }
                
                var colHrnAtual = gridViewRiscos.Columns.AddField(nameof(Nr12Riscos.HrnAtual));
                colHrnAtual.Caption = "HRN Atual";
                colHrnAtual.Visible = true;
                colHrnAtual.VisibleIndex = 2;
                colHrnAtual.Width = 100;
                colHrnAtual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // F6 shows six decimal places, so an HRN of 2.5 appears as 2.500000.
                colHrnAtual.DisplayFormat.FormatString = "F6";
                
                var colCategoria = gridViewRiscos.Columns.AddField(nameof(Nr12Riscos.CategoriaRisco));
                colCategoria.Caption = "Categoria";
                colCategoria.Visible = true;
                colCategoria.VisibleIndex = 3;
                colCategoria.Width = 100;
                
                var colSil = gridViewRiscos.Columns.AddField(nameof(Nr12Riscos.Sil));
                colSil.Caption = "SIL";
                colSil.Visible = true;
                colSil.VisibleIndex = 4;
                colSil.Width = 80;
                
                var colPlr = gridViewRiscos.Columns.AddField(nameof(Nr12Riscos.Plr));
                colPlr.Caption = "PLr";
                colPlr.Visible = true;
                colPlr.VisibleIndex = 5;
                colPlr.Width = 80;
                
                // The style handler runs for every cell as it is drawn and reads the whole row
                // object, so the highlight follows the data after each reload.
                gridViewRiscos.RowCellStyle += (s, e) =>
                {
                    // GetRow returns no Nr12Riscos for rows that are not data rows, so risco can
                    // be null and no styling is applied to them.
                    var risco = gridViewRiscos.GetRow(e.RowHandle) as Nr12Riscos;
                    if (risco != null)
                    {
                        // The comparison with true also treats a null flag as not requiring
                        // automation, so only rows explicitly set to true get the light-yellow
                        // background on every cell.
                        if (risco.RequerAutomaticao == true)
                        {
                            e.Appearance.BackColor = Color.LightYellow;
                        }
                    }
                    
                    // Category, SIL and PLr values are hidden on rows that do not require
                    // automation; the columns themselves stay visible.
                    if (e.Column == colCategoria || e.Column == colSil || e.Column == colPlr)
                    {
                        if (risco != null && risco.RequerAutomaticao != true)
                        {
                            e.Appearance.ForeColor = Color.Transparent;
                        }
                        else if (risco != null)
                        {
                            // Rows that require automation keep their normal colors, and this
                            // branch also sets the column's Visible flag on.
                            e.Column.Visible = true;
                        }
                    }
                };
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The shared context is disposed before the base handler runs, and any exception in either
        /// step is swallowed so closing is not interrupted.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                _db?.Dispose();
                base.OnFormClosing(e);
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup: the components container is disposed only on an explicit
            // Dispose, not when called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
