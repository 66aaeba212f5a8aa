/*
 * Builds the pressure-vessel window in code. It creates every input, result and status control,
 * and fills the installation, fluid and unit lists with the texts the classification code
 * compares. It then lays the controls out with one local row helper and attaches the handlers.
 * Every control must exist before LigarEventos runs, since each subscription dereferences its
 * control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.View.apps_nr13
{
    // Construção da janela: os controles declarados em FormApp_nr13_vasos_pressao.cs, dispostos
    // em duas colunas (entradas à esquerda, resultados à direita), e os eventos ligados.
    public partial class FormApp_nr13_vasos_pressao
    {
        private System.ComponentModel.IContainer components = null;
        private DateEdit dateVisualExterno;
        private DateEdit dateVisualInterno;
        private SimpleButton btnCalcular;
        private SimpleButton simpleButton1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ajudaToolStripMenuItem;
        private ToolStripMenuItem vídeoExplicativoToolStripMenuItem;
        private TableLayoutPanel painelEntrada;
        private TableLayoutPanel painelPrazos;

        public FormApp_nr13_vasos_pressao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Docking is resolved from the last added control backwards. So the menu takes the top,
        /// the status strip the bottom and the input panel the left 460 pixels, and the results
        /// group fills what remains. A row added with a null label spans both columns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            comboBoxEdit1 = new ComboBoxEdit { Name = "comboBoxEdit1" };
            comboFluidoTrabalho = new ComboBoxEdit { Name = "comboFluidoTrabalho" };
            textPmo = new TextEdit { Name = "textPmo" };
            comboUnidadePmo = new ComboBoxEdit { Name = "comboUnidadePmo" };
            textVolume = new TextEdit { Name = "textVolume" };
            comboUnidadeVolume = new ComboBoxEdit { Name = "comboUnidadeVolume" };
            textPvMpa = new TextEdit { Name = "textPvMpa" };
            textPvKpa = new TextEdit { Name = "textPvKpa" };
            checkDiametroInterno = new CheckEdit { Name = "checkDiametroInterno" };
            checkFibraVidro = new CheckEdit { Name = "checkFibraVidro" };
            checkSistemaAuxiliar = new CheckEdit { Name = "checkSistemaAuxiliar" };
            checkOcupacaoHumana = new CheckEdit { Name = "checkOcupacaoHumana" };
            checkAcumuladores = new CheckEdit { Name = "checkAcumuladores" };
            checkTrocadorPlacas = new CheckEdit { Name = "checkTrocadorPlacas" };
            checkVasoSubmarino = new CheckEdit { Name = "checkVasoSubmarino" };
            checkPanelasCoccao = new CheckEdit { Name = "checkPanelasCoccao" };
            checkApenasVacuo = new CheckEdit { Name = "checkApenasVacuo" };
            checkSobVacuo = new CheckEdit { Name = "checkSobVacuo" };
            checkCriogenico = new CheckEdit { Name = "checkCriogenico" };
            checkSemCodigos = new CheckEdit { Name = "checkSemCodigos" };
            dateVisualExterno = new DateEdit { Name = "dateVisualExterno" };
            dateVisualInterno = new DateEdit { Name = "dateVisualInterno" };
            btnCalcular = new SimpleButton { Name = "btnCalcular", Text = "Calcular" };
            simpleButton1 = new SimpleButton { Name = "simpleButton1", Text = "Relatório" };
            groupResultados = new GroupControl { Name = "groupResultados", Text = "Resultados", Dock = DockStyle.Fill, Visible = false };
            textVisualExternoSemSpie = new TextEdit { Name = "textVisualExternoSemSpie" };
            textVisualInternoSemSpie = new TextEdit { Name = "textVisualInternoSemSpie" };
            textVisualExternoCOMSpie = new TextEdit { Name = "textVisualExternoCOMSpie" };
            textVisualInternoComSpie = new TextEdit { Name = "textVisualInternoComSpie" };
            textPrazoSemSpie = new TextEdit { Name = "textPrazoSemSpie" };
            textPrazoComSpie = new TextEdit { Name = "textPrazoComSpie" };
            dateVisualExternoSemSpie = new DateEdit { Name = "dateVisualExternoSemSpie" };
            dateVisualInternoSemSpie = new DateEdit { Name = "dateVisualInternoSemSpie" };
            dateVisualExternoComSpie = new DateEdit { Name = "dateVisualExternoComSpie" };
            dateVisualInternoComSpie = new DateEdit { Name = "dateVisualInternoComSpie" };
            memoResultado = new MemoEdit { Name = "memoResultado", Dock = DockStyle.Fill };
            statusStrip1 = new StatusStrip { Name = "statusStrip1" };
            statusLabelNr13 = new ToolStripStatusLabel { Name = "statusLabelNr13" };
            statusLabelMessage1 = new ToolStripStatusLabel { Name = "statusLabelMessage1" };
            menuStrip1 = new MenuStrip { Name = "menuStrip1" };
            ajudaToolStripMenuItem = new ToolStripMenuItem("Ajuda");
            vídeoExplicativoToolStripMenuItem = new ToolStripMenuItem("Vídeo explicativo");
            painelEntrada = new TableLayoutPanel { Dock = DockStyle.Left, Width = 460, ColumnCount = 2, AutoScroll = true };
            painelPrazos = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };

            // Itens que o código compara: tipos de instalação (Nr13NaoAplica), fluidos
            // (ClassificacaoNR13.ClassificarFluido) e unidades (ConversaoUnidades).
            comboBoxEdit1.Properties.Items.AddRange(new object[] { "Fixo", "Portátil", "Transportáveis" });
            comboFluidoTrabalho.Properties.Items.AddRange(new object[] {
                "Inflamáveis", "Hidrogênio", "Acetileno", "Tóxico (ppm <= 20)", "Combustível (T>=200ºC)",
                "Combustível (T<200ºC)", "Tóxico (ppm > 20)",
                "Vapor de Água", "Gases asfixiantes simples", "Ar comprimido", "Nitrogênio",
                "Água", "Outros" });
            comboUnidadePmo.Properties.Items.AddRange(new object[] { "Bar", "kgf/cm²", "MPa", "kPa", "PSI", "ATM", "mmH2O" });
            comboUnidadeVolume.Properties.Items.AddRange(new object[] { "Litros", "m³", "Galões" });

            checkDiametroInterno.Properties.Caption = "Diâmetro interno < 150 mm";
            checkFibraVidro.Properties.Caption = "Fibra de vidro / plástico reforçado";
            checkSistemaAuxiliar.Properties.Caption = "Sistema auxiliar de pacote de máquinas";
            checkOcupacaoHumana.Properties.Caption = "Destinado à ocupação humana";
            checkAcumuladores.Properties.Caption = "Acumuladores e blocos hidráulicos";
            checkTrocadorPlacas.Properties.Caption = "Trocador de calor de placas";
            checkVasoSubmarino.Properties.Caption = "Vaso de equipamento submarino";
            checkPanelasCoccao.Properties.Caption = "Panela de cocção";
            checkApenasVacuo.Properties.Caption = "Apenas vácuo (≤ 5 kPa)";
            checkSobVacuo.Properties.Caption = "Opera sob vácuo";
            checkCriogenico.Properties.Caption = "Criogênico";
            checkSemCodigos.Properties.Caption = "Construído sem códigos (antes de 18/12/2018)";
            memoResultado.Properties.ReadOnly = true;

            // Entradas
            void Linha(TableLayoutPanel painel, string rotulo, Control controle)
            {
                controle.Dock = DockStyle.Fill;
                if (rotulo == null)
                {
                    painel.Controls.Add(controle);
                    painel.SetColumnSpan(controle, 2);
                    return;
                }
                painel.Controls.Add(new Label { Text = rotulo, AutoSize = true, Anchor = AnchorStyles.Left });
                painel.Controls.Add(controle);
            }
            painelEntrada.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
            painelEntrada.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Linha(painelEntrada, "Tipo de instalação", comboBoxEdit1);
            Linha(painelEntrada, "Fluido de trabalho", comboFluidoTrabalho);
            Linha(painelEntrada, "P.M.O.", textPmo);
            Linha(painelEntrada, "Unidade da P.M.O.", comboUnidadePmo);
            Linha(painelEntrada, "Volume", textVolume);
            Linha(painelEntrada, "Unidade do volume", comboUnidadeVolume);
            Linha(painelEntrada, "PV (MPa·m³)", textPvMpa);
            Linha(painelEntrada, "PV (kPa·m³)", textPvKpa);
            foreach (var check in new[] { checkDiametroInterno, checkFibraVidro, checkSistemaAuxiliar, checkOcupacaoHumana,
                checkAcumuladores, checkTrocadorPlacas, checkVasoSubmarino, checkPanelasCoccao, checkApenasVacuo,
                checkSobVacuo, checkCriogenico, checkSemCodigos })
                Linha(painelEntrada, null, check);
            Linha(painelEntrada, "Última inspeção externa", dateVisualExterno);
            Linha(painelEntrada, "Última inspeção interna", dateVisualInterno);
            Linha(painelEntrada, null, btnCalcular);
            Linha(painelEntrada, null, simpleButton1);

            // Resultados
            painelPrazos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            painelPrazos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Linha(painelPrazos, "Externo sem SPIE (anos)", textVisualExternoSemSpie);
            Linha(painelPrazos, "Próximo externo sem SPIE", dateVisualExternoSemSpie);
            Linha(painelPrazos, "Interno sem SPIE (anos)", textVisualInternoSemSpie);
            Linha(painelPrazos, "Próximo interno sem SPIE", dateVisualInternoSemSpie);
            Linha(painelPrazos, "Externo com SPIE (anos)", textVisualExternoCOMSpie);
            Linha(painelPrazos, "Próximo externo com SPIE", dateVisualExternoComSpie);
            Linha(painelPrazos, "Interno com SPIE (anos)", textVisualInternoComSpie);
            Linha(painelPrazos, "Próximo interno com SPIE", dateVisualInternoComSpie);
            Linha(painelPrazos, "Prazo sem SPIE", textPrazoSemSpie);
            Linha(painelPrazos, "Prazo com SPIE", textPrazoComSpie);
            groupResultados.Controls.Add(memoResultado);
            groupResultados.Controls.Add(painelPrazos);

            statusStrip1.Items.AddRange(new ToolStripItem[] { statusLabelNr13, statusLabelMessage1 });
            ajudaToolStripMenuItem.DropDownItems.Add(vídeoExplicativoToolStripMenuItem);
            menuStrip1.Items.Add(ajudaToolStripMenuItem);

            // Eventos
            LigarEventos();

            Text = "NR-13 - Vasos de Pressão";
            ClientSize = new Size(480, 720);
            StartPosition = FormStartPosition.CenterScreen;
            MainMenuStrip = menuStrip1;
            Controls.Add(groupResultados);
            Controls.Add(painelEntrada);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
        }

        private void LigarEventos()
        {
            btnCalcular.Click += BtnCalcular_Click;
            simpleButton1.Click += simpleButton1_Click;
            vídeoExplicativoToolStripMenuItem.Click += VídeoExplicativoToolStripMenuItem_Click;

            comboFluidoTrabalho.SelectedIndexChanged += ComboFluidoTrabalho_SelectedIndexChanged;
            comboUnidadePmo.SelectedIndexChanged += ComboUnidadePmo_SelectedIndexChanged;
            comboUnidadeVolume.SelectedIndexChanged += ComboUnidadeVolume_SelectedIndexChanged;
            textPmo.TextChanged += TextPmo_TextChanged;
            textVolume.TextChanged += TextVolume_TextChanged;
            foreach (var texto in new[] { textPmo, textVolume })
            {
                texto.KeyPress += TextEditNumerico_KeyPress;
                texto.Leave += TextEditNumerico_Leave;
            }
            // textPmo and textVolume already got TextEditNumerico_Leave above, subscribed first,
            // so their value is reformatted before ComponentePerdeFoco restores the colour kept in
            // Tag.
            foreach (Control entrada in new Control[] { comboBoxEdit1, comboFluidoTrabalho, textPmo, comboUnidadePmo, textVolume, comboUnidadeVolume })
            {
                entrada.Enter += ComponenteRecebeFoco;
                entrada.Leave += ComponentePerdeFoco;
            }

            // Condições de exclusão (NR-13 13.2.2): a marcada mostra a justificativa no memorando
            foreach (var check in new[] { checkDiametroInterno, checkFibraVidro, checkSistemaAuxiliar, checkOcupacaoHumana,
                checkAcumuladores, checkTrocadorPlacas, checkVasoSubmarino, checkPanelasCoccao })
                check.CheckedChanged += ResetarCondicoesExclusao;
            checkFibraVidro.CheckedChanged += checkFibraVidro_CheckedChanged;
            checkApenasVacuo.CheckedChanged += VerificarCondicaoVacuo;
            checkCriogenico.CheckedChanged += CheckCriogenico_CheckedChanged;
            checkSobVacuo.CheckedChanged += RecalcularMemorando;
            checkSemCodigos.CheckedChanged += RecalcularMemorando;

            // Both last-inspection dates share one handler, so a change to either one triggers it.
            dateVisualExterno.EditValueChanged += AtualizarDatasFuturas;
            dateVisualInterno.EditValueChanged += AtualizarDatasFuturas;
        }
    }
}
