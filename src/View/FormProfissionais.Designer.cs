using System.ComponentModel;
using System.Windows.Forms;
using Gestao._controles;
using Gestao.DesignSystem;

namespace Gestao.View
{
    partial class FormProfissionais
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProfissionais));
            this.profissionaiBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.textCPF = new ESTextCPF();
            this.botoesUS1 = new Gestao.View.user.botoesUS();
            this.textRClasse = new ESTexedit();
            this.textCargo = new ESTexedit();
            this.textNome = new ESTexedit();
            this.pictureAssinatura = new DevExpress.XtraEditors.PictureEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControlProfissionais = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCpf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEspecialidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistroClasse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCaminhoAssinatura = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.profissionaiBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textCPF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRClasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCargo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAssinatura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProfissionais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // profissionaiBindingSource
            // 
            this.profissionaiBindingSource.DataSource = typeof(Models.Profissionai);
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.textCPF);
            this.dataLayoutControl1.Controls.Add(this.textRClasse);
            this.dataLayoutControl1.Controls.Add(this.textCargo);
            this.dataLayoutControl1.Controls.Add(this.textNome);
            this.dataLayoutControl1.Controls.Add(this.pictureAssinatura);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 25);
            this.dataLayoutControl1.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1016, 0, 650, 576);
            this.dataLayoutControl1.Root = this.Root;
            this.dataLayoutControl1.Size = new System.Drawing.Size(445, 175);
            this.dataLayoutControl1.TabIndex = 3;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // textCPF
            // 
            this.textCPF._CorBordaCPFInvalido = System.Drawing.Color.Red;
            this.textCPF._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            this.textCPF._CorCPFInvalido = System.Drawing.Color.LightCoral;
            this.textCPF._CorFoco = System.Drawing.Color.LightYellow;
            this.textCPF.Location = new System.Drawing.Point(287, 12);
            this.textCPF.Name = "textCPF";
            this.textCPF.Properties.Appearance.Options.UseBorderColor = true;
            this.textCPF.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textCPF.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textCPF.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.textCPF.Properties.MaskSettings.Set("mask", "000.000.000-00");
            this.textCPF.Properties.MaskSettings.Set("saveLiterals", false);
            this.textCPF.Properties.MaxLength = 14;
            this.textCPF.Size = new System.Drawing.Size(146, 20);
            this.textCPF.StyleController = this.dataLayoutControl1;
            this.textCPF.TabIndex = 10;
            // 
            // botoesUS1
            // 
            this.botoesUS1.Dock = System.Windows.Forms.DockStyle.Top;
            this.botoesUS1.Location = new System.Drawing.Point(0, 0);
            this.botoesUS1.Name = "botoesUS1";
            this.botoesUS1.Size = new System.Drawing.Size(445, 25);
            this.botoesUS1.TabIndex = 0;
            // textRClasse
            // 
            this.textRClasse._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            this.textRClasse._CorFoco = System.Drawing.Color.LightYellow;
            this.textRClasse.Location = new System.Drawing.Point(75, 60);
            this.textRClasse.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.textRClasse.Name = "textRClasse";
            this.textRClasse.Size = new System.Drawing.Size(358, 20);
            this.textRClasse.StyleController = this.dataLayoutControl1;
            this.textRClasse.TabIndex = 7;
            // 
            // textCargo
            // 
            this.textCargo._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            this.textCargo._CorFoco = System.Drawing.Color.LightYellow;
            this.textCargo.Location = new System.Drawing.Point(75, 36);
            this.textCargo.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.textCargo.Name = "textCargo";
            this.textCargo.Size = new System.Drawing.Size(358, 20);
            this.textCargo.StyleController = this.dataLayoutControl1;
            this.textCargo.TabIndex = 6;
            // 
            // textNome
            // 
            this.textNome._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            this.textNome._CorFoco = System.Drawing.Color.LightYellow;
            this.textNome.Location = new System.Drawing.Point(75, 12);
            this.textNome.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.textNome.Name = "textNome";
            this.textNome.Size = new System.Drawing.Size(145, 20);
            this.textNome.StyleController = this.dataLayoutControl1;
            this.textNome.TabIndex = 4;
            // 
            // pictureAssinatura
            // 
            this.pictureAssinatura.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureAssinatura.Location = new System.Drawing.Point(75, 84);
            this.pictureAssinatura.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.pictureAssinatura.Name = "pictureAssinatura";
            this.pictureAssinatura.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureAssinatura.Size = new System.Drawing.Size(358, 79);
            this.pictureAssinatura.StyleController = this.dataLayoutControl1;
            this.pictureAssinatura.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(445, 175);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textNome;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(212, 24);
            this.layoutControlItem1.Text = "Nome";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textCargo;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(425, 24);
            this.layoutControlItem3.Text = "Cargo";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textRClasse;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(425, 24);
            this.layoutControlItem4.Text = "R. Classe";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.pictureAssinatura;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(425, 83);
            this.layoutControlItem5.Text = "Assinatura";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(51, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textCPF;
            this.layoutControlItem7.Location = new System.Drawing.Point(212, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(213, 24);
            this.layoutControlItem7.Text = "CPF";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(51, 13);
            // 
            // gridControlProfissionais
            // 
            this.gridControlProfissionais.DataSource = this.profissionaiBindingSource;
            this.gridControlProfissionais.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControlProfissionais.Location = new System.Drawing.Point(0, 193);
            this.gridControlProfissionais.MainView = this.gridView1;
            this.gridControlProfissionais.Name = "gridControlProfissionais";
            this.gridControlProfissionais.Size = new System.Drawing.Size(445, 195);
            this.gridControlProfissionais.TabIndex = 13;
            this.gridControlProfissionais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colNome,
            this.colCpf,
            this.colEspecialidade});
            this.gridView1.GridControl = this.gridControlProfissionais;
            this.gridView1.Name = "gridView1";
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.Visible = true;
            this.colId.VisibleIndex = 0;
            // 
            // colNome
            // 
            this.colNome.FieldName = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.Visible = true;
            this.colNome.VisibleIndex = 1;
            // 
            // colCpf
            // 
            this.colCpf.FieldName = "Cpf";
            this.colCpf.Name = "colCpf";
            this.colCpf.Visible = true;
            this.colCpf.VisibleIndex = 2;
            // 
            // colEspecialidade
            // 
            this.colEspecialidade.FieldName = "Especialidade";
            this.colEspecialidade.Name = "colEspecialidade";
            this.colEspecialidade.Visible = true;
            this.colEspecialidade.VisibleIndex = 3;
            // 
            // colRegistroClasse
            // 
            this.colRegistroClasse.FieldName = "RegistroClasse";
            this.colRegistroClasse.Name = "colRegistroClasse";
            // 
            // colCaminhoAssinatura
            // 
            this.colCaminhoAssinatura.FieldName = "CaminhoAssinatura";
            this.colCaminhoAssinatura.Name = "colCaminhoAssinatura";
            // 
            // FormProfissionais
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(250)))), ((int)(((byte)(251)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 388);
            this.Controls.Add(this.gridControlProfissionais);
            this.Controls.Add(this.dataLayoutControl1);
            this.Controls.Add(this.botoesUS1);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("FormProfissionais.IconOptions.SvgImage")));
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.MinimizeBox = false;
            this.Name = "FormProfissionais";
            this.Text = "Profissionais";
            ((System.ComponentModel.ISupportInitialize)(this.profissionaiBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textCPF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRClasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCargo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAssinatura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProfissionais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BindingSource profissionaiBindingSource;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private ESTexedit textRClasse;
        private ESTexedit textCargo;
        private ESTexedit textNome;
        private DevExpress.XtraEditors.PictureEdit pictureAssinatura;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private user.botoesUS botoesUS1;
        private ESTexedit esTexedit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private ESTextCPF textCPF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.GridControl gridControlProfissionais;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colNome;
        private DevExpress.XtraGrid.Columns.GridColumn colCpf;
        private DevExpress.XtraGrid.Columns.GridColumn colEspecialidade;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistroClasse;
        private DevExpress.XtraGrid.Columns.GridColumn colCaminhoAssinatura;
    }
}
