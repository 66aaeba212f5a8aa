/*
 * Collects the inputs for a separation distance calculation across nine tabs, checks them, and
 * passes them to CalculoService and ValidacaoService. The constructor builds the controls, wires
 * the handlers, loads the client list from the database and fills the default Z factors. The
 * handlers keep the T total and Z total labels, the warning panels and the area list in step with
 * what the user edits. Clicking Calcular runs ValidarFormulario, then ConstruirEntrada, then the
 * two services. It then redraws the plot on the last tab and opens FormResultadosBimanual with the
 * input and the result. The anexos list and the _db context are shared by several handlers and
 * live as long as the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Gestao.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Gestao.View.apps_nr12
{
    public class FormEntradasBimanual : XtraForm
    {
        /// <summary>
        /// The database context is opened in ConfigurarFormulario and kept open for the form's
        /// lifetime. It is reused for every client and area query and disposed in OnFormClosing.
        /// </summary>
        private MeuDbContext _db;
        /// <summary>
        /// Holds the attachments for this session. It is bound as-is to gridAnexos, read by
        /// ValidarFormulario for the §10.2 photo rule, and copied into the input model on each
        /// calculation.
        /// </summary>
        private List<AnexoInfo> anexos = new List<AnexoInfo>();
        public FormEntradasBimanual()
        {
            // The order matters. Every later step reads controls created here, and
            // PreencherValoresPadrao recomputes the Z label only after the grid and the handlers
            // exist.
            InitializeComponent();
            ConfigurarFormulario();
            ConfigurarEventos();
            CarregarClientes();
            PreencherValoresPadrao();
        }

        private void ConfigurarFormulario()
        {
            Text = "Comando Bimanual - Cálculo de Distância de Separação";
            Size = new Size(1000, 750);
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Normal;
            MinimizeBox = true;
            MaximizeBox = true;
            // Only the context is created here. The queries run in CarregarClientes, which runs
            // after the handlers are attached.
            _db = new MeuDbContext();
        }

        private void CarregarClientes()
        {
            try
            {
                // This recreates the context if it is null, so the method still works if it is
                // called before ConfigurarFormulario.
                if (_db == null)
                {
                    _db = new MeuDbContext();
                }

                // The query is read-only through AsNoTracking, so the long-lived context does not
                // build up tracked client entities. Clients with a blank name are filtered out
                // before sorting by name.
                var clientes = _db.Clientes
                    .AsNoTracking()
                    .Where(c => !string.IsNullOrWhiteSpace(c.Razao))
                    .OrderBy(c => c.Razao)
                    .Select(c => new { c.Id, Razao = c.Razao ?? "Sem nome" })
                    .ToList();

                // The old items and the current value are cleared before refilling, so calling
                // this again does not duplicate entries.
                cboCliente.Properties.Items.Clear();
                cboCliente.EditValue = null;

                foreach (var cliente in clientes)
                {
                    // The combo stores ClienteItem objects rather than strings.
                    // CboCliente_SelectedIndexChanged and ConstruirEntrada rely on this to get the
                    // Id and name back.
                    cboCliente.Properties.Items.Add(new ClienteItem { Id = cliente.Id, Razao = cliente.Razao });
                }

                cboCliente.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                cboCliente.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                cboCliente.Properties.DropDownRows = 10;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of being thrown, so the form still opens
                // with an empty client list.
                XtraMessageBox.Show($"Erro ao carregar clientes: {ex.Message}\n\nDetalhes:\n{ex.StackTrace}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CarregarAreas(int? idCliente)
        {
            try
            {
                // The list is cleared before the id guard. A null or non-positive id therefore
                // leaves the area combo empty, not showing the previous client's areas.
                cboArea.Properties.Items.Clear();
                cboArea.EditValue = null;

                if (!idCliente.HasValue || idCliente.Value <= 0) return;

                if (_db == null)
                {
                    _db = new MeuDbContext();
                }

                // The display name falls back from Area1 to Regiao. For example, an area with
                // Area1 null and Regiao "Norte" is sorted and shown as "Norte". If both are null
                // it sorts as "" but is shown as "Sem nome".
                var areas = _db.Areas
                    .AsNoTracking()
                    .Where(a => a.IdCli == idCliente.Value)
                    .OrderBy(a => a.Area1 ?? a.Regiao ?? "")
                    .Select(a => new { a.Id, Nome = a.Area1 ?? a.Regiao ?? "Sem nome", a.IdCli })
                    .ToList();

                foreach (var area in areas)
                {
                    // A null IdCli is stored as 0 in the item.
                    cboArea.Properties.Items.Add(new AreaItem { Id = area.Id, Nome = area.Nome, IdCliente = area.IdCli ?? 0 });
                }

                cboArea.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                cboArea.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                cboArea.Properties.DropDownRows = 10;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao carregar áreas: {ex.Message}\n\nDetalhes:\n{ex.StackTrace}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConfigurarEventos()
        {
            // Every handler is attached once, here. Any field that is null is simply skipped, so
            // the form still builds if a control is removed from the designer code.
            if (cboCliente != null) cboCliente.SelectedIndexChanged += CboCliente_SelectedIndexChanged;
            if (rgTipoPenetracao != null) rgTipoPenetracao.SelectedIndexChanged += RgTipoPenetracao_SelectedIndexChanged;
            if (numT != null) numT.EditValueChanged += NumT_EditValueChanged;
            if (numTolerancia != null) numTolerancia.EditValueChanged += NumTolerancia_EditValueChanged;
            if (cboK != null) cboK.SelectedIndexChanged += CboK_SelectedIndexChanged;
            if (gridFatoresZ != null && viewFatoresZ != null) viewFatoresZ.CellValueChanged += ViewFatoresZ_CellValueChanged;
            if (chkDesnivel != null) chkDesnivel.CheckedChanged += ChkDesnivel_CheckedChanged;
            if (btnCalcular != null) btnCalcular.Click += BtnCalcular_Click;
            if (btnLimpar != null) btnLimpar.Click += BtnLimpar_Click;
            if (btnCancelar != null) btnCancelar.Click += BtnCancelar_Click;
            if (btnAnexarArquivo != null) btnAnexarArquivo.Click += BtnAnexarArquivo_Click;
            if (btnRemoverAnexo != null) btnRemoverAnexo.Click += BtnRemoverAnexo_Click;
            if (btnAdicionarZ != null) btnAdicionarZ.Click += BtnAdicionarZ_Click;
            if (btnRemoverZ != null) btnRemoverZ.Click += BtnRemoverZ_Click;
            if (btnAnexarAnteparo != null) btnAnexarAnteparo.Click += BtnAnexarAnteparo_Click;
            if (btnInfoT != null) btnInfoT.Click += BtnInfoT_Click;
            if (btnInfoDDS != null) btnInfoDDS.Click += BtnInfoDDS_Click;
        }

        private void PreencherValoresPadrao()
        {
            PreencherFatoresZPadrao();
        }

        private void PreencherFatoresZPadrao()
        {
            if (gridFatoresZ != null && viewFatoresZ != null)
            {
                // These are the default Z rows: 10 mm and 15 mm, so the Z total label reads "25
                // mm" after a reset.
                var factoresDefault = new List<FatorZModel>
                {
                    new FatorZModel { Descricao = "Incerteza de medição", Valor_mm = 10 },
                    new FatorZModel { Descricao = "Tolerância de posicionamento", Valor_mm = 15 }
                };
                // A new list replaces whatever the grid was bound to. Through
                // PreencherValoresPadrao, this is how Limpar discards rows the user added.
                gridFatoresZ.DataSource = factoresDefault;
                // Assigning a data source does not raise CellValueChanged, so the total is
                // recomputed explicitly.
                AtualizarZTotal();
            }
        }

        // ABA 2 - TIPO PENETRAÇÃO
        private void RgTipoPenetracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rgTipoPenetracao == null) return;
            // Index 1 is the "§10.2 - Impede penetração" radio item. ValidarFormulario and
            // ConstruirEntrada use the same index test.
            bool is102 = rgTipoPenetracao.SelectedIndex == 1;
            
            if (panelAvisoAnteparo != null)
            {
                panelAvisoAnteparo.Visible = is102;
                panelAvisoAnteparo.Appearance.BackColor = Color.FromArgb(255, 243, 205);
            }
            
            // Leaving §10.2 unticks the confirmation. Returning to §10.2 requires the user to
            // confirm the guard again.
            if (!is102 && chkConfirmaAnteparo != null) chkConfirmaAnteparo.Checked = false;
        }

        // ABA 3 - TEMPO
        private void NumT_EditValueChanged(object sender, EventArgs e)
        {
            AtualizarTTotal();
        }

        private void NumTolerancia_EditValueChanged(object sender, EventArgs e)
        {
            AtualizarTTotal();
        }

        private void AtualizarTTotal()
        {
            if (numT != null && numTolerancia != null && lblTTotal != null)
            {
                // A null spin value counts as 0. With the designer defaults of 200 and 20, the
                // label shows "220 ms".
                decimal t = Convert.ToDecimal(numT.EditValue ?? 0);
                decimal tol = Convert.ToDecimal(numTolerancia.EditValue ?? 0);
                decimal tTotal = t + tol;
                lblTTotal.Text = $"{tTotal} ms";
                // A new bold font is built from the current one on every edit, so the label's size
                // and family are kept.
                lblTTotal.Font = new Font(lblTTotal.Font.FontFamily, lblTTotal.Font.Size, FontStyle.Bold);
            }
        }

        // ABA 4 - FATOR K
        private void CboK_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboK == null) return;
            // Index 1 is the "1600 mm/s" item, which makes the justification panel visible.
            bool is1600 = cboK.SelectedIndex == 1;
            
            if (panelAvisoK != null)
            {
                panelAvisoK.Visible = is1600;
                panelAvisoK.Appearance.BackColor = Color.FromArgb(255, 243, 205);
            }
            
            // Switching back to 2000 mm/s empties the justification. ConstruirEntrada also sends a
            // justification only when index 1 is chosen.
            if (!is1600 && txtJustificativaK != null) txtJustificativaK.Text = "";
        }

        // ABA 7 - CONDIÇÕES
        private void ChkDesnivel_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDesnivel == null || txtDescricaoPiso == null) return;
            // The floor description can be edited only while a level difference is ticked.
            // Unticking also erases its text, so ValidarFormulario's description check applies
            // only when the box is ticked.
            txtDescricaoPiso.Enabled = chkDesnivel.Checked;
            if (!chkDesnivel.Checked) txtDescricaoPiso.Text = "";
        }

        // ABA 6 - FATORES Z SUPLEMENTARES
        private void ViewFatoresZ_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            AtualizarZTotal();
        }

        private void AtualizarZTotal()
        {
            if (viewFatoresZ == null || lblZTotal == null) return;

            decimal zTotal = 0;
            for (int i = 0; i < viewFatoresZ.RowCount; i++)
            {
                var factor = viewFatoresZ.GetRow(i) as FatorZModel;
                // Rows with a blank description are left out even if they carry a value. For
                // example, rows ("Incerteza", 10) and ("", 5) give "10 mm". ObterFatoresZ applies
                // the same rule, so the label matches the value sent to the calculation.
                if (factor != null && !string.IsNullOrWhiteSpace(factor.Descricao)) zTotal += factor.Valor_mm;
            }

            lblZTotal.Text = $"{zTotal} mm";
            lblZTotal.Font = new Font(lblZTotal.Font.FontFamily, lblZTotal.Font.Size, FontStyle.Bold);
        }

        private void BtnAdicionarZ_Click(object sender, EventArgs e)
        {
            if (gridFatoresZ == null || viewFatoresZ == null) return;
            // The new row has value 0, so adding it leaves the Z total unchanged and the label is
            // not recomputed.
            var newFactor = new FatorZModel { Descricao = "Nova incerteza", Valor_mm = 0 };
            // The grid is normally bound to a List<FatorZModel> from PreencherFatoresZPadrao. The
            // fallback list covers an unbound grid.
            var dataSource = gridFatoresZ.DataSource as List<FatorZModel> ?? new List<FatorZModel>();
            dataSource.Add(newFactor);
            gridFatoresZ.DataSource = dataSource;
            // List<T> raises no change notifications, so the grid has to be told to reload.
            gridFatoresZ.RefreshDataSource();
        }

        private void BtnRemoverZ_Click(object sender, EventArgs e)
        {
            if (viewFatoresZ == null || gridFatoresZ == null) return;

            var selected = viewFatoresZ.GetSelectedRows();
            if (selected.Length > 0)
            {
                var dataSource = gridFatoresZ.DataSource as List<FatorZModel> ?? new List<FatorZModel>();
                // Indices are removed from highest to lowest so earlier removals do not shift
                // later ones. For example, with rows 1 and 3 selected, row 3 goes first, then row
                // 1. In ascending order, row 3 would have moved to index 2 after row 1 was
                // removed.
                foreach (int rowIndex in selected.OrderByDescending(x => x))
                {
                    // Selected row numbers are used directly as list indices. Any number outside
                    // the list, such as a negative handle, is skipped.
                    if (rowIndex >= 0 && rowIndex < dataSource.Count)
                        dataSource.RemoveAt(rowIndex);
                }
                gridFatoresZ.DataSource = dataSource;
                gridFatoresZ.RefreshDataSource();
                AtualizarZTotal();
            }
        }

        // ABA 8 - ANEXOS
        private void BtnAnexarArquivo_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "Imagens|*.jpg;*.jpeg;*.png|PDF|*.pdf";
                ofd.Multiselect = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    foreach (string arquivo in ofd.FileNames)
                    {
                        FileInfo info = new FileInfo(arquivo);
                        // The limit is 5 × 1024 × 1024 = 5,242,880 bytes. A file that is too large
                        // is reported and skipped while the other selected files go on.
                        if (info.Length > 5 * 1024 * 1024)
                        {
                            XtraMessageBox.Show($"{info.Name} excede 5MB.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            continue;
                        }
                        
                        string extensao = info.Extension.ToLower();
                        // The dialog filter only limits what is listed, so the extension is
                        // checked again, case-insensitively after ToLower.
                        if (extensao != ".jpg" && extensao != ".jpeg" && extensao != ".png" && extensao != ".pdf")
                        {
                            XtraMessageBox.Show($"{info.Name} tem formato não suportado.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            continue;
                        }

                        AnexoInfo anexo = new AnexoInfo
                        {
                            NomeArquivo = info.Name,
                            CaminhoCompleto = arquivo,
                            TipoArquivo = extensao == ".pdf" ? "PDF" : "Foto",
                            DataAnexo = DateTime.Now,
                            TamanhoBytes = info.Length
                        };
                        // No duplicate check is made. Picking the same file twice adds two rows.
                        anexos.Add(anexo);
                    }
                    AtualizarListaAnexos();
                }
            }
        }

        private void AtualizarListaAnexos()
        {
            if (gridAnexos == null) return;
            // The grid is bound to the same list object each time, and RefreshDataSource makes it
            // show additions and removals.
            gridAnexos.DataSource = anexos;
            gridAnexos.RefreshDataSource();
        }

        private void BtnRemoverAnexo_Click(object sender, EventArgs e)
        {
            if (viewAnexos == null) return;
            int[] selected = viewAnexos.GetSelectedRows();
            if (selected.Length > 0)
            {
                // As in BtnRemoverZ_Click, removal is in descending order so list indices stay
                // valid. The indices are bounds-checked against anexos.
                foreach (int rowIndex in selected.OrderByDescending(x => x))
                {
                    if (rowIndex >= 0 && rowIndex < anexos.Count)
                        anexos.RemoveAt(rowIndex);
                }
                AtualizarListaAnexos();
            }
        }

        // BOTÕES PRINCIPAIS
        private void BtnCalcular_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation can stop here through a hard error or through a No answer to an
                // ergonomics warning. Either way nothing is calculated.
                if (!ValidarFormulario()) return;
                EntradaCalculoModel entrada = ConstruirEntrada();
                Services.CalculoService calculoService = new Services.CalculoService();
                ResultadoCalculoModel resultado = calculoService.CalcularDistanciaMinima(entrada);
                Services.ValidacaoService validacaoService = new Services.ValidacaoService();
                var avisosConformidade = validacaoService.ValidarConformidade(entrada, resultado);
                // Conformity warnings from ValidacaoService are added to the calculation's own
                // warnings, so the results form shows both.
                resultado.Avisos.AddRange(avisosConformidade);
                // The plot on the Visualização tab gets the computed S together with the inputs
                // that produced it. The last argument is true only for §10.2.
                plotBimanual1.Atualizar(resultado.DistanciaMinima_S_mm, entrada.FatorK_mm_s, entrada.TempoTotal_ms,
                    entrada.DDS_mm, entrada.ZTotal_mm, entrada.AlturaBotoes_mm,
                    false, entrada.TipoPenetracao == Models.TipoPenetracaoEnum.Impede_10_2);
                FormResultadosBimanual formResultados = new FormResultadosBimanual(entrada, resultado);
                // The results window is given this form's MDI parent. It opens beside this form,
                // which stays open for more edits.
                formResultados.MdiParent = this.MdiParent;
                formResultados.Show();
            }
            catch (Exception ex)
            {
                // Any exception from building the input, from the services or from the results
                // form ends up here as a message.
                XtraMessageBox.Show($"Erro ao calcular: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool ValidarFormulario()
        {
            // A client passes if an item is selected or any text is typed. The typed text does not
            // have to match a loaded client.
            if (cboCliente?.SelectedItem == null && string.IsNullOrWhiteSpace(cboCliente?.Text))
            {
                XtraMessageBox.Show("Cliente é obrigatório.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboCliente?.Focus();
                tabControl.SelectedTabPage = tabIdentificacao;
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtMaquina?.Text))
            {
                XtraMessageBox.Show("Máquina é obrigatória.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMaquina?.Focus();
                tabControl.SelectedTabPage = tabIdentificacao;
                return false;
            }

            if (rgTipoPenetracao?.SelectedIndex == 1)
            {
                // §10.2 needs both the ticked confirmation and at least one "Foto" attachment.
                // Here the tab is not switched to the failing page.
                if (chkConfirmaAnteparo?.Checked != true)
                {
                    XtraMessageBox.Show("Para aplicar 10.2, você DEVE confirmar a existência do anteparo.", 
                        "Validação Crítica", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!anexos.Any(a => a.TipoArquivo == "Foto"))
                {
                    XtraMessageBox.Show("Para aplicar 10.2, é OBRIGATÓRIO anexar foto do anteparo.", 
                        "Validação Crítica", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // The spin minimum is 1, but the value is still checked, so a null or non-positive T
            // stops the calculation.
            if (numT?.EditValue == null || Convert.ToDecimal(numT.EditValue) <= 0)
            {
                XtraMessageBox.Show("Tempo T deve ser maior que zero.", "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                numT?.Focus();
                return false;
            }

            if (cboK?.SelectedIndex == 1)
            {
                if (string.IsNullOrWhiteSpace(txtJustificativaK?.Text))
                {
                    XtraMessageBox.Show("É OBRIGATÓRIO justificar o uso de K=1600 mm/s para comando bimanual.", 
                        "Validação Crítica", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtJustificativaK?.Focus();
                    return false;
                }
            }

            if (chkDesnivel?.Checked == true)
            {
                if (string.IsNullOrWhiteSpace(txtDescricaoPiso?.Text))
                {
                    XtraMessageBox.Show("Descreva o plano de referência quando há desnível.", 
                        "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDescricaoPiso?.Focus();
                    return false;
                }
            }

            // Validar ergonomia bimanual
            if (numAlturaBotoes != null)
            {
                // These checks only warn. For example, a height of 1200 mm, which the 600–1400
                // spin range allows, opens the prompt and goes on if Yes is chosen.
                decimal altura = Convert.ToDecimal(numAlturaBotoes.EditValue ?? 0);
                if (altura < 900 || altura > 1100)
                {
                    if (XtraMessageBox.Show(
                        "A altura está fora da faixa recomendada (900-1100 mm).\n\n" +
                        "Isso pode resultar em não conformidade. Continuar?",
                        "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;
                }
            }

            if (numDistanciaBotoes != null)
            {
                decimal distancia = Convert.ToDecimal(numDistanciaBotoes.EditValue ?? 0);
                // As with height, a distance outside 260–600 mm only prompts, and the spin range
                // of 200–700 lets such values through.
                if (distancia < 260 || distancia > 600)
                {
                    if (XtraMessageBox.Show(
                        "A distância entre botões está fora da faixa (260-600 mm).\n\n" +
                        "Isso pode resultar em não conformidade. Continuar?",
                        "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return false;
                }
            }

            // True only once every hard check passes and every range warning is accepted or does
            // not apply.
            return true;
        }

        private EntradaCalculoModel ConstruirEntrada()
        {
            string clienteNome = "";
            // A selected ClienteItem supplies its name. Otherwise the trimmed typed text is used,
            // so a client that is not on the list still gets a name.
            if (cboCliente?.SelectedItem is ClienteItem clienteItem)
            {
                clienteNome = clienteItem.Razao;
            }
            else if (!string.IsNullOrWhiteSpace(cboCliente?.Text))
            {
                clienteNome = cboCliente.Text.Trim();
            }

            string areaNome = "";
            // The area is resolved the same way and ends up as the installation location. With no
            // area it is "".
            if (cboArea?.SelectedItem is AreaItem areaItem)
            {
                areaNome = areaItem.Nome;
            }
            else if (!string.IsNullOrWhiteSpace(cboArea?.Text))
            {
                areaNome = cboArea.Text.Trim();
            }

            // Values are read fresh from the controls, not from the labels. TempoTotal_ms is
            // rebuilt as T + tolerance, for example 200 + 20 = 220. K is 1600 for index 1 and 2000
            // otherwise. The attachment list is copied with ToList, so later edits to anexos do
            // not change this model's list.
            return new EntradaCalculoModel
            {
                Cliente = clienteNome,
                Maquina = txtMaquina?.Text?.Trim() ?? "",
                LocalInstalacao = areaNome,
                DataAvaliacao = DateTime.Now,
                ResponsavelTecnico = "",
                TipoPenetracao = rgTipoPenetracao?.SelectedIndex == 1 ? Models.TipoPenetracaoEnum.Impede_10_2 : Models.TipoPenetracaoEnum.NaoImpede_10_1,
                ConfirmacaoAnteparo = chkConfirmaAnteparo?.Checked ?? false,
                TempoResposta_T_ms = Convert.ToDecimal(numT?.EditValue ?? 0),
                ToleranciaTempoResposta_tF_ms = Convert.ToDecimal(numTolerancia?.EditValue ?? 0),
                TempoTotal_ms = Convert.ToDecimal(numT?.EditValue ?? 0) + Convert.ToDecimal(numTolerancia?.EditValue ?? 0),
                TempoFoiMedido = rgTipoTempo?.SelectedIndex == 0,
                FatorK_mm_s = cboK?.SelectedIndex == 1 ? 1600 : 2000,
                JustificativaK1600 = cboK?.SelectedIndex == 1 ? txtJustificativaK?.Text : null,
                DDS_mm = Convert.ToDecimal(numDDS?.EditValue ?? 0),
                FatoresZ = ObterFatoresZ(),
                ZTotal_mm = CalcularZTotalAtual(),
                AlturaBotoes_mm = Convert.ToDecimal(numAlturaBotoes?.EditValue ?? 0),
                DistanciaEntreBotoes_mm = Convert.ToDecimal(numDistanciaBotoes?.EditValue ?? 0),
                ExisteDesnivel = chkDesnivel?.Checked ?? false,
                DescricaoReferenciaPiso = chkDesnivel?.Checked == true ? txtDescricaoPiso?.Text : null,
                PossivelContornoCima = chkContornoCima?.Checked ?? false,
                PossivelContornoBaixo = chkContornoBaixo?.Checked ?? false,
                PossivelContornoLateral = chkContornoLateral?.Checked ?? false,
                PerformanceLevel = cboPerformanceLevel?.Text ?? "",
                Anexos = anexos.ToList()
            };
        }

        /// <summary>
        /// Returns the grid's own FatorZModel objects, skipping rows with blank descriptions, in
        /// grid row order.
        /// </summary>
        private List<FatorZModel> ObterFatoresZ()
        {
            var fatores = new List<FatorZModel>();
            if (viewFatoresZ != null)
            {
                for (int i = 0; i < viewFatoresZ.RowCount; i++)
                {
                    var factor = viewFatoresZ.GetRow(i) as FatorZModel;
                    if (factor != null && !string.IsNullOrWhiteSpace(factor.Descricao))
                        fatores.Add(factor);
                }
            }
            return fatores;
        }

        /// <summary>
        /// Same sum as the Z label, taken from the filtered factors, so ZTotal_mm agrees with what
        /// the user saw.
        /// </summary>
        private decimal CalcularZTotalAtual()
        {
            return ObterFatoresZ().Sum(f => f.Valor_mm);
        }

        /// <summary>
        /// This is a single-file shortcut on the §10.2 panel. The file is always stored as "Foto",
        /// so it satisfies the photo rule in ValidarFormulario.
        /// </summary>
        private void BtnAnexarAnteparo_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "Imagens|*.jpg;*.jpeg;*.png";
                ofd.Title = "Selecione a foto do anteparo";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    FileInfo info = new FileInfo(ofd.FileName);
                    // This is the same 5,242,880-byte limit as the general attachment button. An
                    // oversized photo aborts without adding anything.
                    if (info.Length > 5 * 1024 * 1024)
                    {
                        XtraMessageBox.Show("A imagem excede 5MB.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    AnexoInfo anexo = new AnexoInfo
                    {
                        NomeArquivo = info.Name,
                        CaminhoCompleto = ofd.FileName,
                        TipoArquivo = "Foto",
                        DataAnexo = DateTime.Now,
                        TamanhoBytes = info.Length
                    };
                    anexos.Add(anexo);
                    AtualizarListaAnexos();

                    XtraMessageBox.Show("Foto do anteparo anexada com sucesso!", 
                        "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Shows fixed help text about T and its tolerance. It reads and changes nothing.
        /// </summary>
        private void BtnInfoT_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(
                "═══════════════════════════════════════════════════════════\n" +
                "  INFORMAÇÃO: Tempo de Resposta T\n" +
                "═══════════════════════════════════════════════════════════\n\n" +
                "O tempo de resposta T representa o tempo total que o sistema\n" +
                "leva para parar desde o momento em que os botões são acionados.\n\n" +
                "Componentes:\n" +
                "• T = Tempo de resposta do sistema (ms)\n" +
                "• tF = Tolerância adicionada (ms)\n" +
                "• T_total = T + tF\n\n" +
                "Referência: ISO 13855 §5.4\n\n" +
                "Valores típicos:\n" +
                "• Sistemas modernos: 50-200 ms\n" +
                "• Sistemas antigos: 200-500 ms\n\n" +
                "⚠\uFE0F IMPORTANTE: Meça ou calcule T com precisão!\n" +
                "═══════════════════════════════════════════════════════════",
                "Informação sobre T", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows fixed help text about DDS. It reads and changes nothing.
        /// </summary>
        private void BtnInfoDDS_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(
                "═══════════════════════════════════════════════════════════\n" +
                "  INFORMAÇÃO: DDS (Alcance Associado)\n" +
                "═══════════════════════════════════════════════════════════\n\n" +
                "DDS é a distância adicional necessária caso o operador\n" +
                "possa alcançar a zona perigosa após acionar os botões.\n\n" +
                "Aplicação:\n" +
                "• Usado quando há risco de alcance após parada\n" +
                "• Adicionado à distância S total\n\n" +
                "Referência: ISO 13855 §5.5\n\n" +
                "Valores típicos:\n" +
                "• Muitas vezes: 0 mm (não aplicável)\n" +
                "• Se aplicável: medir distância de alcance\n\n" +
                "═══════════════════════════════════════════════════════════",
                "Informação sobre DDS", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// After confirmation, only the Z grid is reset to its two default rows and the attachments
        /// are cleared. Identification, time, K, DDS and condition fields keep their values.
        /// </summary>
        private void BtnLimpar_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Deseja realmente limpar todos os dados?", "Confirmar",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                PreencherValoresPadrao();
                anexos.Clear();
                AtualizarListaAnexos();
            }
        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CboCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboCliente == null) return;

                // The client is found first from the selected item. Failing that, it is found by
                // exact, case-insensitive match of the trimmed text against the loaded names. For
                // example, " Foo " matches an item "FOO".
                ClienteItem? clienteSelecionado = null;
                
                if (cboCliente.SelectedItem != null)
                {
                    clienteSelecionado = cboCliente.SelectedItem as ClienteItem;
                }
                
                if (clienteSelecionado == null && !string.IsNullOrWhiteSpace(cboCliente.Text))
                {
                    string textoBusca = cboCliente.Text.Trim();
                    // Cast<ClienteItem> works because CarregarClientes adds only ClienteItem
                    // objects to this combo.
                    clienteSelecionado = cboCliente.Properties.Items
                        .Cast<ClienteItem>()
                        .FirstOrDefault(c => c.Razao.Equals(textoBusca, StringComparison.OrdinalIgnoreCase));
                }

                // Areas are loaded only for a resolved client with a positive Id. Otherwise the
                // area combo is emptied, so it never keeps areas from a previous client.
                if (clienteSelecionado != null && clienteSelecionado.Id > 0)
                {
                    CarregarAreas(clienteSelecionado.Id);
                }
                else
                {
                    if (cboArea != null)
                    {
                        cboArea.Properties.Items.Clear();
                        cboArea.EditValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Selection errors are shown as warnings, and the form stays usable.
                XtraMessageBox.Show($"Erro ao processar seleção de cliente: {ex.Message}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// This is a combo item that pairs a client Id with its name. ToString gives the text the
        /// combo displays and the text that typed input is matched against.
        /// </summary>
        private class ClienteItem
        {
            public int Id { get; set; }
            public string Razao { get; set; }
            public override string ToString() => Razao;
        }

        /// <summary>
        /// This is the area combo item. ToString gives the displayed name, and IdCliente records
        /// the owning client, or 0.
        /// </summary>
        private class AreaItem
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public int IdCliente { get; set; }
            public override string ToString() => Nome;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                // The shared context is released when the form closes. Errors during disposal are
                // swallowed, so closing always goes on to the base handler.
                _db?.Dispose();
            }
            catch
            {
                // Ignorar erros ao fechar
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose, not when
            // called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private XtraTabControl tabControl;
        private XtraTabPage tabIdentificacao;
        private XtraTabPage tabPenetracao;
        private XtraTabPage tabTempo;
        private XtraTabPage tabFatorK;
        private XtraTabPage tabDDS;
        private XtraTabPage tabFatoresZ;
        private XtraTabPage tabCondicoes;
        private XtraTabPage tabAnexos;
        private XtraTabPage tabVisualizacao;
        /// <summary>
        /// This is the plot control on the ninth tab. Only BtnCalcular_Click feeds it, so it stays
        /// as first drawn until a calculation succeeds.
        /// </summary>
        private Gestao.Controls.PlotComandoUnico plotBimanual1;
        private ComboBoxEdit cboCliente;
        private ComboBoxEdit cboArea;
        private TextEdit txtMaquina;
        private RadioGroup rgTipoPenetracao;
        private PanelControl panelAvisoAnteparo;
        private CheckEdit chkConfirmaAnteparo;
        private SimpleButton btnAnexarAnteparo;
        private RadioGroup rgTipoTempo;
        private SpinEdit numT;
        private SpinEdit numTolerancia;
        private LabelControl lblTTotal;
        private SimpleButton btnInfoT;
        private ComboBoxEdit cboK;
        private PanelControl panelAvisoK;
        private MemoEdit txtJustificativaK;
        private SpinEdit numDDS;
        private SimpleButton btnInfoDDS;
        /// <summary>
        /// The Z factor grid. Its columns bind to Descricao and Valor_mm of FatorZModel through
        /// field names set in InitializeComponent.
        /// </summary>
        private GridControl gridFatoresZ;
        private GridView viewFatoresZ;
        private SimpleButton btnAdicionarZ;
        private SimpleButton btnRemoverZ;
        private LabelControl lblZTotal;
        private SpinEdit numAlturaBotoes;
        private SpinEdit numDistanciaBotoes;
        private CheckEdit chkDesnivel;
        private MemoEdit txtDescricaoPiso;
        private CheckEdit chkContornoCima;
        private CheckEdit chkContornoBaixo;
        private CheckEdit chkContornoLateral;
        private ComboBoxEdit cboPerformanceLevel;
        /// <summary>
        /// The attachment grid. It shows NomeArquivo, TipoArquivo and TamanhoBytes from the anexos
        /// list.
        /// </summary>
        private GridControl gridAnexos;
        private GridView viewAnexos;
        private SimpleButton btnAnexarArquivo;
        private SimpleButton btnRemoverAnexo;
        private SimpleButton btnCancelar;
        private SimpleButton btnLimpar;
        private SimpleButton btnCalcular;
        private PanelControl panelBotoes;
        private GroupBox gbIdentificacao;
        private Label lblInfoIdentificacao;
        private Label lblCliente;
        private Label lblArea;
        private Label lblMaquina;
        private GroupBox gbTipoPenetracao;
        private Label lblInfoPenetracao;
        private GroupBox gbTempo;
        private Label lblInfoTempo;
        private Label lblT;
        private Label lblTolerancia;
        private GroupBox gbK;
        private Label lblInfoK;
        private Label lblK;
        private GroupBox gbDDS;
        private Label lblInfoDDS;
        private Label lblDDS;
        private GroupBox gbFatoresZ;
        private Label lblInfoFatoresZ;
        private GridColumn colDescricaoZ;
        private GridColumn colValorZ;
        private GroupBox gbCondicoes;
        private Label lblInfoCondicoes;
        private Label lblAltura;
        private Label lblDistancia;
        private Label lblPerformance;
        private Label lblPossibilidade;
        private GroupBox gbAnexos;
        private Label lblInfoAnexos;
        private GridColumn colNomeArquivo;
        private GridColumn colTipoArquivo;
        private GridColumn colTamanhoArquivo;

        /// <summary>
        /// Builds all the controls and places each group box on its own tab, with the button panel
        /// docked at the bottom. It sets the spin ranges and defaults: T 1–10000 with 200,
        /// tolerance up to 500 with 20, DDS up to 1000 with 0, height 600–1400 with 1000, and
        /// distance 200–700 with 400. K and performance level default to their first items.
        /// </summary>
        private void InitializeComponent()
        {
            panelBotoes = new PanelControl();
            btnCancelar = new SimpleButton();
            btnLimpar = new SimpleButton();
            btnCalcular = new SimpleButton();
            gbIdentificacao = new GroupBox();
            lblInfoIdentificacao = new Label();
            lblCliente = new Label();
            cboCliente = new ComboBoxEdit();
            lblArea = new Label();
            cboArea = new ComboBoxEdit();
            lblMaquina = new Label();
            txtMaquina = new TextEdit();
            gbTipoPenetracao = new GroupBox();
            lblInfoPenetracao = new Label();
            rgTipoPenetracao = new RadioGroup();
            panelAvisoAnteparo = new PanelControl();
            chkConfirmaAnteparo = new CheckEdit();
            btnAnexarAnteparo = new SimpleButton();
            gbTempo = new GroupBox();
            lblInfoTempo = new Label();
            rgTipoTempo = new RadioGroup();
            lblT = new Label();
            numT = new SpinEdit();
            lblTolerancia = new Label();
            numTolerancia = new SpinEdit();
            btnInfoT = new SimpleButton();
            lblTTotal = new LabelControl();
            gbK = new GroupBox();
            lblInfoK = new Label();
            lblK = new Label();
            cboK = new ComboBoxEdit();
            panelAvisoK = new PanelControl();
            txtJustificativaK = new MemoEdit();
            gbDDS = new GroupBox();
            lblInfoDDS = new Label();
            lblDDS = new Label();
            numDDS = new SpinEdit();
            btnInfoDDS = new SimpleButton();
            gbFatoresZ = new GroupBox();
            lblInfoFatoresZ = new Label();
            gridFatoresZ = new GridControl();
            viewFatoresZ = new GridView();
            colDescricaoZ = new GridColumn();
            colValorZ = new GridColumn();
            btnAdicionarZ = new SimpleButton();
            btnRemoverZ = new SimpleButton();
            lblZTotal = new LabelControl();
            gbCondicoes = new GroupBox();
            lblInfoCondicoes = new Label();
            lblAltura = new Label();
            numAlturaBotoes = new SpinEdit();
            lblDistancia = new Label();
            numDistanciaBotoes = new SpinEdit();
            lblPerformance = new Label();
            cboPerformanceLevel = new ComboBoxEdit();
            chkDesnivel = new CheckEdit();
            txtDescricaoPiso = new MemoEdit();
            lblPossibilidade = new Label();
            chkContornoCima = new CheckEdit();
            chkContornoBaixo = new CheckEdit();
            chkContornoLateral = new CheckEdit();
            gbAnexos = new GroupBox();
            lblInfoAnexos = new Label();
            gridAnexos = new GridControl();
            viewAnexos = new GridView();
            colNomeArquivo = new GridColumn();
            colTipoArquivo = new GridColumn();
            colTamanhoArquivo = new GridColumn();
            btnAnexarArquivo = new SimpleButton();
            btnRemoverAnexo = new SimpleButton();
            tabControl = new XtraTabControl();
            tabIdentificacao = new XtraTabPage();
            tabPenetracao = new XtraTabPage();
            tabTempo = new XtraTabPage();
            tabFatorK = new XtraTabPage();
            tabDDS = new XtraTabPage();
            tabFatoresZ = new XtraTabPage();
            tabCondicoes = new XtraTabPage();
            tabAnexos = new XtraTabPage();
            tabVisualizacao = new XtraTabPage();
            plotBimanual1 = new Gestao.Controls.PlotComandoUnico();
            ((System.ComponentModel.ISupportInitialize)panelBotoes).BeginInit();
            panelBotoes.SuspendLayout();
            gbIdentificacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cboCliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboArea.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMaquina.Properties).BeginInit();
            gbTipoPenetracao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rgTipoPenetracao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelAvisoAnteparo).BeginInit();
            panelAvisoAnteparo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkConfirmaAnteparo.Properties).BeginInit();
            gbTempo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rgTipoTempo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numT.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numTolerancia.Properties).BeginInit();
            gbK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cboK.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelAvisoK).BeginInit();
            panelAvisoK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtJustificativaK.Properties).BeginInit();
            gbDDS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numDDS.Properties).BeginInit();
            gbFatoresZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridFatoresZ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewFatoresZ).BeginInit();
            gbCondicoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numAlturaBotoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numDistanciaBotoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboPerformanceLevel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkDesnivel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescricaoPiso.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkContornoCima.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkContornoBaixo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkContornoLateral.Properties).BeginInit();
            gbAnexos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridAnexos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewAnexos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            tabIdentificacao.SuspendLayout();
            tabPenetracao.SuspendLayout();
            tabTempo.SuspendLayout();
            tabFatorK.SuspendLayout();
            tabDDS.SuspendLayout();
            tabFatoresZ.SuspendLayout();
            tabCondicoes.SuspendLayout();
            tabAnexos.SuspendLayout();
            tabVisualizacao.SuspendLayout();
            SuspendLayout();
            // 
            // panelBotoes
            // 
            panelBotoes.Controls.Add(btnCancelar);
            panelBotoes.Controls.Add(btnLimpar);
            panelBotoes.Controls.Add(btnCalcular);
            panelBotoes.Dock = DockStyle.Bottom;
            panelBotoes.Location = new Point(0, 393);
            panelBotoes.Name = "panelBotoes";
            panelBotoes.Size = new Size(705, 72);
            panelBotoes.TabIndex = 0;
            // 
            // btnCancelar
            // 
            btnCancelar.Location = new Point(12, 25);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(100, 35);
            btnCancelar.TabIndex = 0;
            btnCancelar.Text = "Fechar";
            // 
            // btnLimpar
            // 
            btnLimpar.Location = new Point(131, 25);
            btnLimpar.Name = "btnLimpar";
            btnLimpar.Size = new Size(150, 35);
            btnLimpar.TabIndex = 1;
            btnLimpar.Text = "Limpar Formulário";
            // 
            // btnCalcular
            // 
            btnCalcular.Appearance.BackColor = Color.FromArgb(0, 192, 0);
            btnCalcular.Appearance.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnCalcular.Appearance.Options.UseBackColor = true;
            btnCalcular.Appearance.Options.UseFont = true;
            btnCalcular.Location = new Point(511, 24);
            btnCalcular.Name = "btnCalcular";
            btnCalcular.Size = new Size(180, 35);
            btnCalcular.TabIndex = 2;
            btnCalcular.Text = "✓ CALCULAR S";
            // 
            // gbIdentificacao
            // 
            gbIdentificacao.Controls.Add(lblInfoIdentificacao);
            gbIdentificacao.Controls.Add(lblCliente);
            gbIdentificacao.Controls.Add(cboCliente);
            gbIdentificacao.Controls.Add(lblArea);
            gbIdentificacao.Controls.Add(cboArea);
            gbIdentificacao.Controls.Add(lblMaquina);
            gbIdentificacao.Controls.Add(txtMaquina);
            gbIdentificacao.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbIdentificacao.Location = new Point(20, 20);
            gbIdentificacao.Name = "gbIdentificacao";
            gbIdentificacao.Size = new Size(670, 220);
            gbIdentificacao.TabIndex = 0;
            gbIdentificacao.TabStop = false;
            gbIdentificacao.Text = "Identificação do Projeto";
            // 
            // lblInfoIdentificacao
            // 
            lblInfoIdentificacao.Font = new Font("Segoe UI", 9F);
            lblInfoIdentificacao.ForeColor = Color.FromArgb(64, 64, 64);
            lblInfoIdentificacao.Location = new Point(20, 30);
            lblInfoIdentificacao.Name = "lblInfoIdentificacao";
            lblInfoIdentificacao.Size = new Size(910, 30);
            lblInfoIdentificacao.TabIndex = 0;
            lblInfoIdentificacao.Text = "Informe os dados básicos do projeto para identificação do cálculo de distância de segurança.";
            // 
            // lblCliente
            // 
            lblCliente.Font = new Font("Segoe UI", 9F);
            lblCliente.Location = new Point(20, 70);
            lblCliente.Name = "lblCliente";
            lblCliente.Size = new Size(80, 20);
            lblCliente.TabIndex = 1;
            lblCliente.Text = "Cliente:";
            // 
            // cboCliente
            // 
            cboCliente.Location = new Point(100, 68);
            cboCliente.Name = "cboCliente";
            cboCliente.Size = new Size(400, 20);
            cboCliente.TabIndex = 2;
            // 
            // lblArea
            // 
            lblArea.Font = new Font("Segoe UI", 9F);
            lblArea.Location = new Point(20, 105);
            lblArea.Name = "lblArea";
            lblArea.Size = new Size(80, 20);
            lblArea.TabIndex = 3;
            lblArea.Text = "Área:";
            // 
            // cboArea
            // 
            cboArea.Location = new Point(100, 103);
            cboArea.Name = "cboArea";
            cboArea.Size = new Size(400, 20);
            cboArea.TabIndex = 4;
            // 
            // lblMaquina
            // 
            lblMaquina.Font = new Font("Segoe UI", 9F);
            lblMaquina.Location = new Point(20, 140);
            lblMaquina.Name = "lblMaquina";
            lblMaquina.Size = new Size(80, 20);
            lblMaquina.TabIndex = 5;
            lblMaquina.Text = "Máquina:";
            // 
            // txtMaquina
            // 
            txtMaquina.Location = new Point(100, 138);
            txtMaquina.Name = "txtMaquina";
            txtMaquina.Size = new Size(400, 20);
            txtMaquina.TabIndex = 6;
            // 
            // gbTipoPenetracao
            // 
            gbTipoPenetracao.Controls.Add(lblInfoPenetracao);
            gbTipoPenetracao.Controls.Add(rgTipoPenetracao);
            gbTipoPenetracao.Controls.Add(panelAvisoAnteparo);
            gbTipoPenetracao.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbTipoPenetracao.Location = new Point(20, 20);
            gbTipoPenetracao.Name = "gbTipoPenetracao";
            gbTipoPenetracao.Size = new Size(670, 220);
            gbTipoPenetracao.TabIndex = 0;
            gbTipoPenetracao.TabStop = false;
            gbTipoPenetracao.Text = "Tipo de Penetração (ISO 13855 §10)";
            // 
            // lblInfoPenetracao
            // 
            lblInfoPenetracao.Font = new Font("Segoe UI", 9F);
            lblInfoPenetracao.ForeColor = Color.FromArgb(64, 64, 64);
            lblInfoPenetracao.Location = new Point(20, 30);
            lblInfoPenetracao.Name = "lblInfoPenetracao";
            lblInfoPenetracao.Size = new Size(910, 30);
            lblInfoPenetracao.TabIndex = 0;
            lblInfoPenetracao.Text = "Defina se o sistema impede ou não a penetração do membro do operador até a zona perigosa.";
            // 
            // rgTipoPenetracao
            // 
            rgTipoPenetracao.EditValue = 0;
            rgTipoPenetracao.Location = new Point(20, 70);
            rgTipoPenetracao.Name = "rgTipoPenetracao";
            rgTipoPenetracao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "§10.1 - Não impede penetração (cálculo completo)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "§10.2 - Impede penetração (com anteparo fixo)")});
            rgTipoPenetracao.Size = new Size(611, 50);
            rgTipoPenetracao.TabIndex = 1;
            // 
            // panelAvisoAnteparo
            // 
            panelAvisoAnteparo.Appearance.BackColor = Color.FromArgb(255, 243, 205);
            panelAvisoAnteparo.Appearance.Options.UseBackColor = true;
            panelAvisoAnteparo.Controls.Add(chkConfirmaAnteparo);
            panelAvisoAnteparo.Controls.Add(btnAnexarAnteparo);
            panelAvisoAnteparo.Location = new Point(20, 130);
            panelAvisoAnteparo.Name = "panelAvisoAnteparo";
            panelAvisoAnteparo.Size = new Size(611, 50);
            panelAvisoAnteparo.TabIndex = 2;
            panelAvisoAnteparo.Visible = false;
            // 
            // chkConfirmaAnteparo
            // 
            chkConfirmaAnteparo.Location = new Point(10, 15);
            chkConfirmaAnteparo.Name = "chkConfirmaAnteparo";
            chkConfirmaAnteparo.Properties.Caption = "Confirmo existência de anteparo efetivo";
            chkConfirmaAnteparo.Size = new Size(300, 20);
            chkConfirmaAnteparo.TabIndex = 0;
            // 
            // btnAnexarAnteparo
            // 
            btnAnexarAnteparo.Location = new Point(320, 12);
            btnAnexarAnteparo.Name = "btnAnexarAnteparo";
            btnAnexarAnteparo.Size = new Size(200, 23);
            btnAnexarAnteparo.TabIndex = 1;
            btnAnexarAnteparo.Text = "Anexar Foto do Anteparo";
            // 
            // gbTempo
            // 
            gbTempo.Controls.Add(lblInfoTempo);
            gbTempo.Controls.Add(rgTipoTempo);
            gbTempo.Controls.Add(lblT);
            gbTempo.Controls.Add(numT);
            gbTempo.Controls.Add(lblTolerancia);
            gbTempo.Controls.Add(numTolerancia);
            gbTempo.Controls.Add(btnInfoT);
            gbTempo.Controls.Add(lblTTotal);
            gbTempo.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbTempo.Location = new Point(20, 20);
            gbTempo.Name = "gbTempo";
            gbTempo.Size = new Size(670, 220);
            gbTempo.TabIndex = 0;
            gbTempo.TabStop = false;
            gbTempo.Text = "Tempo Total de Resposta T (ISO 13855 §5.4)";
            // 
            // lblInfoTempo
            // 
            lblInfoTempo.Font = new Font("Segoe UI", 9F);
            lblInfoTempo.ForeColor = Color.FromArgb(64, 64, 64);
            lblInfoTempo.Location = new Point(20, 30);
            lblInfoTempo.Name = "lblInfoTempo";
            lblInfoTempo.Size = new Size(910, 40);
            lblInfoTempo.TabIndex = 0;
            lblInfoTempo.Text = "Informe o tempo que o sistema leva para parar após o acionamento dos botões. Pode ser medido ou calculado.";
            // 
            // rgTipoTempo
            // 
            rgTipoTempo.Location = new Point(20, 80);
            rgTipoTempo.Name = "rgTipoTempo";
            rgTipoTempo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "T foi medido (Tm)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "T foi calculado (Tc)")});
            rgTipoTempo.Size = new Size(591, 30);
            rgTipoTempo.TabIndex = 1;
            // 
            // lblT
            // 
            lblT.Font = new Font("Segoe UI", 9F);
            lblT.Location = new Point(20, 120);
            lblT.Name = "lblT";
            lblT.Size = new Size(100, 20);
            lblT.TabIndex = 2;
            lblT.Text = "T (ms):";
            // 
            // numT
            // 
            numT.EditValue = new decimal(new int[] { 200, 0, 0, 0 });
            numT.Location = new Point(120, 118);
            numT.Name = "numT";
            numT.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            numT.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            numT.Size = new Size(150, 20);
            numT.TabIndex = 3;
            // 
            // lblTolerancia
            // 
            lblTolerancia.Font = new Font("Segoe UI", 9F);
            lblTolerancia.Location = new Point(20, 150);
            lblTolerancia.Name = "lblTolerancia";
            lblTolerancia.Size = new Size(100, 20);
            lblTolerancia.TabIndex = 4;
            lblTolerancia.Text = "Tolerância (ms):";
            // 
            // numTolerancia
            // 
            numTolerancia.EditValue = new decimal(new int[] { 20, 0, 0, 0 });
            numTolerancia.Location = new Point(120, 148);
            numTolerancia.Name = "numTolerancia";
            numTolerancia.Properties.MaxValue = new decimal(new int[] { 500, 0, 0, 0 });
            numTolerancia.Size = new Size(150, 20);
            numTolerancia.TabIndex = 5;
            // 
            // btnInfoT
            // 
            btnInfoT.Location = new Point(280, 118);
            btnInfoT.Name = "btnInfoT";
            btnInfoT.Size = new Size(30, 22);
            btnInfoT.TabIndex = 6;
            btnInfoT.Text = "?";
            // 
            // lblTTotal
            // 
            lblTTotal.Appearance.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblTTotal.Appearance.ForeColor = Color.Blue;
            lblTTotal.Appearance.Options.UseFont = true;
            lblTTotal.Appearance.Options.UseForeColor = true;
            lblTTotal.Location = new Point(20, 185);
            lblTTotal.Name = "lblTTotal";
            lblTTotal.Size = new Size(92, 17);
            lblTTotal.TabIndex = 7;
            lblTTotal.Text = "T total: 220 ms";
            // 
            // gbK
            // 
            gbK.Controls.Add(lblInfoK);
            gbK.Controls.Add(lblK);
            gbK.Controls.Add(cboK);
            gbK.Controls.Add(panelAvisoK);
            gbK.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbK.Location = new Point(20, 20);
            gbK.Name = "gbK";
            gbK.Size = new Size(670, 220);
            gbK.TabIndex = 0;
            gbK.TabStop = false;
            gbK.Text = "Fator K - Velocidade (ISO 13855 §5.3.1)";
            // 
            // lblInfoK
            // 
            lblInfoK.Font = new Font("Segoe UI", 9F);
            lblInfoK.ForeColor = Color.FromArgb(64, 64, 64);
            lblInfoK.Location = new Point(20, 30);
            lblInfoK.Name = "lblInfoK";
            lblInfoK.Size = new Size(910, 40);
            lblInfoK.TabIndex = 0;
            lblInfoK.Text = "Fator K representa a velocidade aproximada de aproximação do membro do operador até a zona perigosa.";
            // 
            // lblK
            // 
            lblK.Font = new Font("Segoe UI", 9F);
            lblK.Location = new Point(20, 80);
            lblK.Name = "lblK";
            lblK.Size = new Size(100, 20);
            lblK.TabIndex = 1;
            lblK.Text = "Fator K:";
            // 
            // cboK
            // 
            cboK.EditValue = "2000 mm/s - Mãos (padrão para bimanual)";
            cboK.Location = new Point(120, 78);
            cboK.Name = "cboK";
            cboK.Properties.Items.AddRange(new object[] {
                "2000 mm/s - Mãos (padrão para bimanual)",
                "1600 mm/s - Corpo inteiro/caminhando"});
            cboK.Size = new Size(467, 20);
            cboK.TabIndex = 2;
            // 
            // panelAvisoK
            // 
            panelAvisoK.Appearance.BackColor = Color.FromArgb(255, 243, 205);
            panelAvisoK.Appearance.Options.UseBackColor = true;
            panelAvisoK.Controls.Add(txtJustificativaK);
            panelAvisoK.Location = new Point(20, 115);
            panelAvisoK.Name = "panelAvisoK";
            panelAvisoK.Size = new Size(567, 70);
            panelAvisoK.TabIndex = 3;
            panelAvisoK.Visible = false;
            // 
            // txtJustificativaK
            // 
            txtJustificativaK.Location = new Point(10, 10);
            txtJustificativaK.Name = "txtJustificativaK";
            txtJustificativaK.Properties.NullText = "Justificativa para uso de K=1600 mm/s...";
            txtJustificativaK.Size = new Size(552, 50);
            txtJustificativaK.TabIndex = 0;
            // 
            // gbDDS
            // 
            gbDDS.Controls.Add(lblInfoDDS);
            gbDDS.Controls.Add(lblDDS);
            gbDDS.Controls.Add(numDDS);
            gbDDS.Controls.Add(btnInfoDDS);
            gbDDS.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbDDS.Location = new Point(20, 20);
            gbDDS.Name = "gbDDS";
            gbDDS.Size = new Size(670, 160);
            gbDDS.TabIndex = 0;
            gbDDS.TabStop = false;
            gbDDS.Text = "DDS - Alcance Associado (ISO 13855 §5.5)";
            // 
            // lblInfoDDS
            // 
            lblInfoDDS.Font = new Font("Segoe UI", 9F);
            lblInfoDDS.ForeColor = Color.FromArgb(64, 64, 64);
            lblInfoDDS.Location = new Point(20, 30);
            lblInfoDDS.Name = "lblInfoDDS";
            lblInfoDDS.Size = new Size(649, 50);
            lblInfoDDS.TabIndex = 0;
            lblInfoDDS.Text = "Distância adicional necessária caso o operador possa alcançar a zona perigosa após acionar os botões. Geralmente 0 mm.";
            // 
            // lblDDS
            // 
            lblDDS.Font = new Font("Segoe UI", 9F);
            lblDDS.Location = new Point(20, 90);
            lblDDS.Name = "lblDDS";
            lblDDS.Size = new Size(100, 20);
            lblDDS.TabIndex = 1;
            lblDDS.Text = "DDS (mm):";
            // 
            // numDDS
            // 
            numDDS.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            numDDS.Location = new Point(120, 88);
            numDDS.Name = "numDDS";
            numDDS.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            numDDS.Size = new Size(150, 20);
            numDDS.TabIndex = 2;
            // 
            // btnInfoDDS
            // 
            btnInfoDDS.Location = new Point(280, 88);
            btnInfoDDS.Name = "btnInfoDDS";
            btnInfoDDS.Size = new Size(30, 22);
            btnInfoDDS.TabIndex = 3;
            btnInfoDDS.Text = "?";
            // 
            // gbFatoresZ
            // 
            gbFatoresZ.Controls.Add(lblInfoFatoresZ);
            gbFatoresZ.Controls.Add(gridFatoresZ);
            gbFatoresZ.Controls.Add(btnAdicionarZ);
            gbFatoresZ.Controls.Add(btnRemoverZ);
            gbFatoresZ.Controls.Add(lblZTotal);
            gbFatoresZ.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbFatoresZ.Location = new Point(20, 20);
            gbFatoresZ.Name = "gbFatoresZ";
            gbFatoresZ.Size = new Size(670, 270);
            gbFatoresZ.TabIndex = 0;
            gbFatoresZ.TabStop = false;
            gbFatoresZ.Text = "Fatores Suplementares Z (ISO 13855 §5.6)";
            // 
            // lblInfoFatoresZ
            // 
            lblInfoFatoresZ.Font = new Font("Segoe UI", 9F);
            lblInfoFatoresZ.ForeColor = Color.FromArgb(64, 64, 64);
            lblInfoFatoresZ.Location = new Point(20, 30);
            lblInfoFatoresZ.Name = "lblInfoFatoresZ";
            lblInfoFatoresZ.Size = new Size(910, 40);
            lblInfoFatoresZ.TabIndex = 0;
            lblInfoFatoresZ.Text = "Fatores adicionais que aumentam a distância de segurança (incertezas, tolerâncias, margem de segurança, etc.).";
            // 
            // gridFatoresZ
            // 
            gridFatoresZ.Location = new Point(20, 80);
            gridFatoresZ.MainView = viewFatoresZ;
            gridFatoresZ.Name = "gridFatoresZ";
            gridFatoresZ.Size = new Size(604, 140);
            gridFatoresZ.TabIndex = 1;
            gridFatoresZ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewFatoresZ });
            // 
            // viewFatoresZ
            // 
            viewFatoresZ.Columns.AddRange(new GridColumn[] { colDescricaoZ, colValorZ });
            viewFatoresZ.GridControl = gridFatoresZ;
            viewFatoresZ.Name = "viewFatoresZ";
            viewFatoresZ.OptionsView.ShowGroupPanel = false;
            // 
            // colDescricaoZ
            // 
            colDescricaoZ.Caption = "Descrição";
            colDescricaoZ.FieldName = "Descricao";
            colDescricaoZ.Name = "colDescricaoZ";
            colDescricaoZ.Visible = true;
            colDescricaoZ.VisibleIndex = 0;
            colDescricaoZ.Width = 750;
            // 
            // colValorZ
            // 
            colValorZ.Caption = "Valor (mm)";
            colValorZ.FieldName = "Valor_mm";
            colValorZ.Name = "colValorZ";
            colValorZ.Visible = true;
            colValorZ.VisibleIndex = 1;
            colValorZ.Width = 150;
            // 
            // btnAdicionarZ
            // 
            btnAdicionarZ.Location = new Point(20, 240);
            btnAdicionarZ.Name = "btnAdicionarZ";
            btnAdicionarZ.Size = new Size(150, 23);
            btnAdicionarZ.TabIndex = 2;
            btnAdicionarZ.Text = "+ Adicionar Fator Z";
            // 
            // btnRemoverZ
            // 
            btnRemoverZ.Location = new Point(180, 240);
            btnRemoverZ.Name = "btnRemoverZ";
            btnRemoverZ.Size = new Size(150, 23);
            btnRemoverZ.TabIndex = 3;
            btnRemoverZ.Text = "- Remover Selecionado";
            // 
            // lblZTotal
            // 
            lblZTotal.Appearance.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblZTotal.Appearance.ForeColor = Color.Blue;
            lblZTotal.Appearance.Options.UseFont = true;
            lblZTotal.Appearance.Options.UseForeColor = true;
            lblZTotal.Location = new Point(549, 240);
            lblZTotal.Name = "lblZTotal";
            lblZTotal.Size = new Size(75, 17);
            lblZTotal.TabIndex = 4;
            lblZTotal.Text = "Total: 0 mm";
            // 
            // gbCondicoes
            // 
            gbCondicoes.Controls.Add(lblInfoCondicoes);
            gbCondicoes.Controls.Add(lblAltura);
            gbCondicoes.Controls.Add(numAlturaBotoes);
            gbCondicoes.Controls.Add(lblDistancia);
            gbCondicoes.Controls.Add(numDistanciaBotoes);
            gbCondicoes.Controls.Add(lblPerformance);
            gbCondicoes.Controls.Add(cboPerformanceLevel);
            gbCondicoes.Controls.Add(chkDesnivel);
            gbCondicoes.Controls.Add(txtDescricaoPiso);
            gbCondicoes.Controls.Add(lblPossibilidade);
            gbCondicoes.Controls.Add(chkContornoCima);
            gbCondicoes.Controls.Add(chkContornoBaixo);
            gbCondicoes.Controls.Add(chkContornoLateral);
            gbCondicoes.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbCondicoes.Location = new Point(20, 20);
            gbCondicoes.Name = "gbCondicoes";
            gbCondicoes.Size = new Size(670, 270);
            gbCondicoes.TabIndex = 0;
            gbCondicoes.TabStop = false;
            gbCondicoes.Text = "Condições de Instalação";
            // 
            // lblInfoCondicoes
            // 
            lblInfoCondicoes.Font = new Font("Segoe UI", 9F);
            lblInfoCondicoes.ForeColor = Color.FromArgb(64, 64, 64);
            lblInfoCondicoes.Location = new Point(20, 30);
            lblInfoCondicoes.Name = "lblInfoCondicoes";
            lblInfoCondicoes.Size = new Size(910, 30);
            lblInfoCondicoes.TabIndex = 0;
            lblInfoCondicoes.Text = "Informe as características físicas e ambientais da instalação dos botões bimanuais.";
            // 
            // lblAltura
            // 
            lblAltura.Font = new Font("Segoe UI", 9F);
            lblAltura.Location = new Point(20, 70);
            lblAltura.Name = "lblAltura";
            lblAltura.Size = new Size(120, 20);
            lblAltura.TabIndex = 1;
            lblAltura.Text = "Altura botões (mm):";
            // 
            // numAlturaBotoes
            // 
            numAlturaBotoes.EditValue = new decimal(new int[] { 1000, 0, 0, 0 });
            numAlturaBotoes.Location = new Point(140, 68);
            numAlturaBotoes.Name = "numAlturaBotoes";
            numAlturaBotoes.Properties.MaxValue = new decimal(new int[] { 1400, 0, 0, 0 });
            numAlturaBotoes.Properties.MinValue = new decimal(new int[] { 600, 0, 0, 0 });
            numAlturaBotoes.Size = new Size(150, 20);
            numAlturaBotoes.TabIndex = 2;
            // 
            // lblDistancia
            // 
            lblDistancia.Font = new Font("Segoe UI", 9F);
            lblDistancia.Location = new Point(20, 100);
            lblDistancia.Name = "lblDistancia";
            lblDistancia.Size = new Size(150, 20);
            lblDistancia.TabIndex = 3;
            lblDistancia.Text = "Distância entre botões (mm):";
            // 
            // numDistanciaBotoes
            // 
            numDistanciaBotoes.EditValue = new decimal(new int[] { 400, 0, 0, 0 });
            numDistanciaBotoes.Location = new Point(170, 98);
            numDistanciaBotoes.Name = "numDistanciaBotoes";
            numDistanciaBotoes.Properties.MaxValue = new decimal(new int[] { 700, 0, 0, 0 });
            numDistanciaBotoes.Properties.MinValue = new decimal(new int[] { 200, 0, 0, 0 });
            numDistanciaBotoes.Size = new Size(150, 20);
            numDistanciaBotoes.TabIndex = 4;
            // 
            // lblPerformance
            // 
            lblPerformance.Font = new Font("Segoe UI", 9F);
            lblPerformance.Location = new Point(400, 70);
            lblPerformance.Name = "lblPerformance";
            lblPerformance.Size = new Size(120, 20);
            lblPerformance.TabIndex = 5;
            lblPerformance.Text = "Performance Level:";
            // 
            // cboPerformanceLevel
            // 
            cboPerformanceLevel.EditValue = "PLd - Categoria 3";
            cboPerformanceLevel.Location = new Point(400, 98);
            cboPerformanceLevel.Name = "cboPerformanceLevel";
            cboPerformanceLevel.Properties.Items.AddRange(new object[] {
                "PLd - Categoria 3",
                "PLe - Categoria 4"});
            cboPerformanceLevel.Size = new Size(229, 20);
            cboPerformanceLevel.TabIndex = 6;
            // 
            // chkDesnivel
            // 
            chkDesnivel.Location = new Point(20, 135);
            chkDesnivel.Name = "chkDesnivel";
            chkDesnivel.Properties.Caption = "Existe desnível ou plataforma elevada";
            chkDesnivel.Size = new Size(350, 20);
            chkDesnivel.TabIndex = 7;
            // 
            // txtDescricaoPiso
            // 
            txtDescricaoPiso.Enabled = false;
            txtDescricaoPiso.Location = new Point(40, 160);
            txtDescricaoPiso.Name = "txtDescricaoPiso";
            txtDescricaoPiso.Properties.NullText = "Descrição do plano de referência...";
            txtDescricaoPiso.Size = new Size(589, 30);
            txtDescricaoPiso.TabIndex = 8;
            // 
            // lblPossibilidade
            // 
            lblPossibilidade.Font = new Font("Segoe UI", 9F);
            lblPossibilidade.Location = new Point(20, 200);
            lblPossibilidade.Name = "lblPossibilidade";
            lblPossibilidade.Size = new Size(180, 20);
            lblPossibilidade.TabIndex = 9;
            lblPossibilidade.Text = "Possibilidade de contorno:";
            // 
            // chkContornoCima
            // 
            chkContornoCima.Location = new Point(20, 220);
            chkContornoCima.Name = "chkContornoCima";
            chkContornoCima.Properties.Caption = "Por cima";
            chkContornoCima.Size = new Size(150, 20);
            chkContornoCima.TabIndex = 10;
            // 
            // chkContornoBaixo
            // 
            chkContornoBaixo.Location = new Point(180, 220);
            chkContornoBaixo.Name = "chkContornoBaixo";
            chkContornoBaixo.Properties.Caption = "Por baixo";
            chkContornoBaixo.Size = new Size(150, 20);
            chkContornoBaixo.TabIndex = 11;
            // 
            // chkContornoLateral
            // 
            chkContornoLateral.Location = new Point(340, 220);
            chkContornoLateral.Name = "chkContornoLateral";
            chkContornoLateral.Properties.Caption = "Lateral";
            chkContornoLateral.Size = new Size(150, 20);
            chkContornoLateral.TabIndex = 12;
            // 
            // gbAnexos
            // 
            gbAnexos.Controls.Add(lblInfoAnexos);
            gbAnexos.Controls.Add(gridAnexos);
            gbAnexos.Controls.Add(btnAnexarArquivo);
            gbAnexos.Controls.Add(btnRemoverAnexo);
            gbAnexos.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbAnexos.Location = new Point(20, 20);
            gbAnexos.Name = "gbAnexos";
            gbAnexos.Size = new Size(670, 230);
            gbAnexos.TabIndex = 0;
            gbAnexos.TabStop = false;
            gbAnexos.Text = "Anexos e Evidências";
            // 
            // lblInfoAnexos
            // 
            lblInfoAnexos.Font = new Font("Segoe UI", 9F);
            lblInfoAnexos.ForeColor = Color.FromArgb(64, 64, 64);
            lblInfoAnexos.Location = new Point(20, 30);
            lblInfoAnexos.Name = "lblInfoAnexos";
            lblInfoAnexos.Size = new Size(910, 30);
            lblInfoAnexos.TabIndex = 0;
            lblInfoAnexos.Text = "Anexe fotos, esquemas ou documentos que comprovem as características da instalação.";
            // 
            // gridAnexos
            // 
            gridAnexos.Location = new Point(20, 70);
            gridAnexos.MainView = viewAnexos;
            gridAnexos.Name = "gridAnexos";
            gridAnexos.Size = new Size(571, 100);
            gridAnexos.TabIndex = 1;
            gridAnexos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewAnexos });
            // 
            // viewAnexos
            // 
            viewAnexos.Columns.AddRange(new GridColumn[] { colNomeArquivo, colTipoArquivo, colTamanhoArquivo });
            viewAnexos.GridControl = gridAnexos;
            viewAnexos.Name = "viewAnexos";
            viewAnexos.OptionsView.ShowGroupPanel = false;
            // 
            // colNomeArquivo
            // 
            colNomeArquivo.Caption = "Arquivo";
            colNomeArquivo.FieldName = "NomeArquivo";
            colNomeArquivo.Name = "colNomeArquivo";
            colNomeArquivo.Visible = true;
            colNomeArquivo.VisibleIndex = 0;
            colNomeArquivo.Width = 500;
            // 
            // colTipoArquivo
            // 
            colTipoArquivo.Caption = "Tipo";
            colTipoArquivo.FieldName = "TipoArquivo";
            colTipoArquivo.Name = "colTipoArquivo";
            colTipoArquivo.Visible = true;
            colTipoArquivo.VisibleIndex = 1;
            colTipoArquivo.Width = 200;
            // 
            // colTamanhoArquivo
            // 
            colTamanhoArquivo.Caption = "Tamanho";
            colTamanhoArquivo.FieldName = "TamanhoBytes";
            colTamanhoArquivo.Name = "colTamanhoArquivo";
            colTamanhoArquivo.Visible = true;
            colTamanhoArquivo.VisibleIndex = 2;
            colTamanhoArquivo.Width = 150;
            // 
            // btnAnexarArquivo
            // 
            btnAnexarArquivo.Location = new Point(20, 190);
            btnAnexarArquivo.Name = "btnAnexarArquivo";
            btnAnexarArquivo.Size = new Size(150, 23);
            btnAnexarArquivo.TabIndex = 2;
            btnAnexarArquivo.Text = "📎 Anexar Arquivo";
            // 
            // btnRemoverAnexo
            // 
            btnRemoverAnexo.Location = new Point(180, 190);
            btnRemoverAnexo.Name = "btnRemoverAnexo";
            btnRemoverAnexo.Size = new Size(150, 23);
            btnRemoverAnexo.TabIndex = 3;
            btnRemoverAnexo.Text = "🗑\uFE0F Remover Selecionado";
            // 
            // tabControl
            // 
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = tabIdentificacao;
            tabControl.Size = new Size(705, 465);
            tabControl.TabIndex = 1;
            tabControl.TabPages.AddRange(new XtraTabPage[] {
                tabIdentificacao,
                tabPenetracao,
                tabTempo,
                tabFatorK,
                tabDDS,
                tabFatoresZ,
                tabCondicoes,
                tabAnexos,
                tabVisualizacao});
            // 
            // tabIdentificacao
            // 
            tabIdentificacao.Controls.Add(gbIdentificacao);
            tabIdentificacao.Name = "tabIdentificacao";
            tabIdentificacao.Size = new Size(703, 440);
            tabIdentificacao.Text = "1. Identificação";
            // 
            // tabPenetracao
            // 
            tabPenetracao.Controls.Add(gbTipoPenetracao);
            tabPenetracao.Name = "tabPenetracao";
            tabPenetracao.Size = new Size(703, 440);
            tabPenetracao.Text = "2. Penetração";
            // 
            // tabTempo
            // 
            tabTempo.Controls.Add(gbTempo);
            tabTempo.Name = "tabTempo";
            tabTempo.Size = new Size(703, 440);
            tabTempo.Text = "3. Tempo de Resposta";
            // 
            // tabFatorK
            // 
            tabFatorK.Controls.Add(gbK);
            tabFatorK.Name = "tabFatorK";
            tabFatorK.Size = new Size(703, 440);
            tabFatorK.Text = "4. Fator K";
            // 
            // tabDDS
            // 
            tabDDS.Controls.Add(gbDDS);
            tabDDS.Name = "tabDDS";
            tabDDS.Size = new Size(703, 440);
            tabDDS.Text = "5. DDS";
            // 
            // tabFatoresZ
            // 
            tabFatoresZ.Controls.Add(gbFatoresZ);
            tabFatoresZ.Name = "tabFatoresZ";
            tabFatoresZ.Size = new Size(703, 440);
            tabFatoresZ.Text = "6. Fatores Z";
            // 
            // tabCondicoes
            // 
            tabCondicoes.Controls.Add(gbCondicoes);
            tabCondicoes.Name = "tabCondicoes";
            tabCondicoes.Size = new Size(703, 440);
            tabCondicoes.Text = "7. Condições";
            // 
            // tabAnexos
            // 
            tabAnexos.Controls.Add(gbAnexos);
            tabAnexos.Name = "tabAnexos";
            tabAnexos.Size = new Size(703, 440);
            tabAnexos.Text = "8. Anexos";
            // 
            // tabVisualizacao
            // 
            tabVisualizacao.Controls.Add(plotBimanual1);
            tabVisualizacao.Name = "tabVisualizacao";
            tabVisualizacao.Size = new Size(703, 440);
            tabVisualizacao.Text = "9. Visualização";
            // 
            // plotBimanual1
            // 
            plotBimanual1.BackColor = Color.White;
            plotBimanual1.Dock = DockStyle.Top;
            plotBimanual1.Location = new Point(0, 0);
            plotBimanual1.Margin = new Padding(4, 3, 4, 3);
            plotBimanual1.Name = "plotBimanual1";
            plotBimanual1.Size = new Size(703, 373);
            plotBimanual1.TabIndex = 0;
            // 
            // FormEntradasBimanual
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(705, 465);
            Controls.Add(panelBotoes);
            Controls.Add(tabControl);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FormEntradasBimanual";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Comando Bimanual - Cálculo de Distância de Separação";
            ((System.ComponentModel.ISupportInitialize)panelBotoes).EndInit();
            panelBotoes.ResumeLayout(false);
            gbIdentificacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cboCliente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboArea.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMaquina.Properties).EndInit();
            gbTipoPenetracao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)rgTipoPenetracao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelAvisoAnteparo).EndInit();
            panelAvisoAnteparo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chkConfirmaAnteparo.Properties).EndInit();
            gbTempo.ResumeLayout(false);
            gbTempo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)rgTipoTempo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)numT.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)numTolerancia.Properties).EndInit();
            gbK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cboK.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelAvisoK).EndInit();
            panelAvisoK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtJustificativaK.Properties).EndInit();
            gbDDS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numDDS.Properties).EndInit();
            gbFatoresZ.ResumeLayout(false);
            gbFatoresZ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridFatoresZ).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewFatoresZ).EndInit();
            gbCondicoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numAlturaBotoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)numDistanciaBotoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboPerformanceLevel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkDesnivel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescricaoPiso.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkContornoCima.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkContornoBaixo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkContornoLateral.Properties).EndInit();
            gbAnexos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridAnexos).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewAnexos).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            tabIdentificacao.ResumeLayout(false);
            tabPenetracao.ResumeLayout(false);
            tabTempo.ResumeLayout(false);
            tabFatorK.ResumeLayout(false);
            tabDDS.ResumeLayout(false);
            tabFatoresZ.ResumeLayout(false);
            tabCondicoes.ResumeLayout(false);
            tabAnexos.ResumeLayout(false);
            tabVisualizacao.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
