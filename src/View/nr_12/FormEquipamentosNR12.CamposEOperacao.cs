/*
 * Manages the equipment form's editors, photo, validation and Operação tab, and loads the related
 * lists for the equipment held in _equipamentoAtual. ValidarCampos checks input against _db before
 * a save. CarregarDadosRelacionados fills four related grids and then calls CarregarDadosOperacao.
 * Operação modes travel as a three-row grid of ModoOperacaoLinha: CarregarGridModoOperacao turns
 * stored strings into checkboxes, the CellValueChanged handler keeps one box checked per row, and
 * SalvarDadosOperacao turns them back into strings on a tracked entity. Most methods swallow
 * exceptions, so a failure usually leaves the UI partly updated instead of raising.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Gestao.Models;
using System.Linq;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Gestao._controles;
using static Gestao._controles.ESTexedit;

namespace Gestao.View.nr_12
{
    public partial class FormEquipamentosNR12 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Empties every header editor, the photo and the related grids, then clears the Operação
        /// tab through LimparCamposOperacao. Any exception is swallowed, so a failure midway leaves
        /// the remaining fields as they were.
        /// </summary>
        private void LimparCampos()
        {
            try
            {
                txtTag.Text = string.Empty;
                txtNome.Text = string.Empty;
                
                // Limpa foto panorâmica
                if (pictureEdit1.Image != null)
                {
                    // The control is detached from the image before the image is disposed, so it
                    // never holds a disposed Image. CarregarFotoPanoramica uses the same sequence.
                    var imagemAntiga = pictureEdit1.Image;
                    pictureEdit1.Image = null;
                    imagemAntiga.Dispose();
                }
                // NullText is reset because CarregarFotoPanoramica may have left a status text
                // there, such as 'Arquivo não encontrado' or 'Erro ao carregar imagem'.
                pictureEdit1.Properties.NullText = "Clique para selecionar foto panorâmica";
                pictureEdit1.Refresh();
                
                txtModelo.Text = string.Empty;
                txtFabricante.Text = string.Empty;
                // An empty year text is what ValidarCampos treats as not filled in, so the range
                // check is skipped for a cleared form.
                spinAnoFabricacao.Text = string.Empty;
                txtNumeroSerie.Text = string.Empty;
                txtPotencia.Text = string.Empty;
                txtTipoAcionamento.Text = string.Empty;
                // A null EditValue is what ValidarCampos treats as no selection for Cliente and
                // Área.
                lueCliente.EditValue = null;
                lueArea.EditValue = null;

                // Limpar grids relacionados
                gridControlRiscos.DataSource = null;
                // Nulling these sources leaves the related grids without rows until
                // CarregarDadosRelacionados assigns fresh lists.
                gridControlDocumentacoes.DataSource = null;
                gridControlDispositivosSeguranca.DataSource = null;
                gridControlTreinamentos.DataSource = null;
                
                // Limpar campos de Operação
                LimparCamposOperacao();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets every header and Operação editor to the same enabled state, and sets the
        /// related-data tab control to the opposite state. Exceptions are swallowed.
        /// </summary>
        private void HabilitarEdicao(bool habilitar)
        {
            try
            {
                txtTag.Enabled = habilitar;
                txtNome.Enabled = habilitar;
                pictureEdit1.Enabled = habilitar;
                txtModelo.Enabled = habilitar;
                txtFabricante.Enabled = habilitar;
                spinAnoFabricacao.Enabled = habilitar;
                txtNumeroSerie.Enabled = habilitar;
                txtPotencia.Enabled = habilitar;
                txtTipoAcionamento.Enabled = habilitar;
                lueCliente.Enabled = habilitar;
                lueArea.Enabled = habilitar;

                // Dados Relacionados - habilitados apenas fora do modo de edição
                tabControlDadosRelacionados.Enabled = !habilitar;

                // Campos da aba Operação
                txtUtilizacaoEquipamento.Enabled = habilitar;
                txtManutencaoMecanica.Enabled = habilitar;
                txtHabilidadesManutencaoMecanica.Enabled = habilitar;
                txtManutencaoEletrica.Enabled = habilitar;
                txtHabilidadesManutencaoEletrica.Enabled = habilitar;
                txtOperadores.Enabled = habilitar;
                txtHabilidadesOperadores.Enabled = habilitar;
                // The mode grid is governed by OptionsBehavior.Editable rather than Enabled, so
                // its rows stay visible while the checkbox values become read-only.
                gridViewModoOperacao.OptionsBehavior.Editable = habilitar;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets the user pick one existing image file, shows it through CarregarFotoPanoramica, and
        /// records only the file path on _equipamentoAtual. Nothing is written to the database
        /// here. Cancelling the dialog leaves both the picture and the path unchanged.
        /// </summary>
        private void PictureEdit1_Click(object sender, EventArgs e)
        {
            try
            {
                // Abrir seletor de arquivo
                using (var openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Todos os arquivos|*.*";
                    openFileDialog.Title = "Selecionar Foto Panorâmica";
                    openFileDialog.Multiselect = false;
                    openFileDialog.CheckFileExists = true; // Não permitir criar se não existir

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string caminhoFoto = openFileDialog.FileName;
                        
                        // Carregar a foto no PictureEdit
                        CarregarFotoPanoramica(caminhoFoto);

                        // Salvar o caminho no campo FotoPanoramica (em memória, será salvo ao clicar em Gravar)
                        if (_equipamentoAtual != null)
                        {
                            // Without a current equipment the picture is still displayed, but its
                            // path is kept nowhere.
                            _equipamentoAtual.FotoPanoramica = caminhoFoto;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or from the path assignment surface as an error box. Load
                // failures inside CarregarFotoPanoramica are handled there and do not reach this
                // catch.
                DevExpress.XtraEditors.XtraMessageBox.Show("Erro ao selecionar foto panorâmica:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the picture with the image at caminhoFoto, or puts a status text in NullText
        /// instead. A blank path gives the selection prompt, a missing file gives 'Arquivo não
        /// encontrado', a decoding failure gives a warning box plus 'Erro ao carregar imagem', and
        /// any other failure gives 'Erro ao carregar foto'.
        /// </summary>
        private void CarregarFotoPanoramica(string caminhoFoto)
        {
            try
            {
                // Limpar imagem anterior primeiro
                if (pictureEdit1.Image != null)
                {
                    var imagemAntiga = pictureEdit1.Image;
                    pictureEdit1.Image = null;
                    imagemAntiga.Dispose();
                }

                if (string.IsNullOrWhiteSpace(caminhoFoto))
                {
                    // Sem foto: limpa
                    pictureEdit1.Image = null;
                    pictureEdit1.Properties.NullText = "Clique para selecionar foto panorâmica";
                    return;
                }

                // The existence check gives a missing file its own message instead of sending it
                // through the image-load error path.
                if (System.IO.File.Exists(caminhoFoto))
                {
                    try
                    {
                        // Carrega a nova imagem
                        using (var imagem = System.Drawing.Image.FromFile(caminhoFoto))
                        {
                            var bitmap = new System.Drawing.Bitmap(imagem);
                            pictureEdit1.Image = bitmap;
                        }
                        pictureEdit1.Refresh();
                    }
                    catch (Exception exImg)
                    {
                        pictureEdit1.Image = null;
                        pictureEdit1.Properties.NullText = "Erro ao carregar imagem";
                        DevExpress.XtraEditors.XtraMessageBox.Show("Erro ao carregar imagem:" + Environment.NewLine + exImg.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Caminho não existe mais
                    pictureEdit1.Image = null;
                    pictureEdit1.Properties.NullText = "Arquivo não encontrado";
                    pictureEdit1.Refresh();
                }
            }
            catch (Exception)
            {
                // This outer catch covers failures outside the inner load, such as disposing the
                // previous image. It resets the control without showing a message.
                pictureEdit1.Image = null;
                pictureEdit1.Properties.NullText = "Erro ao carregar foto";
                pictureEdit1.Refresh();
            }
        }

        /// <summary>
        /// Switches botoesUS1 between its two button modes according to habilitar. A null botoesUS1
        /// is skipped and any exception is swallowed.
        /// </summary>
        private void HabilitarBotoes(bool habilitar)
        {
            try
            {
                // Controla os botões do botoesUS1 baseado no estado de edição
                if (botoesUS1 != null)
                {
                    if (habilitar)
                    {
                        botoesUS1.ModoVisualizacao();
                    }
                    else
                    {
                        botoesUS1.ModoEdicao();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, showing a warning and
        /// focusing the offending editor. Returns true only when every check passes. The area and
        /// serial checks query _db, so validation needs a working database connection.
        /// </summary>
        private bool ValidarCampos()
        {
            // Validação do Nome (obrigatório)
            if (string.IsNullOrWhiteSpace(txtNome.Text) || txtNome.Text.Trim().Length < 3)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("O campo 'Nome' é obrigatório e deve ter no mínimo 3 caracteres.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNome.Focus();
                return false;
            }

            // Validação do Cliente (obrigatório)
            if (lueCliente.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("O campo 'Cliente' é obrigatório.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lueCliente.Focus();
                return false;
            }

            // Validação da Área (obrigatório)
            if (lueArea.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("O campo 'Área' é obrigatório.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lueArea.Focus();
                return false;
            }

            // Validação: Verificar se a área selecionada pertence ao cliente selecionado
            if (lueCliente.EditValue != null && lueArea.EditValue != null)
            {
                // If either EditValue does not parse as an int, the ownership check is skipped
                // entirely.
                if (int.TryParse(lueCliente.EditValue.ToString(), out int clienteId) &&
                    int.TryParse(lueArea.EditValue.ToString(), out int areaId))
                {
                    var area = _db.Areas.AsNoTracking().FirstOrDefault(a => a.Id == areaId);
                    // The area's client is read from the database rather than taken from the
                    // lookup, and an area id with no row counts as a mismatch. For example, area 7
                    // with IdCli 3 is rejected while cliente 5 is selected.
                    if (area == null || area.IdCli != clienteId)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("A área selecionada não pertence ao cliente selecionado.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lueArea.Focus();
                        return false;
                    }
                }
            }

            // Validação do Ano de Fabricação (opcional, mas se preenchido deve ser válido)
            if (!string.IsNullOrWhiteSpace(spinAnoFabricacao.Text))
            {
                // Only text that parses as an integer is range-checked. Non-numeric text passes
                // this step.
                if (int.TryParse(spinAnoFabricacao.Text.Trim(), out int ano))
                {
                    int anoAtual = DateTime.Now.Year;
                    // The upper bound moves with the clock. 1899 fails, 1900 passes, and a year
                    // after the current one fails.
                    if (ano < 1900 || ano > anoAtual)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show($"O ano de fabricação deve estar entre 1900 e {anoAtual}.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        spinAnoFabricacao.Focus();
                        return false;
                    }
                }
            }

            // Validação do Número de Série (opcional, mas se preenchido deve ser único)
            if (!string.IsNullOrWhiteSpace(txtNumeroSerie.Text))
            {
                // Verifica se já existe outro equipamento com o mesmo número de série
                var equipamentoExistente = _db.Set<Nr12Equipamentos>()
                    .AsNoTracking()
                    .Any(e => e.NumeroSerie == txtNumeroSerie.Text.Trim() && 
                                        (_equipamentoAtual == null || e.Id != _equipamentoAtual.Id));
                
                if (equipamentoExistente)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Este número de série já está cadastrado para outro equipamento.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtNumeroSerie.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the Riscos, Documentações, Dispositivos de Segurança and Treinamentos grids with
        /// lists filtered to _equipamentoAtual's Id, each sorted by one column, then loads the
        /// Operação tab. Does nothing without a current equipment. An exception stops the sequence
        /// silently, and grids filled before it keep their new data.
        /// </summary>
        private void CarregarDadosRelacionados()
        {
            try
            {
                if (_equipamentoAtual == null) return;

                // Carregar Riscos do equipamento atual
                var riscos = _db.Nr12Riscos
                    .AsNoTracking()
                    .Where(r => r.EquipamentoId == _equipamentoAtual.Id)
                    .OrderBy(r => r.ItemRisco)
                    .ToList();
                
                // Configurar colunas ANTES de definir o DataSource
                ConfigurarGridRiscos();
                
                gridControlRiscos.DataSource = riscos;
                // RefreshData makes the view redraw from the newly assigned list.
                gridViewRiscos.RefreshData();

                // Carregar Documentações do equipamento atual
                var documentacoes = _db.Nr12Documentacoes
                    .AsNoTracking()
                    .Where(d => d.EquipamentoId == _equipamentoAtual.Id)
                    .OrderBy(d => d.TipoDocumento)
                    .ToList();
                // This grid and the two after it are bound without a configuration call, unlike
                // Riscos.
                gridControlDocumentacoes.DataSource = documentacoes;
                gridViewDocumentacoes.RefreshData();

                // Carregar Dispositivos de Segurança do equipamento atual
                var dispositivos = _db.Nr12DispositivosSeguranca
                    .AsNoTracking()
                    .Where(d => d.EquipamentoId == _equipamentoAtual.Id)
                    .OrderBy(d => d.TipoDispositivo)
                    .ToList();
                gridControlDispositivosSeguranca.DataSource = dispositivos;
                gridViewDispositivosSeguranca.RefreshData();

                // Carregar Treinamentos do equipamento atual
                var treinamentos = _db.Nr12Treinamentos
                    .AsNoTracking()
                    .Where(t => t.EquipamentoId == _equipamentoAtual.Id)
                    .OrderBy(t => t.TipoTreinamento)
                    .ToList();
                gridControlTreinamentos.DataSource = treinamentos;
                gridViewTreinamentos.RefreshData();

                // Carregar dados de Operação
                CarregarDadosOperacao();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rethrows unchanged, so a failure during form load still reaches the caller.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Unlike OnLoad, this swallows exceptions from base.OnShown, which includes handlers of
        /// the Shown event.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            try
            {
                base.OnShown(e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the Operação record for _equipamentoAtual into the text editors and the mode grid,
        /// after making sure the nr12_operacao table exists in the SQLite database. With no
        /// equipment, or an unsaved one with Id 0, the tab is just cleared and the mode grid gets
        /// no rows.
        /// </summary>
        private void CarregarDadosOperacao()
        {
            try
            {
                if (_equipamentoAtual == null || _equipamentoAtual.Id == 0)
                {
                    LimparCamposOperacao();
                    return;
                }

                // Verificar se a tabela existe antes de tentar acessar
                bool tabelaExiste = false;
                // The existence check queries sqlite_master directly. If it throws, tabelaExiste
                // stays false and control falls through to the CREATE statement.
                try
                {
                    using (var connection = _db.Database.GetDbConnection())
                    {
                        connection.Open();
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name='nr12_operacao'";
                            var result = command.ExecuteScalar();
                            // ExecuteScalar returns null when no row matches, so a non-null result
                            // means the table is present.
                            tabelaExiste = (result != null);
                        }
                    }
                }
                catch
                {
                    // Se não conseguir verificar, tenta criar
                }

                if (!tabelaExiste)
                {
                    // Tentar criar a tabela via SQL direto
                    try
                    {
                        // CREATE TABLE IF NOT EXISTS does nothing when the table already exists,
                        // so reaching this after a failed check causes no conflict. The query
                        // below reads through _db.Nr12Operacao, so these column names have to line
                        // up with that entity's mapping. Deleting an equipment cascades to its
                        // operation row.
                        _db.Database.ExecuteSqlRaw(@"
                            CREATE TABLE IF NOT EXISTS nr12_operacao (
                                id INTEGER PRIMARY KEY AUTOINCREMENT,
                                equipamento_id INTEGER NOT NULL,
                                utilizacao_equipamento TEXT(1000),
                                manutencao_mecanica TEXT(1000),
                                habilidades_manutencao_mecanica TEXT(1000),
                                manutencao_eletrica TEXT(1000),
                                habilidades_manutencao_eletrica TEXT(1000),
                                operadores TEXT(1000),
                                habilidades_operadores TEXT(1000),
                                abastecimento_modo TEXT(50),
                                processo_modo TEXT(50),
                                descarga_modo TEXT(50),
                                data_cadastro DATETIME,
                                data_modificacao DATETIME,
                                FOREIGN KEY (equipamento_id) REFERENCES nr12_equipamentos(id) ON DELETE CASCADE
                            )
                        ");
                    }
                    catch
                    {
                        // Se não conseguir criar, apenas limpa os campos
                        LimparCamposOperacao();
                        // When the table cannot be created, the tab stays cleared and the mode
                        // grid gets no rows, so a later save writes Automático for all three
                        // stages.
                        return;
                    }
                }

                // Carregar dados de Operação do equipamento atual
                var operacao = _db.Nr12Operacao
                    .AsNoTracking()
                    .FirstOrDefault(o => o.EquipamentoId == _equipamentoAtual.Id);

                if (operacao != null)
                {
                    // Campos de texto
                    txtUtilizacaoEquipamento.Text = operacao.UtilizacaoEquipamento ?? string.Empty;
                    txtManutencaoMecanica.Text = operacao.ManutencaoMecanica ?? string.Empty;
                    txtHabilidadesManutencaoMecanica.Text = operacao.HabilidadesManutencaoMecanica ?? string.Empty;
                    txtManutencaoEletrica.Text = operacao.ManutencaoEletrica ?? string.Empty;
                    txtHabilidadesManutencaoEletrica.Text = operacao.HabilidadesManutencaoEletrica ?? string.Empty;
                    txtOperadores.Text = operacao.Operadores ?? string.Empty;
                    txtHabilidadesOperadores.Text = operacao.HabilidadesOperadores ?? string.Empty;

                    // Carregar grid de modos de operação
                    CarregarGridModoOperacao(operacao);
                }
                else
                {
                    // Se não existe registro, carregar ainda assim o grid com valores padrão
                    LimparCamposOperacao();
                    CarregarGridModoOperacao(null);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the fixed rows Abastecimento, Processo and Descarga from the stored mode strings,
        /// using Automático for a null operacao or a null column. Matching is exact, accents and
        /// hyphen included. 'Semi-Automático' checks SemiAutomatico, while any other string leaves
        /// all three boxes of that row unchecked.
        /// </summary>
        private void CarregarGridModoOperacao(Nr12Operacao? operacao)
        {
            try
            {
                // Valores padrão: "Automático" se não existir registro ou for null
                var abastecimentoModo = operacao?.AbastecimentoModo ?? "Automático";
                var processoModo = operacao?.ProcessoModo ?? "Automático";
                var descargaModo = operacao?.DescargaModo ?? "Automático";

                // Criar lista para o grid
                var gridData = new List<ModoOperacaoLinha>
                {
                    new ModoOperacaoLinha
                    {
                        Operacao = "Abastecimento",
                        Automatico = abastecimentoModo == "Automático",
                        Manual = abastecimentoModo == "Manual",
                        SemiAutomatico = abastecimentoModo == "Semi-Automático"
                    },
                    new ModoOperacaoLinha
                    {
                        Operacao = "Processo",
                        Automatico = processoModo == "Automático",
                        Manual = processoModo == "Manual",
                        SemiAutomatico = processoModo == "Semi-Automático"
                    },
                    new ModoOperacaoLinha
                    {
                        Operacao = "Descarga",
                        Automatico = descargaModo == "Automático",
                        Manual = descargaModo == "Manual",
                        SemiAutomatico = descargaModo == "Semi-Automático"
                    }
                };

                // Remover o evento antes de definir o DataSource para evitar loops infinitos
                gridViewModoOperacao.CellValueChanged -= GridViewModoOperacao_CellValueChanged;
                // Removing the handler before adding it again also keeps it from being attached
                // twice when this method runs repeatedly.
                gridControlModoOperacao.DataSource = gridData;
                // Reconectar o evento depois de definir o DataSource
                gridViewModoOperacao.CellValueChanged += GridViewModoOperacao_CellValueChanged;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps the three mode checkboxes of a row mutually exclusive, with at least one checked,
        /// and ignores edits to other columns. For example, in a Processo row with Manual checked,
        /// checking Semi-Automático sets Manual and Automático to false. If the user then unchecks
        /// Semi-Automático, the row has no box checked, so Automático becomes true.
        /// </summary>
        private void GridViewModoOperacao_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Column == colAutomático || e.Column == colManual || e.Column == colSemiAutomático)
                {
                    var rowHandle = e.RowHandle;

                    // For a value that is not a bool, the as-cast yields null, so it is handled by
                    // the unchecking branch.
                    if (e.Value as bool? == true)
                    {
                        // Desmarcar os outros da mesma linha
                        if (e.Column != colAutomático)
                            gridViewModoOperacao.SetRowCellValue(rowHandle, colAutomático, false);
                        if (e.Column != colManual)
                            gridViewModoOperacao.SetRowCellValue(rowHandle, colManual, false);
                        if (e.Column != colSemiAutomático)
                            gridViewModoOperacao.SetRowCellValue(rowHandle, colSemiAutomático, false);
                    }
                    else
                    {
                        // Se todos ficarem desmarcados, marcar automático por padrão
                        var auto = gridViewModoOperacao.GetRowCellValue(rowHandle, colAutomático) as bool? ?? false;
                        var manual = gridViewModoOperacao.GetRowCellValue(rowHandle, colManual) as bool? ?? false;
                        var semi = gridViewModoOperacao.GetRowCellValue(rowHandle, colSemiAutomático) as bool? ?? false;

                        if (!auto && !manual && !semi)
                        {
                            // Re-checking Automático guarantees GetModoSelecionado finds a checked
                            // box, although it would fall back to Automático anyway.
                            gridViewModoOperacao.SetRowCellValue(rowHandle, colAutomático, true);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empties the Operação text editors and unbinds the mode grid. The handler is not
        /// reattached here, so checkbox exclusivity applies again only after
        /// CarregarGridModoOperacao binds new rows. The null DataSource also makes
        /// SalvarGridModoOperacao store Automático for all stages.
        /// </summary>
        private void LimparCamposOperacao()
        {
            try
            {
                txtUtilizacaoEquipamento.Text = string.Empty;
                txtManutencaoMecanica.Text = string.Empty;
                txtHabilidadesManutencaoMecanica.Text = string.Empty;
                txtManutencaoEletrica.Text = string.Empty;
                txtHabilidadesManutencaoEletrica.Text = string.Empty;
                txtOperadores.Text = string.Empty;
                txtHabilidadesOperadores.Text = string.Empty;
                // Remover o evento antes de limpar o DataSource
                gridViewModoOperacao.CellValueChanged -= GridViewModoOperacao_CellValueChanged;
                gridControlModoOperacao.DataSource = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the Operação editors and mode grid onto the Nr12Operacao row for
        /// _equipamentoAtual, creating and adding a new row if none exists. Only _db's change
        /// tracker is updated: SaveChanges is not called here, so the caller must save the context
        /// afterwards. Requires a saved equipment with a non-zero Id; otherwise nothing happens.
        /// </summary>
        private void SalvarDadosOperacao()
        {
            try
            {
                if (_equipamentoAtual == null || _equipamentoAtual.Id == 0)
                {
                    return;
                }

                // Buscar ou criar registro de operação
                var operacao = _db.Nr12Operacao.FirstOrDefault(o => o.EquipamentoId == _equipamentoAtual.Id);
                
                if (operacao == null)
                {
                    operacao = new Nr12Operacao
                    {
                        EquipamentoId = _equipamentoAtual.Id,
                        DataCadastro = DateTime.Now
                    };
                    _db.Nr12Operacao.Add(operacao);
                }

                // Atualizar campos de texto
                operacao.UtilizacaoEquipamento = txtUtilizacaoEquipamento.Text?.Trim();
                operacao.ManutencaoMecanica = txtManutencaoMecanica.Text?.Trim();
                operacao.HabilidadesManutencaoMecanica = txtHabilidadesManutencaoMecanica.Text?.Trim();
                operacao.ManutencaoEletrica = txtManutencaoEletrica.Text?.Trim();
                operacao.HabilidadesManutencaoEletrica = txtHabilidadesManutencaoEletrica.Text?.Trim();
                operacao.Operadores = txtOperadores.Text?.Trim();
                operacao.HabilidadesOperadores = txtHabilidadesOperadores.Text?.Trim();

                // Salvar dados do grid de modos de operação
                SalvarGridModoOperacao(operacao);

                operacao.DataModificacao = DateTime.Now;
                // The existing-row path keeps its original DataCadastro and fills it only when the
                // stored value is null.
                if (!operacao.DataCadastro.HasValue)
                {
                    operacao.DataCadastro = DateTime.Now;
                }
            }
            catch (Exception)
            {
                // Unlike most methods here, this one rethrows, so the caller's save logic sees the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Writes one mode string per grid row, finding each row by its Operacao value read through
        /// reflection. Rows with other names are ignored, and a stage with no matching row keeps
        /// its previous value. Exceptions are swallowed, so stages already written stay written.
        /// </summary>
        private void SalvarGridModoOperacao(Nr12Operacao operacao)
        {
            try
            {
                if (gridControlModoOperacao.DataSource == null)
                {
                    // Se não houver dados, salvar valores padrão
                    operacao.AbastecimentoModo = "Automático";
                    operacao.ProcessoModo = "Automático";
                    operacao.DescargaModo = "Automático";
                    return;
                }

                // The bound List<ModoOperacaoLinha> implements IList. A source of any other type
                // becomes null here and falls back to the defaults.
                var dataSource = gridControlModoOperacao.DataSource as System.Collections.IList;
                if (dataSource == null || dataSource.Count == 0)
                {
                    operacao.AbastecimentoModo = "Automático";
                    operacao.ProcessoModo = "Automático";
                    operacao.DescargaModo = "Automático";
                    return;
                }

                // Percorrer os dados da grid
                for (int i = 0; i < dataSource.Count; i++)
                {
                    var item = dataSource[i];
                    // A row without an Operacao property gives null and matches none of the three
                    // names.
                    var operacaoNome = item.GetType().GetProperty("Operacao")?.GetValue(item)?.ToString();
                    
                    if (operacaoNome == "Abastecimento")
                    {
                        operacao.AbastecimentoModo = GetModoSelecionado(item);
                    }
                    else if (operacaoNome == "Processo")
                    {
                        operacao.ProcessoModo = GetModoSelecionado(item);
                    }
                    else if (operacaoNome == "Descarga")
                    {
                        operacao.DescargaModo = GetModoSelecionado(item);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns one row's checkboxes into a stored mode string, checking Automático first, then
        /// Manual, then Semi-Automático. A row with both Manual and Semi-Automático checked
        /// therefore saves 'Manual'. An empty row, or any exception, yields 'Automático'. The
        /// strings match those compared in CarregarGridModoOperacao, so saving and reloading
        /// restores the same box.
        /// </summary>
        private string GetModoSelecionado(object item)
        {
            try
            {
                // The row properties are read by reflection using
                // the exact property names built in CarregarGridModoOperacao. A missing property
                // reads as false.
                var automatico = item.GetType().GetProperty("Automatico")?.GetValue(item) as bool? ?? false;
                var manual = item.GetType().GetProperty("Manual")?.GetValue(item) as bool? ?? false;
                var semi = item.GetType().GetProperty("SemiAutomatico")?.GetValue(item) as bool? ?? false;

                if (automatico) return "Automático";
                if (manual) return "Manual";
                if (semi) return "Semi-Automático";
                
                // Padrão
                return "Automático";
            }
            catch
            {
                return "Automático";
            }
        }

        /// <summary>
        /// One row of the mode grid. SalvarGridModoOperacao and GetModoSelecionado look these
        /// property names up as strings, so renaming one makes those reads fall back to their
        /// defaults without any error.
        /// </summary>
        private class ModoOperacaoLinha
        {
            public string Operacao { get; set; } = string.Empty;
            public bool Automatico { get; set; }
            public bool Manual { get; set; }
            public bool SemiAutomatico { get; set; }
        }

        #region Métodos para Riscos
        /// <summary>
        /// Replaces the grid's default row menu with risk actions. The three database tools are
        /// added only when the focused row has an int Id. That Id is captured when the menu is
        /// built, so each tool opens modally for the risk focused at that moment.
        /// </summary>
        private void GridViewRiscos_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                var menu = new DevExpress.XtraGrid.Menu.GridViewMenu(gridViewRiscos);
                // These three items are always present, so a new risk can be added even when no
                // row with an Id is focused.
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Novo Risco", (s, args) => AdicionarRisco()));
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Editar Risco", (s, args) => EditarRisco()));
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Excluir Risco", (s, args) => ExcluirRisco()));
                // As ferramentas de banco recebem o Id do risco selecionado
                if (gridViewRiscos.GetRowCellValue(gridViewRiscos.FocusedRowHandle, "Id") is int riscoId)
                {
                    menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("HRN", (s, args) => new Gestao.View.apps_nr12.FormApp_nr12_hrn_bd(riscoId).ShowDialog()));
                    menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("SIL/PLr", (s, args) => new Gestao.View.apps_nr12.FormApp_nr12_sil_plr_bd(riscoId).ShowDialog()));
                    menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Categoria de Risco", (s, args) => new Gestao.View.apps_nr12.FormApp_nr12_cat_risco_bd(riscoId).ShowDialog()));
                }
                e.Menu = menu;
            }
        }

        /// <summary>
        /// Double-click, the buttons and the context menu all route to the same AdicionarRisco,
        /// EditarRisco and ExcluirRisco methods, so changes to risk handling belong in those
        /// methods.
        /// </summary>
        private void GridViewRiscos_DoubleClick(object? sender, EventArgs e)
        {
            EditarRisco();
        }

        private void BtnNovoRisco_Click(object sender, EventArgs e)
        {
            AdicionarRisco();
        }

        private void BtnEditarRisco_Click(object? sender, EventArgs e)
        {
            EditarRisco();
        }

        private void BtnExcluirRisco_Click(object sender, EventArgs e)
        {
            ExcluirRisco();
        }
        #endregion
    }
}
