namespace Gestao.View.apps_nr13
{
    partial class FormApp_nr13_caldeiras
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelNr13;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelMessage1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit tipo_caldeira;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit textPressaoOperacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboUnidadePressao;
        private DevExpress.XtraEditors.TextEdit textCategoriaResultado;
        private DevExpress.XtraEditors.TextEdit textPrazoInspecao;
        private DevExpress.XtraEditors.DateEdit dateUltimaInspecao;
        private DevExpress.XtraEditors.DateEdit dateInspecaoFutura;
        private DevExpress.XtraEditors.TextEdit textPrazoHidrostatico;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textPrazoManutencaoValvulas;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.GroupControl groupValvulasSeguranca;
        private DevExpress.XtraEditors.TextEdit textPressaoAjusteValvula;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textCapacidadeAlivio;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textTipoValvula;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.MemoEdit memoValvulasSeguranca;
        private DevExpress.XtraEditors.MemoEdit memoResultado;
        private DevExpress.XtraEditors.SimpleButton btn_calcular;
        private DevExpress.XtraEditors.SimpleButton btn_copiar;
        private DevExpress.XtraEditors.SimpleButton btn_limpar;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.TextEdit textManutencaoPSV;
        private DevExpress.XtraEditors.TextEdit textdtCalibracaoPSV;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl2;
        private DevExpress.XtraEditors.CheckEdit checkSGC;
        private DevExpress.XtraEditors.CheckEdit checksis;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit textpmta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkSPIE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.ComboBoxEdit comboUnidadePressaoPMTA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.TextEdit textAberturaPSV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.CheckEdit checkVaporizamfluidotermico;
        private DevExpress.XtraEditors.CheckEdit checkEditTratamentoAgua;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textdataFabricacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.GroupControl groupResultados;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            groupResultados = new DevExpress.XtraEditors.GroupControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            tipo_caldeira = new DevExpress.XtraEditors.ComboBoxEdit();
            btn_calcular = new DevExpress.XtraEditors.SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            dataLayoutControl3 = new DevExpress.XtraDataLayout.DataLayoutControl();
            textdataFabricacao = new DevExpress.XtraEditors.TextEdit();
            comboUnidadePressaoPMTA = new DevExpress.XtraEditors.ComboBoxEdit();
            textpmta = new DevExpress.XtraEditors.TextEdit();
            textPressaoOperacao = new DevExpress.XtraEditors.TextEdit();
            comboUnidadePressao = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            groupValvulasSeguranca = new DevExpress.XtraEditors.GroupControl();
            memoValvulasSeguranca = new DevExpress.XtraEditors.MemoEdit();
            textTipoValvula = new DevExpress.XtraEditors.TextEdit();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            textCapacidadeAlivio = new DevExpress.XtraEditors.TextEdit();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            textPressaoAjusteValvula = new DevExpress.XtraEditors.TextEdit();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            textPrazoHidrostatico = new DevExpress.XtraEditors.TextEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            textPrazoManutencaoValvulas = new DevExpress.XtraEditors.TextEdit();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            dataLayoutControl4 = new DevExpress.XtraDataLayout.DataLayoutControl();
            textAberturaPSV = new DevExpress.XtraEditors.TextEdit();
            textManutencaoPSV = new DevExpress.XtraEditors.TextEdit();
            textdtCalibracaoPSV = new DevExpress.XtraEditors.TextEdit();
            textCategoriaResultado = new DevExpress.XtraEditors.TextEdit();
            textPrazoInspecao = new DevExpress.XtraEditors.TextEdit();
            dateUltimaInspecao = new DevExpress.XtraEditors.DateEdit();
            dateInspecaoFutura = new DevExpress.XtraEditors.DateEdit();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            memoResultado = new DevExpress.XtraEditors.MemoEdit();
            dataLayoutControl5 = new DevExpress.XtraDataLayout.DataLayoutControl();
            btn_limpar = new DevExpress.XtraEditors.SimpleButton();
            btn_copiar = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            statusLabelNr13 = new System.Windows.Forms.ToolStripStatusLabel();
            statusLabelMessage1 = new System.Windows.Forms.ToolStripStatusLabel();
            dataLayoutControl2 = new DevExpress.XtraDataLayout.DataLayoutControl();
            checkVaporizamfluidotermico = new DevExpress.XtraEditors.CheckEdit();
            checkEditTratamentoAgua = new DevExpress.XtraEditors.CheckEdit();
            checkSPIE = new DevExpress.XtraEditors.CheckEdit();
            checkSGC = new DevExpress.XtraEditors.CheckEdit();
            checksis = new DevExpress.XtraEditors.CheckEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tipo_caldeira.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl3).BeginInit();
            dataLayoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textdataFabricacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboUnidadePressaoPMTA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textpmta.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textPressaoOperacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboUnidadePressao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupValvulasSeguranca).BeginInit();
            groupValvulasSeguranca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)memoValvulasSeguranca.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textTipoValvula.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textCapacidadeAlivio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textPressaoAjusteValvula.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textPrazoHidrostatico.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textPrazoManutencaoValvulas.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl4).BeginInit();
            dataLayoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textAberturaPSV.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textManutencaoPSV.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textdtCalibracaoPSV.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textCategoriaResultado.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textPrazoInspecao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateUltimaInspecao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateUltimaInspecao.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateInspecaoFutura.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateInspecaoFutura.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoResultado.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl5).BeginInit();
            dataLayoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl2).BeginInit();
            dataLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkVaporizamfluidotermico.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTratamentoAgua.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkSPIE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkSGC.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checksis.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupResultados).BeginInit();
            groupResultados.SuspendLayout();
            SuspendLayout();
            // 
            // groupResultados
            // 
            groupResultados.Controls.Add(groupValvulasSeguranca);
            groupResultados.Controls.Add(dataLayoutControl4);
            groupResultados.Location = new System.Drawing.Point(345, 12);
            groupResultados.Name = "groupResultados";
            groupResultados.Size = new System.Drawing.Size(401, 447);
            groupResultados.TabIndex = 30;
            groupResultados.Text = "Resultados da Categorização";
            groupResultados.Visible = false;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(dataLayoutControl1);
            groupControl1.Location = new System.Drawing.Point(6, 12);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(333, 71);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Tipo de Caldeira";
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(tipo_caldeira);
            dataLayoutControl1.Controls.Add(btn_calcular);
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl1.Location = new System.Drawing.Point(2, 23);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(329, 46);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // tipo_caldeira
            // 
            tipo_caldeira.Location = new System.Drawing.Point(99, 12);
            tipo_caldeira.Name = "tipo_caldeira";
            tipo_caldeira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            tipo_caldeira.Properties.Items.AddRange(new object[] { "Aquatubular", "Flamotubular", "Mista", "Elétrica", "Recuperadora de álcalis", "Outros" });
            tipo_caldeira.Size = new System.Drawing.Size(169, 20);
            tipo_caldeira.StyleController = dataLayoutControl1;
            tipo_caldeira.TabIndex = 1;
            // 
            // btn_calcular
            // 
            btn_calcular.Location = new System.Drawing.Point(272, 12);
            btn_calcular.Name = "btn_calcular";
            btn_calcular.Size = new System.Drawing.Size(45, 22);
            btn_calcular.StyleController = dataLayoutControl1;
            btn_calcular.TabIndex = 5;
            btn_calcular.Text = "Calcular";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(329, 46);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = tipo_caldeira;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(260, 26);
            layoutControlItem1.Text = "Tipo de caldeira";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = btn_calcular;
            layoutControlItem2.Location = new System.Drawing.Point(260, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(49, 26);
            layoutControlItem2.TextVisible = false;
            // 
            // groupControl3
            // 
            groupControl3.Controls.Add(dataLayoutControl3);
            groupControl3.Location = new System.Drawing.Point(4, 222);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(333, 131);
            groupControl3.TabIndex = 2;
            groupControl3.Text = "Dados Operacionais";
            // 
            // dataLayoutControl3
            // 
            dataLayoutControl3.Controls.Add(textdataFabricacao);
            dataLayoutControl3.Controls.Add(comboUnidadePressaoPMTA);
            dataLayoutControl3.Controls.Add(textpmta);
            dataLayoutControl3.Controls.Add(textPressaoOperacao);
            dataLayoutControl3.Controls.Add(comboUnidadePressao);
            dataLayoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl3.Location = new System.Drawing.Point(2, 23);
            dataLayoutControl3.Name = "dataLayoutControl3";
            dataLayoutControl3.Root = layoutControlGroup2;
            dataLayoutControl3.Size = new System.Drawing.Size(329, 106);
            dataLayoutControl3.TabIndex = 0;
            dataLayoutControl3.Text = "dataLayoutControl3";
            // 
            // textdataFabricacao
            // 
            textdataFabricacao.Location = new System.Drawing.Point(102, 12);
            textdataFabricacao.Name = "textdataFabricacao";
            textdataFabricacao.Properties.MaskSettings.Set("Mask", "d");
            textdataFabricacao.Size = new System.Drawing.Size(215, 20);
            textdataFabricacao.StyleController = dataLayoutControl3;
            textdataFabricacao.TabIndex = 10;
            // 
            // comboUnidadePressaoPMTA
            // 
            comboUnidadePressaoPMTA.Location = new System.Drawing.Point(215, 60);
            comboUnidadePressaoPMTA.Name = "comboUnidadePressaoPMTA";
            comboUnidadePressaoPMTA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboUnidadePressaoPMTA.Size = new System.Drawing.Size(102, 20);
            comboUnidadePressaoPMTA.StyleController = dataLayoutControl3;
            comboUnidadePressaoPMTA.TabIndex = 7;
            // 
            // textpmta
            // 
            textpmta.Location = new System.Drawing.Point(102, 60);
            textpmta.Name = "textpmta";
            textpmta.Properties.MaskSettings.Set("Mask", "d");
            textpmta.Size = new System.Drawing.Size(109, 20);
            textpmta.StyleController = dataLayoutControl3;
            textpmta.TabIndex = 6;
            // 
            // textPressaoOperacao
            // 
            textPressaoOperacao.Location = new System.Drawing.Point(102, 36);
            textPressaoOperacao.Name = "textPressaoOperacao";
            textPressaoOperacao.Properties.MaskSettings.Set("Mask", "d");
            textPressaoOperacao.Size = new System.Drawing.Size(109, 20);
            textPressaoOperacao.StyleController = dataLayoutControl3;
            textPressaoOperacao.TabIndex = 2;
            // 
            // comboUnidadePressao
            // 
            comboUnidadePressao.Location = new System.Drawing.Point(215, 36);
            comboUnidadePressao.Name = "comboUnidadePressao";
            comboUnidadePressao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboUnidadePressao.Properties.Items.AddRange(new object[] { "kPa", "MPa", "bar", "kgf/cm²", "psi", "atm" });
            comboUnidadePressao.Size = new System.Drawing.Size(102, 20);
            comboUnidadePressao.StyleController = dataLayoutControl3;
            comboUnidadePressao.TabIndex = 3;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem8, layoutControlItem9, emptySpaceItem4, layoutControlItem6, layoutControlItem24, layoutControlItem11 });
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(329, 106);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textPressaoOperacao;
            layoutControlItem8.CustomizationFormText = "PMO";
            layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(203, 24);
            layoutControlItem8.Text = "P.M.O";
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = comboUnidadePressao;
            layoutControlItem9.Location = new System.Drawing.Point(203, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(106, 24);
            layoutControlItem9.Text = "Unid.";
            layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new System.Drawing.Point(0, 72);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(309, 14);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textpmta;
            layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(203, 24);
            layoutControlItem6.Text = "PMTA";
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = comboUnidadePressaoPMTA;
            layoutControlItem24.Location = new System.Drawing.Point(203, 48);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(106, 24);
            layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = textdataFabricacao;
            layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(309, 24);
            layoutControlItem11.Text = "Data Fabricação";
            // 
            // groupValvulasSeguranca
            // 
            groupValvulasSeguranca.Controls.Add(memoValvulasSeguranca);
            groupValvulasSeguranca.Controls.Add(textTipoValvula);
            groupValvulasSeguranca.Controls.Add(labelControl17);
            groupValvulasSeguranca.Controls.Add(textCapacidadeAlivio);
            groupValvulasSeguranca.Controls.Add(labelControl16);
            groupValvulasSeguranca.Controls.Add(textPressaoAjusteValvula);
            groupValvulasSeguranca.Controls.Add(labelControl15);
            groupValvulasSeguranca.Location = new System.Drawing.Point(12, 333);
            groupValvulasSeguranca.Name = "groupValvulasSeguranca";
            groupValvulasSeguranca.Size = new System.Drawing.Size(329, 180);
            groupValvulasSeguranca.TabIndex = 4;
            groupValvulasSeguranca.Text = "Válvulas de Segurança";
            // 
            // memoValvulasSeguranca
            // 
            memoValvulasSeguranca.Location = new System.Drawing.Point(5, 100);
            memoValvulasSeguranca.Name = "memoValvulasSeguranca";
            memoValvulasSeguranca.Properties.ReadOnly = true;
            memoValvulasSeguranca.Size = new System.Drawing.Size(319, 75);
            memoValvulasSeguranca.TabIndex = 6;
            // 
            // textTipoValvula
            // 
            textTipoValvula.Location = new System.Drawing.Point(120, 75);
            textTipoValvula.Name = "textTipoValvula";
            textTipoValvula.Properties.ReadOnly = true;
            textTipoValvula.Size = new System.Drawing.Size(204, 20);
            textTipoValvula.TabIndex = 5;
            // 
            // labelControl17
            // 
            labelControl17.Location = new System.Drawing.Point(5, 78);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(76, 13);
            labelControl17.TabIndex = 4;
            labelControl17.Text = "Tipo de Válvula:";
            // 
            // textCapacidadeAlivio
            // 
            textCapacidadeAlivio.Location = new System.Drawing.Point(120, 49);
            textCapacidadeAlivio.Name = "textCapacidadeAlivio";
            textCapacidadeAlivio.Properties.ReadOnly = true;
            textCapacidadeAlivio.Size = new System.Drawing.Size(204, 20);
            textCapacidadeAlivio.TabIndex = 3;
            // 
            // labelControl16
            // 
            labelControl16.Location = new System.Drawing.Point(5, 52);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(103, 13);
            labelControl16.TabIndex = 2;
            labelControl16.Text = "Capacidade de Alívio:";
            // 
            // textPressaoAjusteValvula
            // 
            textPressaoAjusteValvula.Location = new System.Drawing.Point(120, 23);
            textPressaoAjusteValvula.Name = "textPressaoAjusteValvula";
            textPressaoAjusteValvula.Properties.ReadOnly = true;
            textPressaoAjusteValvula.Size = new System.Drawing.Size(204, 20);
            textPressaoAjusteValvula.TabIndex = 1;
            // 
            // labelControl15
            // 
            labelControl15.Location = new System.Drawing.Point(5, 26);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(91, 13);
            labelControl15.TabIndex = 0;
            labelControl15.Text = "Pressão de Ajuste:";
            // 
            // textPrazoHidrostatico
            // 
            textPrazoHidrostatico.Location = new System.Drawing.Point(0, 0);
            textPrazoHidrostatico.Name = "textPrazoHidrostatico";
            textPrazoHidrostatico.Size = new System.Drawing.Size(100, 20);
            textPrazoHidrostatico.TabIndex = 0;
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(0, 0);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(75, 14);
            labelControl13.TabIndex = 0;
            // 
            // textPrazoManutencaoValvulas
            // 
            textPrazoManutencaoValvulas.Location = new System.Drawing.Point(0, 0);
            textPrazoManutencaoValvulas.Name = "textPrazoManutencaoValvulas";
            textPrazoManutencaoValvulas.Size = new System.Drawing.Size(100, 20);
            textPrazoManutencaoValvulas.TabIndex = 0;
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(0, 0);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(75, 14);
            labelControl14.TabIndex = 0;
            // 
            // dataLayoutControl4
            // 
            dataLayoutControl4.Controls.Add(textAberturaPSV);
            dataLayoutControl4.Controls.Add(textManutencaoPSV);
            dataLayoutControl4.Controls.Add(textdtCalibracaoPSV);
            dataLayoutControl4.Controls.Add(textCategoriaResultado);
            dataLayoutControl4.Controls.Add(textPrazoInspecao);
            dataLayoutControl4.Controls.Add(dateUltimaInspecao);
            dataLayoutControl4.Controls.Add(dateInspecaoFutura);
            dataLayoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl4.Location = new System.Drawing.Point(2, 23);
            dataLayoutControl4.Name = "dataLayoutControl4";
            dataLayoutControl4.Root = layoutControlGroup3;
            dataLayoutControl4.Size = new System.Drawing.Size(416, 290);
            dataLayoutControl4.TabIndex = 0;
            dataLayoutControl4.Text = "dataLayoutControl4";
            // 
            // textAberturaPSV
            // 
            textAberturaPSV.Location = new System.Drawing.Point(123, 244);
            textAberturaPSV.Name = "textAberturaPSV";
            textAberturaPSV.Size = new System.Drawing.Size(252, 20);
            textAberturaPSV.StyleController = dataLayoutControl4;
            textAberturaPSV.TabIndex = 12;
            // 
            // textManutencaoPSV
            // 
            textManutencaoPSV.Location = new System.Drawing.Point(123, 220);
            textManutencaoPSV.Name = "textManutencaoPSV";
            textManutencaoPSV.Size = new System.Drawing.Size(252, 20);
            textManutencaoPSV.StyleController = dataLayoutControl4;
            textManutencaoPSV.TabIndex = 11;
            // 
            // textdtCalibracaoPSV
            // 
            textdtCalibracaoPSV.Location = new System.Drawing.Point(123, 196);
            textdtCalibracaoPSV.Name = "textdtCalibracaoPSV";
            textdtCalibracaoPSV.Size = new System.Drawing.Size(252, 20);
            textdtCalibracaoPSV.StyleController = dataLayoutControl4;
            textdtCalibracaoPSV.TabIndex = 9;
            // 
            // textCategoriaResultado
            // 
            textCategoriaResultado.Location = new System.Drawing.Point(123, 45);
            textCategoriaResultado.Name = "textCategoriaResultado";
            textCategoriaResultado.Properties.ReadOnly = true;
            textCategoriaResultado.Size = new System.Drawing.Size(252, 20);
            textCategoriaResultado.StyleController = dataLayoutControl4;
            textCategoriaResultado.TabIndex = 0;
            // 
            // textPrazoInspecao
            // 
            textPrazoInspecao.Location = new System.Drawing.Point(123, 69);
            textPrazoInspecao.Name = "textPrazoInspecao";
            textPrazoInspecao.Properties.ReadOnly = true;
            textPrazoInspecao.Size = new System.Drawing.Size(252, 20);
            textPrazoInspecao.StyleController = dataLayoutControl4;
            textPrazoInspecao.TabIndex = 3;
            // 
            // dateUltimaInspecao
            // 
            dateUltimaInspecao.EditValue = null;
            dateUltimaInspecao.Location = new System.Drawing.Point(123, 93);
            dateUltimaInspecao.Name = "dateUltimaInspecao";
            dateUltimaInspecao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateUltimaInspecao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateUltimaInspecao.Size = new System.Drawing.Size(252, 20);
            dateUltimaInspecao.StyleController = dataLayoutControl4;
            dateUltimaInspecao.TabIndex = 5;
            // 
            // dateInspecaoFutura
            // 
            dateInspecaoFutura.EditValue = null;
            dateInspecaoFutura.Location = new System.Drawing.Point(123, 117);
            dateInspecaoFutura.Name = "dateInspecaoFutura";
            dateInspecaoFutura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateInspecaoFutura.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateInspecaoFutura.Properties.ReadOnly = true;
            dateInspecaoFutura.Size = new System.Drawing.Size(252, 20);
            dateInspecaoFutura.StyleController = dataLayoutControl4;
            dateInspecaoFutura.TabIndex = 7;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem3, layoutControlGroup5, layoutControlGroup6 });
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new System.Drawing.Size(399, 298);
            layoutControlGroup3.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(0, 141);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(379, 10);
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem23, layoutControlItem25, emptySpaceItem2, layoutControlItem15 });
            layoutControlGroup5.Location = new System.Drawing.Point(0, 151);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Size = new System.Drawing.Size(379, 127);
            layoutControlGroup5.Text = "Válvulas de Segurança - Ajuste/ensaio";
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = textdtCalibracaoPSV;
            layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(355, 24);
            layoutControlItem23.Text = "Calibração";
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = textManutencaoPSV;
            layoutControlItem25.Location = new System.Drawing.Point(0, 24);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(355, 24);
            layoutControlItem25.Text = "Manutenção";
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(355, 10);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = textAberturaPSV;
            layoutControlItem15.Location = new System.Drawing.Point(0, 48);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(355, 24);
            layoutControlItem15.Text = "Teste de abertura";
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem12, layoutControlItem14, layoutControlItem16, layoutControlItem18 });
            layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup6.Name = "layoutControlGroup6";
            layoutControlGroup6.Size = new System.Drawing.Size(379, 141);
            layoutControlGroup6.Text = "Caldeira";
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = textCategoriaResultado;
            layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(355, 24);
            layoutControlItem12.Text = "Categoria";
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = textPrazoInspecao;
            layoutControlItem14.Location = new System.Drawing.Point(0, 24);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(355, 24);
            layoutControlItem14.Text = "Prazo (meses)";
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = dateUltimaInspecao;
            layoutControlItem16.CustomizationFormText = "Última Insp. Externa";
            layoutControlItem16.Location = new System.Drawing.Point(0, 48);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(355, 24);
            layoutControlItem16.Text = "Última Inspeção";
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = dateInspecaoFutura;
            layoutControlItem18.Location = new System.Drawing.Point(0, 72);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(355, 24);
            layoutControlItem18.Text = "Próxima Inspeção";
            // 
            // memoResultado
            // 
            memoResultado.Location = new System.Drawing.Point(12, 12);
            memoResultado.Name = "memoResultado";
            memoResultado.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            memoResultado.Properties.Appearance.Options.UseBackColor = true;
            memoResultado.Properties.ReadOnly = true;
            memoResultado.Size = new System.Drawing.Size(320, 67);
            memoResultado.StyleController = dataLayoutControl5;
            memoResultado.TabIndex = 0;
            // 
            // dataLayoutControl5
            // 
            dataLayoutControl5.Controls.Add(btn_limpar);
            dataLayoutControl5.Controls.Add(btn_copiar);
            dataLayoutControl5.Controls.Add(memoResultado);
            dataLayoutControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            dataLayoutControl5.Location = new System.Drawing.Point(0, 372);
            dataLayoutControl5.Name = "dataLayoutControl5";
            dataLayoutControl5.Root = layoutControlGroup4;
            dataLayoutControl5.Size = new System.Drawing.Size(344, 117);
            dataLayoutControl5.TabIndex = 9;
            dataLayoutControl5.Text = "dataLayoutControl5";
            // 
            // btn_limpar
            // 
            btn_limpar.Location = new System.Drawing.Point(174, 83);
            btn_limpar.Name = "btn_limpar";
            btn_limpar.Size = new System.Drawing.Size(158, 22);
            btn_limpar.StyleController = dataLayoutControl5;
            btn_limpar.TabIndex = 3;
            btn_limpar.Text = "Limpar";
            // 
            // btn_copiar
            // 
            btn_copiar.Location = new System.Drawing.Point(12, 83);
            btn_copiar.Name = "btn_copiar";
            btn_copiar.Size = new System.Drawing.Size(158, 22);
            btn_copiar.StyleController = dataLayoutControl5;
            btn_copiar.TabIndex = 2;
            btn_copiar.Text = "Copiar";
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem19, layoutControlItem20, layoutControlItem21 });
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(344, 117);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = memoResultado;
            layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(324, 71);
            layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = btn_copiar;
            layoutControlItem20.Location = new System.Drawing.Point(0, 71);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(162, 26);
            layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = btn_limpar;
            layoutControlItem21.Location = new System.Drawing.Point(162, 71);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(162, 26);
            layoutControlItem21.TextVisible = false;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { statusLabelNr13, statusLabelMessage1 });
            statusStrip1.Location = new System.Drawing.Point(0, 489);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(344, 22);
            statusStrip1.TabIndex = 8;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelNr13
            // 
            statusLabelNr13.Name = "statusLabelNr13";
            statusLabelNr13.Size = new System.Drawing.Size(299, 17);
            statusLabelNr13.Text = "🔍 NR-13 Caldeiras: Categoria: -- | Tipo: -- | Potência: --";
            // 
            // statusLabelMessage1
            // 
            statusLabelMessage1.Name = "statusLabelMessage1";
            statusLabelMessage1.Size = new System.Drawing.Size(123, 15);
            statusLabelMessage1.Text = "Aguardando cálculo...";
            // 
            // dataLayoutControl2
            // 
            dataLayoutControl2.Controls.Add(checkVaporizamfluidotermico);
            dataLayoutControl2.Controls.Add(checkEditTratamentoAgua);
            dataLayoutControl2.Controls.Add(checkSPIE);
            dataLayoutControl2.Controls.Add(checkSGC);
            dataLayoutControl2.Controls.Add(checksis);
            dataLayoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            dataLayoutControl2.Location = new System.Drawing.Point(2, 23);
            dataLayoutControl2.Name = "dataLayoutControl2";
            dataLayoutControl2.Root = layoutControlGroup1;
            dataLayoutControl2.Size = new System.Drawing.Size(329, 99);
            dataLayoutControl2.TabIndex = 0;
            dataLayoutControl2.Text = "dataLayoutControl2";
            // 
            // checkVaporizamfluidotermico
            // 
            checkVaporizamfluidotermico.Location = new System.Drawing.Point(12, 60);
            checkVaporizamfluidotermico.Name = "checkVaporizamfluidotermico";
            checkVaporizamfluidotermico.Properties.Caption = "Vaporizam fluído térmico";
            checkVaporizamfluidotermico.Size = new System.Drawing.Size(164, 20);
            checkVaporizamfluidotermico.StyleController = dataLayoutControl2;
            checkVaporizamfluidotermico.TabIndex = 6;
            // 
            // checkEditTratamentoAgua
            // 
            checkEditTratamentoAgua.Location = new System.Drawing.Point(180, 36);
            checkEditTratamentoAgua.Name = "checkEditTratamentoAgua";
            checkEditTratamentoAgua.Properties.Caption = "Tratamento de água";
            checkEditTratamentoAgua.Size = new System.Drawing.Size(137, 20);
            checkEditTratamentoAgua.StyleController = dataLayoutControl2;
            checkEditTratamentoAgua.TabIndex = 5;
            // 
            // checkSPIE
            // 
            checkSPIE.Location = new System.Drawing.Point(12, 36);
            checkSPIE.Name = "checkSPIE";
            checkSPIE.Properties.Caption = "SPIE";
            checkSPIE.Size = new System.Drawing.Size(164, 20);
            checkSPIE.StyleController = dataLayoutControl2;
            checkSPIE.TabIndex = 4;
            // 
            // checkSGC
            // 
            checkSGC.Location = new System.Drawing.Point(12, 12);
            checkSGC.Name = "checkSGC";
            checkSGC.Properties.Caption = "SGC";
            checkSGC.Size = new System.Drawing.Size(164, 20);
            checkSGC.StyleController = dataLayoutControl2;
            checkSGC.TabIndex = 0;
            // 
            // checksis
            // 
            checksis.Location = new System.Drawing.Point(180, 12);
            checksis.Name = "checksis";
            checksis.Properties.Caption = "SIS";
            checksis.Size = new System.Drawing.Size(137, 20);
            checksis.StyleController = dataLayoutControl2;
            checksis.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem7, layoutControlItem10 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(329, 99);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkSGC;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(168, 24);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = checksis;
            layoutControlItem4.Location = new System.Drawing.Point(168, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(141, 24);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = checkSPIE;
            layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(168, 24);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = checkEditTratamentoAgua;
            layoutControlItem7.Location = new System.Drawing.Point(168, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(141, 55);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = checkVaporizamfluidotermico;
            layoutControlItem10.Location = new System.Drawing.Point(0, 48);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(168, 31);
            layoutControlItem10.TextVisible = false;
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(dataLayoutControl2);
            groupControl2.Location = new System.Drawing.Point(6, 92);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(333, 124);
            groupControl2.TabIndex = 1;
            groupControl2.Text = "Questionário";
            // 
            // FormApp_nr13_caldeiras
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(344, 511);
            Controls.Add(dataLayoutControl5);
            Controls.Add(groupResultados);
            Controls.Add(groupControl2);
            Controls.Add(groupControl3);
            Controls.Add(groupControl1);
            Controls.Add(statusStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MaximumSize = System.Drawing.Size.Empty;
            MinimizeBox = false;
            MinimumSize = System.Drawing.Size.Empty;
            Name = "FormApp_nr13_caldeiras";
            Text = "NR-13 - Classificação de Caldeiras";
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tipo_caldeira.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl3).EndInit();
            dataLayoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textdataFabricacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboUnidadePressaoPMTA.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textpmta.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textPressaoOperacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboUnidadePressao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupValvulasSeguranca).EndInit();
            groupValvulasSeguranca.ResumeLayout(false);
            groupValvulasSeguranca.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)memoValvulasSeguranca.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textTipoValvula.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textCapacidadeAlivio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textPressaoAjusteValvula.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textPrazoHidrostatico.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textPrazoManutencaoValvulas.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl4).EndInit();
            dataLayoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textAberturaPSV.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textManutencaoPSV.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textdtCalibracaoPSV.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textCategoriaResultado.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textPrazoInspecao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateUltimaInspecao.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateUltimaInspecao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateInspecaoFutura.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateInspecaoFutura.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoResultado.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl5).EndInit();
            dataLayoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl2).EndInit();
            dataLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkVaporizamfluidotermico.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTratamentoAgua.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkSPIE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkSGC.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checksis.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupResultados).EndInit();
            groupResultados.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
