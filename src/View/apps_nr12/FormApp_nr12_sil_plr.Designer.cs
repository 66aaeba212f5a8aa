using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Drawing;

namespace Gestao.View.apps_nr12
{
    partial class FormApp_nr12_sil_plr
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApp_nr12_sil_plr));
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            menuStrip1 = new MenuStrip();
            menu_video = new ToolStripMenuItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            panel1 = new Panel();
            panel2 = new Panel();
            panel50 = new Panel();
            panel52 = new Panel();
            simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            btn_salvar = new DevExpress.XtraEditors.SimpleButton();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            radioButton35 = new RadioButton();
            radioButton36 = new RadioButton();
            radioButton37 = new RadioButton();
            radioButton38 = new RadioButton();
            btn_copiar = new DevExpress.XtraEditors.SimpleButton();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            radioButton32 = new RadioButton();
            radioButton33 = new RadioButton();
            radioButton34 = new RadioButton();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            radioButton27 = new RadioButton();
            radioButton31 = new RadioButton();
            radioButton28 = new RadioButton();
            radioButton30 = new RadioButton();
            radioButton29 = new RadioButton();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            radioButton24 = new RadioButton();
            radioButton22 = new RadioButton();
            radioButton26 = new RadioButton();
            radioButton25 = new RadioButton();
            panel47 = new Panel();
            label61 = new Label();
            label62 = new Label();
            tableLayoutPanel4 = new TableLayoutPanel();
            label60 = new Label();
            label59 = new Label();
            label58 = new Label();
            label56 = new Label();
            label57 = new Label();
            label40 = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            label53 = new Label();
            label54 = new Label();
            label55 = new Label();
            label51 = new Label();
            label52 = new Label();
            label39 = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            label50 = new Label();
            label49 = new Label();
            label48 = new Label();
            label47 = new Label();
            label46 = new Label();
            label38 = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            label45 = new Label();
            label44 = new Label();
            label43 = new Label();
            label42 = new Label();
            label41 = new Label();
            label37 = new Label();
            table_linha1 = new TableLayoutPanel();
            label36 = new Label();
            label35 = new Label();
            label34 = new Label();
            label33 = new Label();
            label32 = new Label();
            label31 = new Label();
            label30 = new Label();
            panel49 = new Panel();
            label27 = new Label();
            label28 = new Label();
            label29 = new Label();
            panel48 = new Panel();
            label26 = new Label();
            label25 = new Label();
            label24 = new Label();
            label23 = new Label();
            panel56 = new Panel();
            btn_copiadupla = new DevExpress.XtraEditors.SimpleButton();
            btn_limpar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            groupControl7 = new DevExpress.XtraEditors.GroupControl();
            p2 = new RadioButton();
            p1 = new RadioButton();
            groupControl6 = new DevExpress.XtraEditors.GroupControl();
            f2 = new RadioButton();
            f1 = new RadioButton();
            groupControl5 = new DevExpress.XtraEditors.GroupControl();
            s2 = new RadioButton();
            s1 = new RadioButton();
            panel46 = new Panel();
            panel41 = new Panel();
            panel34 = new Panel();
            panel18 = new Panel();
            panel17 = new Panel();
            panel235 = new Panel();
            panel7 = new Panel();
            panel8 = new Panel();
            panel21 = new Panel();
            panel24 = new Panel();
            panel14 = new Panel();
            panel11 = new Panel();
            panel42 = new Panel();
            panel43 = new Panel();
            panel26 = new Panel();
            panel25 = new Panel();
            panel35 = new Panel();
            panel36 = new Panel();
            panel61 = new Panel();
            panel57 = new Panel();
            panel58 = new Panel();
            panel60 = new Panel();
            panel54 = new Panel();
            panel55 = new Panel();
            panel53 = new Panel();
            panel51 = new Panel();
            label22 = new Label();
            panel3 = new Panel();
            label2 = new Label();
            lbl_s2 = new Label();
            lbl_s1 = new Label();
            label21 = new Label();
            panel4 = new Panel();
            lbl_s2f2 = new Label();
            lbl_s2f1 = new Label();
            label3 = new Label();
            lbl_s1f2 = new Label();
            lbl_s1f1 = new Label();
            label20 = new Label();
            panel5 = new Panel();
            lbl_s1f1p2 = new Label();
            lbl_s1f2p2 = new Label();
            lbl_s2f2p2 = new Label();
            lbl_s1f1p1 = new Label();
            lbl_s1f2p1 = new Label();
            lbl_s2f2p1 = new Label();
            label10 = new Label();
            lbl_s2f1p2 = new Label();
            lbl_s2f1p1 = new Label();
            label19 = new Label();
            label17 = new Label();
            panel241 = new Panel();
            label18 = new Label();
            panel9 = new Panel();
            panel15 = new Panel();
            panel19 = new Panel();
            panel22 = new Panel();
            panel39 = new Panel();
            panel44 = new Panel();
            panel27 = new Panel();
            panel29 = new Panel();
            panel12 = new Panel();
            panel37 = new Panel();
            panel31 = new Panel();
            panel32 = new Panel();
            statusStrip2 = new StatusStrip();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            btnImprimir = new DevExpress.XtraEditors.SimpleButton();
            statusStrip1.SuspendLayout();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel50.SuspendLayout();
            panel52.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl4).BeginInit();
            groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            panel47.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            table_linha1.SuspendLayout();
            panel49.SuspendLayout();
            panel48.SuspendLayout();
            panel56.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl7).BeginInit();
            groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl6).BeginInit();
            groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl5).BeginInit();
            groupControl5.SuspendLayout();
            panel46.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            statusStrip2.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new System.Drawing.Point(0, 643);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(878, 22);
            statusStrip1.TabIndex = 6;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(43, 17);
            toolStripStatusLabel1.Text = "Pronto";
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { menu_video });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(878, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // menu_video
            // 
            menu_video.Name = "menu_video";
            menu_video.Size = new System.Drawing.Size(108, 20);
            menu_video.Text = "Vídeo Explicativo";
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(462, 74);
            // 
            // panel1
            // 
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(panel56);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 24);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(878, 629);
            panel1.TabIndex = 5;
            // 
            // panel2
            // 
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(panel50);
            panel2.Controls.Add(panel47);
            panel2.Dock = DockStyle.Right;
            panel2.Location = new System.Drawing.Point(390, 0);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(0, 0, 10, 10);
            panel2.Size = new System.Drawing.Size(488, 629);
            panel2.TabIndex = 6;
            // 
            // panel50
            // 
            panel50.Controls.Add(panel52);
            panel50.Dock = DockStyle.Fill;
            panel50.Location = new System.Drawing.Point(0, 0);
            panel50.Name = "panel50";
            panel50.Size = new System.Drawing.Size(476, 283);
            panel50.TabIndex = 9;
            // 
            // panel52
            // 
            panel52.Controls.Add(btnImprimir);
            panel52.Controls.Add(simpleButton3);
            panel52.Controls.Add(btn_salvar);
            panel52.Controls.Add(groupControl4);
            panel52.Controls.Add(btn_copiar);
            panel52.Controls.Add(groupControl3);
            panel52.Controls.Add(groupControl2);
            panel52.Controls.Add(groupControl1);
            panel52.Dock = DockStyle.Fill;
            panel52.Location = new System.Drawing.Point(0, 0);
            panel52.Name = "panel52";
            panel52.Size = new System.Drawing.Size(476, 283);
            panel52.TabIndex = 4;
            // 
            // simpleButton3
            // 
            simpleButton3.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButton3.ImageOptions.Image");
            simpleButton3.Location = new System.Drawing.Point(416, 258);
            simpleButton3.Name = "simpleButton3";
            simpleButton3.Size = new System.Drawing.Size(57, 22);
            simpleButton3.TabIndex = 78;
            simpleButton3.Text = "Limpar";
            // 
            // btn_salvar
            // 
            btn_salvar.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_salvar.ImageOptions.Image");
            btn_salvar.Location = new System.Drawing.Point(354, 258);
            btn_salvar.Name = "btn_salvar";
            btn_salvar.Size = new System.Drawing.Size(57, 22);
            btn_salvar.TabIndex = 5;
            btn_salvar.Text = "Salvar";
            // 
            // groupControl4
            // 
            groupControl4.Controls.Add(radioButton35);
            groupControl4.Controls.Add(radioButton36);
            groupControl4.Controls.Add(radioButton37);
            groupControl4.Controls.Add(radioButton38);
            groupControl4.Dock = DockStyle.Top;
            groupControl4.Location = new System.Drawing.Point(0, 165);
            groupControl4.Name = "groupControl4";
            groupControl4.Size = new System.Drawing.Size(476, 90);
            groupControl4.TabIndex = 3;
            groupControl4.Text = "Severidade";
            // 
            // radioButton35
            // 
            radioButton35.Location = new System.Drawing.Point(238, 55);
            radioButton35.Name = "radioButton35";
            radioButton35.Size = new System.Drawing.Size(207, 25);
            radioButton35.TabIndex = 11;
            radioButton35.TabStop = true;
            radioButton35.Text = "4. Morte, Perda de Visão ou Braço";
            radioButton35.UseVisualStyleBackColor = true;
            // 
            // radioButton36
            // 
            radioButton36.Location = new System.Drawing.Point(238, 26);
            radioButton36.Name = "radioButton36";
            radioButton36.Size = new System.Drawing.Size(207, 25);
            radioButton36.TabIndex = 10;
            radioButton36.TabStop = true;
            radioButton36.Text = "2. Lesão Reversível, Atenção Médica";
            radioButton36.UseVisualStyleBackColor = true;
            // 
            // radioButton37
            // 
            radioButton37.Location = new System.Drawing.Point(3, 55);
            radioButton37.Name = "radioButton37";
            radioButton37.Size = new System.Drawing.Size(231, 25);
            radioButton37.TabIndex = 9;
            radioButton37.TabStop = true;
            radioButton37.Text = "3. Lesão Permanente, Perda de Dedos";
            radioButton37.UseVisualStyleBackColor = true;
            // 
            // radioButton38
            // 
            radioButton38.Location = new System.Drawing.Point(3, 26);
            radioButton38.Name = "radioButton38";
            radioButton38.Size = new System.Drawing.Size(231, 25);
            radioButton38.TabIndex = 8;
            radioButton38.TabStop = true;
            radioButton38.Text = "1. Lesão Reversível, Primeiros Socorros";
            radioButton38.UseVisualStyleBackColor = true;
            // 
            // btn_copiar
            // 
            btn_copiar.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_copiar.ImageOptions.Image");
            btn_copiar.Location = new System.Drawing.Point(291, 259);
            btn_copiar.Name = "btn_copiar";
            btn_copiar.Size = new System.Drawing.Size(57, 20);
            btn_copiar.TabIndex = 4;
            btn_copiar.Text = "Copiar";
            // 
            // groupControl3
            // 
            groupControl3.Controls.Add(radioButton32);
            groupControl3.Controls.Add(radioButton33);
            groupControl3.Controls.Add(radioButton34);
            groupControl3.Dock = DockStyle.Top;
            groupControl3.Location = new System.Drawing.Point(0, 110);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(476, 55);
            groupControl3.TabIndex = 2;
            groupControl3.Text = "Capacidade de evitar";
            // 
            // radioButton32
            // 
            radioButton32.Location = new System.Drawing.Point(333, 24);
            radioButton32.Name = "radioButton32";
            radioButton32.Size = new System.Drawing.Size(112, 25);
            radioButton32.TabIndex = 14;
            radioButton32.TabStop = true;
            radioButton32.Text = "5. Impossível";
            radioButton32.UseVisualStyleBackColor = true;
            // 
            // radioButton33
            // 
            radioButton33.Location = new System.Drawing.Point(173, 24);
            radioButton33.Name = "radioButton33";
            radioButton33.Size = new System.Drawing.Size(84, 25);
            radioButton33.TabIndex = 13;
            radioButton33.TabStop = true;
            radioButton33.Text = "3. Possível";
            radioButton33.UseVisualStyleBackColor = true;
            // 
            // radioButton34
            // 
            radioButton34.Location = new System.Drawing.Point(6, 24);
            radioButton34.Name = "radioButton34";
            radioButton34.Size = new System.Drawing.Size(91, 25);
            radioButton34.TabIndex = 12;
            radioButton34.TabStop = true;
            radioButton34.Text = "1. Provável";
            radioButton34.UseVisualStyleBackColor = true;
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(radioButton27);
            groupControl2.Controls.Add(radioButton31);
            groupControl2.Controls.Add(radioButton28);
            groupControl2.Controls.Add(radioButton30);
            groupControl2.Controls.Add(radioButton29);
            groupControl2.Dock = DockStyle.Top;
            groupControl2.Location = new System.Drawing.Point(0, 55);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(476, 55);
            groupControl2.TabIndex = 1;
            groupControl2.Text = "Probabilidade";
            // 
            // radioButton27
            // 
            radioButton27.Location = new System.Drawing.Point(347, 25);
            radioButton27.Name = "radioButton27";
            radioButton27.Size = new System.Drawing.Size(98, 25);
            radioButton27.TabIndex = 18;
            radioButton27.TabStop = true;
            radioButton27.Text = "5. Muito Alta";
            radioButton27.UseVisualStyleBackColor = true;
            // 
            // radioButton31
            // 
            radioButton31.Location = new System.Drawing.Point(6, 25);
            radioButton31.Name = "radioButton31";
            radioButton31.Size = new System.Drawing.Size(98, 25);
            radioButton31.TabIndex = 14;
            radioButton31.TabStop = true;
            radioButton31.Text = "1. Improvável";
            radioButton31.UseVisualStyleBackColor = true;
            // 
            // radioButton28
            // 
            radioButton28.Location = new System.Drawing.Point(181, 25);
            radioButton28.Name = "radioButton28";
            radioButton28.Size = new System.Drawing.Size(80, 25);
            radioButton28.TabIndex = 16;
            radioButton28.TabStop = true;
            radioButton28.Text = "3. Possível";
            radioButton28.UseVisualStyleBackColor = true;
            // 
            // radioButton30
            // 
            radioButton30.Location = new System.Drawing.Point(276, 25);
            radioButton30.Name = "radioButton30";
            radioButton30.Size = new System.Drawing.Size(68, 25);
            radioButton30.TabIndex = 17;
            radioButton30.TabStop = true;
            radioButton30.Text = "4. Alta";
            radioButton30.UseVisualStyleBackColor = true;
            // 
            // radioButton29
            // 
            radioButton29.Location = new System.Drawing.Point(108, 25);
            radioButton29.Name = "radioButton29";
            radioButton29.Size = new System.Drawing.Size(65, 25);
            radioButton29.TabIndex = 15;
            radioButton29.TabStop = true;
            radioButton29.Text = "2. Rara";
            radioButton29.UseVisualStyleBackColor = true;
            // 
            // groupControl1
            // 
            groupControl1.BorderStyle = BorderStyles.Simple;
            groupControl1.Controls.Add(radioButton24);
            groupControl1.Controls.Add(radioButton22);
            groupControl1.Controls.Add(radioButton26);
            groupControl1.Controls.Add(radioButton25);
            groupControl1.Dock = DockStyle.Top;
            groupControl1.Location = new System.Drawing.Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(476, 55);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Frequência";
            // 
            // radioButton24
            // 
            radioButton24.Location = new System.Drawing.Point(354, 25);
            radioButton24.Name = "radioButton24";
            radioButton24.Size = new System.Drawing.Size(91, 25);
            radioButton24.TabIndex = 16;
            radioButton24.TabStop = true;
            radioButton24.Text = "2. > 1 ano";
            radioButton24.UseVisualStyleBackColor = true;
            // 
            // radioButton22
            // 
            radioButton22.Location = new System.Drawing.Point(97, 25);
            radioButton22.Name = "radioButton22";
            radioButton22.Size = new System.Drawing.Size(125, 25);
            radioButton22.TabIndex = 17;
            radioButton22.TabStop = true;
            radioButton22.Text = "4. > 24h a 2 sem.";
            radioButton22.UseVisualStyleBackColor = true;
            // 
            // radioButton26
            // 
            radioButton26.Location = new System.Drawing.Point(6, 25);
            radioButton26.Name = "radioButton26";
            radioButton26.Size = new System.Drawing.Size(91, 25);
            radioButton26.TabIndex = 14;
            radioButton26.TabStop = true;
            radioButton26.Text = "5. 0h à 24h";
            radioButton26.UseVisualStyleBackColor = true;
            // 
            // radioButton25
            // 
            radioButton25.Location = new System.Drawing.Point(222, 25);
            radioButton25.Name = "radioButton25";
            radioButton25.Size = new System.Drawing.Size(132, 25);
            radioButton25.TabIndex = 15;
            radioButton25.TabStop = true;
            radioButton25.Text = "3. > 2 sem. à 1 ano";
            radioButton25.UseVisualStyleBackColor = true;
            // 
            // panel47
            // 
            panel47.BorderStyle = BorderStyle.FixedSingle;
            panel47.Controls.Add(label61);
            panel47.Controls.Add(label62);
            panel47.Controls.Add(tableLayoutPanel4);
            panel47.Controls.Add(tableLayoutPanel3);
            panel47.Controls.Add(tableLayoutPanel2);
            panel47.Controls.Add(tableLayoutPanel1);
            panel47.Controls.Add(table_linha1);
            panel47.Controls.Add(label30);
            panel47.Controls.Add(panel49);
            panel47.Controls.Add(panel48);
            panel47.Controls.Add(label23);
            panel47.Dock = DockStyle.Bottom;
            panel47.Location = new System.Drawing.Point(0, 283);
            panel47.Name = "panel47";
            panel47.Size = new System.Drawing.Size(476, 334);
            panel47.TabIndex = 6;
            // 
            // label61
            // 
            label61.BackColor = System.Drawing.Color.Black;
            label61.Dock = DockStyle.Left;
            label61.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            label61.ForeColor = System.Drawing.Color.White;
            label61.Location = new System.Drawing.Point(0, 297);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(192, 35);
            label61.TabIndex = 20;
            label61.Text = "RESULTADO";
            label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label62
            // 
            label62.Dock = DockStyle.Right;
            label62.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            label62.ForeColor = System.Drawing.Color.White;
            label62.Location = new System.Drawing.Point(189, 297);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(285, 35);
            label62.TabIndex = 19;
            label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tableLayoutPanel4.ColumnCount = 6;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel4.Controls.Add(label60, 5, 0);
            tableLayoutPanel4.Controls.Add(label59, 4, 0);
            tableLayoutPanel4.Controls.Add(label58, 3, 0);
            tableLayoutPanel4.Controls.Add(label56, 1, 0);
            tableLayoutPanel4.Controls.Add(label57, 2, 0);
            tableLayoutPanel4.Controls.Add(label40, 0, 0);
            tableLayoutPanel4.Dock = DockStyle.Top;
            tableLayoutPanel4.Location = new System.Drawing.Point(0, 260);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(474, 37);
            tableLayoutPanel4.TabIndex = 18;
            // 
            // label60
            // 
            label60.BackColor = System.Drawing.Color.Transparent;
            label60.Dock = DockStyle.Fill;
            label60.Font = new System.Drawing.Font("Tahoma", 10F);
            label60.ForeColor = System.Drawing.Color.Black;
            label60.Location = new System.Drawing.Point(416, 0);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(55, 37);
            label60.TabIndex = 24;
            label60.Text = "SIL 1";
            label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label59
            // 
            label59.BackColor = System.Drawing.Color.Transparent;
            label59.Dock = DockStyle.Fill;
            label59.Font = new System.Drawing.Font("Tahoma", 10F);
            label59.ForeColor = System.Drawing.Color.Black;
            label59.Location = new System.Drawing.Point(360, 0);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(50, 37);
            label59.TabIndex = 23;
            label59.Text = "OM";
            label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label58
            // 
            label58.BackColor = System.Drawing.Color.Transparent;
            label58.Dock = DockStyle.Fill;
            label58.Font = new System.Drawing.Font("Tahoma", 10F);
            label58.ForeColor = System.Drawing.Color.Black;
            label58.Location = new System.Drawing.Point(304, 0);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(50, 37);
            label58.TabIndex = 22;
            label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label56
            // 
            label56.BackColor = System.Drawing.Color.Transparent;
            label56.Dock = DockStyle.Fill;
            label56.Font = new System.Drawing.Font("Tahoma", 10F);
            label56.ForeColor = System.Drawing.Color.Black;
            label56.Location = new System.Drawing.Point(192, 0);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(50, 37);
            label56.TabIndex = 21;
            label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label57
            // 
            label57.BackColor = System.Drawing.Color.Transparent;
            label57.Dock = DockStyle.Fill;
            label57.Font = new System.Drawing.Font("Tahoma", 10F);
            label57.ForeColor = System.Drawing.Color.Black;
            label57.Location = new System.Drawing.Point(248, 0);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(50, 37);
            label57.TabIndex = 20;
            label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            label40.BackColor = System.Drawing.Color.Transparent;
            label40.Dock = DockStyle.Fill;
            label40.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            label40.ForeColor = System.Drawing.Color.Black;
            label40.Location = new System.Drawing.Point(3, 0);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(183, 37);
            label40.TabIndex = 16;
            label40.Text = "1. Lesão Reversível, Primeiros Socorros";
            label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            tableLayoutPanel3.ColumnCount = 6;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel3.Controls.Add(label53, 3, 0);
            tableLayoutPanel3.Controls.Add(label54, 4, 0);
            tableLayoutPanel3.Controls.Add(label55, 5, 0);
            tableLayoutPanel3.Controls.Add(label51, 1, 0);
            tableLayoutPanel3.Controls.Add(label52, 2, 0);
            tableLayoutPanel3.Controls.Add(label39, 0, 0);
            tableLayoutPanel3.Dock = DockStyle.Top;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 223);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(474, 37);
            tableLayoutPanel3.TabIndex = 17;
            // 
            // label53
            // 
            label53.BackColor = System.Drawing.Color.Transparent;
            label53.Dock = DockStyle.Fill;
            label53.Font = new System.Drawing.Font("Tahoma", 10F);
            label53.ForeColor = System.Drawing.Color.Black;
            label53.Location = new System.Drawing.Point(304, 0);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(50, 37);
            label53.TabIndex = 24;
            label53.Text = "OM";
            label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label54
            // 
            label54.BackColor = System.Drawing.Color.Transparent;
            label54.Dock = DockStyle.Fill;
            label54.Font = new System.Drawing.Font("Tahoma", 10F);
            label54.ForeColor = System.Drawing.Color.Black;
            label54.Location = new System.Drawing.Point(360, 0);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(50, 37);
            label54.TabIndex = 23;
            label54.Text = "SIL 1";
            label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label55
            // 
            label55.BackColor = System.Drawing.Color.Transparent;
            label55.Dock = DockStyle.Fill;
            label55.Font = new System.Drawing.Font("Tahoma", 10F);
            label55.ForeColor = System.Drawing.Color.Black;
            label55.Location = new System.Drawing.Point(416, 0);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(55, 37);
            label55.TabIndex = 22;
            label55.Text = "SIL 2";
            label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label51
            // 
            label51.BackColor = System.Drawing.Color.Transparent;
            label51.Dock = DockStyle.Fill;
            label51.Font = new System.Drawing.Font("Tahoma", 10F);
            label51.ForeColor = System.Drawing.Color.Black;
            label51.Location = new System.Drawing.Point(192, 0);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(50, 37);
            label51.TabIndex = 19;
            label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label52
            // 
            label52.BackColor = System.Drawing.Color.Transparent;
            label52.Dock = DockStyle.Fill;
            label52.Font = new System.Drawing.Font("Tahoma", 10F);
            label52.ForeColor = System.Drawing.Color.Black;
            label52.Location = new System.Drawing.Point(248, 0);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(50, 37);
            label52.TabIndex = 18;
            label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            label39.BackColor = System.Drawing.Color.Transparent;
            label39.Dock = DockStyle.Fill;
            label39.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            label39.ForeColor = System.Drawing.Color.Black;
            label39.Location = new System.Drawing.Point(3, 0);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(183, 37);
            label39.TabIndex = 16;
            label39.Text = "2. Lesão Reversível, Atenção Médica";
            label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tableLayoutPanel2.ColumnCount = 6;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel2.Controls.Add(label50, 5, 0);
            tableLayoutPanel2.Controls.Add(label49, 4, 0);
            tableLayoutPanel2.Controls.Add(label48, 3, 0);
            tableLayoutPanel2.Controls.Add(label47, 2, 0);
            tableLayoutPanel2.Controls.Add(label46, 1, 0);
            tableLayoutPanel2.Controls.Add(label38, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Top;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 186);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(474, 37);
            tableLayoutPanel2.TabIndex = 16;
            // 
            // label50
            // 
            label50.BackColor = System.Drawing.Color.Transparent;
            label50.Dock = DockStyle.Fill;
            label50.Font = new System.Drawing.Font("Tahoma", 10F);
            label50.ForeColor = System.Drawing.Color.Black;
            label50.Location = new System.Drawing.Point(416, 0);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(55, 37);
            label50.TabIndex = 22;
            label50.Text = "SIL 3";
            label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label49
            // 
            label49.BackColor = System.Drawing.Color.Transparent;
            label49.Dock = DockStyle.Fill;
            label49.Font = new System.Drawing.Font("Tahoma", 10F);
            label49.ForeColor = System.Drawing.Color.Black;
            label49.Location = new System.Drawing.Point(360, 0);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(50, 37);
            label49.TabIndex = 21;
            label49.Text = "SIL 2";
            label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label48
            // 
            label48.BackColor = System.Drawing.Color.Transparent;
            label48.Dock = DockStyle.Fill;
            label48.Font = new System.Drawing.Font("Tahoma", 10F);
            label48.ForeColor = System.Drawing.Color.Black;
            label48.Location = new System.Drawing.Point(304, 0);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(50, 37);
            label48.TabIndex = 20;
            label48.Text = "SIL 1";
            label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label47
            // 
            label47.BackColor = System.Drawing.Color.Transparent;
            label47.Dock = DockStyle.Fill;
            label47.Font = new System.Drawing.Font("Tahoma", 10F);
            label47.ForeColor = System.Drawing.Color.Black;
            label47.Location = new System.Drawing.Point(248, 0);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(50, 37);
            label47.TabIndex = 19;
            label47.Text = "OM";
            label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            label46.BackColor = System.Drawing.Color.Transparent;
            label46.Dock = DockStyle.Fill;
            label46.Font = new System.Drawing.Font("Tahoma", 10F);
            label46.ForeColor = System.Drawing.Color.Black;
            label46.Location = new System.Drawing.Point(192, 0);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(50, 37);
            label46.TabIndex = 18;
            label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            label38.BackColor = System.Drawing.Color.Transparent;
            label38.Dock = DockStyle.Fill;
            label38.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            label38.ForeColor = System.Drawing.Color.Black;
            label38.Location = new System.Drawing.Point(3, 0);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(183, 37);
            label38.TabIndex = 16;
            label38.Text = "3. Lesão Permanente, Perda de Dedos";
            label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            tableLayoutPanel1.Controls.Add(label45, 5, 0);
            tableLayoutPanel1.Controls.Add(label44, 4, 0);
            tableLayoutPanel1.Controls.Add(label43, 3, 0);
            tableLayoutPanel1.Controls.Add(label42, 2, 0);
            tableLayoutPanel1.Controls.Add(label41, 1, 0);
            tableLayoutPanel1.Controls.Add(label37, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 149);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(474, 37);
            tableLayoutPanel1.TabIndex = 15;
            // 
            // label45
            // 
            label45.BackColor = System.Drawing.Color.Transparent;
            label45.Dock = DockStyle.Fill;
            label45.Font = new System.Drawing.Font("Tahoma", 10F);
            label45.ForeColor = System.Drawing.Color.Black;
            label45.Location = new System.Drawing.Point(416, 0);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(55, 37);
            label45.TabIndex = 20;
            label45.Text = "SIL 3";
            label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            label44.BackColor = System.Drawing.Color.Transparent;
            label44.Dock = DockStyle.Fill;
            label44.Font = new System.Drawing.Font("Tahoma", 10F);
            label44.ForeColor = System.Drawing.Color.Black;
            label44.Location = new System.Drawing.Point(360, 0);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(50, 37);
            label44.TabIndex = 19;
            label44.Text = "SIL 3";
            label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            label43.BackColor = System.Drawing.Color.Transparent;
            label43.Dock = DockStyle.Fill;
            label43.Font = new System.Drawing.Font("Tahoma", 10F);
            label43.ForeColor = System.Drawing.Color.Black;
            label43.Location = new System.Drawing.Point(304, 0);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(50, 37);
            label43.TabIndex = 18;
            label43.Text = "SIL 2";
            label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            label42.BackColor = System.Drawing.Color.Transparent;
            label42.Dock = DockStyle.Fill;
            label42.Font = new System.Drawing.Font("Tahoma", 10F);
            label42.ForeColor = System.Drawing.Color.Black;
            label42.Location = new System.Drawing.Point(248, 0);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(50, 37);
            label42.TabIndex = 17;
            label42.Text = "SIL 2";
            label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            label41.BackColor = System.Drawing.Color.Transparent;
            label41.Dock = DockStyle.Fill;
            label41.Font = new System.Drawing.Font("Tahoma", 10F);
            label41.ForeColor = System.Drawing.Color.Black;
            label41.Location = new System.Drawing.Point(192, 0);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(50, 37);
            label41.TabIndex = 16;
            label41.Text = "SIL 2";
            label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            label37.BackColor = System.Drawing.Color.Transparent;
            label37.Dock = DockStyle.Fill;
            label37.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            label37.ForeColor = System.Drawing.Color.Black;
            label37.Location = new System.Drawing.Point(3, 0);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(183, 37);
            label37.TabIndex = 15;
            label37.Text = "4. Morte, Perda de Visão ou Braço";
            label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // table_linha1
            // 
            table_linha1.BackColor = System.Drawing.Color.Navy;
            table_linha1.ColumnCount = 6;
            table_linha1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            table_linha1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            table_linha1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            table_linha1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            table_linha1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            table_linha1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            table_linha1.Controls.Add(label36, 5, 0);
            table_linha1.Controls.Add(label35, 4, 0);
            table_linha1.Controls.Add(label34, 3, 0);
            table_linha1.Controls.Add(label33, 2, 0);
            table_linha1.Controls.Add(label32, 1, 0);
            table_linha1.Controls.Add(label31, 0, 0);
            table_linha1.Dock = DockStyle.Top;
            table_linha1.Location = new System.Drawing.Point(0, 112);
            table_linha1.Name = "table_linha1";
            table_linha1.RowCount = 1;
            table_linha1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table_linha1.Size = new System.Drawing.Size(474, 37);
            table_linha1.TabIndex = 14;
            // 
            // label36
            // 
            label36.BackColor = System.Drawing.Color.Navy;
            label36.Dock = DockStyle.Fill;
            label36.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            label36.ForeColor = System.Drawing.Color.White;
            label36.Location = new System.Drawing.Point(416, 0);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(55, 37);
            label36.TabIndex = 19;
            label36.Text = "14-15";
            label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            label35.BackColor = System.Drawing.Color.Navy;
            label35.Dock = DockStyle.Fill;
            label35.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            label35.ForeColor = System.Drawing.Color.White;
            label35.Location = new System.Drawing.Point(360, 0);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(50, 37);
            label35.TabIndex = 18;
            label35.Text = "11-13";
            label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            label34.BackColor = System.Drawing.Color.Navy;
            label34.Dock = DockStyle.Fill;
            label34.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            label34.ForeColor = System.Drawing.Color.White;
            label34.Location = new System.Drawing.Point(304, 0);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(50, 37);
            label34.TabIndex = 17;
            label34.Text = "8-10";
            label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            label33.BackColor = System.Drawing.Color.Navy;
            label33.Dock = DockStyle.Fill;
            label33.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            label33.ForeColor = System.Drawing.Color.White;
            label33.Location = new System.Drawing.Point(248, 0);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(50, 37);
            label33.TabIndex = 16;
            label33.Text = "5-7";
            label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            label32.BackColor = System.Drawing.Color.Navy;
            label32.Dock = DockStyle.Fill;
            label32.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            label32.ForeColor = System.Drawing.Color.White;
            label32.Location = new System.Drawing.Point(192, 0);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(50, 37);
            label32.TabIndex = 15;
            label32.Text = "3-4";
            label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            label31.BackColor = System.Drawing.Color.Navy;
            label31.Dock = DockStyle.Fill;
            label31.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            label31.ForeColor = System.Drawing.Color.White;
            label31.Location = new System.Drawing.Point(3, 0);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(183, 37);
            label31.TabIndex = 14;
            label31.Text = "SEVERIDADE";
            label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            label30.BackColor = System.Drawing.Color.White;
            label30.BorderStyle = BorderStyle.FixedSingle;
            label30.Dock = DockStyle.Top;
            label30.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label30.ForeColor = System.Drawing.Color.Black;
            label30.Location = new System.Drawing.Point(0, 81);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(474, 31);
            label30.TabIndex = 13;
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel49
            // 
            panel49.Controls.Add(label27);
            panel49.Controls.Add(label28);
            panel49.Controls.Add(label29);
            panel49.Dock = DockStyle.Top;
            panel49.Location = new System.Drawing.Point(0, 50);
            panel49.Name = "panel49";
            panel49.Size = new System.Drawing.Size(474, 31);
            panel49.TabIndex = 10;
            // 
            // label27
            // 
            label27.BackColor = System.Drawing.Color.White;
            label27.BorderStyle = BorderStyle.FixedSingle;
            label27.Dock = DockStyle.Fill;
            label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            label27.ForeColor = System.Drawing.Color.Black;
            label27.Location = new System.Drawing.Point(148, 0);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(139, 31);
            label27.TabIndex = 14;
            label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            label28.BackColor = System.Drawing.Color.White;
            label28.BorderStyle = BorderStyle.FixedSingle;
            label28.Dock = DockStyle.Right;
            label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            label28.ForeColor = System.Drawing.Color.Black;
            label28.Location = new System.Drawing.Point(287, 0);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(187, 31);
            label28.TabIndex = 13;
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            label29.BackColor = System.Drawing.Color.White;
            label29.BorderStyle = BorderStyle.FixedSingle;
            label29.Dock = DockStyle.Left;
            label29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            label29.ForeColor = System.Drawing.Color.Black;
            label29.Location = new System.Drawing.Point(0, 0);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(148, 31);
            label29.TabIndex = 12;
            label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel48
            // 
            panel48.Controls.Add(label26);
            panel48.Controls.Add(label25);
            panel48.Controls.Add(label24);
            panel48.Dock = DockStyle.Top;
            panel48.Location = new System.Drawing.Point(0, 30);
            panel48.Name = "panel48";
            panel48.Size = new System.Drawing.Size(474, 20);
            panel48.TabIndex = 9;
            // 
            // label26
            // 
            label26.BackColor = System.Drawing.Color.Gray;
            label26.BorderStyle = BorderStyle.FixedSingle;
            label26.Dock = DockStyle.Fill;
            label26.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            label26.ForeColor = System.Drawing.Color.White;
            label26.Location = new System.Drawing.Point(148, 0);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(139, 20);
            label26.TabIndex = 11;
            label26.Text = "PROBABILIDADE";
            label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            label25.BackColor = System.Drawing.Color.Gray;
            label25.BorderStyle = BorderStyle.FixedSingle;
            label25.Dock = DockStyle.Right;
            label25.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            label25.ForeColor = System.Drawing.Color.White;
            label25.Location = new System.Drawing.Point(287, 0);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(187, 20);
            label25.TabIndex = 10;
            label25.Text = "CAPACIDADE DE EVITAR";
            label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            label24.BackColor = System.Drawing.Color.Gray;
            label24.BorderStyle = BorderStyle.FixedSingle;
            label24.Dock = DockStyle.Left;
            label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            label24.ForeColor = System.Drawing.Color.White;
            label24.Location = new System.Drawing.Point(0, 0);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(148, 20);
            label24.TabIndex = 9;
            label24.Text = "FREQUÊNCIA";
            label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            label23.BackColor = System.Drawing.Color.Navy;
            label23.Dock = DockStyle.Top;
            label23.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label23.ForeColor = System.Drawing.Color.White;
            label23.Location = new System.Drawing.Point(0, 0);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(474, 30);
            label23.TabIndex = 8;
            label23.Text = "SIL";
            label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel56
            // 
            panel56.BorderStyle = BorderStyle.FixedSingle;
            panel56.Controls.Add(btn_copiadupla);
            panel56.Controls.Add(btn_limpar);
            panel56.Controls.Add(simpleButton1);
            panel56.Controls.Add(simpleButton2);
            panel56.Controls.Add(groupControl7);
            panel56.Controls.Add(groupControl6);
            panel56.Controls.Add(groupControl5);
            panel56.Controls.Add(panel46);
            panel56.Dock = DockStyle.Left;
            panel56.Location = new System.Drawing.Point(0, 0);
            panel56.Name = "panel56";
            panel56.Padding = new Padding(10, 0, 0, 10);
            panel56.Size = new System.Drawing.Size(384, 629);
            panel56.TabIndex = 5;
            // 
            // btn_copiadupla
            // 
            btn_copiadupla.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_copiadupla.ImageOptions.Image");
            btn_copiadupla.Location = new System.Drawing.Point(334, 258);
            btn_copiadupla.Name = "btn_copiadupla";
            btn_copiadupla.Size = new System.Drawing.Size(42, 22);
            btn_copiadupla.TabIndex = 79;
            btn_copiadupla.Text = "CC";
            // 
            // btn_limpar
            // 
            btn_limpar.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btn_limpar.ImageOptions.Image");
            btn_limpar.Location = new System.Drawing.Point(134, 258);
            btn_limpar.Name = "btn_limpar";
            btn_limpar.Size = new System.Drawing.Size(57, 22);
            btn_limpar.TabIndex = 77;
            btn_limpar.Text = "Limpar";
            // 
            // simpleButton1
            // 
            simpleButton1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButton1.ImageOptions.Image");
            simpleButton1.Location = new System.Drawing.Point(72, 258);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(57, 22);
            simpleButton1.TabIndex = 76;
            simpleButton1.Text = "Salvar";
            // 
            // simpleButton2
            // 
            simpleButton2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButton2.ImageOptions.Image");
            simpleButton2.Location = new System.Drawing.Point(10, 258);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new System.Drawing.Size(57, 22);
            simpleButton2.TabIndex = 75;
            simpleButton2.Text = "Copiar";
            // 
            // groupControl7
            // 
            groupControl7.BorderStyle = BorderStyles.Simple;
            groupControl7.Controls.Add(p2);
            groupControl7.Controls.Add(p1);
            groupControl7.Dock = DockStyle.Top;
            groupControl7.Location = new System.Drawing.Point(10, 165);
            groupControl7.Name = "groupControl7";
            groupControl7.Size = new System.Drawing.Size(372, 90);
            groupControl7.TabIndex = 74;
            groupControl7.Text = "Possibilidade de evitar o perigo";
            // 
            // p2
            // 
            p2.Location = new System.Drawing.Point(6, 55);
            p2.Name = "p2";
            p2.Size = new System.Drawing.Size(410, 25);
            p2.TabIndex = 15;
            p2.TabStop = true;
            p2.Text = "P2 - Quase nunca possível";
            p2.UseVisualStyleBackColor = true;
            // 
            // p1
            // 
            p1.Location = new System.Drawing.Point(6, 30);
            p1.Name = "p1";
            p1.Size = new System.Drawing.Size(387, 25);
            p1.TabIndex = 14;
            p1.TabStop = true;
            p1.Text = "P1 - Possível sob condições específicas";
            p1.UseVisualStyleBackColor = true;
            // 
            // groupControl6
            // 
            groupControl6.BorderStyle = BorderStyles.Simple;
            groupControl6.Controls.Add(f2);
            groupControl6.Controls.Add(f1);
            groupControl6.Dock = DockStyle.Top;
            groupControl6.Location = new System.Drawing.Point(10, 75);
            groupControl6.Name = "groupControl6";
            groupControl6.Size = new System.Drawing.Size(372, 90);
            groupControl6.TabIndex = 73;
            groupControl6.Text = "Frequência e/ou tempo de exposição ao perigo";
            // 
            // f2
            // 
            f2.Location = new System.Drawing.Point(6, 55);
            f2.Name = "f2";
            f2.Size = new System.Drawing.Size(410, 25);
            f2.TabIndex = 15;
            f2.TabStop = true;
            f2.Text = "F2 - Frequente a contínuo e/ou tempo de exposição longo";
            f2.UseVisualStyleBackColor = true;
            // 
            // f1
            // 
            f1.Location = new System.Drawing.Point(6, 30);
            f1.Name = "f1";
            f1.Size = new System.Drawing.Size(387, 25);
            f1.TabIndex = 14;
            f1.TabStop = true;
            f1.Text = "F1 - Raro a relativamente frequente e/ou baixo tempo de exposição";
            f1.UseVisualStyleBackColor = true;
            // 
            // groupControl5
            // 
            groupControl5.BorderStyle = BorderStyles.Simple;
            groupControl5.Controls.Add(s2);
            groupControl5.Controls.Add(s1);
            groupControl5.Dock = DockStyle.Top;
            groupControl5.Location = new System.Drawing.Point(10, 0);
            groupControl5.Name = "groupControl5";
            groupControl5.Size = new System.Drawing.Size(372, 75);
            groupControl5.TabIndex = 72;
            groupControl5.Text = "Severidade do ferimento";
            // 
            // s2
            // 
            s2.Location = new System.Drawing.Point(6, 50);
            s2.Name = "s2";
            s2.Size = new System.Drawing.Size(410, 25);
            s2.TabIndex = 15;
            s2.TabStop = true;
            s2.Text = "S2 - Ferimento sério (normalmente irreversível, incluindo morte)";
            s2.UseVisualStyleBackColor = true;
            // 
            // s1
            // 
            s1.Location = new System.Drawing.Point(6, 25);
            s1.Name = "s1";
            s1.Size = new System.Drawing.Size(387, 25);
            s1.TabIndex = 14;
            s1.TabStop = true;
            s1.Text = "S1 - Ferimento leve (normalmente reversível)";
            s1.UseVisualStyleBackColor = true;
            // 
            // panel46
            // 
            panel46.BackColor = System.Drawing.Color.White;
            panel46.BorderStyle = BorderStyle.FixedSingle;
            panel46.Controls.Add(panel41);
            panel46.Controls.Add(panel34);
            panel46.Controls.Add(panel18);
            panel46.Controls.Add(panel17);
            panel46.Controls.Add(panel235);
            panel46.Controls.Add(panel7);
            panel46.Controls.Add(panel8);
            panel46.Controls.Add(panel21);
            panel46.Controls.Add(panel24);
            panel46.Controls.Add(panel14);
            panel46.Controls.Add(panel11);
            panel46.Controls.Add(panel42);
            panel46.Controls.Add(panel43);
            panel46.Controls.Add(panel26);
            panel46.Controls.Add(panel25);
            panel46.Controls.Add(panel35);
            panel46.Controls.Add(panel36);
            panel46.Controls.Add(panel61);
            panel46.Controls.Add(panel57);
            panel46.Controls.Add(panel58);
            panel46.Controls.Add(panel60);
            panel46.Controls.Add(panel54);
            panel46.Controls.Add(panel55);
            panel46.Controls.Add(panel53);
            panel46.Controls.Add(panel51);
            panel46.Controls.Add(label22);
            panel46.Controls.Add(panel3);
            panel46.Controls.Add(label21);
            panel46.Controls.Add(panel4);
            panel46.Controls.Add(label20);
            panel46.Controls.Add(panel5);
            panel46.Controls.Add(label19);
            panel46.Controls.Add(label17);
            panel46.Controls.Add(panel241);
            panel46.Controls.Add(label18);
            panel46.Controls.Add(panel9);
            panel46.Controls.Add(panel15);
            panel46.Controls.Add(panel19);
            panel46.Controls.Add(panel22);
            panel46.Controls.Add(panel39);
            panel46.Controls.Add(panel44);
            panel46.Controls.Add(panel27);
            panel46.Controls.Add(panel29);
            panel46.Controls.Add(panel12);
            panel46.Controls.Add(panel37);
            panel46.Controls.Add(panel31);
            panel46.Controls.Add(panel32);
            panel46.Dock = DockStyle.Bottom;
            panel46.Location = new System.Drawing.Point(10, 283);
            panel46.Name = "panel46";
            panel46.Size = new System.Drawing.Size(372, 334);
            panel46.TabIndex = 71;
            // 
            // panel41
            // 
            panel41.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel41.Location = new System.Drawing.Point(155, 237);
            panel41.Name = "panel41";
            panel41.Size = new System.Drawing.Size(25, 4);
            panel41.TabIndex = 101;
            // 
            // panel34
            // 
            panel34.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel34.Location = new System.Drawing.Point(155, 183);
            panel34.Name = "panel34";
            panel34.Size = new System.Drawing.Size(25, 4);
            panel34.TabIndex = 100;
            // 
            // panel18
            // 
            panel18.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel18.Location = new System.Drawing.Point(82, 214);
            panel18.Name = "panel18";
            panel18.Size = new System.Drawing.Size(24, 4);
            panel18.TabIndex = 97;
            // 
            // panel17
            // 
            panel17.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel17.Location = new System.Drawing.Point(155, 103);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(25, 4);
            panel17.TabIndex = 93;
            // 
            // panel235
            // 
            panel235.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel235.Location = new System.Drawing.Point(81, 80);
            panel235.Name = "panel235";
            panel235.Size = new System.Drawing.Size(26, 4);
            panel235.TabIndex = 95;
            // 
            // panel7
            // 
            panel7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel7.Location = new System.Drawing.Point(103, 49);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(20, 4);
            panel7.TabIndex = 24;
            // 
            // panel8
            // 
            panel8.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel8.Location = new System.Drawing.Point(103, 103);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(20, 4);
            panel8.TabIndex = 25;
            // 
            // panel21
            // 
            panel21.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel21.Location = new System.Drawing.Point(103, 183);
            panel21.Name = "panel21";
            panel21.Size = new System.Drawing.Size(20, 4);
            panel21.TabIndex = 26;
            // 
            // panel24
            // 
            panel24.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel24.Location = new System.Drawing.Point(103, 237);
            panel24.Name = "panel24";
            panel24.Size = new System.Drawing.Size(20, 4);
            panel24.TabIndex = 27;
            // 
            // panel14
            // 
            panel14.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel14.Location = new System.Drawing.Point(176, 38);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(20, 4);
            panel14.TabIndex = 79;
            // 
            // panel11
            // 
            panel11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel11.Location = new System.Drawing.Point(176, 63);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(20, 4);
            panel11.TabIndex = 80;
            // 
            // panel42
            // 
            panel42.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel42.Location = new System.Drawing.Point(176, 250);
            panel42.Name = "panel42";
            panel42.Size = new System.Drawing.Size(20, 4);
            panel42.TabIndex = 86;
            // 
            // panel43
            // 
            panel43.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel43.Location = new System.Drawing.Point(176, 223);
            panel43.Name = "panel43";
            panel43.Size = new System.Drawing.Size(20, 4);
            panel43.TabIndex = 85;
            // 
            // panel26
            // 
            panel26.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel26.Location = new System.Drawing.Point(176, 91);
            panel26.Name = "panel26";
            panel26.Size = new System.Drawing.Size(20, 4);
            panel26.TabIndex = 81;
            // 
            // panel25
            // 
            panel25.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel25.Location = new System.Drawing.Point(176, 116);
            panel25.Name = "panel25";
            panel25.Size = new System.Drawing.Size(20, 4);
            panel25.TabIndex = 82;
            // 
            // panel35
            // 
            panel35.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel35.Location = new System.Drawing.Point(176, 197);
            panel35.Name = "panel35";
            panel35.Size = new System.Drawing.Size(20, 4);
            panel35.TabIndex = 84;
            // 
            // panel36
            // 
            panel36.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel36.Location = new System.Drawing.Point(176, 170);
            panel36.Name = "panel36";
            panel36.Size = new System.Drawing.Size(20, 4);
            panel36.TabIndex = 83;
            // 
            // panel61
            // 
            panel61.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel61.Location = new System.Drawing.Point(230, 172);
            panel61.Name = "panel61";
            panel61.Size = new System.Drawing.Size(20, 4);
            panel61.TabIndex = 78;
            // 
            // panel57
            // 
            panel57.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel57.Location = new System.Drawing.Point(230, 225);
            panel57.Name = "panel57";
            panel57.Size = new System.Drawing.Size(20, 4);
            panel57.TabIndex = 77;
            // 
            // panel58
            // 
            panel58.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel58.Location = new System.Drawing.Point(230, 252);
            panel58.Name = "panel58";
            panel58.Size = new System.Drawing.Size(20, 4);
            panel58.TabIndex = 76;
            // 
            // panel60
            // 
            panel60.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel60.Location = new System.Drawing.Point(230, 199);
            panel60.Name = "panel60";
            panel60.Size = new System.Drawing.Size(20, 4);
            panel60.TabIndex = 75;
            // 
            // panel54
            // 
            panel54.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel54.Location = new System.Drawing.Point(230, 118);
            panel54.Name = "panel54";
            panel54.Size = new System.Drawing.Size(20, 4);
            panel54.TabIndex = 73;
            // 
            // panel55
            // 
            panel55.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel55.Location = new System.Drawing.Point(230, 91);
            panel55.Name = "panel55";
            panel55.Size = new System.Drawing.Size(20, 4);
            panel55.TabIndex = 72;
            // 
            // panel53
            // 
            panel53.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel53.Location = new System.Drawing.Point(230, 65);
            panel53.Name = "panel53";
            panel53.Size = new System.Drawing.Size(20, 4);
            panel53.TabIndex = 57;
            // 
            // panel51
            // 
            panel51.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel51.Location = new System.Drawing.Point(230, 38);
            panel51.Name = "panel51";
            panel51.Size = new System.Drawing.Size(20, 4);
            panel51.TabIndex = 71;
            // 
            // label22
            // 
            label22.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            label22.Dock = DockStyle.Bottom;
            label22.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            label22.ForeColor = System.Drawing.Color.Black;
            label22.Location = new System.Drawing.Point(0, 300);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(370, 32);
            label22.TabIndex = 70;
            label22.Text = "Resultado PLr: c";
            label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.Gray;
            panel3.Controls.Add(label2);
            panel3.Controls.Add(lbl_s2);
            panel3.Controls.Add(lbl_s1);
            panel3.Location = new System.Drawing.Point(44, 8);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(43, 290);
            panel3.TabIndex = 4;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            label2.Location = new System.Drawing.Point(10, 263);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(26, 27);
            label2.TabIndex = 11;
            label2.Text = "S";
            // 
            // lbl_s2
            // 
            lbl_s2.AutoSize = true;
            lbl_s2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s2.ForeColor = System.Drawing.Color.White;
            lbl_s2.Location = new System.Drawing.Point(5, 195);
            lbl_s2.Name = "lbl_s2";
            lbl_s2.Size = new System.Drawing.Size(34, 23);
            lbl_s2.TabIndex = 10;
            lbl_s2.Text = "S2";
            // 
            // lbl_s1
            // 
            lbl_s1.AutoSize = true;
            lbl_s1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s1.ForeColor = System.Drawing.Color.White;
            lbl_s1.Location = new System.Drawing.Point(5, 63);
            lbl_s1.Name = "lbl_s1";
            lbl_s1.Size = new System.Drawing.Size(34, 23);
            lbl_s1.TabIndex = 9;
            lbl_s1.Text = "S1";
            // 
            // label21
            // 
            label21.BackColor = System.Drawing.Color.Red;
            label21.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            label21.ForeColor = System.Drawing.Color.Black;
            label21.Location = new System.Drawing.Point(250, 234);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(72, 37);
            label21.TabIndex = 69;
            label21.Text = "e";
            label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.Silver;
            panel4.Controls.Add(lbl_s2f2);
            panel4.Controls.Add(lbl_s2f1);
            panel4.Controls.Add(label3);
            panel4.Controls.Add(lbl_s1f2);
            panel4.Controls.Add(lbl_s1f1);
            panel4.Location = new System.Drawing.Point(117, 8);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(43, 290);
            panel4.TabIndex = 12;
            // 
            // lbl_s2f2
            // 
            lbl_s2f2.AutoSize = true;
            lbl_s2f2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s2f2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s2f2.ForeColor = System.Drawing.Color.White;
            lbl_s2f2.Location = new System.Drawing.Point(5, 221);
            lbl_s2f2.Name = "lbl_s2f2";
            lbl_s2f2.Size = new System.Drawing.Size(33, 23);
            lbl_s2f2.TabIndex = 12;
            lbl_s2f2.Text = "F2";
            // 
            // lbl_s2f1
            // 
            lbl_s2f1.AutoSize = true;
            lbl_s2f1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s2f1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s2f1.ForeColor = System.Drawing.Color.White;
            lbl_s2f1.Location = new System.Drawing.Point(5, 165);
            lbl_s2f1.Name = "lbl_s2f1";
            lbl_s2f1.Size = new System.Drawing.Size(33, 23);
            lbl_s2f1.TabIndex = 13;
            lbl_s2f1.Text = "F1";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            label3.Location = new System.Drawing.Point(9, 263);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(25, 27);
            label3.TabIndex = 11;
            label3.Text = "F";
            // 
            // lbl_s1f2
            // 
            lbl_s1f2.AutoSize = true;
            lbl_s1f2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s1f2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s1f2.ForeColor = System.Drawing.Color.White;
            lbl_s1f2.Location = new System.Drawing.Point(5, 88);
            lbl_s1f2.Name = "lbl_s1f2";
            lbl_s1f2.Size = new System.Drawing.Size(33, 23);
            lbl_s1f2.TabIndex = 9;
            lbl_s1f2.Text = "F2";
            // 
            // lbl_s1f1
            // 
            lbl_s1f1.AutoSize = true;
            lbl_s1f1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s1f1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s1f1.ForeColor = System.Drawing.Color.White;
            lbl_s1f1.Location = new System.Drawing.Point(5, 32);
            lbl_s1f1.Name = "lbl_s1f1";
            lbl_s1f1.Size = new System.Drawing.Size(33, 23);
            lbl_s1f1.TabIndex = 9;
            lbl_s1f1.Text = "F1";
            // 
            // label20
            // 
            label20.BackColor = System.Drawing.Color.Goldenrod;
            label20.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            label20.ForeColor = System.Drawing.Color.Black;
            label20.Location = new System.Drawing.Point(250, 181);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(72, 55);
            label20.TabIndex = 69;
            label20.Text = "d";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel5.Controls.Add(lbl_s1f1p2);
            panel5.Controls.Add(lbl_s1f2p2);
            panel5.Controls.Add(lbl_s2f2p2);
            panel5.Controls.Add(lbl_s1f1p1);
            panel5.Controls.Add(lbl_s1f2p1);
            panel5.Controls.Add(lbl_s2f2p1);
            panel5.Controls.Add(label10);
            panel5.Controls.Add(lbl_s2f1p2);
            panel5.Controls.Add(lbl_s2f1p1);
            panel5.Location = new System.Drawing.Point(191, 8);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(43, 290);
            panel5.TabIndex = 13;
            // 
            // lbl_s1f1p2
            // 
            lbl_s1f1p2.AutoSize = true;
            lbl_s1f1p2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s1f1p2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s1f1p2.ForeColor = System.Drawing.Color.White;
            lbl_s1f1p2.Location = new System.Drawing.Point(5, 43);
            lbl_s1f1p2.Name = "lbl_s1f1p2";
            lbl_s1f1p2.Size = new System.Drawing.Size(34, 23);
            lbl_s1f1p2.TabIndex = 12;
            lbl_s1f1p2.Text = "P2";
            // 
            // lbl_s1f2p2
            // 
            lbl_s1f2p2.AutoSize = true;
            lbl_s1f2p2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s1f2p2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s1f2p2.ForeColor = System.Drawing.Color.White;
            lbl_s1f2p2.Location = new System.Drawing.Point(5, 99);
            lbl_s1f2p2.Name = "lbl_s1f2p2";
            lbl_s1f2p2.Size = new System.Drawing.Size(34, 23);
            lbl_s1f2p2.TabIndex = 12;
            lbl_s1f2p2.Text = "P2";
            // 
            // lbl_s2f2p2
            // 
            lbl_s2f2p2.AutoSize = true;
            lbl_s2f2p2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s2f2p2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s2f2p2.ForeColor = System.Drawing.Color.White;
            lbl_s2f2p2.Location = new System.Drawing.Point(5, 234);
            lbl_s2f2p2.Name = "lbl_s2f2p2";
            lbl_s2f2p2.Size = new System.Drawing.Size(34, 23);
            lbl_s2f2p2.TabIndex = 12;
            lbl_s2f2p2.Text = "P2";
            // 
            // lbl_s1f1p1
            // 
            lbl_s1f1p1.AutoSize = true;
            lbl_s1f1p1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s1f1p1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s1f1p1.ForeColor = System.Drawing.Color.White;
            lbl_s1f1p1.Location = new System.Drawing.Point(5, 18);
            lbl_s1f1p1.Name = "lbl_s1f1p1";
            lbl_s1f1p1.Size = new System.Drawing.Size(34, 23);
            lbl_s1f1p1.TabIndex = 13;
            lbl_s1f1p1.Text = "P1";
            // 
            // lbl_s1f2p1
            // 
            lbl_s1f2p1.AutoSize = true;
            lbl_s1f2p1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s1f2p1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s1f2p1.ForeColor = System.Drawing.Color.White;
            lbl_s1f2p1.Location = new System.Drawing.Point(5, 72);
            lbl_s1f2p1.Name = "lbl_s1f2p1";
            lbl_s1f2p1.Size = new System.Drawing.Size(34, 23);
            lbl_s1f2p1.TabIndex = 13;
            lbl_s1f2p1.Text = "P1";
            // 
            // lbl_s2f2p1
            // 
            lbl_s2f2p1.AutoSize = true;
            lbl_s2f2p1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s2f2p1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s2f2p1.ForeColor = System.Drawing.Color.White;
            lbl_s2f2p1.Location = new System.Drawing.Point(5, 206);
            lbl_s2f2p1.Name = "lbl_s2f2p1";
            lbl_s2f2p1.Size = new System.Drawing.Size(34, 23);
            lbl_s2f2p1.TabIndex = 13;
            lbl_s2f2p1.Text = "P1";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            label10.Location = new System.Drawing.Point(9, 263);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(26, 27);
            label10.TabIndex = 11;
            label10.Text = "P";
            // 
            // lbl_s2f1p2
            // 
            lbl_s2f1p2.AutoSize = true;
            lbl_s2f1p2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s2f1p2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s2f1p2.ForeColor = System.Drawing.Color.White;
            lbl_s2f1p2.Location = new System.Drawing.Point(5, 180);
            lbl_s2f1p2.Name = "lbl_s2f1p2";
            lbl_s2f1p2.Size = new System.Drawing.Size(34, 23);
            lbl_s2f1p2.TabIndex = 9;
            lbl_s2f1p2.Text = "P2";
            // 
            // lbl_s2f1p1
            // 
            lbl_s2f1p1.AutoSize = true;
            lbl_s2f1p1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lbl_s2f1p1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lbl_s2f1p1.ForeColor = System.Drawing.Color.White;
            lbl_s2f1p1.Location = new System.Drawing.Point(5, 152);
            lbl_s2f1p1.Name = "lbl_s2f1p1";
            lbl_s2f1p1.Size = new System.Drawing.Size(34, 23);
            lbl_s2f1p1.TabIndex = 9;
            lbl_s2f1p1.Text = "P1";
            // 
            // label19
            // 
            label19.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label19.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            label19.ForeColor = System.Drawing.Color.Black;
            label19.Location = new System.Drawing.Point(250, 105);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(72, 76);
            label19.TabIndex = 69;
            label19.Text = "c";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            label17.BackColor = System.Drawing.Color.Yellow;
            label17.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            label17.ForeColor = System.Drawing.Color.Black;
            label17.Location = new System.Drawing.Point(250, 52);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(72, 53);
            label17.TabIndex = 69;
            label17.Text = "b";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel241
            // 
            panel241.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel241.Location = new System.Drawing.Point(103, 49);
            panel241.Name = "panel241";
            panel241.Size = new System.Drawing.Size(4, 31);
            panel241.TabIndex = 15;
            // 
            // label18
            // 
            label18.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            label18.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            label18.ForeColor = System.Drawing.Color.Black;
            label18.Location = new System.Drawing.Point(250, 8);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(72, 44);
            label18.TabIndex = 69;
            label18.Text = "a";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel9
            // 
            panel9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel9.Location = new System.Drawing.Point(103, 84);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(4, 23);
            panel9.TabIndex = 17;
            // 
            // panel15
            // 
            panel15.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel15.Location = new System.Drawing.Point(176, 42);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(4, 7);
            panel15.TabIndex = 20;
            // 
            // panel19
            // 
            panel19.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel19.Location = new System.Drawing.Point(102, 183);
            panel19.Name = "panel19";
            panel19.Size = new System.Drawing.Size(4, 31);
            panel19.TabIndex = 20;
            // 
            // panel22
            // 
            panel22.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel22.Location = new System.Drawing.Point(102, 218);
            panel22.Name = "panel22";
            panel22.Size = new System.Drawing.Size(4, 22);
            panel22.TabIndex = 22;
            // 
            // panel39
            // 
            panel39.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel39.Location = new System.Drawing.Point(176, 241);
            panel39.Name = "panel39";
            panel39.Size = new System.Drawing.Size(4, 12);
            panel39.TabIndex = 44;
            // 
            // panel44
            // 
            panel44.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel44.Location = new System.Drawing.Point(176, 227);
            panel44.Name = "panel44";
            panel44.Size = new System.Drawing.Size(4, 10);
            panel44.TabIndex = 40;
            // 
            // panel27
            // 
            panel27.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel27.Location = new System.Drawing.Point(176, 93);
            panel27.Name = "panel27";
            panel27.Size = new System.Drawing.Size(4, 10);
            panel27.TabIndex = 30;
            // 
            // panel29
            // 
            panel29.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel29.Location = new System.Drawing.Point(176, 187);
            panel29.Name = "panel29";
            panel29.Size = new System.Drawing.Size(4, 14);
            panel29.TabIndex = 39;
            // 
            // panel12
            // 
            panel12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel12.Location = new System.Drawing.Point(176, 107);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(4, 12);
            panel12.TabIndex = 34;
            // 
            // panel37
            // 
            panel37.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel37.Location = new System.Drawing.Point(176, 174);
            panel37.Name = "panel37";
            panel37.Size = new System.Drawing.Size(4, 9);
            panel37.TabIndex = 35;
            // 
            // panel31
            // 
            panel31.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel31.Location = new System.Drawing.Point(155, 49);
            panel31.Name = "panel31";
            panel31.Size = new System.Drawing.Size(25, 4);
            panel31.TabIndex = 103;
            // 
            // panel32
            // 
            panel32.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel32.Location = new System.Drawing.Point(176, 53);
            panel32.Name = "panel32";
            panel32.Size = new System.Drawing.Size(4, 14);
            panel32.TabIndex = 29;
            // 
            // statusStrip2
            // 
            statusStrip2.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel2 });
            statusStrip2.Location = new System.Drawing.Point(0, 665);
            statusStrip2.Name = "statusStrip2";
            statusStrip2.Size = new System.Drawing.Size(878, 22);
            statusStrip2.TabIndex = 7;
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
            btnImprimir.Location = new System.Drawing.Point(22, 258);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new System.Drawing.Size(75, 23);
            btnImprimir.TabIndex = 79;
            btnImprimir.Text = "simpleButton4";
            // 
            // FormApp_nr12_sil_plr
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(878, 687);
            Controls.Add(statusStrip1);
            Controls.Add(statusStrip2);
            Controls.Add(panel1);
            Controls.Add(menuStrip1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            IconOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("FormApp_nr12_sil_plr.IconOptions.SvgImage");
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormApp_nr12_sil_plr";
            Text = "SIL e PLr";
            Load += FormApp_nr12_sil_plr_Load;
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel50.ResumeLayout(false);
            panel52.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl4).EndInit();
            groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            panel47.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            table_linha1.ResumeLayout(false);
            panel49.ResumeLayout(false);
            panel48.ResumeLayout(false);
            panel56.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl7).EndInit();
            groupControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl6).EndInit();
            groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl5).EndInit();
            groupControl5.ResumeLayout(false);
            panel46.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            statusStrip2.ResumeLayout(false);
            statusStrip2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
