namespace Gestao.View.apps_nr12
{
    partial class FormApp_nr12_cortina_luz
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxTempos = new System.Windows.Forms.GroupBox();
            this.dataLayoutControl2 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.numT_ESPE_ms = new System.Windows.Forms.NumericUpDown();
            this.numT_Controle_ms = new System.Windows.Forms.NumericUpDown();
            this.numT_Mecanico_ms = new System.Windows.Forms.NumericUpDown();
            this.numT_Outros_ms = new System.Windows.Forms.NumericUpDown();
            this.lblT_Total_s = new System.Windows.Forms.Label();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupBoxDetecao = new System.Windows.Forms.GroupBox();
            this.cmbAproximacao = new System.Windows.Forms.ComboBox();
            this.lblAproximacao = new System.Windows.Forms.Label();
            this.numResolucao_d_mm = new System.Windows.Forms.NumericUpDown();
            this.lblResolucao = new System.Windows.Forms.Label();
            this.groupBoxResultado = new System.Windows.Forms.GroupBox();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.btnCalcular = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.txtS_mm = new System.Windows.Forms.TextBox();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxFeixes = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAlturaBordaSuperior = new System.Windows.Forms.Label();
            this.numAlturaBordaSuperior_mm = new System.Windows.Forms.NumericUpDown();
            this.lblAlturaZonaPerigo = new System.Windows.Forms.Label();
            this.numAlturaZonaPerigo_mm = new System.Windows.Forms.NumericUpDown();
            this.numCRO_mm = new System.Windows.Forms.NumericUpDown();
            this.lblCRO = new System.Windows.Forms.Label();
            this.numH_mm = new System.Windows.Forms.NumericUpDown();
            this.chkAlcancePorCima = new System.Windows.Forms.CheckBox();
            this.lblH = new System.Windows.Forms.Label();
            this.comboxPosicionamento = new System.Windows.Forms.ComboBox();
            this.numFeixeInferior_mm = new System.Windows.Forms.NumericUpDown();
            this.lblFeixeInferior = new System.Windows.Forms.Label();
            this.numFeixeSuperior_mm = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFeixeSuperior = new System.Windows.Forms.Label();
            this.lblSubtitulo = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxTempos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl2)).BeginInit();
            this.dataLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numT_ESPE_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT_Controle_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT_Mecanico_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT_Outros_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            this.groupBoxDetecao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numResolucao_d_mm)).BeginInit();
            this.groupBoxResultado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.groupBoxFeixes.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlturaBordaSuperior_mm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAlturaZonaPerigo_mm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCRO_mm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH_mm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFeixeInferior_mm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFeixeSuperior_mm)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTempos
            // 
            this.groupBoxTempos.Controls.Add(this.dataLayoutControl2);
            this.groupBoxTempos.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBoxTempos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxTempos.Location = new System.Drawing.Point(438, 0);
            this.groupBoxTempos.Name = "groupBoxTempos";
            this.groupBoxTempos.Size = new System.Drawing.Size(552, 178);
            this.groupBoxTempos.TabIndex = 0;
            this.groupBoxTempos.TabStop = false;
            this.groupBoxTempos.Text = "Tempos de Parada";
            // 
            // dataLayoutControl2
            // 
            this.dataLayoutControl2.Controls.Add(this.numT_ESPE_ms);
            this.dataLayoutControl2.Controls.Add(this.numT_Controle_ms);
            this.dataLayoutControl2.Controls.Add(this.numT_Mecanico_ms);
            this.dataLayoutControl2.Controls.Add(this.numT_Outros_ms);
            this.dataLayoutControl2.Controls.Add(this.lblT_Total_s);
            this.dataLayoutControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataLayoutControl2.Location = new System.Drawing.Point(3, 60);
            this.dataLayoutControl2.Name = "dataLayoutControl2";
            this.dataLayoutControl2.Root = this.layoutControlGroup1;
            this.dataLayoutControl2.Size = new System.Drawing.Size(546, 115);
            this.dataLayoutControl2.TabIndex = 9;
            this.dataLayoutControl2.Text = "dataLayoutControl2";
            // 
            // numT_ESPE_ms
            // 
            this.numT_ESPE_ms.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numT_ESPE_ms.Location = new System.Drawing.Point(103, 12);
            this.numT_ESPE_ms.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numT_ESPE_ms.Name = "numT_ESPE_ms";
            this.numT_ESPE_ms.Size = new System.Drawing.Size(167, 23);
            this.numT_ESPE_ms.TabIndex = 1;
            // 
            // numT_Controle_ms
            // 
            this.numT_Controle_ms.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numT_Controle_ms.Location = new System.Drawing.Point(365, 12);
            this.numT_Controle_ms.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numT_Controle_ms.Name = "numT_Controle_ms";
            this.numT_Controle_ms.Size = new System.Drawing.Size(169, 23);
            this.numT_Controle_ms.TabIndex = 3;
            // 
            // numT_Mecanico_ms
            // 
            this.numT_Mecanico_ms.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numT_Mecanico_ms.Location = new System.Drawing.Point(103, 36);
            this.numT_Mecanico_ms.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numT_Mecanico_ms.Name = "numT_Mecanico_ms";
            this.numT_Mecanico_ms.Size = new System.Drawing.Size(167, 23);
            this.numT_Mecanico_ms.TabIndex = 5;
            // 
            // numT_Outros_ms
            // 
            this.numT_Outros_ms.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numT_Outros_ms.Location = new System.Drawing.Point(365, 36);
            this.numT_Outros_ms.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numT_Outros_ms.Name = "numT_Outros_ms";
            this.numT_Outros_ms.Size = new System.Drawing.Size(169, 23);
            this.numT_Outros_ms.TabIndex = 7;
            // 
            // lblT_Total_s
            // 
            this.lblT_Total_s.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblT_Total_s.ForeColor = System.Drawing.Color.Blue;
            this.lblT_Total_s.Location = new System.Drawing.Point(12, 70);
            this.lblT_Total_s.Name = "lblT_Total_s";
            this.lblT_Total_s.Size = new System.Drawing.Size(522, 33);
            this.lblT_Total_s.TabIndex = 8;
            this.lblT_Total_s.Text = "T = 0,000 s";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(546, 115);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.numT_ESPE_ms;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(262, 24);
            this.layoutControlItem4.Text = "t1 ESPE [ms]:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(79, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(262, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(264, 10);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.numT_Controle_ms;
            this.layoutControlItem5.Location = new System.Drawing.Point(262, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem5.Text = "t controle [ms]:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.numT_Mecanico_ms;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(262, 34);
            this.layoutControlItem6.Text = "t mecânico [ms]:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.numT_Outros_ms;
            this.layoutControlItem7.Location = new System.Drawing.Point(262, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem7.Text = "outros [ms]:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblT_Total_s;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(526, 37);
            this.layoutControlItem8.TextVisible = false;
            // 
            // groupBoxDetecao
            // 
            this.groupBoxDetecao.Controls.Add(this.cmbAproximacao);
            this.groupBoxDetecao.Controls.Add(this.lblAproximacao);
            this.groupBoxDetecao.Controls.Add(this.numResolucao_d_mm);
            this.groupBoxDetecao.Controls.Add(this.lblResolucao);
            this.groupBoxDetecao.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxDetecao.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxDetecao.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDetecao.Name = "groupBoxDetecao";
            this.groupBoxDetecao.Size = new System.Drawing.Size(432, 178);
            this.groupBoxDetecao.TabIndex = 1;
            this.groupBoxDetecao.TabStop = false;
            this.groupBoxDetecao.Text = "Detecção e Aproximação";
            // 
            // cmbAproximacao
            // 
            this.cmbAproximacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAproximacao.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbAproximacao.FormattingEnabled = true;
            this.cmbAproximacao.Items.AddRange(new object[] {
            "Mão/Braço",
            "Corpo",
            "Definido pelo usuário"});
            this.cmbAproximacao.Location = new System.Drawing.Point(150, 29);
            this.cmbAproximacao.Name = "cmbAproximacao";
            this.cmbAproximacao.Size = new System.Drawing.Size(270, 23);
            this.cmbAproximacao.TabIndex = 1;
            // 
            // lblAproximacao
            // 
            this.lblAproximacao.AutoSize = true;
            this.lblAproximacao.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblAproximacao.Location = new System.Drawing.Point(20, 29);
            this.lblAproximacao.Name = "lblAproximacao";
            this.lblAproximacao.Size = new System.Drawing.Size(80, 15);
            this.lblAproximacao.TabIndex = 0;
            this.lblAproximacao.Text = "Aproximação:";
            // 
            // numResolucao_d_mm
            // 
            this.numResolucao_d_mm.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numResolucao_d_mm.Location = new System.Drawing.Point(150, 60);
            this.numResolucao_d_mm.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.numResolucao_d_mm.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numResolucao_d_mm.Name = "numResolucao_d_mm";
            this.numResolucao_d_mm.Size = new System.Drawing.Size(100, 23);
            this.numResolucao_d_mm.TabIndex = 3;
            this.numResolucao_d_mm.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblResolucao
            // 
            this.lblResolucao.AutoSize = true;
            this.lblResolucao.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblResolucao.Location = new System.Drawing.Point(20, 62);
            this.lblResolucao.Name = "lblResolucao";
            this.lblResolucao.Size = new System.Drawing.Size(107, 15);
            this.lblResolucao.TabIndex = 2;
            this.lblResolucao.Text = "Resolução d [mm]:";
            // 
            // groupBoxResultado
            // 
            this.groupBoxResultado.Controls.Add(this.dataLayoutControl1);
            this.groupBoxResultado.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxResultado.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxResultado.Location = new System.Drawing.Point(0, 456);
            this.groupBoxResultado.Name = "groupBoxResultado";
            this.groupBoxResultado.Size = new System.Drawing.Size(990, 77);
            this.groupBoxResultado.TabIndex = 0;
            this.groupBoxResultado.TabStop = false;
            this.groupBoxResultado.Text = "Resultado";
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.btnLimpar);
            this.dataLayoutControl1.Controls.Add(this.btnCalcular);
            this.dataLayoutControl1.Controls.Add(this.btnExportar);
            this.dataLayoutControl1.Controls.Add(this.txtS_mm);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(3, 19);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.Root;
            this.dataLayoutControl1.Size = new System.Drawing.Size(984, 55);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // btnLimpar
            // 
            this.btnLimpar.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnLimpar.Location = new System.Drawing.Point(654, 12);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(157, 31);
            this.btnLimpar.TabIndex = 1;
            this.btnLimpar.Text = "Limpar";
            this.btnLimpar.UseVisualStyleBackColor = true;
            // 
            // btnCalcular
            // 
            this.btnCalcular.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnCalcular.Location = new System.Drawing.Point(493, 12);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new System.Drawing.Size(157, 31);
            this.btnCalcular.TabIndex = 0;
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.UseVisualStyleBackColor = true;
            // 
            // btnExportar
            // 
            this.btnExportar.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnExportar.Location = new System.Drawing.Point(815, 12);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(157, 31);
            this.btnExportar.TabIndex = 2;
            this.btnExportar.Text = "Imprimir/Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            // 
            // txtS_mm
            // 
            this.txtS_mm.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.txtS_mm.Location = new System.Drawing.Point(61, 12);
            this.txtS_mm.Name = "txtS_mm";
            this.txtS_mm.ReadOnly = true;
            this.txtS_mm.Size = new System.Drawing.Size(428, 20);
            this.txtS_mm.TabIndex = 1;
            this.txtS_mm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem9});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(984, 55);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtS_mm;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(481, 35);
            this.layoutControlItem2.Text = "S [mm]:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(37, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnCalcular;
            this.layoutControlItem1.Location = new System.Drawing.Point(481, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(161, 35);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnLimpar;
            this.layoutControlItem3.Location = new System.Drawing.Point(642, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(161, 35);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnExportar;
            this.layoutControlItem9.Location = new System.Drawing.Point(803, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(161, 35);
            this.layoutControlItem9.TextVisible = false;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip.Location = new System.Drawing.Point(0, 533);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(990, 22);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(975, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "Pronto";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxFeixes
            // 
            this.groupBoxFeixes.Controls.Add(this.groupBox1);
            this.groupBoxFeixes.Controls.Add(this.numH_mm);
            this.groupBoxFeixes.Controls.Add(this.chkAlcancePorCima);
            this.groupBoxFeixes.Controls.Add(this.lblH);
            this.groupBoxFeixes.Controls.Add(this.comboxPosicionamento);
            this.groupBoxFeixes.Controls.Add(this.numFeixeInferior_mm);
            this.groupBoxFeixes.Controls.Add(this.lblFeixeInferior);
            this.groupBoxFeixes.Controls.Add(this.numFeixeSuperior_mm);
            this.groupBoxFeixes.Controls.Add(this.label1);
            this.groupBoxFeixes.Controls.Add(this.lblFeixeSuperior);
            this.groupBoxFeixes.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFeixes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxFeixes.Location = new System.Drawing.Point(0, 74);
            this.groupBoxFeixes.Name = "groupBoxFeixes";
            this.groupBoxFeixes.Size = new System.Drawing.Size(990, 204);
            this.groupBoxFeixes.TabIndex = 0;
            this.groupBoxFeixes.TabStop = false;
            this.groupBoxFeixes.Text = "Alturas dos Feixes";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAlturaBordaSuperior);
            this.groupBox1.Controls.Add(this.numAlturaBordaSuperior_mm);
            this.groupBox1.Controls.Add(this.lblAlturaZonaPerigo);
            this.groupBox1.Controls.Add(this.numAlturaZonaPerigo_mm);
            this.groupBox1.Controls.Add(this.numCRO_mm);
            this.groupBox1.Controls.Add(this.lblCRO);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(3, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(984, 89);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Alcance por Cima";
            // 
            // lblAlturaBordaSuperior
            // 
            this.lblAlturaBordaSuperior.AutoSize = true;
            this.lblAlturaBordaSuperior.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblAlturaBordaSuperior.Location = new System.Drawing.Point(239, 27);
            this.lblAlturaBordaSuperior.Name = "lblAlturaBordaSuperior";
            this.lblAlturaBordaSuperior.Size = new System.Drawing.Size(140, 15);
            this.lblAlturaBordaSuperior.TabIndex = 26;
            this.lblAlturaBordaSuperior.Text = "Altura borda superior (b):";
            // 
            // numAlturaBordaSuperior_mm
            // 
            this.numAlturaBordaSuperior_mm.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numAlturaBordaSuperior_mm.Location = new System.Drawing.Point(410, 25);
            this.numAlturaBordaSuperior_mm.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numAlturaBordaSuperior_mm.Name = "numAlturaBordaSuperior_mm";
            this.numAlturaBordaSuperior_mm.Size = new System.Drawing.Size(100, 23);
            this.numAlturaBordaSuperior_mm.TabIndex = 24;
            // 
            // lblAlturaZonaPerigo
            // 
            this.lblAlturaZonaPerigo.AutoSize = true;
            this.lblAlturaZonaPerigo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblAlturaZonaPerigo.Location = new System.Drawing.Point(239, 57);
            this.lblAlturaZonaPerigo.Name = "lblAlturaZonaPerigo";
            this.lblAlturaZonaPerigo.Size = new System.Drawing.Size(140, 15);
            this.lblAlturaZonaPerigo.TabIndex = 25;
            this.lblAlturaZonaPerigo.Text = "Altura zona de perigo (a):";
            // 
            // numAlturaZonaPerigo_mm
            // 
            this.numAlturaZonaPerigo_mm.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numAlturaZonaPerigo_mm.Location = new System.Drawing.Point(410, 57);
            this.numAlturaZonaPerigo_mm.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numAlturaZonaPerigo_mm.Name = "numAlturaZonaPerigo_mm";
            this.numAlturaZonaPerigo_mm.Size = new System.Drawing.Size(100, 23);
            this.numAlturaZonaPerigo_mm.TabIndex = 23;
            // 
            // numCRO_mm
            // 
            this.numCRO_mm.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numCRO_mm.Location = new System.Drawing.Point(96, 25);
            this.numCRO_mm.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numCRO_mm.Name = "numCRO_mm";
            this.numCRO_mm.Size = new System.Drawing.Size(100, 23);
            this.numCRO_mm.TabIndex = 22;
            // 
            // lblCRO
            // 
            this.lblCRO.AutoSize = true;
            this.lblCRO.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblCRO.Location = new System.Drawing.Point(15, 25);
            this.lblCRO.Name = "lblCRO";
            this.lblCRO.Size = new System.Drawing.Size(67, 15);
            this.lblCRO.TabIndex = 21;
            this.lblCRO.Text = "CRO [mm]:";
            // 
            // numH_mm
            // 
            this.numH_mm.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numH_mm.Location = new System.Drawing.Point(132, 45);
            this.numH_mm.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numH_mm.Name = "numH_mm";
            this.numH_mm.Size = new System.Drawing.Size(100, 23);
            this.numH_mm.TabIndex = 9;
            // 
            // chkAlcancePorCima
            // 
            this.chkAlcancePorCima.AutoSize = true;
            this.chkAlcancePorCima.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkAlcancePorCima.Location = new System.Drawing.Point(293, 85);
            this.chkAlcancePorCima.Name = "chkAlcancePorCima";
            this.chkAlcancePorCima.Size = new System.Drawing.Size(176, 19);
            this.chkAlcancePorCima.TabIndex = 20;
            this.chkAlcancePorCima.Text = "Considerar alcance por cima";
            this.chkAlcancePorCima.UseVisualStyleBackColor = true;
            // 
            // lblH
            // 
            this.lblH.AutoSize = true;
            this.lblH.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblH.Location = new System.Drawing.Point(65, 47);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(52, 15);
            this.lblH.TabIndex = 8;
            this.lblH.Text = "H [mm]:";
            // 
            // comboxPosicionamento
            // 
            this.comboxPosicionamento.FormattingEnabled = true;
            this.comboxPosicionamento.Items.AddRange(new object[] {
            "Vertical",
            "Horizontal"});
            this.comboxPosicionamento.Location = new System.Drawing.Point(132, 16);
            this.comboxPosicionamento.Name = "comboxPosicionamento";
            this.comboxPosicionamento.Size = new System.Drawing.Size(270, 23);
            this.comboxPosicionamento.TabIndex = 7;
            // 
            // numFeixeInferior_mm
            // 
            this.numFeixeInferior_mm.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numFeixeInferior_mm.Location = new System.Drawing.Point(843, 51);
            this.numFeixeInferior_mm.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numFeixeInferior_mm.Name = "numFeixeInferior_mm";
            this.numFeixeInferior_mm.Size = new System.Drawing.Size(100, 23);
            this.numFeixeInferior_mm.TabIndex = 1;
            // 
            // lblFeixeInferior
            // 
            this.lblFeixeInferior.AutoSize = true;
            this.lblFeixeInferior.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblFeixeInferior.Location = new System.Drawing.Point(713, 53);
            this.lblFeixeInferior.Name = "lblFeixeInferior";
            this.lblFeixeInferior.Size = new System.Drawing.Size(110, 15);
            this.lblFeixeInferior.TabIndex = 0;
            this.lblFeixeInferior.Text = "Feixe inferior [mm]:";
            // 
            // numFeixeSuperior_mm
            // 
            this.numFeixeSuperior_mm.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.numFeixeSuperior_mm.Location = new System.Drawing.Point(843, 22);
            this.numFeixeSuperior_mm.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numFeixeSuperior_mm.Name = "numFeixeSuperior_mm";
            this.numFeixeSuperior_mm.Size = new System.Drawing.Size(100, 23);
            this.numFeixeSuperior_mm.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Posicionamento";
            // 
            // lblFeixeSuperior
            // 
            this.lblFeixeSuperior.AutoSize = true;
            this.lblFeixeSuperior.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblFeixeSuperior.Location = new System.Drawing.Point(713, 24);
            this.lblFeixeSuperior.Name = "lblFeixeSuperior";
            this.lblFeixeSuperior.Size = new System.Drawing.Size(115, 15);
            this.lblFeixeSuperior.TabIndex = 2;
            this.lblFeixeSuperior.Text = "Feixe superior [mm]:";
            // 
            // lblSubtitulo
            // 
            this.lblSubtitulo.AutoSize = true;
            this.lblSubtitulo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Italic);
            this.lblSubtitulo.Location = new System.Drawing.Point(20, 45);
            this.lblSubtitulo.Name = "lblSubtitulo";
            this.lblSubtitulo.Size = new System.Drawing.Size(189, 19);
            this.lblSubtitulo.TabIndex = 1;
            this.lblSubtitulo.Text = "ISO 13855, regra S = K·T + C";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(20, 15);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(409, 30);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Cálculo de Distância da Cortina de Luz";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblTitulo);
            this.panelTop.Controls.Add(this.lblSubtitulo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(990, 74);
            this.panelTop.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxDetecao);
            this.panel1.Controls.Add(this.groupBoxTempos);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 278);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(990, 178);
            this.panel1.TabIndex = 6;
            // 
            // FormApp_nr12_cortina_luz
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 555);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxFeixes);
            this.Controls.Add(this.groupBoxResultado);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FormApp_nr12_cortina_luz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cálculo de Distância da Cortina de Luz - ISO 13855";
            this.groupBoxTempos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl2)).EndInit();
            this.dataLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numT_ESPE_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT_Controle_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT_Mecanico_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT_Outros_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            this.groupBoxDetecao.ResumeLayout(false);
            this.groupBoxDetecao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numResolucao_d_mm)).EndInit();
            this.groupBoxResultado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxFeixes.ResumeLayout(false);
            this.groupBoxFeixes.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlturaBordaSuperior_mm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAlturaZonaPerigo_mm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCRO_mm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH_mm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFeixeInferior_mm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFeixeSuperior_mm)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFeixes;
        private System.Windows.Forms.NumericUpDown numFeixeInferior_mm;
        private System.Windows.Forms.Label lblFeixeInferior;
        private System.Windows.Forms.NumericUpDown numFeixeSuperior_mm;
        private System.Windows.Forms.Label lblFeixeSuperior;
        private System.Windows.Forms.GroupBox groupBoxTempos;
        private System.Windows.Forms.NumericUpDown numT_ESPE_ms;
        private System.Windows.Forms.NumericUpDown numT_Controle_ms;
        private System.Windows.Forms.NumericUpDown numT_Mecanico_ms;
        private System.Windows.Forms.NumericUpDown numT_Outros_ms;
        private System.Windows.Forms.Label lblT_Total_s;
        private System.Windows.Forms.GroupBox groupBoxDetecao;
        private System.Windows.Forms.ComboBox cmbAproximacao;
        private System.Windows.Forms.Label lblAproximacao;
        private System.Windows.Forms.NumericUpDown numResolucao_d_mm;
        private System.Windows.Forms.Label lblResolucao;
        private System.Windows.Forms.GroupBox groupBoxResultado;
        private System.Windows.Forms.Button btnCalcular;
        private System.Windows.Forms.Button btnLimpar;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ComboBox comboxPosicionamento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numH_mm;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblAlturaBordaSuperior;
        private System.Windows.Forms.NumericUpDown numAlturaBordaSuperior_mm;
        private System.Windows.Forms.Label lblAlturaZonaPerigo;
        private System.Windows.Forms.CheckBox chkAlcancePorCima;
        private System.Windows.Forms.NumericUpDown numAlturaZonaPerigo_mm;
        private System.Windows.Forms.NumericUpDown numCRO_mm;
        private System.Windows.Forms.Label lblCRO;
        private System.Windows.Forms.Label lblSubtitulo;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private System.Windows.Forms.TextBox txtS_mm;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
