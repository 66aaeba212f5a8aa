/*
 * Builds the form's layout: two tabs of inputs, read-only memos and buttons, with every spin
 * editor capped at 10000.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gestao.Controls;
using DevExpress.XtraEditors;
using Gestao.Properties;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_dist_seg : XtraForm
    {
        /// <summary>
        /// Layout stays suspended until all properties are set, which avoids repeated relayouts.
        /// </summary>
        private void InitializeComponent()
        {
            tabDistSeg = new System.Windows.Forms.TabControl();
            tabPageSobreProtecao = new System.Windows.Forms.TabPage();
            plotCotas1 = new Gestao.Controls.PlotCotas();
            gbModo = new System.Windows.Forms.GroupBox();
            rbSolveHh = new System.Windows.Forms.RadioButton();
            rbSolveSh = new System.Windows.Forms.RadioButton();
            rbSolveHps = new System.Windows.Forms.RadioButton();
            gbCampos = new System.Windows.Forms.GroupBox();
            memoCalculo_protecao_fixa = new DevExpress.XtraEditors.MemoEdit();
            nudSh = new DevExpress.XtraEditors.SpinEdit();
            nudHps = new DevExpress.XtraEditors.SpinEdit();
            nudHh = new DevExpress.XtraEditors.SpinEdit();
            labelSh = new System.Windows.Forms.Label();
            labelHps = new System.Windows.Forms.Label();
            labelHh = new System.Windows.Forms.Label();
            lblTabela2 = new System.Windows.Forms.Label();
            commandBar = new System.Windows.Forms.Panel();
            btn_copia_grafico = new DevExpress.XtraEditors.SimpleButton();
            btnLimpar = new DevExpress.XtraEditors.SimpleButton();
            btnCopiarMCProtecaoFixa = new DevExpress.XtraEditors.SimpleButton();
            tabAberturaRegular = new System.Windows.Forms.TabPage();
            btnProtecaoFixa = new DevExpress.XtraEditors.SimpleButton();
            btn_copiarmc = new DevExpress.XtraEditors.SimpleButton();
            btn_copiar = new DevExpress.XtraEditors.SimpleButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            picAberturaTipo = new System.Windows.Forms.PictureBox();
            btn_limpar = new DevExpress.XtraEditors.SimpleButton();
            chkNotaAFenda = new DevExpress.XtraEditors.CheckEdit();
            nudDistanciaD = new DevExpress.XtraEditors.SpinEdit();
            lblD = new System.Windows.Forms.Label();
            lblGrupo = new System.Windows.Forms.Label();
            lblTipo = new System.Windows.Forms.Label();
            cmbAberturaTipo = new DevExpress.XtraEditors.ComboBoxEdit();
            memo_fenda = new DevExpress.XtraEditors.MemoEdit();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            statusStrip2 = new System.Windows.Forms.StatusStrip();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            menuVideo = new System.Windows.Forms.ToolStripMenuItem();

            tabDistSeg.SuspendLayout();
            tabPageSobreProtecao.SuspendLayout();
            gbModo.SuspendLayout();
            gbCampos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memoCalculo_protecao_fixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudSh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudHps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudHh.Properties)).BeginInit();
            commandBar.SuspendLayout();
            tabAberturaRegular.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picAberturaTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkNotaAFenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nudDistanciaD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cmbAberturaTipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memo_fenda.Properties)).BeginInit();
            menuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.tabDistSeg.Controls.Add(this.tabPageSobreProtecao);
            this.tabDistSeg.Controls.Add(this.tabAberturaRegular);
            this.tabDistSeg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDistSeg.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tabDistSeg.Location = new System.Drawing.Point(0, 24);
            this.tabDistSeg.Name = "tabDistSeg";
            this.tabDistSeg.SelectedIndex = 0;
            this.tabDistSeg.Size = new System.Drawing.Size(984, 493);
            this.tabDistSeg.TabIndex = 0;
            //
            // tabPageSobreProtecao
            //
            this.tabPageSobreProtecao.AutoScroll = true;
            this.tabPageSobreProtecao.Controls.Add(this.plotCotas1);
            this.tabPageSobreProtecao.Controls.Add(this.gbModo);
            this.tabPageSobreProtecao.Controls.Add(this.gbCampos);
            this.tabPageSobreProtecao.Controls.Add(this.commandBar);
            this.tabPageSobreProtecao.Location = new System.Drawing.Point(4, 26);
            this.tabPageSobreProtecao.Name = "tabPageSobreProtecao";
            this.tabPageSobreProtecao.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSobreProtecao.Size = new System.Drawing.Size(976, 463);
            this.tabPageSobreProtecao.TabIndex = 0;
            this.tabPageSobreProtecao.Text = "Proteção fixa";
            this.tabPageSobreProtecao.UseVisualStyleBackColor = true;
            //
            // plotCotas1 (direita)
            //
            this.plotCotas1.BackColor = System.Drawing.Color.White;
            this.plotCotas1.Dock = System.Windows.Forms.DockStyle.Right;
            this.plotCotas1.Location = new System.Drawing.Point(474, 3);
            this.plotCotas1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.plotCotas1.Name = "plotCotas1";
            this.plotCotas1.Size = new System.Drawing.Size(499, 457);
            this.plotCotas1.TabIndex = 3;
            //
            // gbModo (topo)
            //
            this.gbModo.Controls.Add(this.rbSolveHh);
            this.gbModo.Controls.Add(this.rbSolveSh);
            this.gbModo.Controls.Add(this.rbSolveHps);
            this.gbModo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.gbModo.Location = new System.Drawing.Point(16, 16);
            this.gbModo.Name = "gbModo";
            this.gbModo.Size = new System.Drawing.Size(439, 63);
            this.gbModo.TabIndex = 0;
            this.gbModo.TabStop = false;
            this.gbModo.Text = "Modo de Cálculo";
            //
            // rbSolveHh
            //
            this.rbSolveHh.AutoSize = true;
            this.rbSolveHh.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.rbSolveHh.Location = new System.Drawing.Point(286, 30);
            this.rbSolveHh.Name = "rbSolveHh";
            this.rbSolveHh.Size = new System.Drawing.Size(127, 23);
            this.rbSolveHh.TabIndex = 2;
            this.rbSolveHh.Text = "HPS + SH → HH";
            this.rbSolveHh.UseVisualStyleBackColor = true;
            //
            // rbSolveSh
            //
            this.rbSolveSh.AutoSize = true;
            this.rbSolveSh.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.rbSolveSh.Location = new System.Drawing.Point(153, 30);
            this.rbSolveSh.Name = "rbSolveSh";
            this.rbSolveSh.Size = new System.Drawing.Size(127, 23);
            this.rbSolveSh.TabIndex = 1;
            this.rbSolveSh.Text = "HH + HPS → SH";
            this.rbSolveSh.UseVisualStyleBackColor = true;
            //
            // rbSolveHps
            //
            this.rbSolveHps.AutoSize = true;
            this.rbSolveHps.Checked = true;
            this.rbSolveHps.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.rbSolveHps.Location = new System.Drawing.Point(20, 30);
            this.rbSolveHps.Name = "rbSolveHps";
            this.rbSolveHps.Size = new System.Drawing.Size(127, 23);
            this.rbSolveHps.TabIndex = 0;
            this.rbSolveHps.TabStop = true;
            this.rbSolveHps.Text = "HH + SH → HPS";
            this.rbSolveHps.UseVisualStyleBackColor = true;
            //
            // gbCampos (meio)
            //
            this.gbCampos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCampos.Controls.Add(this.memoCalculo_protecao_fixa);
            this.gbCampos.Controls.Add(this.nudSh);
            this.gbCampos.Controls.Add(this.nudHps);
            this.gbCampos.Controls.Add(this.nudHh);
            this.gbCampos.Controls.Add(this.labelSh);
            this.gbCampos.Controls.Add(this.labelHps);
            this.gbCampos.Controls.Add(this.labelHh);
            this.gbCampos.Controls.Add(this.lblTabela2);
            this.gbCampos.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.gbCampos.Location = new System.Drawing.Point(16, 85);
            this.gbCampos.Name = "gbCampos";
            this.gbCampos.Size = new System.Drawing.Size(451, 291);
            this.gbCampos.TabIndex = 1;
            this.gbCampos.TabStop = false;
            this.gbCampos.Text = "Dados de Entrada e Memória de Cálculo";
            //
            // memoCalculo_protecao_fixa
            //
            this.memoCalculo_protecao_fixa.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.memoCalculo_protecao_fixa.EditValue = "Memória de cálculo será exibida aqui após o cálculo...";
            this.memoCalculo_protecao_fixa.Location = new System.Drawing.Point(3, 172);
            this.memoCalculo_protecao_fixa.Name = "memoCalculo_protecao_fixa";
            this.memoCalculo_protecao_fixa.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.memoCalculo_protecao_fixa.Properties.Appearance.Options.UseFont = true;
            this.memoCalculo_protecao_fixa.Properties.ReadOnly = true;
            this.memoCalculo_protecao_fixa.Size = new System.Drawing.Size(445, 116);
            this.memoCalculo_protecao_fixa.TabIndex = 8;
            //
            // nudSh
            //
            this.nudSh.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSh.Location = new System.Drawing.Point(275, 142);
            this.nudSh.Name = "nudSh";
            this.nudSh.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.nudSh.Properties.Appearance.Options.UseFont = true;
            this.nudSh.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSh.Size = new System.Drawing.Size(100, 24);
            this.nudSh.TabIndex = 7;
            //
            // nudHps
            //
            this.nudHps.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHps.Location = new System.Drawing.Point(275, 112);
            this.nudHps.Name = "nudHps";
            this.nudHps.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.nudHps.Properties.Appearance.Options.UseFont = true;
            this.nudHps.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudHps.Size = new System.Drawing.Size(100, 24);
            this.nudHps.TabIndex = 6;
            //
            // nudHh
            //
            this.nudHh.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHh.Location = new System.Drawing.Point(275, 82);
            this.nudHh.Name = "nudHh";
            this.nudHh.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.nudHh.Properties.Appearance.Options.UseFont = true;
            this.nudHh.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudHh.Size = new System.Drawing.Size(100, 24);
            this.nudHh.TabIndex = 5;
            //
            // labelSh
            //
            this.labelSh.AutoSize = true;
            this.labelSh.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelSh.Location = new System.Drawing.Point(54, 142);
            this.labelSh.Name = "labelSh";
            this.labelSh.Size = new System.Drawing.Size(194, 19);
            this.labelSh.TabIndex = 4;
            this.labelSh.Text = "SH (Distância horizontal) [mm]";
            //
            // labelHps
            //
            this.labelHps.AutoSize = true;
            this.labelHps.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelHps.Location = new System.Drawing.Point(52, 112);
            this.labelHps.Name = "labelHps";
            this.labelHps.Size = new System.Drawing.Size(196, 19);
            this.labelHps.TabIndex = 3;
            this.labelHps.Text = "HPS (Altura da proteção) [mm]";
            //
            // labelHh
            //
            this.labelHh.AutoSize = true;
            this.labelHh.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelHh.Location = new System.Drawing.Point(20, 82);
            this.labelHh.Name = "labelHh";
            this.labelHh.Size = new System.Drawing.Size(228, 19);
            this.labelHh.TabIndex = 2;
            this.labelHh.Text = "HH (Altura da zona de perigo) [mm]";
            //
            // lblTabela2
            //
            this.lblTabela2.AutoSize = true;
            this.lblTabela2.Font = new System.Drawing.Font("Segoe UI", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblTabela2.ForeColor = System.Drawing.Color.FromArgb(0, 51, 153);
            this.lblTabela2.Location = new System.Drawing.Point(20, 43);
            this.lblTabela2.Name = "lblTabela2";
            this.lblTabela2.Size = new System.Drawing.Size(382, 19);
            this.lblTabela2.TabIndex = 1;
            this.lblTabela2.Text = "Referência: Tabela 2 - Lesões graves ou alta probabilidade";
            //
            // commandBar (parte inferior)
            //
            this.commandBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Bottom)));
            this.commandBar.Controls.Add(this.btn_copia_grafico);
            this.commandBar.Controls.Add(this.btnLimpar);
            this.commandBar.Controls.Add(this.btnCopiarMCProtecaoFixa);
            this.commandBar.Location = new System.Drawing.Point(3, 393);
            this.commandBar.Name = "commandBar";
            this.commandBar.Size = new System.Drawing.Size(464, 67);
            this.commandBar.TabIndex = 2;
            //
            // btn_copia_grafico
            //
            this.btn_copia_grafico.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btn_copia_grafico.Appearance.Options.UseFont = true;
            this.btn_copia_grafico.Location = new System.Drawing.Point(310, 19);
            this.btn_copia_grafico.Name = "btn_copia_grafico";
            this.btn_copia_grafico.Size = new System.Drawing.Size(106, 35);
            this.btn_copia_grafico.TabIndex = 3;
            this.btn_copia_grafico.Text = "Copiar Gráfico";
            //
            // btnLimpar
            //
            this.btnLimpar.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnLimpar.Appearance.Options.UseFont = true;
            this.btnLimpar.Location = new System.Drawing.Point(67, 19);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(83, 35);
            this.btnLimpar.TabIndex = 1;
            this.btnLimpar.Text = "🗑️ Limpar";
            //
            // btnCopiarMCProtecaoFixa
            //
            this.btnCopiarMCProtecaoFixa.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnCopiarMCProtecaoFixa.Appearance.Options.UseFont = true;
            this.btnCopiarMCProtecaoFixa.Location = new System.Drawing.Point(175, 19);
            this.btnCopiarMCProtecaoFixa.Name = "btnCopiarMCProtecaoFixa";
            this.btnCopiarMCProtecaoFixa.Size = new System.Drawing.Size(110, 35);
            this.btnCopiarMCProtecaoFixa.TabIndex = 2;
            this.btnCopiarMCProtecaoFixa.Text = "📋 Copiar MC";
            //
            // tabAberturaRegular
            //
            this.tabAberturaRegular.Controls.Add(this.btnProtecaoFixa);
            this.tabAberturaRegular.Controls.Add(this.btn_copiarmc);
            this.tabAberturaRegular.Controls.Add(this.btn_copiar);
            this.tabAberturaRegular.Controls.Add(this.groupBox1);
            this.tabAberturaRegular.Controls.Add(this.btn_limpar);
            this.tabAberturaRegular.Controls.Add(this.chkNotaAFenda);
            this.tabAberturaRegular.Controls.Add(this.nudDistanciaD);
            this.tabAberturaRegular.Controls.Add(this.lblD);
            this.tabAberturaRegular.Controls.Add(this.lblGrupo);
            this.tabAberturaRegular.Controls.Add(this.lblTipo);
            this.tabAberturaRegular.Controls.Add(this.cmbAberturaTipo);
            this.tabAberturaRegular.Controls.Add(this.memo_fenda);
            this.tabAberturaRegular.Location = new System.Drawing.Point(4, 26);
            this.tabAberturaRegular.Name = "tabAberturaRegular";
            this.tabAberturaRegular.Padding = new System.Windows.Forms.Padding(3);
            this.tabAberturaRegular.Size = new System.Drawing.Size(976, 463);
            this.tabAberturaRegular.TabIndex = 2;
            this.tabAberturaRegular.Text = "Abertura regular";
            this.tabAberturaRegular.UseVisualStyleBackColor = true;
            //
            // btnProtecaoFixa
            //
            this.btnProtecaoFixa.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnProtecaoFixa.Appearance.Options.UseFont = true;
            this.btnProtecaoFixa.Location = new System.Drawing.Point(161, 96);
            this.btnProtecaoFixa.Name = "btnProtecaoFixa";
            this.btnProtecaoFixa.Size = new System.Drawing.Size(205, 35);
            this.btnProtecaoFixa.TabIndex = 16;
            this.btnProtecaoFixa.Text = "🔗 Usar SH da Proteção Fixa";
            this.btnProtecaoFixa.Click += new System.EventHandler(this.BtnProtecaoFixa_Click);
            //
            // btn_copiarmc
            //
            this.btn_copiarmc.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btn_copiarmc.Appearance.Options.UseFont = true;
            this.btn_copiarmc.Location = new System.Drawing.Point(241, 194);
            this.btn_copiarmc.Margin = new System.Windows.Forms.Padding(12, 8, 0, 0);
            this.btn_copiarmc.Name = "btn_copiarmc";
            this.btn_copiarmc.Size = new System.Drawing.Size(97, 35);
            this.btn_copiarmc.TabIndex = 15;
            this.btn_copiarmc.Text = "📋 Copiar MC";
            //
            // btn_copiar
            //
            this.btn_copiar.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btn_copiar.Appearance.Options.UseFont = true;
            this.btn_copiar.Location = new System.Drawing.Point(361, 194);
            this.btn_copiar.Margin = new System.Windows.Forms.Padding(12, 8, 0, 0);
            this.btn_copiar.Name = "btn_copiar";
            this.btn_copiar.Size = new System.Drawing.Size(135, 35);
            this.btn_copiar.TabIndex = 15;
            this.btn_copiar.Text = "Copiar ILustração";
            this.btn_copiar.Click += new System.EventHandler(this.btn_copiar_Click);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.picAberturaTipo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(3, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(651, 228);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Faixa Selecionada";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            //
            // pictureBox1
            //
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Location = new System.Drawing.Point(316, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(162, 204);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.DarkGray;
            this.label2.Location = new System.Drawing.Point(11, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 19);
            this.label2.TabIndex = 13;
            this.label2.Text = "Faixa:";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.DarkGray;
            this.label3.Location = new System.Drawing.Point(71, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 19);
            this.label3.TabIndex = 13;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.DarkGray;
            this.label6.Location = new System.Drawing.Point(10, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 19);
            this.label6.TabIndex = 13;
            this.label6.Text = "Parte:";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.DarkGray;
            this.label8.Location = new System.Drawing.Point(256, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 19);
            this.label8.TabIndex = 13;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.DarkGray;
            this.label4.Location = new System.Drawing.Point(3, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 19);
            this.label4.TabIndex = 13;
            this.label4.Text = "e_max:";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(71, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 19);
            this.label1.TabIndex = 13;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.DarkGray;
            this.label5.Location = new System.Drawing.Point(71, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 19);
            this.label5.TabIndex = 13;
            //
            // picAberturaTipo
            //
            this.picAberturaTipo.BackColor = System.Drawing.Color.White;
            this.picAberturaTipo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAberturaTipo.Dock = System.Windows.Forms.DockStyle.Right;
            this.picAberturaTipo.Location = new System.Drawing.Point(478, 21);
            this.picAberturaTipo.Name = "picAberturaTipo";
            this.picAberturaTipo.Size = new System.Drawing.Size(170, 204);
            this.picAberturaTipo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAberturaTipo.TabIndex = 20;
            this.picAberturaTipo.TabStop = false;
            //
            // btn_limpar
            //
            this.btn_limpar.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btn_limpar.Appearance.Options.UseFont = true;
            this.btn_limpar.Location = new System.Drawing.Point(121, 194);
            this.btn_limpar.Margin = new System.Windows.Forms.Padding(12, 8, 0, 0);
            this.btn_limpar.Name = "btn_limpar";
            this.btn_limpar.Size = new System.Drawing.Size(97, 35);
            this.btn_limpar.TabIndex = 8;
            this.btn_limpar.Text = "🗑️ Limpar";
            this.btn_limpar.Click += new System.EventHandler(this.btn_limpar_Click);
            //
            // chkNotaAFenda
            //
            this.chkNotaAFenda.Location = new System.Drawing.Point(161, 137);
            this.chkNotaAFenda.Name = "chkNotaAFenda";
            this.chkNotaAFenda.Properties.Caption = "Fenda com comprimento < 65 mm";
            this.chkNotaAFenda.Size = new System.Drawing.Size(186, 20);
            this.chkNotaAFenda.TabIndex = 12;
            this.chkNotaAFenda.Visible = false;
            //
            // nudDistanciaD
            //
            this.nudDistanciaD.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudDistanciaD.Location = new System.Drawing.Point(161, 68);
            this.nudDistanciaD.Name = "nudDistanciaD";
            this.nudDistanciaD.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.nudDistanciaD.Properties.Appearance.Options.UseBackColor = true;
            this.nudDistanciaD.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudDistanciaD.Size = new System.Drawing.Size(154, 20);
            this.nudDistanciaD.TabIndex = 10;
            //
            // lblD
            //
            this.lblD.AutoSize = true;
            this.lblD.Location = new System.Drawing.Point(12, 70);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(142, 19);
            this.lblD.TabIndex = 9;
            this.lblD.Text = "Distância SR [mm] (⊥)";
            //
            // lblGrupo
            //
            this.lblGrupo.AutoSize = true;
            this.lblGrupo.Font = new System.Drawing.Font("Segoe UI", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblGrupo.ForeColor = System.Drawing.Color.FromArgb(0, 51, 153);
            this.lblGrupo.Location = new System.Drawing.Point(98, 11);
            this.lblGrupo.Margin = new System.Windows.Forms.Padding(16, 8, 4, 0);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(299, 19);
            this.lblGrupo.TabIndex = 2;
            this.lblGrupo.Text = "Referência: Tabela 4 da NBR ISO 13857:2021";
            //
            // lblTipo
            //
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(111, 41);
            this.lblTipo.Margin = new System.Windows.Forms.Padding(0, 8, 4, 0);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(38, 19);
            this.lblTipo.TabIndex = 0;
            this.lblTipo.Text = "Tipo:";
            //
            // cmbAberturaTipo
            //
            this.cmbAberturaTipo.Location = new System.Drawing.Point(161, 40);
            this.cmbAberturaTipo.Name = "cmbAberturaTipo";
            this.cmbAberturaTipo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cmbAberturaTipo.Properties.Appearance.Options.UseBackColor = true;
            this.cmbAberturaTipo.Properties.Items.AddRange(new object[] {
            "fenda",
            "quadrada",
            "circular"});
            this.cmbAberturaTipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbAberturaTipo.Size = new System.Drawing.Size(154, 20);
            this.cmbAberturaTipo.TabIndex = 1;
            //
            // memo_fenda
            //
            this.memo_fenda.Dock = System.Windows.Forms.DockStyle.Right;
            this.memo_fenda.EditValue = "Memória de cálculo — Abertura regular";
            this.memo_fenda.Location = new System.Drawing.Point(654, 3);
            this.memo_fenda.Name = "memo_fenda";
            this.memo_fenda.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.memo_fenda.Properties.Appearance.Options.UseFont = true;
            this.memo_fenda.Properties.ReadOnly = true;
            this.memo_fenda.Size = new System.Drawing.Size(319, 457);
            this.memo_fenda.TabIndex = 11;
            //
            // statusStrip1
            //
            this.statusStrip1.Location = new System.Drawing.Point(0, 517);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(984, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            //
            // statusStrip2
            //
            this.statusStrip2.Location = new System.Drawing.Point(0, 539);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(984, 22);
            this.statusStrip2.TabIndex = 3;
            this.statusStrip2.Text = "statusStrip2";
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuVideo});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            //
            // menuVideo
            //
            this.menuVideo.Name = "menuVideo";
            this.menuVideo.Size = new System.Drawing.Size(108, 20);
            this.menuVideo.Text = "Vídeo Explicativo";
            this.menuVideo.Click += new System.EventHandler(this.menuVideo_Click);
            //
            // FormApp_nr12_dist_seg
            //
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.tabDistSeg);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.IconOptions.SvgImage = global::Gestao.Properties.Resources.trena;
            this.MinimumSize = new System.Drawing.Size(986, 593);
            this.Name = "FormApp_nr12_dist_seg";

            tabDistSeg.ResumeLayout(false);
            tabPageSobreProtecao.ResumeLayout(false);
            gbModo.ResumeLayout(false);
            gbModo.PerformLayout();
            gbCampos.ResumeLayout(false);
            gbCampos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(memoCalculo_protecao_fixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudSh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudHps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudHh.Properties)).EndInit();
            commandBar.ResumeLayout(false);
            tabAberturaRegular.ResumeLayout(false);
            tabAberturaRegular.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picAberturaTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkNotaAFenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nudDistanciaD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cmbAberturaTipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memo_fenda.Properties)).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
