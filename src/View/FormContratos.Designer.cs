namespace Gestao.View
{
    partial class FormContratos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContratos));
            gridControlContratos = new DevExpress.XtraGrid.GridControl();
            contratoBindingSource = new System.Windows.Forms.BindingSource(components);
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colId = new DevExpress.XtraGrid.Columns.GridColumn();
            colNContrato = new DevExpress.XtraGrid.Columns.GridColumn();
            colIdCli = new DevExpress.XtraGrid.Columns.GridColumn();
            dataLayoutControl3 = new DevExpress.XtraDataLayout.DataLayoutControl();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            textDescricaoServico = new DevExpress.XtraEditors.MemoEdit();
            textTipoContrato = new DevExpress.XtraEditors.TextEdit();
            textEmail = new Gestao._controles.ESTextEmail();
            textAno = new Gestao._controles.ESTextAno();
            lookUpResponsavel = new DevExpress.XtraEditors.LookUpEdit();
            responsavelClienteBindingSource = new System.Windows.Forms.BindingSource(components);
            lookUpCliente = new DevExpress.XtraEditors.LookUpEdit();
            clienteBindingSource = new System.Windows.Forms.BindingSource(components);
            textNContrato = new Gestao._controles.ESTextContrato();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            botoesUS1 = new Gestao.View.user.botoesUS();
            bar3 = new DevExpress.XtraBars.Bar();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barManager2 = new DevExpress.XtraBars.BarManager(components);
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            barManager3 = new DevExpress.XtraBars.BarManager(components);
            barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)gridControlContratos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contratoBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).BeginInit();
            dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textDescricaoServico.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textTipoContrato.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEmail.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textAno.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpResponsavel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)responsavelClienteBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpCliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)clienteBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textNContrato.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager3).BeginInit();
            SuspendLayout();
            // 
            // gridControlContratos
            // 
            gridControlContratos.DataSource = contratoBindingSource;
            gridControlContratos.Dock = System.Windows.Forms.DockStyle.Bottom;
            gridControlContratos.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            gridControlContratos.Location = new System.Drawing.Point(0, 241);
            gridControlContratos.MainView = gridView1;
            gridControlContratos.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            gridControlContratos.Name = "gridControlContratos";
            gridControlContratos.Size = new System.Drawing.Size(532, 145);
            gridControlContratos.TabIndex = 0;
            gridControlContratos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colId, colNContrato, colIdCli });
            gridView1.DetailHeight = 808;
            gridView1.GridControl = gridControlContratos;
            gridView1.Name = "gridView1";
            gridView1.OptionsEditForm.PopupEditFormWidth = 1600;
            // 
            // colId
            // 
            colId.FieldName = "Id";
            colId.MinWidth = 40;
            colId.Name = "colId";
            colId.Width = 150;
            // 
            // colNContrato
            // 
            colNContrato.Caption = "Nº Contrato";
            colNContrato.FieldName = "NContrato";
            colNContrato.MinWidth = 40;
            colNContrato.Name = "colNContrato";
            colNContrato.Visible = true;
            colNContrato.VisibleIndex = 0;
            colNContrato.Width = 150;
            // 
            // colIdCli
            // 
            colIdCli.Caption = "Cliente";
            colIdCli.FieldName = "IdCliNavigation.Razao";
            colIdCli.MinWidth = 40;
            colIdCli.Name = "colIdCli";
            colIdCli.Visible = true;
            colIdCli.VisibleIndex = 1;
            colIdCli.Width = 150;
            // 
            // dataLayoutControl3
            // 
            dataLayoutControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            dataLayoutControl3.Location = new System.Drawing.Point(0, 194);
            dataLayoutControl3.Name = "dataLayoutControl3";
            dataLayoutControl3.Root = layoutControlGroup2;
            dataLayoutControl3.Size = new System.Drawing.Size(532, 47);
            dataLayoutControl3.TabIndex = 20;
            dataLayoutControl3.Text = "dataLayoutControl3";
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(532, 47);
            layoutControlGroup2.TextVisible = false;
            // 
            // dataLayoutControl1
            // 
            dataLayoutControl1.Controls.Add(textDescricaoServico);
            dataLayoutControl1.Controls.Add(textTipoContrato);
            dataLayoutControl1.Controls.Add(textEmail);
            dataLayoutControl1.Controls.Add(textAno);
            dataLayoutControl1.Controls.Add(lookUpResponsavel);
            dataLayoutControl1.Controls.Add(lookUpCliente);
            dataLayoutControl1.Controls.Add(textNContrato);
            dataLayoutControl1.DataSource = contratoBindingSource;
            dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            dataLayoutControl1.Location = new System.Drawing.Point(0, 24);
            dataLayoutControl1.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            dataLayoutControl1.Name = "dataLayoutControl1";
            dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1016, 0, 650, 576);
            dataLayoutControl1.Root = Root;
            dataLayoutControl1.Size = new System.Drawing.Size(532, 178);
            dataLayoutControl1.TabIndex = 3;
            dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // textDescricaoServico
            // 
            textDescricaoServico.Location = new System.Drawing.Point(123, 108);
            textDescricaoServico.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            textDescricaoServico.Name = "textDescricaoServico";
            textDescricaoServico.Properties.AcceptsTab = true;
            textDescricaoServico.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            textDescricaoServico.Properties.Appearance.Options.UseBackColor = true;
            textDescricaoServico.Size = new System.Drawing.Size(397, 58);
            textDescricaoServico.StyleController = dataLayoutControl1;
            textDescricaoServico.TabIndex = 7;
            // 
            // textTipoContrato
            // 
            textTipoContrato.Location = new System.Drawing.Point(123, 84);
            textTipoContrato.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            textTipoContrato.Name = "textTipoContrato";
            textTipoContrato.Size = new System.Drawing.Size(397, 20);
            textTipoContrato.StyleController = dataLayoutControl1;
            textTipoContrato.TabIndex = 6;
            // 
            // textEmail
            // 
            textEmail._CorBordaEmailInvalido = System.Drawing.Color.Red;
            textEmail._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            textEmail._CorEmailInvalido = System.Drawing.Color.LightCoral;
            textEmail._CorFoco = System.Drawing.Color.LightYellow;
            textEmail.Location = new System.Drawing.Point(123, 60);
            textEmail.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            textEmail.Name = "textEmail";
            textEmail.Size = new System.Drawing.Size(397, 20);
            textEmail.StyleController = dataLayoutControl1;
            textEmail.TabIndex = 5;
            // 
            // textAno
            // 
            textAno._CorAnoInvalido = System.Drawing.Color.LightCoral;
            textAno._CorBordaAnoInvalido = System.Drawing.Color.Red;
            textAno._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            textAno._CorFoco = System.Drawing.Color.LightYellow;
            textAno.Location = new System.Drawing.Point(330, 36);
            textAno.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            textAno.Name = "textAno";
            textAno.Properties.Mask.EditMask = "0000";
            textAno.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            textAno.Properties.Mask.SaveLiteral = false;
            textAno.Properties.Mask.UseMaskAsDisplayFormat = true;
            textAno.Size = new System.Drawing.Size(190, 20);
            textAno.StyleController = dataLayoutControl1;
            textAno.TabIndex = 4;
            // 
            // lookUpResponsavel
            // 
            lookUpResponsavel.Location = new System.Drawing.Point(123, 36);
            lookUpResponsavel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            lookUpResponsavel.Name = "lookUpResponsavel";
            lookUpResponsavel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpResponsavel.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nome", "Nome", 400, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            lookUpResponsavel.Properties.DataSource = responsavelClienteBindingSource;
            lookUpResponsavel.Properties.DisplayMember = "Nome";
            lookUpResponsavel.Properties.ValueMember = "Id";
            lookUpResponsavel.Size = new System.Drawing.Size(167, 20);
            lookUpResponsavel.StyleController = dataLayoutControl1;
            lookUpResponsavel.TabIndex = 3;
            // 
            // lookUpCliente
            // 
            lookUpCliente.Location = new System.Drawing.Point(332, 12);
            lookUpCliente.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            lookUpCliente.Name = "lookUpCliente";
            lookUpCliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpCliente.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Razao", "Razão Social", 400, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            lookUpCliente.Properties.DataSource = clienteBindingSource;
            lookUpCliente.Properties.DisplayMember = "Razao";
            lookUpCliente.Properties.ValueMember = "Id";
            lookUpCliente.Size = new System.Drawing.Size(188, 20);
            lookUpCliente.StyleController = dataLayoutControl1;
            lookUpCliente.TabIndex = 2;
            // 
            // textNContrato
            // 
            textNContrato._CorBordaContratoInvalido = System.Drawing.Color.Red;
            textNContrato._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            textNContrato._CorContratoInvalido = System.Drawing.Color.LightCoral;
            textNContrato._CorFoco = System.Drawing.Color.LightYellow;
            textNContrato.Location = new System.Drawing.Point(123, 12);
            textNContrato.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            textNContrato.Name = "textNContrato";
            textNContrato.Size = new System.Drawing.Size(167, 20);
            textNContrato.StyleController = dataLayoutControl1;
            textNContrato.TabIndex = 0;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, emptySpaceItem1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(532, 178);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textNContrato;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(282, 24);
            layoutControlItem1.Text = "Nº Contrato";
            layoutControlItem1.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = lookUpCliente;
            layoutControlItem2.Location = new System.Drawing.Point(282, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(230, 24);
            layoutControlItem2.Text = "Cliente";
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem2.TextSize = new System.Drawing.Size(33, 13);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = lookUpResponsavel;
            layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(282, 24);
            layoutControlItem3.Text = "Responsável";
            layoutControlItem3.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textAno;
            layoutControlItem4.Location = new System.Drawing.Point(294, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(218, 24);
            layoutControlItem4.Text = "Ano";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem4.TextSize = new System.Drawing.Size(19, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEmail;
            layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(512, 24);
            layoutControlItem5.Text = "Email";
            layoutControlItem5.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textTipoContrato;
            layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(512, 24);
            layoutControlItem6.Text = "Tipo de Contrato";
            layoutControlItem6.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = textDescricaoServico;
            layoutControlItem7.Location = new System.Drawing.Point(0, 96);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(512, 62);
            layoutControlItem7.Text = "Descrição do Serviço";
            layoutControlItem7.TextSize = new System.Drawing.Size(99, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(282, 24);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(12, 24);
            // 
            // bar3
            // 
            bar3.BarName = "Main menu";
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar3.OptionsBar.MultiLine = true;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Main menu";
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 24);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControlTop.Size = new System.Drawing.Size(532, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 386);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControlBottom.Size = new System.Drawing.Size(532, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControlLeft.Size = new System.Drawing.Size(0, 362);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(532, 24);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControlRight.Size = new System.Drawing.Size(0, 362);
            // 
            // barManager2
            // 
            barManager2.DockControls.Add(barDockControl1);
            barManager2.DockControls.Add(barDockControl2);
            barManager2.DockControls.Add(barDockControl3);
            barManager2.DockControls.Add(barDockControl4);
            barManager2.Form = this;
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControl1.Location = new System.Drawing.Point(0, 24);
            barDockControl1.Manager = barManager2;
            barDockControl1.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControl1.Size = new System.Drawing.Size(532, 0);
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControl2.Location = new System.Drawing.Point(0, 386);
            barDockControl2.Manager = barManager2;
            barDockControl2.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControl2.Size = new System.Drawing.Size(532, 0);
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControl3.Location = new System.Drawing.Point(0, 24);
            barDockControl3.Manager = barManager2;
            barDockControl3.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControl3.Size = new System.Drawing.Size(0, 362);
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControl4.Location = new System.Drawing.Point(532, 24);
            barDockControl4.Manager = barManager2;
            barDockControl4.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControl4.Size = new System.Drawing.Size(0, 362);
            // 
            // barManager3
            // 
            barManager3.DockControls.Add(barDockControl5);
            barManager3.DockControls.Add(barDockControl6);
            barManager3.DockControls.Add(barDockControl7);
            barManager3.DockControls.Add(barDockControl8);
            barManager3.Form = this;
            // 
            // barDockControl5
            // 
            barDockControl5.CausesValidation = false;
            barDockControl5.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControl5.Location = new System.Drawing.Point(0, 24);
            barDockControl5.Manager = barManager3;
            barDockControl5.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControl5.Size = new System.Drawing.Size(532, 0);
            // 
            // barDockControl6
            // 
            barDockControl6.CausesValidation = false;
            barDockControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControl6.Location = new System.Drawing.Point(0, 386);
            barDockControl6.Manager = barManager3;
            barDockControl6.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControl6.Size = new System.Drawing.Size(532, 0);
            // 
            // barDockControl7
            // 
            barDockControl7.CausesValidation = false;
            barDockControl7.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControl7.Location = new System.Drawing.Point(0, 24);
            barDockControl7.Manager = barManager3;
            barDockControl7.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControl7.Size = new System.Drawing.Size(0, 362);
            // 
            // barDockControl8
            // 
            barDockControl8.CausesValidation = false;
            barDockControl8.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControl8.Location = new System.Drawing.Point(532, 24);
            barDockControl8.Manager = barManager3;
            barDockControl8.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            barDockControl8.Size = new System.Drawing.Size(0, 362);
            // 
            // botoesUS1
            // 
            botoesUS1.Dock = System.Windows.Forms.DockStyle.Top;
            botoesUS1.Location = new System.Drawing.Point(0, 0);
            botoesUS1.Name = "botoesUS1";
            botoesUS1.Size = new System.Drawing.Size(532, 24);
            botoesUS1.TabIndex = 100;
            // 
            // FormContratos
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(249, 250, 251);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(12F, 30F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(532, 386);
            Controls.Add(dataLayoutControl3);
            Controls.Add(dataLayoutControl1);
            Controls.Add(gridControlContratos);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            Controls.Add(barDockControl7);
            Controls.Add(barDockControl8);
            Controls.Add(barDockControl6);
            Controls.Add(barDockControl5);
            Controls.Add(botoesUS1);
            IconOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("FormContratos.IconOptions.SvgImage");
            Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            MinimizeBox = false;
            Name = "FormContratos";
            Text = "Gestão de Contratos";
            Load += FormContratos_Load;
            ((System.ComponentModel.ISupportInitialize)gridControlContratos).EndInit();
            ((System.ComponentModel.ISupportInitialize)contratoBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataLayoutControl1).EndInit();
            dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textDescricaoServico.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textTipoContrato.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEmail.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textAno.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpResponsavel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)responsavelClienteBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpCliente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)clienteBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)textNContrato.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager2).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager3).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControlContratos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource contratoBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colNContrato;
        private DevExpress.XtraGrid.Columns.GridColumn colIdCli;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Gestao._controles.ESTextContrato textNContrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LookUpEdit lookUpCliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LookUpEdit lookUpResponsavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Gestao._controles.ESTextAno textAno;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private Gestao._controles.ESTextEmail textEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textTipoContrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.MemoEdit textDescricaoServico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.BindingSource responsavelClienteBindingSource;
        private System.Windows.Forms.BindingSource clienteBindingSource;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarManager barManager3;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private Gestao.View.user.botoesUS botoesUS1;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
