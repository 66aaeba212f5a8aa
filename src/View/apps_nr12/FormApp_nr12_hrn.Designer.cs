namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_hrn : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds both HRN panels; combo items start with the factor value shown on the matching
        /// scale.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApp_nr12_hrn));
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            panel1 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            panel12 = new System.Windows.Forms.Panel();
            panel11 = new System.Windows.Forms.Panel();
            lbl_resultado_hrn_antes = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            panelControl4 = new DevExpress.XtraEditors.PanelControl();
            panel2 = new System.Windows.Forms.Panel();
            label83 = new System.Windows.Forms.Label();
            panel7 = new System.Windows.Forms.Panel();
            pg_np = new DevExpress.XtraEditors.ProgressBarControl();
            label32 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            panel10 = new System.Windows.Forms.Panel();
            label73 = new System.Windows.Forms.Label();
            label82 = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            label25 = new System.Windows.Forms.Label();
            pg_gs = new DevExpress.XtraEditors.ProgressBarControl();
            label26 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            panel8 = new System.Windows.Forms.Panel();
            label81 = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            pg_fe = new DevExpress.XtraEditors.ProgressBarControl();
            label3 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            panel9 = new System.Windows.Forms.Panel();
            label80 = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            pg_probabilidade = new DevExpress.XtraEditors.ProgressBarControl();
            label1 = new System.Windows.Forms.Label();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            btn_copiadupla = new DevExpress.XtraEditors.SimpleButton();
            btn_limpar = new DevExpress.XtraEditors.SimpleButton();
            btn_salvar = new DevExpress.XtraEditors.SimpleButton();
            btn_copiar = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            panel25 = new System.Windows.Forms.Panel();
            label74 = new System.Windows.Forms.Label();
            label75 = new System.Windows.Forms.Label();
            label76 = new System.Windows.Forms.Label();
            label77 = new System.Windows.Forms.Label();
            label78 = new System.Windows.Forms.Label();
            label79 = new System.Windows.Forms.Label();
            panel26 = new System.Windows.Forms.Panel();
            panel27 = new System.Windows.Forms.Panel();
            panel28 = new System.Windows.Forms.Panel();
            panel29 = new System.Windows.Forms.Panel();
            panel30 = new System.Windows.Forms.Panel();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            panel13 = new System.Windows.Forms.Panel();
            panel14 = new System.Windows.Forms.Panel();
            panel15 = new System.Windows.Forms.Panel();
            panel16 = new System.Windows.Forms.Panel();
            lbl_resultado_hrn_depois = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            panelControl5 = new DevExpress.XtraEditors.PanelControl();
            panel17 = new System.Windows.Forms.Panel();
            label87 = new System.Windows.Forms.Label();
            panel18 = new System.Windows.Forms.Panel();
            progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            label41 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            panelControl6 = new DevExpress.XtraEditors.PanelControl();
            panel19 = new System.Windows.Forms.Panel();
            label86 = new System.Windows.Forms.Label();
            panel20 = new System.Windows.Forms.Panel();
            label47 = new System.Windows.Forms.Label();
            progressBarControl2 = new DevExpress.XtraEditors.ProgressBarControl();
            label48 = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            label50 = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            label52 = new System.Windows.Forms.Label();
            label53 = new System.Windows.Forms.Label();
            label54 = new System.Windows.Forms.Label();
            label55 = new System.Windows.Forms.Label();
            panelControl7 = new DevExpress.XtraEditors.PanelControl();
            panel21 = new System.Windows.Forms.Panel();
            label85 = new System.Windows.Forms.Label();
            panel22 = new System.Windows.Forms.Panel();
            progressBarControl3 = new DevExpress.XtraEditors.ProgressBarControl();
            label56 = new System.Windows.Forms.Label();
            label57 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            label60 = new System.Windows.Forms.Label();
            label61 = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            panelControl8 = new DevExpress.XtraEditors.PanelControl();
            panel23 = new System.Windows.Forms.Panel();
            label84 = new System.Windows.Forms.Label();
            panel24 = new System.Windows.Forms.Panel();
            label64 = new System.Windows.Forms.Label();
            label65 = new System.Windows.Forms.Label();
            label66 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label67 = new System.Windows.Forms.Label();
            label68 = new System.Windows.Forms.Label();
            label69 = new System.Windows.Forms.Label();
            label70 = new System.Windows.Forms.Label();
            label71 = new System.Windows.Forms.Label();
            progressBarControl4 = new DevExpress.XtraEditors.ProgressBarControl();
            label72 = new System.Windows.Forms.Label();
            dataLayoutControl2 = new DevExpress.XtraDataLayout.DataLayoutControl();
            btn_copiar3 = new DevExpress.XtraEditors.SimpleButton();
            btn_limpar2 = new DevExpress.XtraEditors.SimpleButton();
            btn_salvar2 = new DevExpress.XtraEditors.SimpleButton();
            btn_copiar2 = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit8 = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            menu_video = new System.Windows.Forms.ToolStripMenuItem();
            statusStrip2 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            btnImprimir = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            statusStrip1.SuspendLayout();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            panel12.SuspendLayout();
            panel11.SuspendLayout();
            panelControl4.BeginInit();
            panelControl4.SuspendLayout();
            panel2.SuspendLayout();
            panel7.SuspendLayout();
            pg_np.Properties.BeginInit();
            panelControl3.BeginInit();
            panelControl3.SuspendLayout();
            panel10.SuspendLayout();
            panel6.SuspendLayout();
            pg_gs.Properties.BeginInit();
            panelControl2.BeginInit();
            panelControl2.SuspendLayout();
            panel8.SuspendLayout();
            panel5.SuspendLayout();
            pg_fe.Properties.BeginInit();
            panelControl1.BeginInit();
            panelControl1.SuspendLayout();
            panel9.SuspendLayout();
            panel4.SuspendLayout();
            pg_probabilidade.Properties.BeginInit();
            dataLayoutControl1.BeginInit();
            dataLayoutControl1.SuspendLayout();
            comboBoxEdit4.Properties.BeginInit();
            comboBoxEdit3.Properties.BeginInit();
            comboBoxEdit2.Properties.BeginInit();
            comboBoxEdit1.Properties.BeginInit();
            Root.BeginInit();
            layoutControlGroup1.BeginInit();
            layoutControlItem3.BeginInit();
            layoutControlItem4.BeginInit();
            layoutControlItem2.BeginInit();
            layoutControlItem1.BeginInit();
            layoutControlItem9.BeginInit();
            layoutControlItem10.BeginInit();
            layoutControlItem11.BeginInit();
            emptySpaceItem1.BeginInit();
            layoutControlItem16.BeginInit();
            panel25.SuspendLayout();
            panel26.SuspendLayout();
            panel27.SuspendLayout();
            panel28.SuspendLayout();
            panel29.SuspendLayout();
            panel30.SuspendLayout();
            emptySpaceItem2.BeginInit();
            panel13.SuspendLayout();
            panel14.SuspendLayout();
            panel15.SuspendLayout();
            panel16.SuspendLayout();
            panelControl5.BeginInit();
            panelControl5.SuspendLayout();
            panel17.SuspendLayout();
            panel18.SuspendLayout();
            progressBarControl1.Properties.BeginInit();
            panelControl6.BeginInit();
            panelControl6.SuspendLayout();
            panel19.SuspendLayout();
            panel20.SuspendLayout();
            progressBarControl2.Properties.BeginInit();
            panelControl7.BeginInit();
            panelControl7.SuspendLayout();
            panel21.SuspendLayout();
            panel22.SuspendLayout();
            progressBarControl3.Properties.BeginInit();
            panelControl8.BeginInit();
            panelControl8.SuspendLayout();
            panel23.SuspendLayout();
            panel24.SuspendLayout();
            progressBarControl4.Properties.BeginInit();
            dataLayoutControl2.BeginInit();
            dataLayoutControl2.SuspendLayout();
            comboBoxEdit5.Properties.BeginInit();
            comboBoxEdit6.Properties.BeginInit();
            comboBoxEdit7.Properties.BeginInit();
            comboBoxEdit8.Properties.BeginInit();
            layoutControlGroup2.BeginInit();
            layoutControlGroup3.BeginInit();
            layoutControlItem5.BeginInit();
            layoutControlItem6.BeginInit();
            layoutControlItem7.BeginInit();
            layoutControlItem8.BeginInit();
            layoutControlItem12.BeginInit();
            layoutControlItem13.BeginInit();
            layoutControlItem14.BeginInit();
            emptySpaceItem3.BeginInit();
            layoutControlItem15.BeginInit();
            menuStrip1.SuspendLayout();
            statusStrip2.SuspendLayout();
            layoutControlItem17.BeginInit();
            base.SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new System.Drawing.Point(0, 551);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(930, 22);
            statusStrip1.TabIndex = 3;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(43, 17);
            toolStripStatusLabel1.Text = "Pronto";
            // 
            // panel1
            // 
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(dataLayoutControl1);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 24);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(458, 527);
            panel1.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            panel3.Controls.Add(panel12);
            panel3.Controls.Add(panelControl4);
            panel3.Controls.Add(panelControl3);
            panel3.Controls.Add(panelControl2);
            panel3.Controls.Add(panelControl1);
            panel3.Controls.Add(label1);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 180);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(458, 347);
            panel3.TabIndex = 2;
            // 
            // panel12
            // 
            panel12.Controls.Add(panel11);
            panel12.Controls.Add(label36);
            panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            panel12.Location = new System.Drawing.Point(0, 285);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(458, 62);
            panel12.TabIndex = 18;
            // 
            // panel11
            // 
            panel11.Controls.Add(lbl_resultado_hrn_antes);
            panel11.Controls.Add(label35);
            panel11.Controls.Add(label33);
            panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            panel11.Location = new System.Drawing.Point(0, 0);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(458, 27);
            panel11.TabIndex = 17;
            // 
            // lbl_resultado_hrn_antes
            // 
            lbl_resultado_hrn_antes.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            lbl_resultado_hrn_antes.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_resultado_hrn_antes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_resultado_hrn_antes.ForeColor = System.Drawing.Color.White;
            lbl_resultado_hrn_antes.Location = new System.Drawing.Point(150, 0);
            lbl_resultado_hrn_antes.Name = "lbl_resultado_hrn_antes";
            lbl_resultado_hrn_antes.Size = new System.Drawing.Size(158, 27);
            lbl_resultado_hrn_antes.TabIndex = 2;
            lbl_resultado_hrn_antes.Text = "0,0";
            lbl_resultado_hrn_antes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            label35.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            label35.Dock = System.Windows.Forms.DockStyle.Right;
            label35.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            label35.ForeColor = System.Drawing.Color.White;
            label35.Location = new System.Drawing.Point(308, 0);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(150, 27);
            label35.TabIndex = 0;
            label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            label33.BackColor = System.Drawing.Color.Black;
            label33.Dock = System.Windows.Forms.DockStyle.Left;
            label33.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            label33.ForeColor = System.Drawing.Color.Transparent;
            label33.Location = new System.Drawing.Point(0, 0);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(150, 27);
            label33.TabIndex = 0;
            label33.Text = "HRN";
            label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            label36.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            label36.Dock = System.Windows.Forms.DockStyle.Bottom;
            label36.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label36.ForeColor = System.Drawing.Color.White;
            label36.Location = new System.Drawing.Point(0, 27);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(458, 35);
            label36.TabIndex = 0;
            label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelControl4
            // 
            panelControl4.Appearance.BackColor = System.Drawing.Color.White;
            panelControl4.Appearance.Options.UseBackColor = true;
            panelControl4.Controls.Add(panel2);
            panelControl4.Controls.Add(panel7);
            panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl4.Location = new System.Drawing.Point(0, 221);
            panelControl4.Name = "panelControl4";
            panelControl4.Size = new System.Drawing.Size(458, 64);
            panelControl4.TabIndex = 11;
            // 
            // panel2
            // 
            panel2.Controls.Add(label83);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(335, 2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(121, 60);
            panel2.TabIndex = 13;
            // 
            // label83
            // 
            label83.Dock = System.Windows.Forms.DockStyle.Fill;
            label83.Font = new System.Drawing.Font("Tahoma", 8F);
            label83.ForeColor = System.Drawing.Color.Black;
            label83.Location = new System.Drawing.Point(0, 0);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(121, 60);
            label83.TabIndex = 2;
            label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            panel7.Controls.Add(pg_np);
            panel7.Controls.Add(label32);
            panel7.Controls.Add(label5);
            panel7.Controls.Add(label30);
            panel7.Controls.Add(label27);
            panel7.Controls.Add(label29);
            panel7.Controls.Add(label28);
            panel7.Dock = System.Windows.Forms.DockStyle.Left;
            panel7.Location = new System.Drawing.Point(2, 2);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(333, 60);
            panel7.TabIndex = 12;
            // 
            // pg_np
            // 
            pg_np.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pg_np.Location = new System.Drawing.Point(14, 20);
            pg_np.Name = "pg_np";
            pg_np.Properties.PercentView = false;
            pg_np.Size = new System.Drawing.Size(302, 18);
            pg_np.TabIndex = 4;
            pg_np.EditValueChanged += pg_np_EditValueChanged;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(306, 41);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(19, 13);
            label32.TabIndex = 3;
            label32.Text = "12";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label5.Location = new System.Drawing.Point(3, 3);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(190, 13);
            label5.TabIndex = 2;
            label5.Text = "Nº PESSOAS EXPOSTAS AO RISCO";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(160, 41);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(13, 13);
            label30.TabIndex = 3;
            label30.Text = "8";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(38, 41);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(13, 13);
            label27.TabIndex = 3;
            label27.Text = "2";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(82, 41);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(13, 13);
            label29.TabIndex = 3;
            label29.Text = "4";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(14, 41);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(13, 13);
            label28.TabIndex = 3;
            label28.Text = "1";
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(panel10);
            panelControl3.Controls.Add(panel6);
            panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl3.Location = new System.Drawing.Point(0, 157);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new System.Drawing.Size(458, 64);
            panelControl3.TabIndex = 10;
            // 
            // panel10
            // 
            panel10.Controls.Add(label73);
            panel10.Controls.Add(label82);
            panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            panel10.Location = new System.Drawing.Point(335, 2);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(121, 60);
            panel10.TabIndex = 16;
            // 
            // label73
            // 
            label73.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label73.AutoSize = true;
            label73.Location = new System.Drawing.Point(12, 12);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(0, 13);
            label73.TabIndex = 0;
            label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label82
            // 
            label82.Dock = System.Windows.Forms.DockStyle.Fill;
            label82.Font = new System.Drawing.Font("Tahoma", 8F);
            label82.ForeColor = System.Drawing.Color.Black;
            label82.Location = new System.Drawing.Point(0, 0);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(121, 60);
            label82.TabIndex = 2;
            label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            panel6.Controls.Add(label25);
            panel6.Controls.Add(pg_gs);
            panel6.Controls.Add(label26);
            panel6.Controls.Add(label24);
            panel6.Controls.Add(label23);
            panel6.Controls.Add(label4);
            panel6.Controls.Add(label22);
            panel6.Controls.Add(label21);
            panel6.Controls.Add(label19);
            panel6.Controls.Add(label20);
            panel6.Dock = System.Windows.Forms.DockStyle.Left;
            panel6.Location = new System.Drawing.Point(2, 2);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(333, 60);
            panel6.TabIndex = 11;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(306, 41);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(19, 13);
            label25.TabIndex = 3;
            label25.Text = "15";
            // 
            // pg_gs
            // 
            pg_gs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pg_gs.Location = new System.Drawing.Point(14, 20);
            pg_gs.Name = "pg_gs";
            pg_gs.Properties.PercentView = false;
            pg_gs.Size = new System.Drawing.Size(302, 18);
            pg_gs.TabIndex = 4;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(171, 41);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(13, 13);
            label26.TabIndex = 3;
            label26.Text = "8";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(129, 41);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(13, 13);
            label24.TabIndex = 3;
            label24.Text = "6";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(88, 41);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(13, 13);
            label23.TabIndex = 3;
            label23.Text = "4";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label4.Location = new System.Drawing.Point(3, 3);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(128, 13);
            label4.TabIndex = 2;
            label4.Text = "GRAU DE SEVERIDADE";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(63, 41);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(13, 13);
            label22.TabIndex = 3;
            label22.Text = "2";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(43, 41);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(13, 13);
            label21.TabIndex = 3;
            label21.Text = "1";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(4, 41);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(23, 13);
            label19.TabIndex = 3;
            label19.Text = "0,1";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(24, 41);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(23, 13);
            label20.TabIndex = 3;
            label20.Text = "0,5";
            // 
            // panelControl2
            // 
            panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            panelControl2.Appearance.Options.UseBackColor = true;
            panelControl2.Controls.Add(panel8);
            panelControl2.Controls.Add(panel5);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl2.Location = new System.Drawing.Point(0, 93);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(458, 64);
            panelControl2.TabIndex = 9;
            // 
            // panel8
            // 
            panel8.Controls.Add(label81);
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(335, 2);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(121, 60);
            panel8.TabIndex = 14;
            // 
            // label81
            // 
            label81.Dock = System.Windows.Forms.DockStyle.Fill;
            label81.Font = new System.Drawing.Font("Tahoma", 8F);
            label81.ForeColor = System.Drawing.Color.Black;
            label81.Location = new System.Drawing.Point(0, 0);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(121, 60);
            label81.TabIndex = 2;
            label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            panel5.Controls.Add(pg_fe);
            panel5.Controls.Add(label3);
            panel5.Controls.Add(label18);
            panel5.Controls.Add(label17);
            panel5.Controls.Add(label16);
            panel5.Controls.Add(label15);
            panel5.Controls.Add(label13);
            panel5.Controls.Add(label14);
            panel5.Dock = System.Windows.Forms.DockStyle.Left;
            panel5.Location = new System.Drawing.Point(2, 2);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(333, 60);
            panel5.TabIndex = 10;
            // 
            // pg_fe
            // 
            pg_fe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pg_fe.Location = new System.Drawing.Point(14, 20);
            pg_fe.Name = "pg_fe";
            pg_fe.Properties.PercentView = false;
            pg_fe.Size = new System.Drawing.Size(302, 18);
            pg_fe.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label3.Location = new System.Drawing.Point(3, 3);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(159, 13);
            label3.TabIndex = 2;
            label3.Text = "FREQUÊNCIA DE EXPOSIÇÃO";
            // 
            // label18
            // 
            label18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(309, 41);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(13, 13);
            label18.TabIndex = 3;
            label18.Text = "5";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(247, 41);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(13, 13);
            label17.TabIndex = 3;
            label17.Text = "4";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(151, 41);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(23, 13);
            label16.TabIndex = 3;
            label16.Text = "2,5";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(91, 41);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(23, 13);
            label15.TabIndex = 3;
            label15.Text = "1,5";
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(31, 41);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(23, 13);
            label13.TabIndex = 3;
            label13.Text = "0,5";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(66, 41);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(13, 13);
            label14.TabIndex = 3;
            label14.Text = "1";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(panel9);
            panelControl1.Controls.Add(panel4);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 29);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(458, 64);
            panelControl1.TabIndex = 0;
            // 
            // panel9
            // 
            panel9.Controls.Add(label80);
            panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            panel9.Location = new System.Drawing.Point(335, 2);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(121, 60);
            panel9.TabIndex = 15;
            // 
            // label80
            // 
            label80.Dock = System.Windows.Forms.DockStyle.Fill;
            label80.Font = new System.Drawing.Font("Tahoma", 8F);
            label80.ForeColor = System.Drawing.Color.Black;
            label80.Location = new System.Drawing.Point(0, 0);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(121, 60);
            label80.TabIndex = 2;
            label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            panel4.Controls.Add(label12);
            panel4.Controls.Add(label11);
            panel4.Controls.Add(label10);
            panel4.Controls.Add(label31);
            panel4.Controls.Add(label9);
            panel4.Controls.Add(label8);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(label6);
            panel4.Controls.Add(label2);
            panel4.Controls.Add(pg_probabilidade);
            panel4.Dock = System.Windows.Forms.DockStyle.Left;
            panel4.Location = new System.Drawing.Point(2, 2);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(333, 60);
            panel4.TabIndex = 9;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(306, 41);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(19, 13);
            label12.TabIndex = 3;
            label12.Text = "15";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(201, 41);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(19, 13);
            label11.TabIndex = 3;
            label11.Text = "10";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(170, 41);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(13, 13);
            label10.TabIndex = 3;
            label10.Text = "8";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(66, 41);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(13, 13);
            label31.TabIndex = 3;
            label31.Text = "2";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(110, 41);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(13, 13);
            label9.TabIndex = 3;
            label9.Text = "5";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(38, 41);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(23, 13);
            label8.TabIndex = 3;
            label8.Text = "1,5";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(30, 41);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(13, 13);
            label7.TabIndex = 3;
            label7.Text = "1";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(0, 41);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 13);
            label6.TabIndex = 3;
            label6.Text = "0,033";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label2.Location = new System.Drawing.Point(3, 3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(190, 13);
            label2.TabIndex = 2;
            label2.Text = "PROBABILIDADE DE OCORRÊNCIA";
            // 
            // pg_probabilidade
            // 
            pg_probabilidade.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pg_probabilidade.Location = new System.Drawing.Point(14, 20);
            pg_probabilidade.Name = "pg_probabilidade";
            pg_probabilidade.Properties.PercentView = false;
            pg_probabilidade.Size = new System.Drawing.Size(302, 18);
            pg_probabilidade.TabIndex = 1;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(458, 29);
            label1.TabIndex = 8;
            label1.Text = "HRN ATUAL";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(btn_copiadupla);
            dataLayoutControl1.Controls.Add(btn_limpar);
            dataLayoutControl1.Controls.Add(btn_salvar);
            dataLayoutControl1.Controls.Add(btn_copiar);
            dataLayoutControl1.Controls.Add(comboBoxEdit4);
            dataLayoutControl1.Controls.Add(comboBoxEdit3);
            dataLayoutControl1.Controls.Add(comboBoxEdit2);
            dataLayoutControl1.Controls.Add(comboBoxEdit1);
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(458, 208);
            dataLayoutControl1.TabIndex = 0;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // btn_copiadupla
            // 
            btn_copiadupla.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_copiadupla.ImageOptions.Image");
            btn_copiadupla.Location = new System.Drawing.Point(404, 153);
            btn_copiadupla.Name = "btn_copiadupla";
            btn_copiadupla.Size = new System.Drawing.Size(42, 22);
            btn_copiadupla.StyleController = dataLayoutControl1;
            btn_copiadupla.TabIndex = 8;
            btn_copiadupla.Text = "CC";
            btn_copiadupla.Click += btn_copiadupla_Click;
            // 
            // btn_limpar
            // 
            btn_limpar.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_limpar.ImageOptions.Image");
            btn_limpar.Location = new System.Drawing.Point(185, 153);
            btn_limpar.Name = "btn_limpar";
            btn_limpar.Size = new System.Drawing.Size(101, 22);
            btn_limpar.StyleController = dataLayoutControl1;
            btn_limpar.TabIndex = 7;
            btn_limpar.Text = "Limpar";
            btn_limpar.Click += btn_limpar_Click;
            // 
            // btn_salvar
            // 
            btn_salvar.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_salvar.ImageOptions.Image");
            btn_salvar.Location = new System.Drawing.Point(90, 153);
            btn_salvar.Name = "btn_salvar";
            btn_salvar.Size = new System.Drawing.Size(91, 22);
            btn_salvar.StyleController = dataLayoutControl1;
            btn_salvar.TabIndex = 6;
            btn_salvar.Text = "Salvar";
            // 
            // btn_copiar
            // 
            btn_copiar.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_copiar.ImageOptions.Image");
            btn_copiar.Location = new System.Drawing.Point(12, 153);
            btn_copiar.Name = "btn_copiar";
            btn_copiar.Size = new System.Drawing.Size(74, 22);
            btn_copiar.StyleController = dataLayoutControl1;
            btn_copiar.TabIndex = 5;
            btn_copiar.Text = "Copiar";
            // 
            // comboBoxEdit4
            // 
            comboBoxEdit4.Location = new System.Drawing.Point(168, 117);
            comboBoxEdit4.Name = "comboBoxEdit4";
            comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit4.Properties.Items.AddRange(new object[] { "1 - 1-2 Pessoas", "2 - 3-7 Pessoas", "4 - 8-15 Pessoas", "8 - 16-50 Pessoas", "12 - Mais de 50 Pessoas" });
            comboBoxEdit4.Size = new System.Drawing.Size(266, 20);
            comboBoxEdit4.StyleController = dataLayoutControl1;
            comboBoxEdit4.TabIndex = 4;
            // 
            // comboBoxEdit3
            // 
            comboBoxEdit3.Location = new System.Drawing.Point(168, 93);
            comboBoxEdit3.Name = "comboBoxEdit3";
            comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit3.Properties.Items.AddRange(new object[] { "0,1 - Arranhão / Contusão Leve", "0,5 - Laceração / Leves Problemas de Saúde", "1 - Fratura de Ossos Pequenos / Enfermidade Leve", "2 - Fratura de Ossos Grandes / Enfermidade Leve", "4 - Fratura / Enfermidade Grave", "6 - Perda de Um Membro ou Olho / Enfermidade", "8 - Perda de Dois Membros ou Olhos / Enfermidade", "15 - Fatalidade" });
            comboBoxEdit3.Size = new System.Drawing.Size(266, 20);
            comboBoxEdit3.StyleController = dataLayoutControl1;
            comboBoxEdit3.TabIndex = 3;
            // 
            // comboBoxEdit2
            // 
            comboBoxEdit2.Location = new System.Drawing.Point(168, 69);
            comboBoxEdit2.Name = "comboBoxEdit2";
            comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit2.Properties.Items.AddRange(new object[] { "0,5 - Anualmente", "1 - Mensalmente", "1,5 - Semanalmente", "2,5 - Diariamente", "4 - Em termos de hora", "5 - Constantemente" });
            comboBoxEdit2.Size = new System.Drawing.Size(266, 20);
            comboBoxEdit2.StyleController = dataLayoutControl1;
            comboBoxEdit2.TabIndex = 2;
            // 
            // comboBoxEdit1
            // 
            comboBoxEdit1.Location = new System.Drawing.Point(168, 45);
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit1.Properties.Items.AddRange(new object[] { "0,033 - Quase impossível", "1 - Muito improvável", "1,5 - Improvável", "2 - Possível", "5 - Fortuito", "8 - Provável", "10 - Muito provável", "15 - Certamente" });
            comboBoxEdit1.Size = new System.Drawing.Size(266, 20);
            comboBoxEdit1.StyleController = dataLayoutControl1;
            comboBoxEdit1.TabIndex = 0;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlItem9, layoutControlItem10, layoutControlItem11, emptySpaceItem1, layoutControlItem16 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(458, 208);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem4, layoutControlItem2, layoutControlItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(438, 141);
            layoutControlGroup1.Text = "Cálculo de HRN Atual";
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = comboBoxEdit3;
            layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(414, 24);
            layoutControlItem3.Text = "Grau de severidade";
            layoutControlItem3.TextSize = new System.Drawing.Size(132, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = comboBoxEdit4;
            layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(414, 24);
            layoutControlItem4.Text = "Nº de pessoas expostas";
            layoutControlItem4.TextSize = new System.Drawing.Size(132, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = comboBoxEdit2;
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(414, 24);
            layoutControlItem2.Text = "Frequência de exposição";
            layoutControlItem2.TextSize = new System.Drawing.Size(132, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = comboBoxEdit1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(414, 24);
            layoutControlItem1.Text = "Probabilidade de ocorrência";
            layoutControlItem1.TextSize = new System.Drawing.Size(132, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = btn_copiar;
            layoutControlItem9.Location = new System.Drawing.Point(0, 141);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(78, 47);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = btn_salvar;
            layoutControlItem10.Location = new System.Drawing.Point(78, 141);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(95, 47);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = btn_limpar;
            layoutControlItem11.Location = new System.Drawing.Point(173, 141);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(105, 47);
            layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(278, 141);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(114, 47);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = btn_copiadupla;
            layoutControlItem16.Location = new System.Drawing.Point(392, 141);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(46, 47);
            layoutControlItem16.TextVisible = false;
            // 
            // panel25
            // 
            panel25.Controls.Add(label74);
            panel25.Dock = System.Windows.Forms.DockStyle.Fill;
            panel25.Location = new System.Drawing.Point(335, 2);
            panel25.Name = "panel25";
            panel25.Size = new System.Drawing.Size(121, 60);
            panel25.TabIndex = 17;
            // 
            // label74
            // 
            label74.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label74.AutoSize = true;
            label74.Location = new System.Drawing.Point(12, 12);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(0, 15);
            label74.TabIndex = 0;
            label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            label75.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label75.AutoSize = true;
            label75.Location = new System.Drawing.Point(12, 12);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(0, 15);
            label75.TabIndex = 0;
            label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label76
            // 
            label76.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label76.AutoSize = true;
            label76.Location = new System.Drawing.Point(12, 12);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(0, 15);
            label76.TabIndex = 0;
            label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label77
            // 
            label77.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label77.AutoSize = true;
            label77.Location = new System.Drawing.Point(12, 12);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(0, 15);
            label77.TabIndex = 0;
            label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label78
            // 
            label78.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label78.AutoSize = true;
            label78.Location = new System.Drawing.Point(12, 12);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(0, 15);
            label78.TabIndex = 0;
            label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label79
            // 
            label79.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label79.AutoSize = true;
            label79.Location = new System.Drawing.Point(12, 12);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(0, 15);
            label79.TabIndex = 0;
            label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel26
            // 
            panel26.Controls.Add(label75);
            panel26.Dock = System.Windows.Forms.DockStyle.Fill;
            panel26.Location = new System.Drawing.Point(335, 2);
            panel26.Name = "panel26";
            panel26.Size = new System.Drawing.Size(121, 60);
            panel26.TabIndex = 18;
            // 
            // panel27
            // 
            panel27.Controls.Add(label76);
            panel27.Dock = System.Windows.Forms.DockStyle.Fill;
            panel27.Location = new System.Drawing.Point(335, 2);
            panel27.Name = "panel27";
            panel27.Size = new System.Drawing.Size(121, 60);
            panel27.TabIndex = 16;
            // 
            // panel28
            // 
            panel28.Controls.Add(label77);
            panel28.Dock = System.Windows.Forms.DockStyle.Fill;
            panel28.Location = new System.Drawing.Point(335, 2);
            panel28.Name = "panel28";
            panel28.Size = new System.Drawing.Size(121, 60);
            panel28.TabIndex = 17;
            // 
            // panel29
            // 
            panel29.Controls.Add(label78);
            panel29.Dock = System.Windows.Forms.DockStyle.Fill;
            panel29.Location = new System.Drawing.Point(335, 2);
            panel29.Name = "panel29";
            panel29.Size = new System.Drawing.Size(121, 60);
            panel29.TabIndex = 18;
            // 
            // panel30
            // 
            panel30.Controls.Add(label79);
            panel30.Dock = System.Windows.Forms.DockStyle.Fill;
            panel30.Location = new System.Drawing.Point(335, 2);
            panel30.Name = "panel30";
            panel30.Size = new System.Drawing.Size(121, 60);
            panel30.TabIndex = 19;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            // 
            // panel13
            // 
            panel13.Controls.Add(panel14);
            panel13.Controls.Add(dataLayoutControl2);
            panel13.Dock = System.Windows.Forms.DockStyle.Right;
            panel13.Location = new System.Drawing.Point(472, 24);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(458, 527);
            panel13.TabIndex = 1;
            // 
            // panel14
            // 
            panel14.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            panel14.Controls.Add(panel15);
            panel14.Controls.Add(panelControl5);
            panel14.Controls.Add(panelControl6);
            panel14.Controls.Add(panelControl7);
            panel14.Controls.Add(panelControl8);
            panel14.Controls.Add(label72);
            panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel14.Location = new System.Drawing.Point(0, 180);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(458, 347);
            panel14.TabIndex = 2;
            // 
            // panel15
            // 
            panel15.Controls.Add(panel16);
            panel15.Controls.Add(label40);
            panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            panel15.Location = new System.Drawing.Point(0, 285);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(458, 62);
            panel15.TabIndex = 18;
            // 
            // panel16
            // 
            panel16.Controls.Add(lbl_resultado_hrn_depois);
            panel16.Controls.Add(label37);
            panel16.Controls.Add(label38);
            panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            panel16.Location = new System.Drawing.Point(0, 0);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(458, 27);
            panel16.TabIndex = 17;
            // 
            // lbl_resultado_hrn_depois
            // 
            lbl_resultado_hrn_depois.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            lbl_resultado_hrn_depois.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_resultado_hrn_depois.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_resultado_hrn_depois.ForeColor = System.Drawing.Color.White;
            lbl_resultado_hrn_depois.Location = new System.Drawing.Point(150, 0);
            lbl_resultado_hrn_depois.Name = "lbl_resultado_hrn_depois";
            lbl_resultado_hrn_depois.Size = new System.Drawing.Size(158, 27);
            lbl_resultado_hrn_depois.TabIndex = 3;
            lbl_resultado_hrn_depois.Text = "0,0";
            lbl_resultado_hrn_depois.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            label37.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            label37.Dock = System.Windows.Forms.DockStyle.Right;
            label37.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            label37.ForeColor = System.Drawing.Color.White;
            label37.Location = new System.Drawing.Point(308, 0);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(150, 27);
            label37.TabIndex = 0;
            label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            label38.BackColor = System.Drawing.Color.Black;
            label38.Dock = System.Windows.Forms.DockStyle.Left;
            label38.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            label38.ForeColor = System.Drawing.Color.Transparent;
            label38.Location = new System.Drawing.Point(0, 0);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(150, 27);
            label38.TabIndex = 0;
            label38.Text = "HRN";
            label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            label40.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            label40.Dock = System.Windows.Forms.DockStyle.Bottom;
            label40.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label40.ForeColor = System.Drawing.Color.White;
            label40.Location = new System.Drawing.Point(0, 27);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(458, 35);
            label40.TabIndex = 0;
            label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelControl5
            // 
            panelControl5.Appearance.BackColor = System.Drawing.Color.White;
            panelControl5.Appearance.Options.UseBackColor = true;
            panelControl5.Controls.Add(panel17);
            panelControl5.Controls.Add(panel18);
            panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl5.Location = new System.Drawing.Point(0, 221);
            panelControl5.Name = "panelControl5";
            panelControl5.Size = new System.Drawing.Size(458, 64);
            panelControl5.TabIndex = 11;
            // 
            // panel17
            // 
            panel17.Controls.Add(label87);
            panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            panel17.Location = new System.Drawing.Point(335, 2);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(121, 60);
            panel17.TabIndex = 13;
            // 
            // label87
            // 
            label87.Dock = System.Windows.Forms.DockStyle.Fill;
            label87.Font = new System.Drawing.Font("Tahoma", 8F);
            label87.ForeColor = System.Drawing.Color.Black;
            label87.Location = new System.Drawing.Point(0, 0);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(121, 60);
            label87.TabIndex = 2;
            label87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel18
            // 
            panel18.Controls.Add(progressBarControl1);
            panel18.Controls.Add(label41);
            panel18.Controls.Add(label42);
            panel18.Controls.Add(label43);
            panel18.Controls.Add(label44);
            panel18.Controls.Add(label45);
            panel18.Controls.Add(label46);
            panel18.Dock = System.Windows.Forms.DockStyle.Left;
            panel18.Location = new System.Drawing.Point(2, 2);
            panel18.Name = "panel18";
            panel18.Size = new System.Drawing.Size(333, 60);
            panel18.TabIndex = 12;
            // 
            // progressBarControl1
            // 
            progressBarControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressBarControl1.Location = new System.Drawing.Point(14, 20);
            progressBarControl1.Name = "progressBarControl1";
            progressBarControl1.Properties.PercentView = false;
            progressBarControl1.Size = new System.Drawing.Size(303, 18);
            progressBarControl1.TabIndex = 4;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(304, 41);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(19, 13);
            label41.TabIndex = 3;
            label41.Text = "12";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label42.Location = new System.Drawing.Point(3, 3);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(190, 13);
            label42.TabIndex = 2;
            label42.Text = "Nº PESSOAS EXPOSTAS AO RISCO";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(163, 41);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(13, 13);
            label43.TabIndex = 3;
            label43.Text = "8";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(38, 41);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(13, 13);
            label44.TabIndex = 3;
            label44.Text = "2";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(84, 41);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(13, 13);
            label45.TabIndex = 3;
            label45.Text = "4";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(10, 41);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(13, 13);
            label46.TabIndex = 3;
            label46.Text = "1";
            // 
            // panelControl6
            // 
            panelControl6.Controls.Add(panel19);
            panelControl6.Controls.Add(panel20);
            panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl6.Location = new System.Drawing.Point(0, 157);
            panelControl6.Name = "panelControl6";
            panelControl6.Size = new System.Drawing.Size(458, 64);
            panelControl6.TabIndex = 10;
            // 
            // panel19
            // 
            panel19.Controls.Add(label86);
            panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            panel19.Location = new System.Drawing.Point(335, 2);
            panel19.Name = "panel19";
            panel19.Size = new System.Drawing.Size(121, 60);
            panel19.TabIndex = 16;
            // 
            // label86
            // 
            label86.Dock = System.Windows.Forms.DockStyle.Fill;
            label86.Font = new System.Drawing.Font("Tahoma", 8F);
            label86.ForeColor = System.Drawing.Color.Black;
            label86.Location = new System.Drawing.Point(0, 0);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(121, 60);
            label86.TabIndex = 2;
            label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel20
            // 
            panel20.Controls.Add(label47);
            panel20.Controls.Add(progressBarControl2);
            panel20.Controls.Add(label48);
            panel20.Controls.Add(label49);
            panel20.Controls.Add(label50);
            panel20.Controls.Add(label51);
            panel20.Controls.Add(label52);
            panel20.Controls.Add(label53);
            panel20.Controls.Add(label54);
            panel20.Controls.Add(label55);
            panel20.Dock = System.Windows.Forms.DockStyle.Left;
            panel20.Location = new System.Drawing.Point(2, 2);
            panel20.Name = "panel20";
            panel20.Size = new System.Drawing.Size(333, 60);
            panel20.TabIndex = 11;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(304, 41);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(19, 13);
            label47.TabIndex = 3;
            label47.Text = "15";
            // 
            // progressBarControl2
            // 
            progressBarControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressBarControl2.Location = new System.Drawing.Point(14, 20);
            progressBarControl2.Name = "progressBarControl2";
            progressBarControl2.Properties.PercentView = false;
            progressBarControl2.Size = new System.Drawing.Size(303, 18);
            progressBarControl2.TabIndex = 4;
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(173, 41);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(13, 13);
            label48.TabIndex = 3;
            label48.Text = "8";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(130, 41);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(13, 13);
            label49.TabIndex = 3;
            label49.Text = "6";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(90, 41);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(13, 13);
            label50.TabIndex = 3;
            label50.Text = "4";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label51.Location = new System.Drawing.Point(3, 3);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(128, 13);
            label51.TabIndex = 2;
            label51.Text = "GRAU DE SEVERIDADE";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(66, 41);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(13, 13);
            label52.TabIndex = 3;
            label52.Text = "2";
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Location = new System.Drawing.Point(44, 41);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(13, 13);
            label53.TabIndex = 3;
            label53.Text = "1";
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new System.Drawing.Point(4, 41);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(23, 13);
            label54.TabIndex = 3;
            label54.Text = "0,1";
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new System.Drawing.Point(24, 41);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(23, 13);
            label55.TabIndex = 3;
            label55.Text = "0,5";
            // 
            // panelControl7
            // 
            panelControl7.Appearance.BackColor = System.Drawing.Color.White;
            panelControl7.Appearance.Options.UseBackColor = true;
            panelControl7.Controls.Add(panel21);
            panelControl7.Controls.Add(panel22);
            panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl7.Location = new System.Drawing.Point(0, 93);
            panelControl7.Name = "panelControl7";
            panelControl7.Size = new System.Drawing.Size(458, 64);
            panelControl7.TabIndex = 9;
            // 
            // panel21
            // 
            panel21.Controls.Add(label85);
            panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            panel21.Location = new System.Drawing.Point(335, 2);
            panel21.Name = "panel21";
            panel21.Size = new System.Drawing.Size(121, 60);
            panel21.TabIndex = 14;
            // 
            // label85
            // 
            label85.Dock = System.Windows.Forms.DockStyle.Fill;
            label85.Font = new System.Drawing.Font("Tahoma", 8F);
            label85.ForeColor = System.Drawing.Color.Black;
            label85.Location = new System.Drawing.Point(0, 0);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(121, 60);
            label85.TabIndex = 2;
            label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel22
            // 
            panel22.Controls.Add(progressBarControl3);
            panel22.Controls.Add(label56);
            panel22.Controls.Add(label57);
            panel22.Controls.Add(label58);
            panel22.Controls.Add(label59);
            panel22.Controls.Add(label60);
            panel22.Controls.Add(label61);
            panel22.Controls.Add(label62);
            panel22.Dock = System.Windows.Forms.DockStyle.Left;
            panel22.Location = new System.Drawing.Point(2, 2);
            panel22.Name = "panel22";
            panel22.Size = new System.Drawing.Size(333, 60);
            panel22.TabIndex = 10;
            // 
            // progressBarControl3
            // 
            progressBarControl3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressBarControl3.Location = new System.Drawing.Point(14, 20);
            progressBarControl3.Name = "progressBarControl3";
            progressBarControl3.Properties.PercentView = false;
            progressBarControl3.Size = new System.Drawing.Size(303, 18);
            progressBarControl3.TabIndex = 3;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label56.Location = new System.Drawing.Point(3, 3);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(159, 13);
            label56.TabIndex = 2;
            label56.Text = "FREQUÊNCIA DE EXPOSIÇÃO";
            // 
            // label57
            // 
            label57.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(307, 41);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(13, 13);
            label57.TabIndex = 3;
            label57.Text = "5";
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Location = new System.Drawing.Point(247, 41);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(13, 13);
            label58.TabIndex = 3;
            label58.Text = "4";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(154, 41);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(23, 13);
            label59.TabIndex = 3;
            label59.Text = "2,5";
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(93, 41);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(23, 13);
            label60.TabIndex = 3;
            label60.Text = "1,5";
            // 
            // label61
            // 
            label61.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(31, 41);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(23, 13);
            label61.TabIndex = 3;
            label61.Text = "0,5";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(68, 41);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(13, 13);
            label62.TabIndex = 3;
            label62.Text = "1";
            // 
            // panelControl8
            // 
            panelControl8.Controls.Add(panel23);
            panelControl8.Controls.Add(panel24);
            panelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl8.Location = new System.Drawing.Point(0, 29);
            panelControl8.Name = "panelControl8";
            panelControl8.Size = new System.Drawing.Size(458, 64);
            panelControl8.TabIndex = 0;
            // 
            // panel23
            // 
            panel23.Controls.Add(label84);
            panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            panel23.Location = new System.Drawing.Point(335, 2);
            panel23.Name = "panel23";
            panel23.Size = new System.Drawing.Size(121, 60);
            panel23.TabIndex = 15;
            // 
            // label84
            // 
            label84.Dock = System.Windows.Forms.DockStyle.Fill;
            label84.Font = new System.Drawing.Font("Tahoma", 8F);
            label84.ForeColor = System.Drawing.Color.Black;
            label84.Location = new System.Drawing.Point(0, 0);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(121, 60);
            label84.TabIndex = 2;
            label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel24
            // 
            panel24.Controls.Add(label64);
            panel24.Controls.Add(label65);
            panel24.Controls.Add(label66);
            panel24.Controls.Add(label34);
            panel24.Controls.Add(label67);
            panel24.Controls.Add(label68);
            panel24.Controls.Add(label69);
            panel24.Controls.Add(label70);
            panel24.Controls.Add(label71);
            panel24.Controls.Add(progressBarControl4);
            panel24.Dock = System.Windows.Forms.DockStyle.Left;
            panel24.Location = new System.Drawing.Point(2, 2);
            panel24.Name = "panel24";
            panel24.Size = new System.Drawing.Size(333, 60);
            panel24.TabIndex = 9;
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(304, 41);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(19, 13);
            label64.TabIndex = 3;
            label64.Text = "15";
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(206, 41);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(19, 13);
            label65.TabIndex = 3;
            label65.Text = "10";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(173, 41);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(13, 13);
            label66.TabIndex = 3;
            label66.Text = "8";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(68, 41);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(13, 13);
            label34.TabIndex = 3;
            label34.Text = "2";
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Location = new System.Drawing.Point(112, 41);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(13, 13);
            label67.TabIndex = 3;
            label67.Text = "5";
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Location = new System.Drawing.Point(42, 41);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(23, 13);
            label68.TabIndex = 3;
            label68.Text = "1,5";
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new System.Drawing.Point(33, 41);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(13, 13);
            label69.TabIndex = 3;
            label69.Text = "1";
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Location = new System.Drawing.Point(3, 41);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(35, 13);
            label70.TabIndex = 3;
            label70.Text = "0,033";
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label71.Location = new System.Drawing.Point(3, 3);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(190, 13);
            label71.TabIndex = 2;
            label71.Text = "PROBABILIDADE DE OCORRÊNCIA";
            // 
            // progressBarControl4
            // 
            progressBarControl4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressBarControl4.Location = new System.Drawing.Point(14, 20);
            progressBarControl4.Name = "progressBarControl4";
            progressBarControl4.Properties.PercentView = false;
            progressBarControl4.Size = new System.Drawing.Size(303, 18);
            progressBarControl4.TabIndex = 1;
            // 
            // label72
            // 
            label72.BackColor = System.Drawing.Color.Green;
            label72.Dock = System.Windows.Forms.DockStyle.Top;
            label72.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label72.ForeColor = System.Drawing.Color.White;
            label72.Location = new System.Drawing.Point(0, 0);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(458, 29);
            label72.TabIndex = 8;
            label72.Text = "HRN RESIDUAL";
            label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataLayoutControl2
            // 
            dataLayoutControl2.Controls.Add(btnImprimir);
            dataLayoutControl2.Controls.Add(btn_copiar3);
            dataLayoutControl2.Controls.Add(btn_limpar2);
            dataLayoutControl2.Controls.Add(btn_salvar2);
            dataLayoutControl2.Controls.Add(btn_copiar2);
            dataLayoutControl2.Controls.Add(comboBoxEdit5);
            dataLayoutControl2.Controls.Add(comboBoxEdit6);
            dataLayoutControl2.Controls.Add(comboBoxEdit7);
            dataLayoutControl2.Controls.Add(comboBoxEdit8);
            dataLayoutControl2.Dock = System.Windows.Forms.DockStyle.Top;
            dataLayoutControl2.Location = new System.Drawing.Point(0, 0);
            dataLayoutControl2.Name = "dataLayoutControl2";
            dataLayoutControl2.Root = layoutControlGroup2;
            dataLayoutControl2.Size = new System.Drawing.Size(458, 208);
            dataLayoutControl2.TabIndex = 0;
            dataLayoutControl2.Text = "dataLayoutControl2";
            // 
            // btn_copiar3
            // 
            btn_copiar3.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_copiar3.ImageOptions.Image");
            btn_copiar3.Location = new System.Drawing.Point(351, 153);
            btn_copiar3.Name = "btn_copiar3";
            btn_copiar3.Size = new System.Drawing.Size(95, 22);
            btn_copiar3.StyleController = dataLayoutControl2;
            btn_copiar3.TabIndex = 6;
            btn_copiar3.Text = "Atual/Residual";
            // 
            // btn_limpar2
            // 
            btn_limpar2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_limpar2.ImageOptions.Image");
            btn_limpar2.Location = new System.Drawing.Point(199, 153);
            btn_limpar2.Name = "btn_limpar2";
            btn_limpar2.Size = new System.Drawing.Size(70, 22);
            btn_limpar2.StyleController = dataLayoutControl2;
            btn_limpar2.TabIndex = 7;
            btn_limpar2.Text = "Limpar";
            btn_limpar2.Click += btn_limpar2_Click;
            // 
            // btn_salvar2
            // 
            btn_salvar2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_salvar2.ImageOptions.Image");
            btn_salvar2.Location = new System.Drawing.Point(101, 153);
            btn_salvar2.Name = "btn_salvar2";
            btn_salvar2.Size = new System.Drawing.Size(94, 22);
            btn_salvar2.StyleController = dataLayoutControl2;
            btn_salvar2.TabIndex = 6;
            btn_salvar2.Text = "Salvar";
            // 
            // btn_copiar2
            // 
            btn_copiar2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_copiar2.ImageOptions.Image");
            btn_copiar2.Location = new System.Drawing.Point(12, 153);
            btn_copiar2.Name = "btn_copiar2";
            btn_copiar2.Size = new System.Drawing.Size(85, 22);
            btn_copiar2.StyleController = dataLayoutControl2;
            btn_copiar2.TabIndex = 5;
            btn_copiar2.Text = "Copiar";
            // 
            // comboBoxEdit5
            // 
            comboBoxEdit5.Location = new System.Drawing.Point(168, 117);
            comboBoxEdit5.Name = "comboBoxEdit5";
            comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit5.Properties.Items.AddRange(new object[] { "1 - 1-2 Pessoas", "2 - 3-7 Pessoas", "4 - 8-15 Pessoas", "8 - 16-50 Pessoas", "12 - Mais de 50 Pessoas" });
            comboBoxEdit5.Size = new System.Drawing.Size(266, 20);
            comboBoxEdit5.StyleController = dataLayoutControl2;
            comboBoxEdit5.TabIndex = 4;
            // 
            // comboBoxEdit6
            // 
            comboBoxEdit6.Location = new System.Drawing.Point(168, 93);
            comboBoxEdit6.Name = "comboBoxEdit6";
            comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit6.Properties.Items.AddRange(new object[] { "0,1 - Arranhão / Contusão Leve", "0,5 - Laceração / Leves Problemas de Saúde", "1 - Fratura de Ossos Pequenos / Enfermidade Leve", "2 - Fratura de Ossos Grandes / Enfermidade Leve", "4 - Fratura / Enfermidade Grave", "6 - Perda de Um Membro ou Olho / Enfermidade", "8 - Perda de Dois Membros ou Olhos / Enfermidade", "15 - Fatalidade" });
            comboBoxEdit6.Size = new System.Drawing.Size(266, 20);
            comboBoxEdit6.StyleController = dataLayoutControl2;
            comboBoxEdit6.TabIndex = 3;
            // 
            // comboBoxEdit7
            // 
            comboBoxEdit7.Location = new System.Drawing.Point(168, 69);
            comboBoxEdit7.Name = "comboBoxEdit7";
            comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit7.Properties.Items.AddRange(new object[] { "0,5 - Anualmente", "1 - Mensalmente", "1,5 - Semanalmente", "2,5 - Diariamente", "4 - Em termos de hora", "5 - Constantemente" });
            comboBoxEdit7.Size = new System.Drawing.Size(266, 20);
            comboBoxEdit7.StyleController = dataLayoutControl2;
            comboBoxEdit7.TabIndex = 2;
            // 
            // comboBoxEdit8
            // 
            comboBoxEdit8.Location = new System.Drawing.Point(168, 45);
            comboBoxEdit8.Name = "comboBoxEdit8";
            comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit8.Properties.Items.AddRange(new object[] { "0,033 - Quase impossível", "1 - Muito improvável", "1,5 - Improvável", "2 - Possível", "5 - Fortuito", "8 - Provável", "10 - Muito provável", "15 - Certamente" });
            comboBoxEdit8.Size = new System.Drawing.Size(266, 20);
            comboBoxEdit8.StyleController = dataLayoutControl2;
            comboBoxEdit8.TabIndex = 0;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup3, layoutControlItem12, layoutControlItem13, layoutControlItem14, emptySpaceItem3, layoutControlItem15, layoutControlItem17 });
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Size = new System.Drawing.Size(458, 208);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup3.Name = "layoutControlGroup1";
            layoutControlGroup3.Size = new System.Drawing.Size(438, 141);
            layoutControlGroup3.Text = "Cálculo de HRN Residual";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = comboBoxEdit6;
            layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            layoutControlItem5.Name = "layoutControlItem3";
            layoutControlItem5.Size = new System.Drawing.Size(414, 24);
            layoutControlItem5.Text = "Grau de severidade";
            layoutControlItem5.TextSize = new System.Drawing.Size(132, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = comboBoxEdit5;
            layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            layoutControlItem6.Name = "layoutControlItem4";
            layoutControlItem6.Size = new System.Drawing.Size(414, 24);
            layoutControlItem6.Text = "Nº de pessoas expostas";
            layoutControlItem6.TextSize = new System.Drawing.Size(132, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = comboBoxEdit7;
            layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            layoutControlItem7.Name = "layoutControlItem2";
            layoutControlItem7.Size = new System.Drawing.Size(414, 24);
            layoutControlItem7.Text = "Frequência de exposição";
            layoutControlItem7.TextSize = new System.Drawing.Size(132, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = comboBoxEdit8;
            layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            layoutControlItem8.Name = "layoutControlItem1";
            layoutControlItem8.Size = new System.Drawing.Size(414, 24);
            layoutControlItem8.Text = "Probabilidade de ocorrência";
            layoutControlItem8.TextSize = new System.Drawing.Size(132, 13);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = btn_copiar2;
            layoutControlItem12.Location = new System.Drawing.Point(0, 141);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(89, 47);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = btn_salvar2;
            layoutControlItem13.Location = new System.Drawing.Point(89, 141);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(98, 47);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = btn_limpar2;
            layoutControlItem14.Location = new System.Drawing.Point(187, 141);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(74, 47);
            layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(261, 167);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(78, 21);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = btn_copiar3;
            layoutControlItem15.Location = new System.Drawing.Point(339, 141);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(99, 47);
            layoutControlItem15.TextVisible = false;
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menu_video });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(930, 24);
            menuStrip1.TabIndex = 2;
            menuStrip1.Text = "menuStrip1";
            // 
            // menu_video
            // 
            menu_video.Name = "menu_video";
            menu_video.Size = new System.Drawing.Size(108, 20);
            menu_video.Text = "Video Explicativo";
            // 
            // statusStrip2
            // 
            statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel2 });
            statusStrip2.Location = new System.Drawing.Point(0, 573);
            statusStrip2.Name = "statusStrip2";
            statusStrip2.Size = new System.Drawing.Size(930, 22);
            statusStrip2.TabIndex = 4;
            statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new System.Drawing.Size(43, 17);
            toolStripStatusLabel2.Text = "Pronto";
            // 
            // btnImprimir
            // 
            btnImprimir.Location = new System.Drawing.Point(273, 153);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new System.Drawing.Size(74, 22);
            btnImprimir.StyleController = dataLayoutControl2;
            btnImprimir.TabIndex = 8;
            btnImprimir.Text = "simpleButton1";
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = btnImprimir;
            layoutControlItem17.Location = new System.Drawing.Point(261, 141);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(78, 26);
            layoutControlItem17.TextVisible = false;
            // 
            // FormApp_nr12_hrn
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(930, 595);
            Controls.Add(panel13);
            Controls.Add(panel1);
            Controls.Add(menuStrip1);
            Controls.Add(statusStrip1);
            Controls.Add(statusStrip2);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            IconOptions.SvgImage = Properties.Resources.hrn;
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            Name = "FormApp_nr12_hrn";
            Text = "Determinação de HRN";
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panelControl4.EndInit();
            panelControl4.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            pg_np.Properties.EndInit();
            panelControl3.EndInit();
            panelControl3.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            pg_gs.Properties.EndInit();
            panelControl2.EndInit();
            panelControl2.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            pg_fe.Properties.EndInit();
            panelControl1.EndInit();
            panelControl1.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            pg_probabilidade.Properties.EndInit();
            dataLayoutControl1.EndInit();
            dataLayoutControl1.ResumeLayout(false);
            comboBoxEdit4.Properties.EndInit();
            comboBoxEdit3.Properties.EndInit();
            comboBoxEdit2.Properties.EndInit();
            comboBoxEdit1.Properties.EndInit();
            Root.EndInit();
            layoutControlGroup1.EndInit();
            layoutControlItem3.EndInit();
            layoutControlItem4.EndInit();
            layoutControlItem2.EndInit();
            layoutControlItem1.EndInit();
            layoutControlItem9.EndInit();
            layoutControlItem10.EndInit();
            layoutControlItem11.EndInit();
            emptySpaceItem1.EndInit();
            layoutControlItem16.EndInit();
            panel25.ResumeLayout(false);
            panel25.PerformLayout();
            panel26.ResumeLayout(false);
            panel26.PerformLayout();
            panel27.ResumeLayout(false);
            panel27.PerformLayout();
            panel28.ResumeLayout(false);
            panel28.PerformLayout();
            panel29.ResumeLayout(false);
            panel29.PerformLayout();
            panel30.ResumeLayout(false);
            panel30.PerformLayout();
            emptySpaceItem2.EndInit();
            panel13.ResumeLayout(false);
            panel14.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panelControl5.EndInit();
            panelControl5.ResumeLayout(false);
            panel17.ResumeLayout(false);
            panel18.ResumeLayout(false);
            panel18.PerformLayout();
            progressBarControl1.Properties.EndInit();
            panelControl6.EndInit();
            panelControl6.ResumeLayout(false);
            panel19.ResumeLayout(false);
            panel20.ResumeLayout(false);
            panel20.PerformLayout();
            progressBarControl2.Properties.EndInit();
            panelControl7.EndInit();
            panelControl7.ResumeLayout(false);
            panel21.ResumeLayout(false);
            panel22.ResumeLayout(false);
            panel22.PerformLayout();
            progressBarControl3.Properties.EndInit();
            panelControl8.EndInit();
            panelControl8.ResumeLayout(false);
            panel23.ResumeLayout(false);
            panel24.ResumeLayout(false);
            panel24.PerformLayout();
            progressBarControl4.Properties.EndInit();
            dataLayoutControl2.EndInit();
            dataLayoutControl2.ResumeLayout(false);
            comboBoxEdit5.Properties.EndInit();
            comboBoxEdit6.Properties.EndInit();
            comboBoxEdit7.Properties.EndInit();
            comboBoxEdit8.Properties.EndInit();
            layoutControlGroup2.EndInit();
            layoutControlGroup3.EndInit();
            layoutControlItem5.EndInit();
            layoutControlItem6.EndInit();
            layoutControlItem7.EndInit();
            layoutControlItem8.EndInit();
            layoutControlItem12.EndInit();
            layoutControlItem13.EndInit();
            layoutControlItem14.EndInit();
            emptySpaceItem3.EndInit();
            layoutControlItem15.EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip2.ResumeLayout(false);
            statusStrip2.PerformLayout();
            layoutControlItem17.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
