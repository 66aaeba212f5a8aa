/*
 * Displays the outcome of a safety-distance calculation: the value S, the calculation lines, a
 * checklist derived from the inputs, and warnings. The constructor rejects null models, builds
 * every control in code, wires the buttons and then fills the controls. The loaders only write to
 * controls that already exist, so that order matters. The checklist is recomputed from the input
 * model and bound to the grid as a plain list. The preview button hands both models to a report
 * service and shows any error in a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.Models;
using Gestao.Services;

namespace Gestao.View.apps_nr12
{
    /// <summary>
    /// Formulário para exibir os resultados do cálculo NR12
    /// Apresenta distância mínima S, memorial de cálculo, checklist e avisos
    /// </summary>
    public class FormResultadosBimanual : DevExpress.XtraEditors.XtraForm
    {
        private EntradaCalculoModel _entrada;
        private ResultadoCalculoModel _resultado;

        private System.ComponentModel.IContainer components;
        private LabelControl lblDistanciaMinima;
        private MemoEdit memoDetalhamento;
        private GridControl gridChecklist;
        private GridView viewChecklist;
        private MemoEdit memoAvisos;
        private SimpleButton btnVisualizar;
        private SimpleButton btnFechar;

        public FormResultadosBimanual(EntradaCalculoModel entrada, ResultadoCalculoModel resultado)
        {
            // Both models are checked before any control is created, so a missing model fails
            // early.
            _entrada = entrada ?? throw new ArgumentNullException(nameof(entrada));
            _resultado = resultado ?? throw new ArgumentNullException(nameof(resultado));
            
            InitializeComponent();
            ConfigurarEventos();
            CarregarDados();
        }

        #region Configuração de Eventos

        private void ConfigurarEventos()
        {
            if (btnVisualizar != null)
                btnVisualizar.Click += BtnVisualizar_Click;
            
            if (btnFechar != null)
                btnFechar.Click += BtnFechar_Click;
        }

        #endregion

        #region Carregamento de Dados

        private void CarregarDados()
        {
            // Distância mínima
            if (lblDistanciaMinima != null)
            {
                // F2 gives two decimals, e.g. 1234.5 becomes "S = 1234.50 mm", with the separator
                // following the current culture; the font keeps the label's family, set to Segoe
                // UI in InitializeComponent.
                lblDistanciaMinima.Text = $"S = {_resultado.DistanciaMinima_S_mm:F2} mm";
                lblDistanciaMinima.Font = new Font(lblDistanciaMinima.Font.FontFamily, 16, FontStyle.Bold);
                lblDistanciaMinima.ForeColor = System.Drawing.Color.DarkRed;
            }

            // Detalhamento do cálculo
            if (memoDetalhamento != null && _resultado.DetalhamentoCalculo != null)
            {
                // Each detail line goes on its own line; a null list leaves the memo empty.
                memoDetalhamento.Text = string.Join(Environment.NewLine, _resultado.DetalhamentoCalculo);
            }

            // Avisos
            if (memoAvisos != null && _resultado.Avisos != null && _resultado.Avisos.Any())
            {
                memoAvisos.Text = string.Join(Environment.NewLine, _resultado.Avisos);
                memoAvisos.ForeColor = System.Drawing.Color.DarkOrange;
            }
            else if (memoAvisos != null)
            {
                memoAvisos.Text = "Nenhum aviso.";
                memoAvisos.ForeColor = System.Drawing.Color.Green;
            }

            // Checklists (se houver itens)
            CarregarChecklists();
        }

        private void CarregarChecklists()
        {
            if (gridChecklist != null && viewChecklist != null)
            {
                var checklists = new List<ItemChecklistModel>();
                
                // For Impede_10_2 the item passes only when the guard is confirmed; every other
                // penetration type passes.
                checklists.Add(new ItemChecklistModel 
                { 
                    Categoria = "Decisão", 
                    Descricao = "Tipo de penetração identificado corretamente", 
                    Verificado = _entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2 ? _entrada.ConfirmacaoAnteparo : true,
                    Observacoes = _entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2 ? "Anteparo confirmado" : "Aplicação de cálculo completo"
                });
                
                checklists.Add(new ItemChecklistModel 
                { 
                    Categoria = "Decisão", 
                    Descricao = "Fator K selecionado adequadamente", 
                    Verificado = _entrada.FatorK_mm_s == 2000 || (_entrada.FatorK_mm_s == 1600 && !string.IsNullOrEmpty(_entrada.JustificativaK1600)),
                    Observacoes = $"K = {_entrada.FatorK_mm_s} mm/s"
                });
                
                // Any positive T passes; zero or negative fails.
                checklists.Add(new ItemChecklistModel 
                { 
                    Categoria = "Decisão", 
                    Descricao = "Tempo de resposta determinado corretamente", 
                    Verificado = _entrada.TempoResposta_T_ms > 0,
                    Observacoes = $"T = {_entrada.TempoResposta_T_ms} ms"
                });
                
                // Inclusive bounds: 900 and 1100 pass, 899 and 1101 fail.
                checklists.Add(new ItemChecklistModel 
                { 
                    Categoria = "Instalação", 
                    Descricao = "Altura dos botões dentro da faixa recomendada (900-1100 mm)", 
                    Verificado = _entrada.AlturaBotoes_mm >= 900 && _entrada.AlturaBotoes_mm <= 1100,
                    Observacoes = $"Altura: {_entrada.AlturaBotoes_mm} mm"
                });
                
                // Inclusive bounds: 260 and 600 pass.
                checklists.Add(new ItemChecklistModel 
                { 
                    Categoria = "Instalação", 
                    Descricao = "Distância entre botões dentro da faixa (260-600 mm)", 
                    Verificado = _entrada.DistanciaEntreBotoes_mm >= 260 && _entrada.DistanciaEntreBotoes_mm <= 600,
                    Observacoes = $"Distância: {_entrada.DistanciaEntreBotoes_mm} mm"
                });
                
                // Case-sensitive substring match, so any text containing "PLd" or "PLe" passes;
                // null or empty fails and the note shows "Não informado".
                checklists.Add(new ItemChecklistModel 
                { 
                    Categoria = "Instalação", 
                    Descricao = "Performance Level adequado (mínimo PLd)", 
                    Verificado = !string.IsNullOrEmpty(_entrada.PerformanceLevel) && (_entrada.PerformanceLevel.Contains("PLd") || _entrada.PerformanceLevel.Contains("PLe")),
                    Observacoes = _entrada.PerformanceLevel ?? "Não informado"
                });
                
                // NaoImpede_10_1 passes without looking at attachments; otherwise an attachment
                // with TipoArquivo exactly "Foto" is required.
                checklists.Add(new ItemChecklistModel 
                { 
                    Categoria = "Instalação", 
                    Descricao = "Evidência fotográfica anexada (obrigatório para 10.2)", 
                    Verificado = _entrada.TipoPenetracao == TipoPenetracaoEnum.NaoImpede_10_1 || _entrada.Anexos.Any(a => a.TipoArquivo == "Foto"),
                    Observacoes = _entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2 ? "Foto do anteparo anexada" : "Não aplicável (10.1)"
                });
                
                // Rows keep insertion order; the grid columns find their values through FieldName
                // matching the ItemChecklistModel property names.
                gridChecklist.DataSource = checklists;
                gridChecklist.RefreshDataSource();
            }
        }

        #endregion

        #region Eventos de Botões

        private void BtnVisualizar_Click(object sender, EventArgs e)
        {
            try
            {
                // Chamar o serviço de relatório
                var relatorioService = new RelatorioService();
                // A new service instance is created on each click and receives the same models the
                // form was built with.
                relatorioService.VisualizarRelatorio(_entrada, _resultado);
            }
            catch (Exception ex)
            {
                // Any exception from the report service is reported with its message instead of
                // escaping the click handler.
                DevExpress.XtraEditors.XtraMessageBox.Show($"Erro ao visualizar relatório: {ex.Message}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// Group boxes are stacked with currentY, adding each box height plus a 10 px gap: boxes
        /// start at 20, 150, 340 and 570, ending at 700, so the scroll panel is sized 750 tall for
        /// AutoScroll to reach the last box. panelBotoes is added after panelScroll, so it docks
        /// first and the Fill panel takes the space above it.
        /// </summary>
        private void InitializeComponent()
        {
            // Criar controles
            var panelScroll = new Panel();
            var gbResultado = new GroupBox();
            var lblFormula = new Label();
            var gbDetalhamento = new GroupBox();
            var gbChecklist = new GroupBox();
            var gbAvisos = new GroupBox();
            var panelBotoes = new PanelControl();

            // Form
            this.SuspendLayout();
            panelScroll.Dock = DockStyle.Fill;
            panelScroll.AutoScroll = true;
            panelScroll.Size = new Size(900, 700);
            panelScroll.Name = "panelScroll";
            this.Controls.Add(panelScroll);

            // GroupBox Resultado
            int currentY = 20;
            gbResultado.Text = "Distância Mínima de Separação (S)";
            gbResultado.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            gbResultado.Location = new Point(20, currentY);
            gbResultado.Size = new Size(860, 120);
            gbResultado.Name = "gbResultado";
            panelScroll.Controls.Add(gbResultado);

            lblDistanciaMinima = new LabelControl();
            lblDistanciaMinima.Location = new Point(30, 40);
            lblDistanciaMinima.Size = new Size(800, 40);
            lblDistanciaMinima.Text = "S = 0,00 mm";
            lblDistanciaMinima.ForeColor = System.Drawing.Color.DarkRed;
            lblDistanciaMinima.Font = new Font("Segoe UI", 16, FontStyle.Bold);
            lblDistanciaMinima.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblDistanciaMinima.Name = "lblDistanciaMinima";
            lblFormula = new Label();
            lblFormula.Location = new Point(30, 85);
            lblFormula.Size = new Size(800, 20);
            lblFormula.Text = "S = (K × T) + DDS + Z";
            lblFormula.TextAlign = ContentAlignment.MiddleCenter;
            lblFormula.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblFormula.ForeColor = System.Drawing.Color.DarkGray;
            lblFormula.Name = "lblFormula";
            gbResultado.Controls.AddRange(new Control[] { lblDistanciaMinima, lblFormula });
            currentY += 130;

            // GroupBox Detalhamento
            gbDetalhamento.Text = "Detalhamento do Cálculo";
            gbDetalhamento.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            gbDetalhamento.Location = new Point(20, currentY);
            gbDetalhamento.Size = new Size(860, 180);
            gbDetalhamento.Name = "gbDetalhamento";
            panelScroll.Controls.Add(gbDetalhamento);

            memoDetalhamento = new MemoEdit();
            memoDetalhamento.Location = new Point(20, 30);
            memoDetalhamento.Size = new Size(820, 135);
            memoDetalhamento.Properties.ReadOnly = true;
            memoDetalhamento.Properties.ScrollBars = ScrollBars.Vertical;
            memoDetalhamento.Name = "memoDetalhamento";
            gbDetalhamento.Controls.Add(memoDetalhamento);
            currentY += 190;

            // GroupBox Checklist
            gbChecklist.Text = "Checklist de Conformidade";
            gbChecklist.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            gbChecklist.Location = new Point(20, currentY);
            gbChecklist.Size = new Size(860, 220);
            gbChecklist.Name = "gbChecklist";
            panelScroll.Controls.Add(gbChecklist);

            gridChecklist = new GridControl();
            gridChecklist.Location = new Point(20, 30);
            gridChecklist.Size = new Size(820, 175);
            gridChecklist.Name = "gridChecklist";
            viewChecklist = new GridView(gridChecklist);
            viewChecklist.OptionsView.ShowGroupPanel = false;
            viewChecklist.Name = "viewChecklist";
            
            // Criar colunas manualmente
            var colCategoria = new DevExpress.XtraGrid.Columns.GridColumn();
            colCategoria.FieldName = "Categoria";
            colCategoria.Caption = "Categoria";
            colCategoria.VisibleIndex = 0;
            colCategoria.Width = 150;
            colCategoria.Name = "colCategoria";

            var colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescricao.FieldName = "Descricao";
            colDescricao.Caption = "Item";
            colDescricao.VisibleIndex = 1;
            colDescricao.Width = 350;
            colDescricao.Name = "colDescricao";

            var colVerificado = new DevExpress.XtraGrid.Columns.GridColumn();
            colVerificado.FieldName = "Verificado";
            colVerificado.Caption = "OK";
            colVerificado.VisibleIndex = 2;
            colVerificado.Width = 100;
            colVerificado.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colVerificado.Name = "colVerificado";

            var colObservacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            colObservacoes.FieldName = "Observacoes";
            colObservacoes.Caption = "Observações";
            colObservacoes.VisibleIndex = 3;
            colObservacoes.Width = 250;
            colObservacoes.Name = "colObservacoes";

            viewChecklist.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { 
                colCategoria, colDescricao, colVerificado, colObservacoes });
            gridChecklist.MainView = viewChecklist;
            gridChecklist.ViewCollection.Add(viewChecklist);
            gbChecklist.Controls.Add(gridChecklist);
            currentY += 230;

            // GroupBox Avisos
            gbAvisos.Text = "Avisos e Observações";
            gbAvisos.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            gbAvisos.Location = new Point(20, currentY);
            gbAvisos.Size = new Size(860, 120);
            gbAvisos.Name = "gbAvisos";
            panelScroll.Controls.Add(gbAvisos);

            memoAvisos = new MemoEdit();
            memoAvisos.Location = new Point(20, 30);
            memoAvisos.Size = new Size(820, 75);
            memoAvisos.Properties.ReadOnly = true;
            memoAvisos.Properties.ScrollBars = ScrollBars.Vertical;
            memoAvisos.Name = "memoAvisos";
            gbAvisos.Controls.Add(memoAvisos);
            currentY += 130;

            panelScroll.Size = new Size(900, currentY + 50);

            // Panel Botoes
            panelBotoes = new PanelControl();
            panelBotoes.Dock = DockStyle.Bottom;
            panelBotoes.Size = new Size(900, 50);
            panelBotoes.Name = "panelBotoes";
            this.Controls.Add(panelBotoes);

            btnFechar = new SimpleButton();
            btnFechar.Location = new Point(20, 12);
            btnFechar.Size = new Size(150, 35);
            btnFechar.Text = "Fechar";
            btnFechar.Name = "btnFechar";

            btnVisualizar = new SimpleButton();
            btnVisualizar.Location = new Point(200, 12);
            btnVisualizar.Size = new Size(150, 35);
            btnVisualizar.Text = "👁️ Visualizar PDF";
            btnVisualizar.Appearance.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
            btnVisualizar.Appearance.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnVisualizar.Appearance.ForeColor = System.Drawing.Color.White;
            btnVisualizar.Appearance.Options.UseBackColor = true;
            btnVisualizar.Appearance.Options.UseFont = true;
            btnVisualizar.Appearance.Options.UseForeColor = true;
            btnVisualizar.Name = "btnVisualizar";

            panelBotoes.Controls.AddRange(new Control[] { btnFechar, btnVisualizar });

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 750);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FormResultadosBimanual";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Resultados - Comando Bimanual";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
