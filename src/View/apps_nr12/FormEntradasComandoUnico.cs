/*
 * Windows Forms dialog that gathers the inputs for the minimum separation distance of a single
 * hand button or foot pedal, builds an EntradaCalculoModel from them and shows the outcome on its
 * own result tab. The constructor builds the controls, wires the events, loads the client list
 * from the database and seeds two default Z factors. Picking a client reloads its areas, and the T
 * and Z total labels are recomputed as their inputs change. Calculate validates the form, builds
 * the input, runs CalculoService and then ValidacaoService, and shows S, the breakdown, the
 * warnings and a plot. One MeuDbContext lives as long as the form, and attached photos pile up in
 * a list until the form is cleared.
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
    /// <summary>
    /// Comando único (botão de mão ou pedal): S = (K × T) + DDS + Z pelos mesmos CalculoService e
    /// ValidacaoService do comando bimanual. As regras próprias dos dois botões (altura e distância
    /// entre botões, PLd da ISO 13851) não se aplicam; o resultado é mostrado no próprio formulário.
    /// </summary>
    public class FormEntradasComandoUnico : XtraForm
    {
        /// <summary>
        /// Created in ConfigurarFormulario, read by the client and area queries, and disposed in
        /// OnFormClosing.
        /// </summary>
        private MeuDbContext _db;
        /// <summary>
        /// Photos attached for the §10.2 case; ValidarFormulario requires at least one when §10.2
        /// is chosen, and BtnLimpar_Click empties the list.
        /// </summary>
        private List<AnexoInfo> anexos = new List<AnexoInfo>();

        public FormEntradasComandoUnico()
        {
            // The order matters: the controls must exist before the rest touches them, and
            // CarregarClientes uses the _db that ConfigurarFormulario creates.
            InitializeComponent();
            ConfigurarFormulario();
            ConfigurarEventos();
            CarregarClientes();
            PreencherFatoresZPadrao();
        }

        private void ConfigurarFormulario()
        {
            Text = "Comando Único (Mão/Pedal) - Cálculo de Distância de Separação";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Normal;
            MinimizeBox = true;
            MaximizeBox = true;
            _db = new MeuDbContext();
        }

        private void ConfigurarEventos()
        {
            cboCliente.SelectedIndexChanged += CboCliente_SelectedIndexChanged;
            rgTipoPenetracao.SelectedIndexChanged += RgTipoPenetracao_SelectedIndexChanged;
            numT.EditValueChanged += (s, e) => AtualizarTTotal();
            numTolerancia.EditValueChanged += (s, e) => AtualizarTTotal();
            cboK.SelectedIndexChanged += CboK_SelectedIndexChanged;
            // Only a cell edit triggers a recount; a row added with value 0 leaves the sum
            // unchanged, so adding a row needs no recount.
            viewFatoresZ.CellValueChanged += (s, e) => AtualizarZTotal();
            btnAdicionarZ.Click += BtnAdicionarZ_Click;
            btnRemoverZ.Click += BtnRemoverZ_Click;
            btnAnexarAnteparo.Click += BtnAnexarAnteparo_Click;
            btnCalcular.Click += BtnCalcular_Click;
            btnLimpar.Click += BtnLimpar_Click;
            btnCancelar.Click += (s, e) => Close();
        }

        private void CarregarClientes()
        {
            try
            {
                // Read-only query with blank names excluded, projected into ItemLista so the combo
                // shows the name through ToString.
                var clientes = _db.Clientes
                    .AsNoTracking()
                    .Where(c => !string.IsNullOrWhiteSpace(c.Razao))
                    .OrderBy(c => c.Razao)
                    .Select(c => new ItemLista { Id = c.Id, Nome = c.Razao })
                    .ToList();
                cboCliente.Properties.Items.Clear();
                foreach (var cliente in clientes) cboCliente.Properties.Items.Add(cliente);
            }
            catch (Exception ex)
            {
                // On failure the combo is left empty and the message includes the stack trace.
                XtraMessageBox.Show($"Erro ao carregar clientes: {ex.Message}\n\nDetalhes:\n{ex.StackTrace}",
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CboCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list is cleared before the guard so a previous client's areas never remain,
                // even when the selection is typed text rather than a list item.
                cboArea.Properties.Items.Clear();
                cboArea.EditValue = null;
                if (!(cboCliente.SelectedItem is ItemLista cliente) || cliente.Id <= 0) return;

                // The display name falls back from Area1 to Regiao to "Sem nome"; the sort key
                // uses an empty string for the last fallback.
                var areas = _db.Areas
                    .AsNoTracking()
                    .Where(a => a.IdCli == cliente.Id)
                    .OrderBy(a => a.Area1 ?? a.Regiao ?? "")
                    .Select(a => new ItemLista { Id = a.Id, Nome = a.Area1 ?? a.Regiao ?? "Sem nome" })
                    .ToList();
                foreach (var area in areas) cboArea.Properties.Items.Add(area);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao carregar áreas: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void RgTipoPenetracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the §10.2 option; leaving it unchecks the confirmation so it can't carry
            // over, though photos already attached stay.
            bool is102 = rgTipoPenetracao.SelectedIndex == 1;
            panelAvisoAnteparo.Visible = is102;
            if (!is102) chkConfirmaAnteparo.Checked = false;
        }

        private void CboK_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is K = 1600; going back to 2000 clears the justification.
            bool is1600 = cboK.SelectedIndex == 1;
            panelAvisoK.Visible = is1600;
            if (!is1600) txtJustificativaK.Text = "";
        }

        private void AtualizarTTotal()
        {
            // A null editor counts as 0; for example T = 200 and tF = 20 shows "220 ms".
            lblTTotal.Text = $"{Convert.ToDecimal(numT.EditValue ?? 0) + Convert.ToDecimal(numTolerancia.EditValue ?? 0)} ms";
        }

        private void PreencherFatoresZPadrao()
        {
            // Assigns a new list, so clearing drops any user-added rows; add and remove later edit
            // this same list object.
            gridFatoresZ.DataSource = new List<FatorZModel>
            {
                new FatorZModel { Descricao = "Incerteza de medição", Valor_mm = 10 },
                new FatorZModel { Descricao = "Tolerância de posicionamento", Valor_mm = 15 }
            };
            AtualizarZTotal();
        }

        private List<FatorZModel> ObterFatoresZ()
        {
            var fatores = new List<FatorZModel>();
            // Rows are read through the view, and rows with a blank description are skipped, so
            // they count neither in the total nor in the input.
            for (int i = 0; i < viewFatoresZ.RowCount; i++)
            {
                if (viewFatoresZ.GetRow(i) is FatorZModel fator && !string.IsNullOrWhiteSpace(fator.Descricao))
                    fatores.Add(fator);
            }
            return fatores;
        }

        private void AtualizarZTotal()
        {
            // With the defaults, 10 + 15 gives "25 mm".
            lblZTotal.Text = $"{ObterFatoresZ().Sum(f => f.Valor_mm)} mm";
        }

        private void BtnAdicionarZ_Click(object sender, EventArgs e)
        {
            // The cast gets back the list bound earlier, so the new row is added to it in place;
            // RefreshDataSource makes the grid reread it.
            var fatores = gridFatoresZ.DataSource as List<FatorZModel> ?? new List<FatorZModel>();
            fatores.Add(new FatorZModel { Descricao = "Nova incerteza", Valor_mm = 0 });
            gridFatoresZ.DataSource = fatores;
            gridFatoresZ.RefreshDataSource();
        }

        private void BtnRemoverZ_Click(object sender, EventArgs e)
        {
            var fatores = gridFatoresZ.DataSource as List<FatorZModel> ?? new List<FatorZModel>();
            // Highest index first, so each removal leaves the lower indices valid; selecting rows
            // 0 and 2 removes 2, then 0. Indices outside the list are skipped.
            foreach (int linha in viewFatoresZ.GetSelectedRows().OrderByDescending(x => x))
            {
                if (linha >= 0 && linha < fatores.Count) fatores.RemoveAt(linha);
            }
            gridFatoresZ.DataSource = fatores;
            gridFatoresZ.RefreshDataSource();
            AtualizarZTotal();
        }

        private void BtnAnexarAnteparo_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog { Filter = "Imagens|*.jpg;*.jpeg;*.png", Title = "Selecione a foto do anteparo" })
            {
                if (ofd.ShowDialog() != DialogResult.OK) return;
                FileInfo info = new FileInfo(ofd.FileName);
                // 5 × 1024 × 1024 = 5,242,880 bytes; a larger file is rejected and not added.
                if (info.Length > 5 * 1024 * 1024)
                {
                    XtraMessageBox.Show("A imagem excede 5MB.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Only the path and metadata are kept, not the file contents; nothing stops the
                // same file from being added twice.
                anexos.Add(new AnexoInfo
                {
                    NomeArquivo = info.Name,
                    CaminhoCompleto = ofd.FileName,
                    TipoArquivo = "Foto",
                    DataAnexo = DateTime.Now,
                    TamanhoBytes = info.Length
                });
                lblAnexos.Text = $"{anexos.Count} foto(s) anexada(s)";
            }
        }

        private void BtnCalcular_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed check has already shown its message and switched tabs, so nothing is
                // calculated.
                if (!ValidarFormulario()) return;
                EntradaCalculoModel entrada = ConstruirEntrada();
                ResultadoCalculoModel resultado = new Services.CalculoService().CalcularDistanciaMinima(entrada);
                // Rule-check warnings are added after any the calculation produced, then the
                // bimanual-only ones are filtered out.
                resultado.Avisos.AddRange(new Services.ValidacaoService().ValidarConformidade(entrada, resultado));
                // Os avisos de altura/distância entre botões e de PLd (ISO 13851) são do comando bimanual.
                resultado.Avisos.RemoveAll(a => a.Contains("botões") || a.Contains("ISO 13851"));
                MostrarResultado(entrada, resultado);
            }
            catch (Exception ex)
            {
                // Any exception from the services or from a conversion ends here, and the result
                // tab is left unchanged.
                XtraMessageBox.Show($"Erro ao calcular: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MostrarResultado(EntradaCalculoModel entrada, ResultadoCalculoModel resultado)
        {
            lblDistanciaMinima.Text = $"S = {resultado.DistanciaMinima_S_mm:F2} mm";
            memoDetalhamento.Text = string.Join(Environment.NewLine, resultado.DetalhamentoCalculo);
            bool temAvisos = resultado.Avisos.Any();
            memoAvisos.Text = temAvisos ? string.Join(Environment.NewLine, resultado.Avisos) : "Nenhum aviso.";
            memoAvisos.ForeColor = temAvisos ? Color.DarkOrange : Color.Green;
            // The plot also gets the installation height and the pedal choice (index 1), read
            // straight from the editors because the input model doesn't carry them.
            plotComandoUnico1.Atualizar(resultado.DistanciaMinima_S_mm, entrada.FatorK_mm_s, entrada.TempoTotal_ms,
                entrada.DDS_mm, entrada.ZTotal_mm, Convert.ToDecimal(numAltura.EditValue ?? 0),
                rgTipoComando.SelectedIndex == 1, entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2);
            tabControl.SelectedTabPage = tabResultado;
        }

        private bool ValidarFormulario()
        {
            // A client picked from the list or typed as free text both pass; only an empty combo
            // is refused.
            if (cboCliente.SelectedItem == null && string.IsNullOrWhiteSpace(cboCliente.Text))
                return Recusar("Cliente é obrigatório.", tabIdentificacao);

            if (string.IsNullOrWhiteSpace(txtMaquina.Text))
                return Recusar("Máquina é obrigatória.", tabIdentificacao);

            // §10.2 needs both the confirmation and at least one photo, checked in that order.
            if (rgTipoPenetracao.SelectedIndex == 1 && !chkConfirmaAnteparo.Checked)
                return Recusar("Para aplicar 10.2, você DEVE confirmar a existência do anteparo.", tabDispositivo);

            if (rgTipoPenetracao.SelectedIndex == 1 && !anexos.Any(a => a.TipoArquivo == "Foto"))
                return Recusar("Para aplicar 10.2, é OBRIGATÓRIO anexar foto do anteparo.", tabDispositivo);

            // The spin editor's minimum is 1, but this check also covers a null or zero value.
            if (numT.EditValue == null || Convert.ToDecimal(numT.EditValue) <= 0)
                return Recusar("Tempo T deve ser maior que zero.", tabTempo);

            if (cboK.SelectedIndex == 1 && string.IsNullOrWhiteSpace(txtJustificativaK.Text))
                return Recusar("É OBRIGATÓRIO justificar o uso de K=1600 mm/s.", tabTempo);

            return true;
        }

        /// <summary>
        /// Returns false so a check can end with `return Recusar(...)` while showing the message
        /// and opening the tab with the problem.
        /// </summary>
        private bool Recusar(string mensagem, XtraTabPage aba)
        {
            XtraMessageBox.Show(mensagem, "Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            tabControl.SelectedTabPage = aba;
            return false;
        }

        /// <summary>
        /// The T total and Z total are recomputed here from the editors and the filtered Z list,
        /// not taken from the labels, so the input matches what is sent to the services.
        /// </summary>
        private EntradaCalculoModel ConstruirEntrada()
        {
            var fatoresZ = ObterFatoresZ();
            decimal t = Convert.ToDecimal(numT.EditValue ?? 0);
            decimal tF = Convert.ToDecimal(numTolerancia.EditValue ?? 0);
            return new EntradaCalculoModel
            {
                Cliente = (cboCliente.SelectedItem as ItemLista)?.Nome ?? cboCliente.Text?.Trim() ?? "",
                Maquina = txtMaquina.Text?.Trim() ?? "",
                LocalInstalacao = (cboArea.SelectedItem as ItemLista)?.Nome ?? cboArea.Text?.Trim() ?? "",
                DataAvaliacao = DateTime.Now,
                ResponsavelTecnico = "",
                TipoPenetracao = rgTipoPenetracao.SelectedIndex == 1 ? TipoPenetracaoEnum.Impede_10_2 : TipoPenetracaoEnum.NaoImpede_10_1,
                ConfirmacaoAnteparo = chkConfirmaAnteparo.Checked,
                TempoResposta_T_ms = t,
                ToleranciaTempoResposta_tF_ms = tF,
                TempoTotal_ms = t + tF,
                TempoFoiMedido = rgTipoTempo.SelectedIndex == 0,
                FatorK_mm_s = cboK.SelectedIndex == 1 ? 1600 : 2000,
                JustificativaK1600 = cboK.SelectedIndex == 1 ? txtJustificativaK.Text : null,
                DDS_mm = Convert.ToDecimal(numDDS.EditValue ?? 0),
                FatoresZ = fatoresZ,
                ZTotal_mm = fatoresZ.Sum(f => f.Valor_mm),
                Anexos = anexos.ToList()
            };
        }

        private void BtnLimpar_Click(object sender, EventArgs e)
        {
            // Anything but Yes leaves the form unchanged.
            if (XtraMessageBox.Show("Deseja realmente limpar todos os dados?", "Confirmar",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Only the Z factors and attachments are reset; the other editors, the choices and the
            // result tab keep their values.
            PreencherFatoresZPadrao();
            anexos.Clear();
            lblAnexos.Text = "";
        }

        /// <summary>
        /// Combo item whose ToString returns Nome, so the list shows the name, and ConstruirEntrada
        /// reads Nome.
        /// </summary>
        private class ItemLista
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public override string ToString() => Nome;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Disposal errors are ignored so closing always goes on.
            try { _db?.Dispose(); } catch { }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private XtraTabControl tabControl;
        private XtraTabPage tabIdentificacao;
        private XtraTabPage tabDispositivo;
        private XtraTabPage tabTempo;
        private XtraTabPage tabFatoresZ;
        private XtraTabPage tabResultado;
        private ComboBoxEdit cboCliente;
        private ComboBoxEdit cboArea;
        private TextEdit txtMaquina;
        private RadioGroup rgTipoComando;
        private SpinEdit numAltura;
        private RadioGroup rgTipoPenetracao;
        private PanelControl panelAvisoAnteparo;
        private CheckEdit chkConfirmaAnteparo;
        private SimpleButton btnAnexarAnteparo;
        private LabelControl lblAnexos;
        private RadioGroup rgTipoTempo;
        private SpinEdit numT;
        private SpinEdit numTolerancia;
        private LabelControl lblTTotal;
        private ComboBoxEdit cboK;
        private PanelControl panelAvisoK;
        private MemoEdit txtJustificativaK;
        private SpinEdit numDDS;
        private GridControl gridFatoresZ;
        private GridView viewFatoresZ;
        private GridColumn colDescricaoZ;
        private GridColumn colValorZ;
        private SimpleButton btnAdicionarZ;
        private SimpleButton btnRemoverZ;
        private LabelControl lblZTotal;
        private LabelControl lblDistanciaMinima;
        private MemoEdit memoDetalhamento;
        private MemoEdit memoAvisos;
        private Gestao.Controls.PlotComandoUnico plotComandoUnico1;
        private PanelControl panelBotoes;
        private SimpleButton btnCancelar;
        private SimpleButton btnLimpar;
        private SimpleButton btnCalcular;

        /// <summary>
        /// Places a label at x = 20 (180 wide) and the editor at x = 200 on the same row; a
        /// RadioGroup gets height 50 to fit its two options, any other editor 20.
        /// </summary>
        private static void Linha(Control pai, string rotulo, Control editor, int y, int largura = 200)
        {
            pai.Controls.Add(new Label { Text = rotulo, Location = new Point(20, y + 2), Size = new Size(180, 20), Font = new Font("Segoe UI", 9F) });
            editor.Location = new Point(200, y);
            editor.Size = new Size(largura, editor is RadioGroup ? 50 : 20);
            pai.Controls.Add(editor);
        }

        /// <summary>
        /// Builds the whole layout in code: five tabs in workflow order, with T = 200 ms, tF = 0, K
        /// = 2000 and the first option of each radio group as defaults.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl = new XtraTabControl();
            tabIdentificacao = new XtraTabPage { Name = "tabIdentificacao", Text = "1. Identificação" };
            tabDispositivo = new XtraTabPage { Name = "tabDispositivo", Text = "2. Dispositivo e Penetração" };
            tabTempo = new XtraTabPage { Name = "tabTempo", Text = "3. Tempo e Fator K" };
            tabFatoresZ = new XtraTabPage { Name = "tabFatoresZ", Text = "4. DDS e Fatores Z" };
            tabResultado = new XtraTabPage { Name = "tabResultado", Text = "5. Resultado" };
            cboCliente = new ComboBoxEdit { Name = "cboCliente" };
            cboArea = new ComboBoxEdit { Name = "cboArea" };
            txtMaquina = new TextEdit { Name = "txtMaquina" };
            rgTipoComando = new RadioGroup { Name = "rgTipoComando" };
            numAltura = new SpinEdit { Name = "numAltura", EditValue = 0m };
            rgTipoPenetracao = new RadioGroup { Name = "rgTipoPenetracao" };
            panelAvisoAnteparo = new PanelControl { Name = "panelAvisoAnteparo", Visible = false };
            chkConfirmaAnteparo = new CheckEdit { Name = "chkConfirmaAnteparo" };
            btnAnexarAnteparo = new SimpleButton { Name = "btnAnexarAnteparo", Text = "📷 Anexar Foto do Anteparo" };
            lblAnexos = new LabelControl { Name = "lblAnexos" };
            rgTipoTempo = new RadioGroup { Name = "rgTipoTempo" };
            numT = new SpinEdit { Name = "numT", EditValue = 200m };
            numTolerancia = new SpinEdit { Name = "numTolerancia", EditValue = 0m };
            lblTTotal = new LabelControl { Name = "lblTTotal", Text = "200 ms" };
            cboK = new ComboBoxEdit { Name = "cboK" };
            panelAvisoK = new PanelControl { Name = "panelAvisoK", Visible = false };
            txtJustificativaK = new MemoEdit { Name = "txtJustificativaK" };
            numDDS = new SpinEdit { Name = "numDDS", EditValue = 0m };
            gridFatoresZ = new GridControl { Name = "gridFatoresZ" };
            viewFatoresZ = new GridView { Name = "viewFatoresZ" };
            colDescricaoZ = new GridColumn { Name = "colDescricaoZ", Caption = "Descrição", FieldName = "Descricao", Visible = true, VisibleIndex = 0, Width = 400 };
            colValorZ = new GridColumn { Name = "colValorZ", Caption = "Valor (mm)", FieldName = "Valor_mm", Visible = true, VisibleIndex = 1, Width = 150 };
            btnAdicionarZ = new SimpleButton { Name = "btnAdicionarZ", Text = "+ Adicionar Fator Z" };
            btnRemoverZ = new SimpleButton { Name = "btnRemoverZ", Text = "- Remover Selecionado" };
            lblZTotal = new LabelControl { Name = "lblZTotal" };
            lblDistanciaMinima = new LabelControl { Name = "lblDistanciaMinima", Text = "S = 0,00 mm" };
            memoDetalhamento = new MemoEdit { Name = "memoDetalhamento" };
            memoAvisos = new MemoEdit { Name = "memoAvisos" };
            plotComandoUnico1 = new Gestao.Controls.PlotComandoUnico { Name = "plotComandoUnico1" };
            panelBotoes = new PanelControl { Name = "panelBotoes" };
            btnCancelar = new SimpleButton { Name = "btnCancelar", Text = "Fechar" };
            btnLimpar = new SimpleButton { Name = "btnLimpar", Text = "Limpar Formulário" };
            btnCalcular = new SimpleButton { Name = "btnCalcular", Text = "✓ CALCULAR S" };
            SuspendLayout();
            // 
            // tabIdentificacao
            // 
            Linha(tabIdentificacao, "Cliente:", cboCliente, 20, 400);
            Linha(tabIdentificacao, "Área:", cboArea, 55, 400);
            Linha(tabIdentificacao, "Máquina:", txtMaquina, 90, 400);
            // 
            // tabDispositivo
            // 
            rgTipoComando.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Botão (mão)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Pedal (pé)")});
            rgTipoComando.EditValue = 0;
            Linha(tabDispositivo, "Tipo de comando:", rgTipoComando, 20, 300);
            numAltura.Properties.MaxValue = 2000;
            Linha(tabDispositivo, "Altura de instalação (mm):", numAltura, 85, 150);
            rgTipoPenetracao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "§10.1 - Não impede penetração (cálculo completo)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "§10.2 - Impede penetração (com anteparo fixo)")});
            rgTipoPenetracao.EditValue = 0;
            Linha(tabDispositivo, "Tipo de penetração:", rgTipoPenetracao, 120, 450);
            chkConfirmaAnteparo.Properties.Caption = "Confirmo existência de anteparo efetivo";
            chkConfirmaAnteparo.Location = new Point(10, 15);
            chkConfirmaAnteparo.Size = new Size(300, 20);
            btnAnexarAnteparo.Location = new Point(320, 12);
            btnAnexarAnteparo.Size = new Size(200, 25);
            lblAnexos.Location = new Point(530, 17);
            panelAvisoAnteparo.Appearance.BackColor = Color.FromArgb(255, 243, 205);
            panelAvisoAnteparo.Controls.Add(chkConfirmaAnteparo);
            panelAvisoAnteparo.Controls.Add(btnAnexarAnteparo);
            panelAvisoAnteparo.Controls.Add(lblAnexos);
            panelAvisoAnteparo.Location = new Point(20, 185);
            panelAvisoAnteparo.Size = new Size(650, 50);
            tabDispositivo.Controls.Add(panelAvisoAnteparo);
            // 
            // tabTempo
            // 
            rgTipoTempo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Tempo medido"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Tempo calculado/declarado")});
            rgTipoTempo.EditValue = 0;
            Linha(tabTempo, "Origem do tempo:", rgTipoTempo, 20, 300);
            numT.Properties.MinValue = 1;
            numT.Properties.MaxValue = 10000;
            Linha(tabTempo, "Tempo T (ms):", numT, 85, 150);
            numTolerancia.Properties.MaxValue = 500;
            Linha(tabTempo, "Tolerância tF (ms):", numTolerancia, 115, 150);
            Linha(tabTempo, "T total (T + tF):", lblTTotal, 145, 150);
            cboK.Properties.Items.AddRange(new object[] {
                "2000 mm/s - Mãos (padrão)",
                "1600 mm/s - Corpo inteiro/caminhando"});
            cboK.SelectedIndex = 0;
            Linha(tabTempo, "Fator K:", cboK, 180, 400);
            txtJustificativaK.Properties.NullText = "Justificativa para uso de K=1600 mm/s...";
            txtJustificativaK.Location = new Point(10, 10);
            txtJustificativaK.Size = new Size(580, 50);
            panelAvisoK.Appearance.BackColor = Color.FromArgb(255, 243, 205);
            panelAvisoK.Controls.Add(txtJustificativaK);
            panelAvisoK.Location = new Point(20, 215);
            panelAvisoK.Size = new Size(600, 70);
            tabTempo.Controls.Add(panelAvisoK);
            // 
            // tabFatoresZ
            // 
            numDDS.Properties.MaxValue = 1000;
            Linha(tabFatoresZ, "DDS (mm):", numDDS, 20, 150);
            gridFatoresZ.MainView = viewFatoresZ;
            gridFatoresZ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewFatoresZ });
            gridFatoresZ.Location = new Point(20, 60);
            gridFatoresZ.Size = new Size(600, 160);
            viewFatoresZ.Columns.AddRange(new GridColumn[] { colDescricaoZ, colValorZ });
            viewFatoresZ.GridControl = gridFatoresZ;
            viewFatoresZ.OptionsView.ShowGroupPanel = false;
            btnAdicionarZ.Location = new Point(20, 230);
            btnAdicionarZ.Size = new Size(150, 25);
            btnRemoverZ.Location = new Point(180, 230);
            btnRemoverZ.Size = new Size(150, 25);
            tabFatoresZ.Controls.Add(gridFatoresZ);
            tabFatoresZ.Controls.Add(btnAdicionarZ);
            tabFatoresZ.Controls.Add(btnRemoverZ);
            Linha(tabFatoresZ, "Z total:", lblZTotal, 265, 150);
            // 
            // tabResultado
            // 
            lblDistanciaMinima.Appearance.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblDistanciaMinima.Appearance.ForeColor = Color.DarkRed;
            lblDistanciaMinima.Location = new Point(20, 10);
            lblDistanciaMinima.Size = new Size(400, 30);
            memoDetalhamento.Properties.ReadOnly = true;
            memoDetalhamento.Location = new Point(20, 50);
            memoDetalhamento.Size = new Size(330, 200);
            memoAvisos.Properties.ReadOnly = true;
            memoAvisos.Location = new Point(360, 50);
            memoAvisos.Size = new Size(330, 200);
            plotComandoUnico1.Location = new Point(20, 260);
            plotComandoUnico1.Size = new Size(670, 300);
            tabResultado.Controls.Add(lblDistanciaMinima);
            tabResultado.Controls.Add(memoDetalhamento);
            tabResultado.Controls.Add(memoAvisos);
            tabResultado.Controls.Add(plotComandoUnico1);
            // 
            // tabControl
            // 
            tabControl.Dock = DockStyle.Fill;
            tabControl.Name = "tabControl";
            tabControl.TabPages.AddRange(new XtraTabPage[] { tabIdentificacao, tabDispositivo, tabTempo, tabFatoresZ, tabResultado });
            tabControl.SelectedTabPage = tabIdentificacao;
            // 
            // panelBotoes
            // 
            btnCancelar.Location = new Point(12, 20);
            btnCancelar.Size = new Size(100, 35);
            btnLimpar.Location = new Point(131, 20);
            btnLimpar.Size = new Size(150, 35);
            btnCalcular.Appearance.BackColor = Color.FromArgb(0, 192, 0);
            btnCalcular.Appearance.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnCalcular.Location = new Point(511, 20);
            btnCalcular.Size = new Size(180, 35);
            panelBotoes.Controls.Add(btnCancelar);
            panelBotoes.Controls.Add(btnLimpar);
            panelBotoes.Controls.Add(btnCalcular);
            panelBotoes.Dock = DockStyle.Bottom;
            panelBotoes.Size = new Size(705, 70);
            // 
            // FormEntradasComandoUnico
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(710, 660);
            Controls.Add(tabControl);
            Controls.Add(panelBotoes);
            Name = "FormEntradasComandoUnico";
            ResumeLayout(false);
        }
    }
}
