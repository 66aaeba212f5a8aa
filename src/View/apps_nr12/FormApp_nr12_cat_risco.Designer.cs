namespace Gestao.View.apps_nr12
{
    partial class FormApp_nr12_cat_risco
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApp_nr12_cat_risco));
            tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            tabPageCategorizacao = new DevExpress.XtraTab.XtraTabPage();
            panel2 = new System.Windows.Forms.Panel();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            RadioButton1 = new DevExpress.XtraEditors.CheckEdit();
            RadioButton2 = new DevExpress.XtraEditors.CheckEdit();
            RadioButton3 = new DevExpress.XtraEditors.CheckEdit();
            RadioButton4 = new DevExpress.XtraEditors.CheckEdit();
            RadioButton5 = new DevExpress.XtraEditors.CheckEdit();
            RadioButton6 = new DevExpress.XtraEditors.CheckEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            grpSeveridade = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            radioGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            radioGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            dataLayoutControl4 = new DevExpress.XtraDataLayout.DataLayoutControl();
            btn_salvar = new DevExpress.XtraEditors.SimpleButton();
            btn_copiar = new DevExpress.XtraEditors.SimpleButton();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            panel3 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            panelControl8 = new DevExpress.XtraEditors.PanelControl();
            table_linha5 = new System.Windows.Forms.TableLayoutPanel();
            table_linha4 = new System.Windows.Forms.TableLayoutPanel();
            table_linha3 = new System.Windows.Forms.TableLayoutPanel();
            table_linha2 = new System.Windows.Forms.TableLayoutPanel();
            table_linha1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            label3 = new System.Windows.Forms.Label();
            Shape34 = new System.Windows.Forms.Panel();
            Shape42 = new System.Windows.Forms.Panel();
            Shape30 = new System.Windows.Forms.Panel();
            Shape43 = new System.Windows.Forms.Panel();
            Shape13 = new System.Windows.Forms.Panel();
            Shape41 = new System.Windows.Forms.Panel();
            Shape38 = new System.Windows.Forms.Panel();
            Shape39 = new System.Windows.Forms.Panel();
            Shape37 = new System.Windows.Forms.Panel();
            Shape32 = new System.Windows.Forms.Panel();
            Shape31 = new System.Windows.Forms.Panel();
            Shape28 = new System.Windows.Forms.Panel();
            Shape40 = new System.Windows.Forms.Panel();
            Shape19 = new System.Windows.Forms.Panel();
            Shape29 = new System.Windows.Forms.Panel();
            Shape12 = new System.Windows.Forms.Panel();
            Shape33 = new System.Windows.Forms.Panel();
            Shape35 = new System.Windows.Forms.Panel();
            Shape14 = new System.Windows.Forms.Panel();
            Shape36 = new System.Windows.Forms.Panel();
            lbl_f1 = new System.Windows.Forms.Label();
            lbl_s1 = new System.Windows.Forms.Label();
            lbl_s2 = new System.Windows.Forms.Label();
            lbl_f2 = new System.Windows.Forms.Label();
            lbl_p1f1 = new System.Windows.Forms.Label();
            lbl_p2f1 = new System.Windows.Forms.Label();
            lbl_p2f2 = new System.Windows.Forms.Label();
            lbl_p1f2 = new System.Windows.Forms.Label();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            dataLayoutControl3 = new DevExpress.XtraDataLayout.DataLayoutControl();
            label2 = new System.Windows.Forms.Label();
            btn_salvar2 = new DevExpress.XtraEditors.SimpleButton();
            btn_copiar2 = new DevExpress.XtraEditors.SimpleButton();
            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            dataLayoutControl2 = new DevExpress.XtraDataLayout.DataLayoutControl();
            btnImprimir = new DevExpress.XtraEditors.SimpleButton();
            btn_4 = new DevExpress.XtraEditors.SimpleButton();
            btn_3 = new DevExpress.XtraEditors.SimpleButton();
            btn_2 = new DevExpress.XtraEditors.SimpleButton();
            btn_1 = new DevExpress.XtraEditors.SimpleButton();
            btn_b = new DevExpress.XtraEditors.SimpleButton();
            richEditControl1 = new System.Windows.Forms.RichTextBox();
            btn_copiadupla = new DevExpress.XtraEditors.SimpleButton();
            btn_limpar = new DevExpress.XtraEditors.SimpleButton();
            label4 = new System.Windows.Forms.Label();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            panel1 = new System.Windows.Forms.Panel();
            statusStrip2 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            menu_item = new System.Windows.Forms.ToolStripMenuItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)tabControl1).BeginInit();
            tabControl1.SuspendLayout();
            tabPageCategorizacao.SuspendLayout();
            panel2.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RadioButton1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpSeveridade).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl4).BeginInit();
            dataLayoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl8).BeginInit();
            panelControl8.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl3).BeginInit();
            dataLayoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl2).BeginInit();
            dataLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
            panel1.SuspendLayout();
            statusStrip2.SuspendLayout();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 24);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedTabPage = tabPageCategorizacao;
            tabControl1.Size = new System.Drawing.Size(401, 610);
            tabControl1.TabIndex = 0;
            tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageCategorizacao });

            tabPageCategorizacao.Controls.Add(panel2);
            tabPageCategorizacao.Name = "tabPageCategorizacao";
            tabPageCategorizacao.Size = new System.Drawing.Size(399, 585);
            tabPageCategorizacao.Text = "Categorização de Risco";
            // 
            // panel2
            // 
            panel2.Controls.Add(dataLayoutControl1);
            panel2.Controls.Add(dataLayoutControl4);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(399, 585);
            panel2.TabIndex = 6;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new System.Drawing.Point(0, 634);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(784, 22);
            statusStrip1.TabIndex = 1;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(43, 17);
            toolStripStatusLabel1.Text = "Pronto";
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(RadioButton1);
            dataLayoutControl1.Controls.Add(RadioButton2);
            dataLayoutControl1.Controls.Add(RadioButton3);
            dataLayoutControl1.Controls.Add(RadioButton4);
            dataLayoutControl1.Controls.Add(RadioButton5);
            dataLayoutControl1.Controls.Add(RadioButton6);
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(841, 95, 650, 400);
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(399, 299);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // RadioButton1
            // 
            RadioButton1.Location = new System.Drawing.Point(24, 45);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Properties.Caption = "S1 - Ferimento leve (normalmente reversível)";
            RadioButton1.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            RadioButton1.Properties.RadioGroupIndex = 1;
            RadioButton1.Size = new System.Drawing.Size(351, 20);
            RadioButton1.StyleController = dataLayoutControl1;
            RadioButton1.TabIndex = 4;
            RadioButton1.TabStop = false;
            RadioButton1.CheckedChanged += radioS1_CheckedChanged;
            // 
            // RadioButton2
            // 
            RadioButton2.Location = new System.Drawing.Point(24, 69);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Properties.Caption = "S2 - Ferimento sério (normalmente irreversível, incluindo morte)";
            RadioButton2.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            RadioButton2.Properties.RadioGroupIndex = 1;
            RadioButton2.Size = new System.Drawing.Size(351, 20);
            RadioButton2.StyleController = dataLayoutControl1;
            RadioButton2.TabIndex = 5;
            RadioButton2.TabStop = false;
            RadioButton2.CheckedChanged += radioS2_CheckedChanged;
            // 
            // RadioButton3
            // 
            RadioButton3.Location = new System.Drawing.Point(24, 138);
            RadioButton3.Name = "RadioButton3";
            RadioButton3.Properties.Caption = "F1 - Raro a relativamente frequente e/ou baixo tempo de exposição";
            RadioButton3.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            RadioButton3.Properties.RadioGroupIndex = 2;
            RadioButton3.Size = new System.Drawing.Size(351, 20);
            RadioButton3.StyleController = dataLayoutControl1;
            RadioButton3.TabIndex = 6;
            RadioButton3.TabStop = false;
            RadioButton3.CheckedChanged += radioF1_CheckedChanged;
            // 
            // RadioButton4
            // 
            RadioButton4.Location = new System.Drawing.Point(24, 162);
            RadioButton4.Name = "RadioButton4";
            RadioButton4.Properties.Caption = "F2 - Frequente a contínuo e/ou tempo de exposição longo";
            RadioButton4.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            RadioButton4.Properties.RadioGroupIndex = 2;
            RadioButton4.Size = new System.Drawing.Size(351, 20);
            RadioButton4.StyleController = dataLayoutControl1;
            RadioButton4.TabIndex = 7;
            RadioButton4.TabStop = false;
            RadioButton4.CheckedChanged += radioF2_CheckedChanged;
            // 
            // RadioButton5
            // 
            RadioButton5.Location = new System.Drawing.Point(24, 231);
            RadioButton5.Name = "RadioButton5";
            RadioButton5.Properties.Caption = "P1 - Possível sob condições específicas";
            RadioButton5.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            RadioButton5.Properties.RadioGroupIndex = 3;
            RadioButton5.Size = new System.Drawing.Size(351, 20);
            RadioButton5.StyleController = dataLayoutControl1;
            RadioButton5.TabIndex = 8;
            RadioButton5.TabStop = false;
            RadioButton5.CheckedChanged += radioP1_CheckedChanged;
            // 
            // RadioButton6
            // 
            RadioButton6.Location = new System.Drawing.Point(24, 255);
            RadioButton6.Name = "RadioButton6";
            RadioButton6.Properties.Caption = "P2 - Quase nunca possível";
            RadioButton6.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            RadioButton6.Properties.RadioGroupIndex = 3;
            RadioButton6.Size = new System.Drawing.Size(351, 20);
            RadioButton6.StyleController = dataLayoutControl1;
            RadioButton6.TabIndex = 9;
            RadioButton6.TabStop = false;
            RadioButton6.CheckedChanged += radioP2_CheckedChanged;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { grpSeveridade, radioGroup2, radioGroup3 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(399, 299);
            Root.TextVisible = false;
            // 
            // grpSeveridade
            // 
            grpSeveridade.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            grpSeveridade.Location = new System.Drawing.Point(0, 0);
            grpSeveridade.Name = "grpSeveridade";
            grpSeveridade.Size = new System.Drawing.Size(379, 93);
            grpSeveridade.Text = "Severidade do ferimento";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = RadioButton1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(355, 24);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = RadioButton2;
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(355, 24);
            layoutControlItem2.TextVisible = false;
            // 
            // radioGroup2
            // 
            radioGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem4 });
            radioGroup2.Location = new System.Drawing.Point(0, 93);
            radioGroup2.Name = "radioGroup2";
            radioGroup2.Size = new System.Drawing.Size(379, 93);
            radioGroup2.Text = "Frequência e/ou tempo de exposição ao perigo";
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = RadioButton3;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(355, 24);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = RadioButton4;
            layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(355, 24);
            layoutControlItem4.TextVisible = false;
            // 
            // radioGroup3
            // 
            radioGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5, layoutControlItem6 });
            radioGroup3.Location = new System.Drawing.Point(0, 186);
            radioGroup3.Name = "radioGroup3";
            radioGroup3.Size = new System.Drawing.Size(379, 93);
            radioGroup3.Text = "Possibilidade de evitar o perigo";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = RadioButton5;
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(355, 24);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = RadioButton6;
            layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(355, 24);
            layoutControlItem6.TextVisible = false;
            // 
            // dataLayoutControl4
            // 
            dataLayoutControl4.Controls.Add(btn_salvar);
            dataLayoutControl4.Controls.Add(btn_copiar);
            dataLayoutControl4.Controls.Add(panelControl1);
            dataLayoutControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            dataLayoutControl4.Location = new System.Drawing.Point(0, 262);
            dataLayoutControl4.Name = "dataLayoutControl4";
            dataLayoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1273, 64, 650, 400);
            dataLayoutControl4.Root = layoutControlGroup6;
            dataLayoutControl4.Size = new System.Drawing.Size(399, 323);
            dataLayoutControl4.TabIndex = 4;
            dataLayoutControl4.Text = "dataLayoutControl4";
            // 
            // btn_salvar
            // 
            btn_salvar.Location = new System.Drawing.Point(201, 289);
            btn_salvar.Name = "btn_salvar";
            btn_salvar.Size = new System.Drawing.Size(186, 22);
            btn_salvar.StyleController = dataLayoutControl4;
            btn_salvar.TabIndex = 2;
            btn_salvar.Text = "Salvar";
            // 
            // btn_copiar
            // 
            btn_copiar.Location = new System.Drawing.Point(12, 289);
            btn_copiar.Name = "btn_copiar";
            btn_copiar.Size = new System.Drawing.Size(185, 22);
            btn_copiar.StyleController = dataLayoutControl4;
            btn_copiar.TabIndex = 0;
            btn_copiar.Text = "Copiar";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(panel3);
            panelControl1.Controls.Add(label3);
            panelControl1.Controls.Add(Shape34);
            panelControl1.Controls.Add(Shape42);
            panelControl1.Controls.Add(Shape30);
            panelControl1.Controls.Add(Shape43);
            panelControl1.Controls.Add(Shape13);
            panelControl1.Controls.Add(Shape41);
            panelControl1.Controls.Add(Shape38);
            panelControl1.Controls.Add(Shape39);
            panelControl1.Controls.Add(Shape37);
            panelControl1.Controls.Add(Shape32);
            panelControl1.Controls.Add(Shape31);
            panelControl1.Controls.Add(Shape28);
            panelControl1.Controls.Add(Shape40);
            panelControl1.Controls.Add(Shape19);
            panelControl1.Controls.Add(Shape29);
            panelControl1.Controls.Add(Shape12);
            panelControl1.Controls.Add(Shape33);
            panelControl1.Controls.Add(Shape35);
            panelControl1.Controls.Add(Shape14);
            panelControl1.Controls.Add(Shape36);
            panelControl1.Controls.Add(lbl_f1);
            panelControl1.Controls.Add(lbl_s1);
            panelControl1.Controls.Add(lbl_s2);
            panelControl1.Controls.Add(lbl_f2);
            panelControl1.Controls.Add(lbl_p1f1);
            panelControl1.Controls.Add(lbl_p2f1);
            panelControl1.Controls.Add(lbl_p2f2);
            panelControl1.Controls.Add(lbl_p1f2);
            panelControl1.Location = new System.Drawing.Point(12, 12);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(375, 273);
            panelControl1.TabIndex = 1;
            // 
            // panel3
            // 
            panel3.Controls.Add(label1);
            panel3.Controls.Add(panelControl8);
            panel3.Dock = System.Windows.Forms.DockStyle.Right;
            panel3.Location = new System.Drawing.Point(178, 22);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(195, 249);
            panel3.TabIndex = 7;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(0, 227);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(197, 23);
            label1.TabIndex = 7;
            label1.Text = "3";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelControl8
            // 
            panelControl8.Controls.Add(table_linha5);
            panelControl8.Controls.Add(table_linha4);
            panelControl8.Controls.Add(table_linha3);
            panelControl8.Controls.Add(table_linha2);
            panelControl8.Controls.Add(table_linha1);
            panelControl8.Controls.Add(tableLayoutPanel1);
            panelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl8.Location = new System.Drawing.Point(0, 0);
            panelControl8.Name = "panelControl8";
            panelControl8.Size = new System.Drawing.Size(195, 227);
            panelControl8.TabIndex = 1;
            // 
            // table_linha5
            // 
            table_linha5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            table_linha5.ColumnCount = 5;
            table_linha5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha5.Dock = System.Windows.Forms.DockStyle.Top;
            table_linha5.Location = new System.Drawing.Point(2, 187);
            table_linha5.Name = "table_linha5";
            table_linha5.RowCount = 1;
            table_linha5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            table_linha5.Size = new System.Drawing.Size(191, 37);
            table_linha5.TabIndex = 12;
            // 
            // table_linha4
            // 
            table_linha4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            table_linha4.ColumnCount = 5;
            table_linha4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha4.Dock = System.Windows.Forms.DockStyle.Top;
            table_linha4.Location = new System.Drawing.Point(2, 150);
            table_linha4.Name = "table_linha4";
            table_linha4.RowCount = 1;
            table_linha4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            table_linha4.Size = new System.Drawing.Size(191, 37);
            table_linha4.TabIndex = 11;
            // 
            // table_linha3
            // 
            table_linha3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            table_linha3.ColumnCount = 5;
            table_linha3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha3.Dock = System.Windows.Forms.DockStyle.Top;
            table_linha3.Location = new System.Drawing.Point(2, 113);
            table_linha3.Name = "table_linha3";
            table_linha3.RowCount = 1;
            table_linha3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            table_linha3.Size = new System.Drawing.Size(191, 37);
            table_linha3.TabIndex = 10;
            // 
            // table_linha2
            // 
            table_linha2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            table_linha2.ColumnCount = 5;
            table_linha2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha2.Dock = System.Windows.Forms.DockStyle.Top;
            table_linha2.Location = new System.Drawing.Point(2, 76);
            table_linha2.Name = "table_linha2";
            table_linha2.RowCount = 1;
            table_linha2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            table_linha2.Size = new System.Drawing.Size(191, 37);
            table_linha2.TabIndex = 9;
            // 
            // table_linha1
            // 
            table_linha1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            table_linha1.ColumnCount = 5;
            table_linha1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            table_linha1.Dock = System.Windows.Forms.DockStyle.Top;
            table_linha1.Location = new System.Drawing.Point(2, 39);
            table_linha1.Name = "table_linha1";
            table_linha1.RowCount = 1;
            table_linha1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            table_linha1.Size = new System.Drawing.Size(191, 37);
            table_linha1.TabIndex = 8;
            table_linha1.CellPaint += tlp_CellPaint;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel1.Controls.Add(labelControl1, 0, 0);
            tableLayoutPanel1.Controls.Add(labelControl2, 1, 0);
            tableLayoutPanel1.Controls.Add(labelControl3, 2, 0);
            tableLayoutPanel1.Controls.Add(labelControl4, 3, 0);
            tableLayoutPanel1.Controls.Add(labelControl5, 4, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(191, 37);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.Location = new System.Drawing.Point(11, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(16, 29);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "B";
            // 
            // labelControl2
            // 
            labelControl2.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Appearance.Options.UseForeColor = true;
            labelControl2.Location = new System.Drawing.Point(49, 4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(15, 29);
            labelControl2.TabIndex = 0;
            labelControl2.Text = "1";
            // 
            // labelControl3
            // 
            labelControl3.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Appearance.Options.UseForeColor = true;
            labelControl3.Location = new System.Drawing.Point(87, 4);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(15, 29);
            labelControl3.TabIndex = 0;
            labelControl3.Text = "2";
            // 
            // labelControl4
            // 
            labelControl4.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Appearance.Options.UseForeColor = true;
            labelControl4.Location = new System.Drawing.Point(125, 4);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(15, 29);
            labelControl4.TabIndex = 0;
            labelControl4.Text = "3";
            // 
            // labelControl5
            // 
            labelControl5.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            labelControl5.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Appearance.Options.UseForeColor = true;
            labelControl5.Location = new System.Drawing.Point(164, 4);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(15, 29);
            labelControl5.TabIndex = 0;
            labelControl5.Text = "4";
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Black;
            label3.Dock = System.Windows.Forms.DockStyle.Top;
            label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(2, 2);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(371, 20);
            label3.TabIndex = 7;
            label3.Text = "CATEGORIA DE RISCO";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Shape34
            // 
            Shape34.BackColor = System.Drawing.Color.Black;
            Shape34.Location = new System.Drawing.Point(123, 210);
            Shape34.Name = "Shape34";
            Shape34.Size = new System.Drawing.Size(2, 18);
            Shape34.TabIndex = 12;
            // 
            // Shape42
            // 
            Shape42.BackColor = System.Drawing.Color.Black;
            Shape42.Location = new System.Drawing.Point(123, 189);
            Shape42.Name = "Shape42";
            Shape42.Size = new System.Drawing.Size(2, 20);
            Shape42.TabIndex = 12;
            // 
            // Shape30
            // 
            Shape30.BackColor = System.Drawing.Color.Black;
            Shape30.Location = new System.Drawing.Point(123, 133);
            Shape30.Name = "Shape30";
            Shape30.Size = new System.Drawing.Size(2, 21);
            Shape30.TabIndex = 12;
            // 
            // Shape43
            // 
            Shape43.BackColor = System.Drawing.Color.Black;
            Shape43.Location = new System.Drawing.Point(123, 115);
            Shape43.Name = "Shape43";
            Shape43.Size = new System.Drawing.Size(2, 20);
            Shape43.TabIndex = 12;
            // 
            // Shape13
            // 
            Shape13.BackColor = System.Drawing.Color.Black;
            Shape13.Location = new System.Drawing.Point(69, 170);
            Shape13.Name = "Shape13";
            Shape13.Size = new System.Drawing.Size(2, 41);
            Shape13.TabIndex = 11;
            // 
            // Shape41
            // 
            Shape41.BackColor = System.Drawing.Color.Black;
            Shape41.Location = new System.Drawing.Point(69, 135);
            Shape41.Name = "Shape41";
            Shape41.Size = new System.Drawing.Size(2, 36);
            Shape41.TabIndex = 10;
            // 
            // Shape38
            // 
            Shape38.BackColor = System.Drawing.Color.Black;
            Shape38.Location = new System.Drawing.Point(167, 188);
            Shape38.Name = "Shape38";
            Shape38.Size = new System.Drawing.Size(14, 2);
            Shape38.TabIndex = 7;
            // 
            // Shape39
            // 
            Shape39.BackColor = System.Drawing.Color.Black;
            Shape39.Location = new System.Drawing.Point(167, 225);
            Shape39.Name = "Shape39";
            Shape39.Size = new System.Drawing.Size(14, 2);
            Shape39.TabIndex = 7;
            // 
            // Shape37
            // 
            Shape37.BackColor = System.Drawing.Color.Black;
            Shape37.Location = new System.Drawing.Point(167, 151);
            Shape37.Name = "Shape37";
            Shape37.Size = new System.Drawing.Size(14, 2);
            Shape37.TabIndex = 7;
            // 
            // Shape32
            // 
            Shape32.BackColor = System.Drawing.Color.Black;
            Shape32.Location = new System.Drawing.Point(124, 226);
            Shape32.Name = "Shape32";
            Shape32.Size = new System.Drawing.Size(10, 2);
            Shape32.TabIndex = 7;
            // 
            // Shape31
            // 
            Shape31.BackColor = System.Drawing.Color.Black;
            Shape31.Location = new System.Drawing.Point(124, 189);
            Shape31.Name = "Shape31";
            Shape31.Size = new System.Drawing.Size(10, 2);
            Shape31.TabIndex = 7;
            // 
            // Shape28
            // 
            Shape28.BackColor = System.Drawing.Color.Black;
            Shape28.Location = new System.Drawing.Point(124, 152);
            Shape28.Name = "Shape28";
            Shape28.Size = new System.Drawing.Size(10, 2);
            Shape28.TabIndex = 7;
            // 
            // Shape40
            // 
            Shape40.BackColor = System.Drawing.Color.Black;
            Shape40.Location = new System.Drawing.Point(124, 115);
            Shape40.Name = "Shape40";
            Shape40.Size = new System.Drawing.Size(10, 2);
            Shape40.TabIndex = 7;
            // 
            // Shape19
            // 
            Shape19.BackColor = System.Drawing.Color.Black;
            Shape19.Location = new System.Drawing.Point(71, 135);
            Shape19.Name = "Shape19";
            Shape19.Size = new System.Drawing.Size(10, 2);
            Shape19.TabIndex = 7;
            // 
            // Shape29
            // 
            Shape29.BackColor = System.Drawing.Color.Black;
            Shape29.Location = new System.Drawing.Point(114, 133);
            Shape29.Name = "Shape29";
            Shape29.Size = new System.Drawing.Size(10, 2);
            Shape29.TabIndex = 7;
            // 
            // Shape12
            // 
            Shape12.BackColor = System.Drawing.Color.Black;
            Shape12.Location = new System.Drawing.Point(71, 209);
            Shape12.Name = "Shape12";
            Shape12.Size = new System.Drawing.Size(10, 2);
            Shape12.TabIndex = 7;
            // 
            // Shape33
            // 
            Shape33.BackColor = System.Drawing.Color.Black;
            Shape33.Location = new System.Drawing.Point(114, 209);
            Shape33.Name = "Shape33";
            Shape33.Size = new System.Drawing.Size(11, 2);
            Shape33.TabIndex = 7;
            // 
            // Shape35
            // 
            Shape35.BackColor = System.Drawing.Color.Black;
            Shape35.Location = new System.Drawing.Point(61, 79);
            Shape35.Name = "Shape35";
            Shape35.Size = new System.Drawing.Size(125, 2);
            Shape35.TabIndex = 7;
            // 
            // Shape14
            // 
            Shape14.BackColor = System.Drawing.Color.Black;
            Shape14.Location = new System.Drawing.Point(61, 170);
            Shape14.Name = "Shape14";
            Shape14.Size = new System.Drawing.Size(10, 2);
            Shape14.TabIndex = 7;
            // 
            // Shape36
            // 
            Shape36.BackColor = System.Drawing.Color.Black;
            Shape36.Location = new System.Drawing.Point(167, 114);
            Shape36.Name = "Shape36";
            Shape36.Size = new System.Drawing.Size(14, 2);
            Shape36.TabIndex = 7;
            // 
            // lbl_f1
            // 
            lbl_f1.AutoSize = true;
            lbl_f1.BackColor = System.Drawing.Color.Blue;
            lbl_f1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_f1.ForeColor = System.Drawing.Color.White;
            lbl_f1.Location = new System.Drawing.Point(81, 123);
            lbl_f1.Name = "lbl_f1";
            lbl_f1.Size = new System.Drawing.Size(33, 23);
            lbl_f1.TabIndex = 8;
            lbl_f1.Text = "F1";
            // 
            // lbl_s1
            // 
            lbl_s1.AutoSize = true;
            lbl_s1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s1.ForeColor = System.Drawing.Color.White;
            lbl_s1.Location = new System.Drawing.Point(27, 68);
            lbl_s1.Name = "lbl_s1";
            lbl_s1.Size = new System.Drawing.Size(34, 23);
            lbl_s1.TabIndex = 8;
            lbl_s1.Text = "S1";
            // 
            // lbl_s2
            // 
            lbl_s2.AutoSize = true;
            lbl_s2.BackColor = System.Drawing.Color.Blue;
            lbl_s2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s2.ForeColor = System.Drawing.Color.White;
            lbl_s2.Location = new System.Drawing.Point(27, 160);
            lbl_s2.Name = "lbl_s2";
            lbl_s2.Size = new System.Drawing.Size(34, 23);
            lbl_s2.TabIndex = 8;
            lbl_s2.Text = "S2";
            // 
            // lbl_f2
            // 
            lbl_f2.AutoSize = true;
            lbl_f2.BackColor = System.Drawing.Color.Blue;
            lbl_f2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_f2.ForeColor = System.Drawing.Color.White;
            lbl_f2.Location = new System.Drawing.Point(81, 198);
            lbl_f2.Name = "lbl_f2";
            lbl_f2.Size = new System.Drawing.Size(33, 23);
            lbl_f2.TabIndex = 8;
            lbl_f2.Text = "F2";
            // 
            // lbl_p1f1
            // 
            lbl_p1f1.AutoSize = true;
            lbl_p1f1.BackColor = System.Drawing.Color.Blue;
            lbl_p1f1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_p1f1.ForeColor = System.Drawing.Color.White;
            lbl_p1f1.Location = new System.Drawing.Point(134, 105);
            lbl_p1f1.Name = "lbl_p1f1";
            lbl_p1f1.Size = new System.Drawing.Size(34, 23);
            lbl_p1f1.TabIndex = 8;
            lbl_p1f1.Text = "P1";
            // 
            // lbl_p2f1
            // 
            lbl_p2f1.AutoSize = true;
            lbl_p2f1.BackColor = System.Drawing.Color.Blue;
            lbl_p2f1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_p2f1.ForeColor = System.Drawing.Color.White;
            lbl_p2f1.Location = new System.Drawing.Point(134, 142);
            lbl_p2f1.Name = "lbl_p2f1";
            lbl_p2f1.Size = new System.Drawing.Size(34, 23);
            lbl_p2f1.TabIndex = 8;
            lbl_p2f1.Text = "P2";
            // 
            // lbl_p2f2
            // 
            lbl_p2f2.AutoSize = true;
            lbl_p2f2.BackColor = System.Drawing.Color.Blue;
            lbl_p2f2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_p2f2.ForeColor = System.Drawing.Color.White;
            lbl_p2f2.Location = new System.Drawing.Point(134, 216);
            lbl_p2f2.Name = "lbl_p2f2";
            lbl_p2f2.Size = new System.Drawing.Size(34, 23);
            lbl_p2f2.TabIndex = 8;
            lbl_p2f2.Text = "P2";
            // 
            // lbl_p1f2
            // 
            lbl_p1f2.AutoSize = true;
            lbl_p1f2.BackColor = System.Drawing.Color.Blue;
            lbl_p1f2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_p1f2.ForeColor = System.Drawing.Color.White;
            lbl_p1f2.Location = new System.Drawing.Point(134, 179);
            lbl_p1f2.Name = "lbl_p1f2";
            lbl_p1f2.Size = new System.Drawing.Size(34, 23);
            lbl_p1f2.TabIndex = 8;
            lbl_p1f2.Text = "P1";
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup6.GroupBordersVisible = false;
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem7, layoutControlItem8, layoutControlItem9 });
            layoutControlGroup6.Name = "Root";
            layoutControlGroup6.Size = new System.Drawing.Size(399, 323);
            layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = panelControl1;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(379, 277);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = btn_copiar;
            layoutControlItem8.Location = new System.Drawing.Point(0, 277);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(189, 26);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = btn_salvar;
            layoutControlItem9.Location = new System.Drawing.Point(189, 277);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(190, 26);
            layoutControlItem9.TextVisible = false;
            // 
            // dataLayoutControl3
            // 
            dataLayoutControl3.Controls.Add(label2);
            dataLayoutControl3.Controls.Add(btn_salvar2);
            dataLayoutControl3.Controls.Add(btn_copiar2);
            dataLayoutControl3.Controls.Add(pictureEdit1);
            dataLayoutControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            dataLayoutControl3.Location = new System.Drawing.Point(0, 287);
            dataLayoutControl3.Name = "dataLayoutControl3";
            dataLayoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1273, 64, 650, 400);
            dataLayoutControl3.Root = layoutControlGroup2;
            dataLayoutControl3.Size = new System.Drawing.Size(383, 323);
            dataLayoutControl3.TabIndex = 2;
            dataLayoutControl3.Text = "dataLayoutControl3";
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Black;
            label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(12, 12);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(359, 20);
            label2.TabIndex = 8;
            label2.Text = "SISTEMA ELÉTRICO DE COMANDO -CATEGORIA 3";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_salvar2
            // 
            btn_salvar2.Location = new System.Drawing.Point(193, 289);
            btn_salvar2.Name = "btn_salvar2";
            btn_salvar2.Size = new System.Drawing.Size(178, 22);
            btn_salvar2.StyleController = dataLayoutControl3;
            btn_salvar2.TabIndex = 2;
            btn_salvar2.Text = "Salvar";
            // 
            // btn_copiar2
            // 
            btn_copiar2.Location = new System.Drawing.Point(12, 289);
            btn_copiar2.Name = "btn_copiar2";
            btn_copiar2.Size = new System.Drawing.Size(177, 22);
            btn_copiar2.StyleController = dataLayoutControl3;
            btn_copiar2.TabIndex = 0;
            btn_copiar2.Text = "Copiar";
            // 
            // pictureEdit1
            // 
            pictureEdit1.EditValue = Gestao.Properties.Resources._1;
            pictureEdit1.Location = new System.Drawing.Point(12, 36);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Image;
            pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            pictureEdit1.Size = new System.Drawing.Size(359, 249);
            pictureEdit1.StyleController = dataLayoutControl3;
            pictureEdit1.TabIndex = 1;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem10, layoutControlItem12, layoutControlItem14, layoutControlItem11 });
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Size = new System.Drawing.Size(383, 323);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = pictureEdit1;
            layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(363, 253);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = btn_copiar2;
            layoutControlItem12.Location = new System.Drawing.Point(0, 277);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(181, 26);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = btn_salvar2;
            layoutControlItem14.Location = new System.Drawing.Point(181, 277);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(182, 26);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = label2;
            layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(363, 24);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup4.Name = "grpSeveridade";
            layoutControlGroup4.Size = new System.Drawing.Size(330, 45);
            layoutControlGroup4.Text = "Categoria de Risco";
            // 
            // dataLayoutControl2
            // 
            dataLayoutControl2.Controls.Add(btnImprimir);
            dataLayoutControl2.Controls.Add(btn_4);
            dataLayoutControl2.Controls.Add(btn_3);
            dataLayoutControl2.Controls.Add(btn_2);
            dataLayoutControl2.Controls.Add(btn_1);
            dataLayoutControl2.Controls.Add(btn_b);
            dataLayoutControl2.Controls.Add(richEditControl1);
            dataLayoutControl2.Controls.Add(btn_copiadupla);
            dataLayoutControl2.Controls.Add(btn_limpar);
            dataLayoutControl2.Controls.Add(label4);
            dataLayoutControl2.Dock = System.Windows.Forms.DockStyle.Top;
            dataLayoutControl2.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl2.Name = "dataLayoutControl2";
            dataLayoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1273, 64, 650, 400);
            dataLayoutControl2.Root = layoutControlGroup1;
            dataLayoutControl2.Size = new System.Drawing.Size(383, 298);
            dataLayoutControl2.TabIndex = 3;
            dataLayoutControl2.Text = "dataLayoutControl2";
            // 
            // btnImprimir
            // 
            btnImprimir.Location = new System.Drawing.Point(211, 264);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new System.Drawing.Size(74, 22);
            btnImprimir.StyleController = dataLayoutControl2;
            btnImprimir.TabIndex = 8;
            btnImprimir.Text = "📄 Imprimir";
            // 
            // btn_4
            // 
            btn_4.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_4.ImageOptions.Image");
            btn_4.Location = new System.Drawing.Point(156, 264);
            btn_4.Name = "btn_4";
            btn_4.Size = new System.Drawing.Size(32, 22);
            btn_4.StyleController = dataLayoutControl2;
            btn_4.TabIndex = 7;
            btn_4.Text = "4";
            btn_4.Click += btn_4_Click;
            // 
            // btn_3
            // 
            btn_3.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_3.ImageOptions.Image");
            btn_3.Location = new System.Drawing.Point(120, 264);
            btn_3.Name = "btn_3";
            btn_3.Size = new System.Drawing.Size(32, 22);
            btn_3.StyleController = dataLayoutControl2;
            btn_3.TabIndex = 7;
            btn_3.Text = "3";
            btn_3.Click += btn_3_Click;
            // 
            // btn_2
            // 
            btn_2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_2.ImageOptions.Image");
            btn_2.Location = new System.Drawing.Point(84, 264);
            btn_2.Name = "btn_2";
            btn_2.Size = new System.Drawing.Size(32, 22);
            btn_2.StyleController = dataLayoutControl2;
            btn_2.TabIndex = 7;
            btn_2.Text = "2";
            btn_2.Click += btn_2_Click;
            // 
            // btn_1
            // 
            btn_1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_1.ImageOptions.Image");
            btn_1.Location = new System.Drawing.Point(48, 264);
            btn_1.Name = "btn_1";
            btn_1.Size = new System.Drawing.Size(32, 22);
            btn_1.StyleController = dataLayoutControl2;
            btn_1.TabIndex = 7;
            btn_1.Text = "1";
            btn_1.Click += btn_1_Click;
            // 
            // btn_b
            // 
            btn_b.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_b.ImageOptions.Image");
            btn_b.Location = new System.Drawing.Point(12, 264);
            btn_b.Name = "btn_b";
            btn_b.Size = new System.Drawing.Size(32, 22);
            btn_b.StyleController = dataLayoutControl2;
            btn_b.TabIndex = 6;
            btn_b.Text = "B";
            btn_b.Click += btn_b_Click;
            // 
            // richEditControl1
            // 
            richEditControl1.Location = new System.Drawing.Point(12, 47);
            richEditControl1.Name = "richEditControl1";
            richEditControl1.Size = new System.Drawing.Size(359, 213);
            richEditControl1.TabIndex = 4;
            richEditControl1.Text = "";
            // 
            // btn_copiadupla
            // 
            btn_copiadupla.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_copiadupla.ImageOptions.Image");
            btn_copiadupla.Location = new System.Drawing.Point(289, 264);
            btn_copiadupla.Name = "btn_copiadupla";
            btn_copiadupla.Size = new System.Drawing.Size(40, 22);
            btn_copiadupla.StyleController = dataLayoutControl2;
            btn_copiadupla.TabIndex = 2;
            btn_copiadupla.Text = "CC";
            // 
            // btn_limpar
            // 
            btn_limpar.Location = new System.Drawing.Point(333, 264);
            btn_limpar.Name = "btn_limpar";
            btn_limpar.Size = new System.Drawing.Size(38, 22);
            btn_limpar.StyleController = dataLayoutControl2;
            btn_limpar.TabIndex = 3;
            btn_limpar.Text = "Limpar";
            btn_limpar.Click += btn_limpar_Click;
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(12, 12);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(359, 31);
            label4.TabIndex = 1;
            label4.Text = "CATEGORIA 3";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem13, layoutControlItem16, emptySpaceItem1, layoutControlItem17, layoutControlItem15, layoutControlItem18, layoutControlItem19, layoutControlItem20, layoutControlItem21, layoutControlItem22, layoutControlItem23 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(383, 298);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = label4;
            layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(363, 35);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = btn_limpar;
            layoutControlItem16.Location = new System.Drawing.Point(321, 252);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(42, 26);
            layoutControlItem16.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(180, 252);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(19, 26);
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = btn_copiadupla;
            layoutControlItem17.Location = new System.Drawing.Point(277, 252);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(44, 26);
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = richEditControl1;
            layoutControlItem15.Location = new System.Drawing.Point(0, 35);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(363, 217);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = btn_b;
            layoutControlItem18.Location = new System.Drawing.Point(0, 252);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(36, 26);
            layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = btn_1;
            layoutControlItem19.Location = new System.Drawing.Point(36, 252);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(36, 26);
            layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = btn_2;
            layoutControlItem20.Location = new System.Drawing.Point(72, 252);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(36, 26);
            layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = btn_3;
            layoutControlItem21.Location = new System.Drawing.Point(108, 252);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(36, 26);
            layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = btn_4;
            layoutControlItem22.Location = new System.Drawing.Point(144, 252);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(36, 26);
            layoutControlItem22.TextVisible = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(dataLayoutControl2);
            panel1.Controls.Add(dataLayoutControl3);
            panel1.Dock = System.Windows.Forms.DockStyle.Right;
            panel1.Location = new System.Drawing.Point(401, 24);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(383, 610);
            panel1.TabIndex = 5;
            // 
            // statusStrip2
            // 
            statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel2 });
            statusStrip2.Location = new System.Drawing.Point(0, 656);
            statusStrip2.Name = "statusStrip2";
            statusStrip2.Size = new System.Drawing.Size(784, 22);
            statusStrip2.TabIndex = 6;
            statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new System.Drawing.Size(43, 17);
            toolStripStatusLabel2.Text = "Pronto";
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menu_item });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(784, 24);
            menuStrip1.TabIndex = 7;
            menuStrip1.Text = "menuStrip1";
            // 
            // menu_item
            // 
            menu_item.Name = "menu_item";
            menu_item.Size = new System.Drawing.Size(108, 20);
            menu_item.Text = "Vídeo Explicativo";
            menu_item.Click += Menu_item_Click;
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = btnImprimir;
            layoutControlItem23.Location = new System.Drawing.Point(199, 252);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(78, 26);
            layoutControlItem23.TextVisible = false;
            // 
            // FormApp_nr12_cat_risco
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 678);
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(statusStrip2);
            Controls.Add(menuStrip1);
            IconOptions.SvgImage = Gestao.Properties.Resources.hrn;
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            Name = "FormApp_nr12_cat_risco";
            Text = "NR-12 - Categorização de Risco";
            Load += FormApp_nr12_cat_risco_Load;
            ((System.ComponentModel.ISupportInitialize)tabControl1).EndInit();
            tabControl1.ResumeLayout(false);
            tabPageCategorizacao.ResumeLayout(false);
            panel2.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)RadioButton1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadioButton6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpSeveridade).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl4).EndInit();
            dataLayoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl8).EndInit();
            panelControl8.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl3).EndInit();
            dataLayoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl2).EndInit();
            dataLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
            panel1.ResumeLayout(false);
            statusStrip2.ResumeLayout(false);
            statusStrip2.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
