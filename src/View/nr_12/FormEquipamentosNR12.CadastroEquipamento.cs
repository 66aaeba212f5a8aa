using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.Models;
using Gestao.Services;

namespace Gestao.View.nr_12
{
    /// <summary>
    /// Tela de cadastro de Equipamentos NR-12
    /// </summary>
    public partial class FormEquipamentosNR12 : XtraForm
    {
        /// <summary>
        /// Carrega a lista de equipamentos
        /// </summary>
        private void CarregarEquipamentos()
        {
            try
            {
                _carregando = true;

                // Garantir que as colunas tag e tipo_equipamento existam no banco
                try
                {
                    _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_equipamentos ADD COLUMN tag TEXT(50)");
                }
                catch { } // Coluna já existe, ignorar erro
                try
                {
                    _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_equipamentos ADD COLUMN tipo_equipamento TEXT(100)");
                }
                catch { } // Coluna já existe, ignorar erro
                try
                {
                    _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_equipamentos ADD COLUMN descricao TEXT(500)");
                }
                catch { } // Coluna já existe, ignorar erro
                try
                {
                    _db.Database.ExecuteSqlRaw("ALTER TABLE nr12_equipamentos ADD COLUMN foto_panoramica TEXT(500)");
                }
                catch { } // Coluna já existe, ignorar erro

                // Usar SQL raw para garantir que todas as colunas sejam lidas corretamente
                var sql = @"
                    SELECT 
                        id, 
                        area_id, 
                        nome, 
                        modelo, 
                        fabricante, 
                        ano_fabricacao, 
                        numero_serie,
                        potencia, 
                        tipo_acionamento,
                        COALESCE(tag, '') as tag,
                        COALESCE(tipo_equipamento, '') as tipo_equipamento,
                        COALESCE(descricao, '') as descricao,
                        COALESCE(foto_panoramica, '') as foto_panoramica,
                        COALESCE(data_cadastro, datetime('now')) as data_cadastro,
                        COALESCE(data_modificacao, datetime('now')) as data_modificacao
                    FROM nr12_equipamentos
                ";
                
                var equipamentos = _db.Set<Gestao.Models.Nr12Equipamentos>()
                    .FromSqlRaw(sql)
                    .AsNoTracking()
                    .ToList();

                // Carregar relacionamentos manualmente
                var areaIds = equipamentos
                    .Where(e => e.AreaId.HasValue)
                    .Select(e => e.AreaId!.Value)
                    .Distinct()
                    .ToList();

                var areas = _db.Areas
                    .AsNoTracking()
                    .Where(a => areaIds.Contains(a.Id))
                    .ToList();

                var clienteIds = areas
                    .Where(a => a.IdCli.HasValue)
                    .Select(a => a.IdCli!.Value)
                    .Distinct()
                    .ToList();

                var clientes = _db.Clientes
                    .AsNoTracking()
                    .Where(c => clienteIds.Contains(c.Id))
                    .ToList();

                // Criar dicionários para acesso rápido
                var areasDict = areas.ToDictionary(a => a.Id);
                var clientesDict = clientes.ToDictionary(c => c.Id);

                // Projetar para anonymous type
                var listaEquipamentos = equipamentos
                    .Select(e =>
                    {
                        var area = e.AreaId.HasValue && areasDict.ContainsKey(e.AreaId.Value) ? areasDict[e.AreaId.Value] : null;
                        var cliente = area?.IdCli.HasValue == true && clientesDict.ContainsKey(area.IdCli!.Value) ? clientesDict[area.IdCli.Value] : null;
                        
                                // Converter para anonymous type
                                return new
                                {
                                    Id = e.Id,
                                    ClienteNome = cliente != null ? cliente.Razao : "N/A",
                                    AreaNome = area == null ? "N/A" : string.IsNullOrWhiteSpace(area.Area1) ? area.Regiao ?? "N/A" : area.Area1,
                                    Tag = e.Tag ?? "",
                                    TipoEquipamento = e.TipoEquipamento ?? "",
                                    Descricao = e.Descricao ?? "",
                                    Nome = e.Nome ?? "",
                                    Modelo = e.Modelo ?? "",
                                    Fabricante = e.Fabricante ?? "",
                                    AnoFabricacao = e.AnoFabricacao,
                                    NumeroSerie = e.NumeroSerie ?? "",
                                    Potencia = e.Potencia ?? "",
                                    TipoAcionamento = e.TipoAcionamento ?? "",
                                    AreaId = e.AreaId
                                };
                    })
                    .OrderBy(e => e.ClienteNome)
                    .ThenBy(e => e.AreaNome)
                    .ThenBy(e => e.Tag)
                    .ThenBy(e => e.TipoEquipamento)
                    .ToList();

                // Log para debug
                if (listaEquipamentos.Count > 0)
                {
                    var primeiro = listaEquipamentos[0];
#if DEBUG
                    System.Diagnostics.Debug.WriteLine($"Primeiro equipamento - Tag: '{primeiro.Tag}', Tipo: '{primeiro.TipoEquipamento}', Descricao: '{primeiro.Descricao}'");
#endif
                }

            // Garantir que o GridView está associado ao GridControl
            if (gridControlEquipamentos.MainView != gridViewEquipamentos)
            {
                gridControlEquipamentos.MainView = gridViewEquipamentos;
            }

            // Verificar colunas do GridView
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewEquipamentos.Columns)
            {
                var fieldName = col.FieldName;
                var caption = col.Caption;
                // Se o FieldName for vazio ou "UnboundColumn", a coluna pode não estar usando o campo correto
                if (string.IsNullOrEmpty(fieldName))
                {
#if DEBUG
                    System.Diagnostics.Debug.WriteLine($"AVISO: Coluna '{caption}' não tem FieldName definido!");
#endif
                }
            }

            // Limpar e recarregar o DataSource para garantir atualização
            gridControlEquipamentos.DataSource = null;
            
            // Debug: verificar dados antes de setar DataSource
            if (listaEquipamentos.Count > 0)
            {
                var primeiroItem = listaEquipamentos[0];
#if DEBUG
                System.Diagnostics.Debug.WriteLine($"=== DADOS PARA GRID ===");
                System.Diagnostics.Debug.WriteLine($"Total de itens: {listaEquipamentos.Count}");
                System.Diagnostics.Debug.WriteLine($"Primeiro item - Tag: '{primeiroItem.Tag}', Tipo: '{primeiroItem.TipoEquipamento}'");
                System.Diagnostics.Debug.WriteLine($"Tipo do DataSource: {listaEquipamentos.GetType().Name}");
#endif
            }

            gridControlEquipamentos.DataSource = listaEquipamentos;

            // Forçar refresh e atualização completa dos dados
            gridViewEquipamentos.RefreshData();
            gridControlEquipamentos.Refresh();
            gridViewEquipamentos.LayoutChanged();

            // Verificar se os dados estão realmente visíveis
            if (listaEquipamentos.Count > 0 && gridViewEquipamentos.RowCount == 0)
            {
                XtraMessageBox.Show(
                    $"Há {listaEquipamentos.Count} equipamento(s) cadastrado(s), mas o grid não está exibindo os dados.{Environment.NewLine}{Environment.NewLine}" +
                    "Verifique a janela de Debug do Visual Studio para mais detalhes.",
                    "Aviso",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Erro em CarregarEquipamentos: {ex.Message}");
                System.Diagnostics.Debug.WriteLine($"Stack Trace: {ex.StackTrace}");
                if (ex.InnerException != null)
                {
                    System.Diagnostics.Debug.WriteLine($"Inner Exception: {ex.InnerException.Message}");
                }
                XtraMessageBox.Show(
                    $"Erro ao carregar equipamentos:{Environment.NewLine}{ex.Message}{Environment.NewLine}{Environment.NewLine}Detalhes:{Environment.NewLine}{ex.StackTrace}",
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                _carregando = false;
            }
        }

        /// <summary>
        /// Evento Click do botão Novo
        /// </summary>
        private void BtnNovo_Click(object sender, EventArgs e)
        {
            try
            {
                // Criar novo objeto vazio
                _equipamentoAtual = new Nr12Equipamentos { DataCadastro = DateTime.Now };

                // Limpar campos
                LimparCampos();

                // Habilitar edição
                HabilitarEdicao(true);
                HabilitarBotoes(false);
                _editando = true;

                // Focar no primeiro campo
                txtTag.Focus();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao criar novo equipamento:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento Click do botão Editar
        /// </summary>
        private void BtnEditar_Click(object sender, EventArgs e)
        {
            try
            {
                // Verificar se há linha selecionada no GridView
                if (gridViewEquipamentos.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione um equipamento para editar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Obter ID da linha focada
                var id = (int)gridViewEquipamentos.GetRowCellValue(gridViewEquipamentos.FocusedRowHandle, "Id");

                // Usar SQL raw para garantir que todas as colunas sejam lidas corretamente
                var sql = @"
                    SELECT 
                        id, 
                        area_id, 
                        nome, 
                        modelo, 
                        fabricante, 
                        ano_fabricacao, 
                        numero_serie,
                        potencia, 
                        tipo_acionamento,
                        COALESCE(tag, '') as tag,
                        COALESCE(tipo_equipamento, '') as tipo_equipamento,
                        COALESCE(descricao, '') as descricao,
                        COALESCE(foto_panoramica, '') as foto_panoramica,
                        COALESCE(data_cadastro, datetime('now')) as data_cadastro,
                        COALESCE(data_modificacao, datetime('now')) as data_modificacao
                    FROM nr12_equipamentos
                    WHERE id = {0}
                ";
                
                _equipamentoAtual = _db.Set<Gestao.Models.Nr12Equipamentos>()
                    .FromSqlRaw(sql, id)
                    .FirstOrDefault();

                // Carregar Area se AreaId estiver preenchido
                if (_equipamentoAtual != null && _equipamentoAtual.AreaId.HasValue)
                {
                    _equipamentoAtual.Area = _db.Areas.FirstOrDefault(a => a.Id == _equipamentoAtual.AreaId.Value);
                }

                if (_equipamentoAtual == null)
                {
                    XtraMessageBox.Show("Equipamento não encontrado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Limpar imagem antes de carregar novo equipamento
                pictureEdit1.Image = null;
                
                // Carregar dados nos campos
                CarregarDadosEquipamento();

                // Habilitar edição
                HabilitarEdicao(true);
                HabilitarBotoes(false);
                _editando = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Erro ao editar equipamento: {ex.Message}");
                System.Diagnostics.Debug.WriteLine($"Stack Trace: {ex.StackTrace}");
                if (ex.InnerException != null)
                {
                    System.Diagnostics.Debug.WriteLine($"Inner Exception: {ex.InnerException.Message}");
                }
                XtraMessageBox.Show("Erro ao editar equipamento:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento Click do botão Excluir
        /// </summary>
        private void BtnExcluir_Click(object sender, EventArgs e)
        {
            try
            {
                // Verificar se há linha selecionada no GridView
                if (gridViewEquipamentos.FocusedRowHandle < 0)
                {
                    XtraMessageBox.Show("Selecione um equipamento para excluir.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Obter ID e nome do equipamento da linha focada
                var id = (int)gridViewEquipamentos.GetRowCellValue(gridViewEquipamentos.FocusedRowHandle, "Id");
                var nome = gridViewEquipamentos.GetRowCellValue(gridViewEquipamentos.FocusedRowHandle, "Nome")?.ToString() ?? "N/A";

                // Confirmar exclusão
                if (XtraMessageBox.Show($"Tem certeza que deseja excluir o equipamento '{nome}'?{Environment.NewLine}{Environment.NewLine}" + "Esta ação não pode ser desfeita.",
                    "Confirmar Exclusão", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }

                // Excluir
                var equipamento = _db.Set<Nr12Equipamentos>().Find(id);
                if (equipamento != null)
                {
                    _db.Set<Nr12Equipamentos>().Remove(equipamento);
                    try { _db.SaveChanges(); }
                    catch { foreach (var entrada in _db.ChangeTracker.Entries().Where(x => x.State == EntityState.Deleted).ToList()) entrada.State = EntityState.Unchanged; throw; }

                    XtraMessageBox.Show("Equipamento excluído com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CarregarEquipamentos();
                    LimparCampos();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao excluir equipamento:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento Click do botão Salvar
        /// </summary>
        private void BtnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Validar campos obrigatórios
                if (!ValidarCampos())
                    return;

                // Verificar se é novo ou edição
                if (_equipamentoAtual == null)
                {
                    _equipamentoAtual = new Nr12Equipamentos();
                }

                // Salvar dados do equipamento
                SalvarDadosEquipamento();

                // Salvar dados de operação
                SalvarDadosOperacao();

                if (_equipamentoAtual.Id == 0)
                {
                    _db.Set<Gestao.Models.Nr12Equipamentos>().Add(_equipamentoAtual);
                }
                else
                {
                    _db.Set<Gestao.Models.Nr12Equipamentos>().Update(_equipamentoAtual);
                }

                _equipamentoAtual.DataModificacao = DateTime.Now;
                if (!_equipamentoAtual.DataCadastro.HasValue)
                {
                    _equipamentoAtual.DataCadastro = DateTime.Now;
                }
                
                _db.SaveChanges();
                var equipamentoId = _equipamentoAtual.Id; // Guardar o ID antes de limpar
                
                // Limpar o ChangeTracker para forçar uma nova leitura do banco
                foreach (var entrada in _db.ChangeTracker.Entries().ToList()) entrada.State = EntityState.Detached;

                XtraMessageBox.Show("Equipamento salvo com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                // Desabilitar edição
                HabilitarEdicao(false);
                HabilitarBotoes(true);
                _editando = false;

                // Limpar campos
                LimparCampos();

                // Recarregar grid - dados frescos do banco
                CarregarEquipamentos();
                
                // Localizar e focar na linha do registro salvo
                if (equipamentoId > 0)
                {
                    var handle = gridViewEquipamentos.LocateByValue("Id", equipamentoId);
                    if (handle >= 0)
                    {
                        gridViewEquipamentos.FocusedRowHandle = handle;
                        gridViewEquipamentos.MakeRowVisible(handle);
                    }
                }

                // Resetar equipamento atual
                _equipamentoAtual = null;
                
                // Garantir que o grid tenha foco
                gridControlEquipamentos.Focus();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Erro ao salvar equipamento: {ex.Message}");
                System.Diagnostics.Debug.WriteLine($"Stack Trace: {ex.StackTrace}");
                if (ex.InnerException != null)
                {
                    System.Diagnostics.Debug.WriteLine($"Inner Exception: {ex.InnerException.Message}");
                }
                XtraMessageBox.Show("Erro ao salvar equipamento:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento Click do botão Cancelar
        /// </summary>
        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                HabilitarEdicao(false);
                HabilitarBotoes(true);
                _editando = false;
                _equipamentoAtual = null;

                LimparCampos();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao cancelar:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento EditValueChanged do LookUpEdit Cliente
        /// </summary>
        private void LueCliente_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Não executar durante o carregamento
                if (_carregando)
                    return;

                // Sempre atualizar as áreas quando o cliente mudar (mesmo durante edição)
                int? idCliente = null;
                if (lueCliente.EditValue != null)
                {
                    if (lueCliente.EditValue is int id)
                    {
                        idCliente = id;
                    }
                    else if (int.TryParse(lueCliente.EditValue.ToString(), out var parsedId))
                    {
                        idCliente = parsedId;
                    }
                }

                CarregarAreas(idCliente);

                // Limpar seleção da área quando o cliente muda
                if (lueArea != null)
                {
                    lueArea.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                // Logar erro mas não mostrar mensagem ao usuário durante carregamento
                System.Diagnostics.Debug.WriteLine($"Erro ao atualizar áreas quando cliente mudou: {ex.Message}");
            }
        }

        /// <summary>
        /// Evento FocusedRowChanged do GridView
        /// </summary>
        private void GridViewEquipamentos_FocusedRowChanged(object? sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Não carregar se estiver em modo de edição
                if (!_editando)
                {
                    // Se há uma linha focada, carregar os dados do equipamento selecionado
                    if (e.FocusedRowHandle >= 0)
                    {
                        var id = (int)gridViewEquipamentos.GetRowCellValue(e.FocusedRowHandle, "Id");

                        // Usar SQL raw para garantir que todas as colunas sejam lidas corretamente
                        var sql = @"
                            SELECT 
                                id, 
                                area_id, 
                                nome, 
                                modelo, 
                                fabricante, 
                                ano_fabricacao, 
                                numero_serie,
                                potencia, 
                                tipo_acionamento,
                                COALESCE(tag, '') as tag,
                                COALESCE(tipo_equipamento, '') as tipo_equipamento,
                                COALESCE(descricao, '') as descricao,
                                COALESCE(foto_panoramica, '') as foto_panoramica,
                                COALESCE(data_cadastro, datetime('now')) as data_cadastro,
                                COALESCE(data_modificacao, datetime('now')) as data_modificacao
                            FROM nr12_equipamentos
                            WHERE id = {0}
                        ";
                        
                        _equipamentoAtual = _db.Set<Gestao.Models.Nr12Equipamentos>()
                            .FromSqlRaw(sql, id)
                            .AsNoTracking()
                            .FirstOrDefault();

                        // Carregar Area se AreaId estiver preenchido
                        if (_equipamentoAtual != null)
                        {
                            // Carregar Area para obter informações de cliente
                            if (_equipamentoAtual.AreaId.HasValue)
                            {
                                _equipamentoAtual.Area = _db.Areas
                                    .AsNoTracking()
                                    .FirstOrDefault(a => a.Id == _equipamentoAtual.AreaId.Value);
                            }
                        }

                        if (_equipamentoAtual != null)
                        {
                            // Limpar imagem antes de carregar novo equipamento
                            if (pictureEdit1.Image != null)
                            {
                                var imgToDispose = pictureEdit1.Image;
                                pictureEdit1.Image = null;
                                imgToDispose.Dispose();
                            }

                            // Carregar dados nos campos
                            CarregarDadosEquipamento();

                            // Carregar dados relacionados
                            CarregarDadosRelacionados();
                        }
                        else
                        {
                            // Limpar campos se não encontrar o equipamento
                            if (pictureEdit1.Image != null)
                            {
                                var imgToDispose = pictureEdit1.Image;
                                pictureEdit1.Image = null;
                                imgToDispose.Dispose();
                            }
                            // Mostrar texto de placeholder
                            pictureEdit1.Properties.NullText = "Clique para selecionar foto panorâmica";
                            pictureEdit1.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logar erro mas não mostrar mensagem ao usuário durante navegação
                System.Diagnostics.Debug.WriteLine($"Erro ao carregar equipamento selecionado: {ex.Message}");
                if (ex.InnerException != null)
                {
                    System.Diagnostics.Debug.WriteLine($"Inner Exception: {ex.InnerException.Message}");
                }
            }
        }

        /// <summary>
        /// Evento DoubleClick do GridView - permite editar com duplo clique
        /// </summary>
        private void GridViewEquipamentos_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Se houver uma linha selecionada, abrir para edição
                BtnEditar_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Logar erro mas não mostrar mensagem ao usuário
                System.Diagnostics.Debug.WriteLine($"Erro ao editar com duplo clique: {ex.Message}");
            }
        }

        /// <summary>
        /// Carrega dados do equipamento nos campos
        /// </summary>
        private void CarregarDadosEquipamento()
        {
            try
            {
                if (_equipamentoAtual == null)
                    return;

#if DEBUG
                System.Diagnostics.Debug.WriteLine($"Carregando dados do equipamento - Tag atual: '{_equipamentoAtual.Tag}', Nome atual: '{_equipamentoAtual.Nome}'");
                System.Diagnostics.Debug.WriteLine($"CarregarDadosEquipamento - Tag: '{_equipamentoAtual.Tag}', Nome: '{_equipamentoAtual.Nome}', FotoPanoramica: '{_equipamentoAtual.FotoPanoramica}'");
#endif

                // Carregar campos do equipamento
                txtTag.Text = _equipamentoAtual.Tag ?? string.Empty;
                txtNome.Text = _equipamentoAtual.Nome;
                
                // Carregar imagem da foto panorâmica
                CarregarFotoPanoramica(_equipamentoAtual.FotoPanoramica);
                
                txtModelo.Text = _equipamentoAtual.Modelo;
                txtFabricante.Text = _equipamentoAtual.Fabricante;
                spinAnoFabricacao.Text = _equipamentoAtual.AnoFabricacao?.ToString() ?? string.Empty;
                txtNumeroSerie.Text = _equipamentoAtual.NumeroSerie;
                txtPotencia.Text = _equipamentoAtual.Potencia;
                txtTipoAcionamento.Text = _equipamentoAtual.TipoAcionamento;

                // Carregar Cliente e Área - SEMPRE carregar áreas relacionadas
                if (_equipamentoAtual.Area != null)
                {
                    // Primeiro definir o cliente
                    lueCliente.EditValue = _equipamentoAtual.Area.IdCli;
                    
                    // Depois carregar as áreas do cliente
                    CarregarAreas(_equipamentoAtual.Area.IdCli);
                    
                    // Por último definir a área (após as áreas serem carregadas)
                    lueArea.EditValue = _equipamentoAtual.AreaId;
                }
                else
                {
                    // Limpar cliente e área se não houver área
                    lueCliente.EditValue = null;
                    lueArea.EditValue = null;
#if DEBUG
                    System.Diagnostics.Debug.WriteLine("Area é null para o equipamento");
#endif
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Erro ao carregar dados do equipamento:\n{ex.Message}");
                System.Diagnostics.Debug.WriteLine($"Stack Trace: {ex.StackTrace}");
                if (ex.InnerException != null)
                {
                    System.Diagnostics.Debug.WriteLine($"Inner Exception: {ex.InnerException.Message}");
                }
                XtraMessageBox.Show("Erro ao carregar dados do equipamento:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Salva dados dos campos no equipamento
        /// </summary>
        private void SalvarDadosEquipamento()
        {
            try
            {
                if (_equipamentoAtual == null)
                    return;

#if DEBUG
                var tagAntes = _equipamentoAtual.Tag;
                System.Diagnostics.Debug.WriteLine($"Tag ANTES de SalvarDadosEquipamento: '{tagAntes}'");
#endif

                // Salvar campos do equipamento
                _equipamentoAtual.Tag = txtTag.Text?.Trim();
                _equipamentoAtual.Nome = txtNome.Text?.Trim();
                System.Diagnostics.Debug.WriteLine($"Tag depois de atribuir do campo: '{_equipamentoAtual.Tag}'");
                
                // FotoPanoramica já é salva via SalvarFotoPanoramica, não sobrescrever aqui
                
                _equipamentoAtual.Modelo = txtModelo.Text?.Trim();
                _equipamentoAtual.Fabricante = txtFabricante.Text?.Trim();
                _equipamentoAtual.AnoFabricacao = !string.IsNullOrWhiteSpace(spinAnoFabricacao.Text) && int.TryParse(spinAnoFabricacao.Text.Trim(), out var ano) ? ano : (int?)null;
                _equipamentoAtual.NumeroSerie = txtNumeroSerie.Text?.Trim();
                _equipamentoAtual.Potencia = txtPotencia.Text?.Trim();
                _equipamentoAtual.TipoAcionamento = txtTipoAcionamento.Text?.Trim();
                _equipamentoAtual.AreaId = lueArea.EditValue != null && int.TryParse(lueArea.EditValue.ToString(), out var areaId) ? areaId : (int?)null;
                
#if DEBUG
                var tagDepois = _equipamentoAtual.Tag;
                System.Diagnostics.Debug.WriteLine($"Tag DEPOIS de SalvarDadosEquipamento: '{tagDepois}'");
#endif
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Erro ao salvar dados do equipamento:\n{ex.Message}");
                throw;
            }
        }
    }
}
