using DevExpress.XtraBars;
using System;

namespace Gestao.View.nr_12
{
    partial class FormEquipamentosNR12
    {
        private void InitializeComponent()
        {
            layoutControlPrincipal = new DevExpress.XtraLayout.LayoutControl();
            
            // Tabs de dados relacionados
            tabControlDadosRelacionados = new DevExpress.XtraTab.XtraTabControl();
            
            // Aba Riscos
            tabPageRiscos = new DevExpress.XtraTab.XtraTabPage();
            layoutControlRiscos = new DevExpress.XtraLayout.LayoutControl();
            gridControlRiscos = new DevExpress.XtraGrid.GridControl();
            gridViewRiscos = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelBotoesRiscos = new System.Windows.Forms.Panel();
            btnNovoRisco = new DevExpress.XtraEditors.SimpleButton();
            btnEditarRisco = new DevExpress.XtraEditors.SimpleButton();
            btnExcluirRisco = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroupRiscos = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemBotoesRiscos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemGridRiscos = new DevExpress.XtraLayout.LayoutControlItem();
            
            // Aba Documentações
            tabPageDocumentacoes = new DevExpress.XtraTab.XtraTabPage();
            layoutControlDocumentacoes = new DevExpress.XtraLayout.LayoutControl();
            gridControlDocumentacoes = new DevExpress.XtraGrid.GridControl();
            gridViewDocumentacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelBotoesDocumentacoes = new System.Windows.Forms.Panel();
            btnNovoDocumentacao = new DevExpress.XtraEditors.SimpleButton();
            btnEditarDocumentacao = new DevExpress.XtraEditors.SimpleButton();
            btnExcluirDocumentacao = new DevExpress.XtraEditors.SimpleButton();
            btnCancelarDocumentacao = new DevExpress.XtraEditors.SimpleButton();
            btnSalvarDocumentacao = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroupDocumentacoes = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemBotoesDocumentacoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemGridDocumentacoes = new DevExpress.XtraLayout.LayoutControlItem();
            
            // Aba Dispositivos de Segurança
            tabPageDispositivosSeguranca = new DevExpress.XtraTab.XtraTabPage();
            layoutControlDispositivosSeguranca = new DevExpress.XtraLayout.LayoutControl();
            gridControlDispositivosSeguranca = new DevExpress.XtraGrid.GridControl();
            gridViewDispositivosSeguranca = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelBotoesDispositivosSeguranca = new System.Windows.Forms.Panel();
            btnNovoDispositivoSeguranca = new DevExpress.XtraEditors.SimpleButton();
            btnEditarDispositivoSeguranca = new DevExpress.XtraEditors.SimpleButton();
            btnExcluirDispositivoSeguranca = new DevExpress.XtraEditors.SimpleButton();
            btnCancelarDispositivoSeguranca = new DevExpress.XtraEditors.SimpleButton();
            btnSalvarDispositivoSeguranca = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroupDispositivosSeguranca = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemBotoesDispositivosSeguranca = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemGridDispositivosSeguranca = new DevExpress.XtraLayout.LayoutControlItem();
            
            // Aba Treinamentos
            tabPageTreinamentos = new DevExpress.XtraTab.XtraTabPage();
            layoutControlTreinamentos = new DevExpress.XtraLayout.LayoutControl();
            gridControlTreinamentos = new DevExpress.XtraGrid.GridControl();
            gridViewTreinamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelBotoesTreinamentos = new System.Windows.Forms.Panel();
            btnNovoTreinamento = new DevExpress.XtraEditors.SimpleButton();
            btnEditarTreinamento = new DevExpress.XtraEditors.SimpleButton();
            btnExcluirTreinamento = new DevExpress.XtraEditors.SimpleButton();
            btnCancelarTreinamento = new DevExpress.XtraEditors.SimpleButton();
            btnSalvarTreinamento = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroupTreinamentos = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemBotoesTreinamentos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemGridTreinamentos = new DevExpress.XtraLayout.LayoutControlItem();
            
            // Aba Operação
            tabPageOperacao = new DevExpress.XtraTab.XtraTabPage();
            layoutControlOperacao = new DevExpress.XtraLayout.LayoutControl();
            txtUtilizacaoEquipamento = new DevExpress.XtraEditors.MemoEdit();
            txtManutencaoMecanica = new _controles.ESTexedit();
            txtHabilidadesManutencaoMecanica = new DevExpress.XtraEditors.MemoEdit();
            txtManutencaoEletrica = new _controles.ESTexedit();
            txtHabilidadesManutencaoEletrica = new DevExpress.XtraEditors.MemoEdit();
            txtOperadores = new _controles.ESTexedit();
            txtHabilidadesOperadores = new DevExpress.XtraEditors.MemoEdit();
            gridControlModoOperacao = new DevExpress.XtraGrid.GridControl();
            gridViewModoOperacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            colOperacao = new DevExpress.XtraGrid.Columns.GridColumn();
            colAutomático = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colManual = new DevExpress.XtraGrid.Columns.GridColumn();
            colSemiAutomático = new DevExpress.XtraGrid.Columns.GridColumn();
            layoutControlGroupOperacao = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemUtilizacaoEquipamento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemManutencaoMecanica = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHabilidadesManutencaoMecanica = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemManutencaoEletrica = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHabilidadesManutencaoEletrica = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemOperadores = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHabilidadesOperadores = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemModoOperacao = new DevExpress.XtraLayout.LayoutControlItem();
            
            // Edição do equipamento
            layoutControlEdicao = new DevExpress.XtraLayout.LayoutControl();
            txtTipoAcionamento = new _controles.ESTexedit();
            txtPotencia = new _controles.ESTexedit();
            txtNumeroSerie = new _controles.ESTexedit();
            spinAnoFabricacao = new _controles.ESTextAno();
            txtFabricante = new _controles.ESTexedit();
            txtModelo = new _controles.ESTexedit();
            lueCliente = new DevExpress.XtraEditors.LookUpEdit();
            lueArea = new DevExpress.XtraEditors.LookUpEdit();
            txtTag = new _controles.ESTexedit();
            txtNome = new _controles.ESTexedit();
            layoutControlGroupEdicao = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemTag = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemNome = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemCliente = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemArea = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemModelo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemFabricante = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAnoFabricacao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemNumeroSerie = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemPotencia = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemTipoAcionamento = new DevExpress.XtraLayout.LayoutControlItem();
            gridControlEquipamentos = new DevExpress.XtraGrid.GridControl();
            gridViewEquipamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            colId = new DevExpress.XtraGrid.Columns.GridColumn();
            colCliente = new DevExpress.XtraGrid.Columns.GridColumn();
            colArea = new DevExpress.XtraGrid.Columns.GridColumn();
            colTag = new DevExpress.XtraGrid.Columns.GridColumn();
            colTipoEquipamento = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            colModelo = new DevExpress.XtraGrid.Columns.GridColumn();
            colFabricante = new DevExpress.XtraGrid.Columns.GridColumn();
            colAnoFabricacao = new DevExpress.XtraGrid.Columns.GridColumn();
            colNumeroSerie = new DevExpress.XtraGrid.Columns.GridColumn();
            botoesUS1 = new user.botoesUS();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemBotoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemEdicao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDadosRelacionados = new DevExpress.XtraLayout.LayoutControlItem();
            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControlPrincipal)).BeginInit();
            layoutControlPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabControlDadosRelacionados)).BeginInit();
            tabControlDadosRelacionados.SuspendLayout();
            tabPageRiscos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlRiscos)).BeginInit();
            layoutControlRiscos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlRiscos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewRiscos)).BeginInit();
            panelBotoesRiscos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupRiscos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoesRiscos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridRiscos)).BeginInit();
            tabPageDocumentacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlDocumentacoes)).BeginInit();
            layoutControlDocumentacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlDocumentacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDocumentacoes)).BeginInit();
            panelBotoesDocumentacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupDocumentacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoesDocumentacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridDocumentacoes)).BeginInit();
            tabPageDispositivosSeguranca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlDispositivosSeguranca)).BeginInit();
            layoutControlDispositivosSeguranca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlDispositivosSeguranca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDispositivosSeguranca)).BeginInit();
            panelBotoesDispositivosSeguranca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupDispositivosSeguranca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoesDispositivosSeguranca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridDispositivosSeguranca)).BeginInit();
            tabPageTreinamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlTreinamentos)).BeginInit();
            layoutControlTreinamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControlTreinamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewTreinamentos)).BeginInit();
            panelBotoesTreinamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupTreinamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoesTreinamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridTreinamentos)).BeginInit();
            tabPageOperacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlOperacao)).BeginInit();
            layoutControlOperacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtUtilizacaoEquipamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtManutencaoMecanica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtHabilidadesManutencaoMecanica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtManutencaoEletrica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtHabilidadesManutencaoEletrica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtOperadores.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtHabilidadesOperadores.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControlModoOperacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewModoOperacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupOperacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemUtilizacaoEquipamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemManutencaoMecanica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemHabilidadesManutencaoMecanica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemManutencaoEletrica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemHabilidadesManutencaoEletrica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemOperadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemHabilidadesOperadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemModoOperacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlEdicao)).BeginInit();
            layoutControlEdicao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtTipoAcionamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtPotencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtNumeroSerie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinAnoFabricacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtFabricante.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtModelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lueCliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lueArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupEdicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemNome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemModelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemFabricante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemAnoFabricacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemNumeroSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemPotencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTipoAcionamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControlEquipamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewEquipamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemEdicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemDadosRelacionados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
            SuspendLayout();
            // 
            // layoutControlPrincipal
            // 
            layoutControlPrincipal.Controls.Add(tabControlDadosRelacionados);
            layoutControlPrincipal.Controls.Add(layoutControlEdicao);
            layoutControlPrincipal.Controls.Add(botoesUS1);
            layoutControlPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlPrincipal.Location = new System.Drawing.Point(0, 0);
            layoutControlPrincipal.Name = "layoutControlPrincipal";
            layoutControlPrincipal.Root = Root;
            layoutControlPrincipal.Size = new System.Drawing.Size(873, 641);
            layoutControlPrincipal.TabIndex = 0;
            // 
            // tabControlDadosRelacionados
            // 
            tabControlDadosRelacionados.Location = new System.Drawing.Point(12, 350);
            tabControlDadosRelacionados.Name = "tabControlDadosRelacionados";
            tabControlDadosRelacionados.SelectedTabPage = tabPageRiscos;
            tabControlDadosRelacionados.Size = new System.Drawing.Size(849, 279);
            tabControlDadosRelacionados.TabIndex = 8;
            tabControlDadosRelacionados.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageRiscos, tabPageDocumentacoes, tabPageDispositivosSeguranca, tabPageTreinamentos, tabPageOperacao });
            // 
            // tabPageRiscos
            // 
            tabPageRiscos.Controls.Add(layoutControlRiscos);
            tabPageRiscos.Name = "tabPageRiscos";
            tabPageRiscos.Size = new System.Drawing.Size(1229, 254);
            tabPageRiscos.Text = "Riscos";
            // 
            // layoutControlRiscos
            // 
            layoutControlRiscos.Controls.Add(gridControlRiscos);
            layoutControlRiscos.Controls.Add(panelBotoesRiscos);
            layoutControlRiscos.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlRiscos.Location = new System.Drawing.Point(0, 0);
            layoutControlRiscos.Name = "layoutControlRiscos";
            layoutControlRiscos.Root = layoutControlGroupRiscos;
            layoutControlRiscos.Size = new System.Drawing.Size(1229, 254);
            layoutControlRiscos.TabIndex = 0;
            layoutControlRiscos.Text = "layoutControlRiscos";
            // 
            // gridControlRiscos
            // 
            gridControlRiscos.Location = new System.Drawing.Point(12, 50);
            gridControlRiscos.MainView = gridViewRiscos;
            gridControlRiscos.Name = "gridControlRiscos";
            gridControlRiscos.Size = new System.Drawing.Size(1205, 192);
            gridControlRiscos.TabIndex = 0;
            gridControlRiscos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewRiscos });
            // 
            // gridViewRiscos
            // 
            gridViewRiscos.GridControl = gridControlRiscos;
            gridViewRiscos.Name = "gridViewRiscos";
            gridViewRiscos.OptionsBehavior.Editable = false;
            gridViewRiscos.OptionsView.ShowGroupPanel = false;
            gridViewRiscos.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(GridViewRiscos_PopupMenuShowing);
            gridViewRiscos.DoubleClick += new EventHandler(GridViewRiscos_DoubleClick);
            // 
            // panelBotoesRiscos
            // 
            panelBotoesRiscos.Controls.Add(btnNovoRisco);
            panelBotoesRiscos.Controls.Add(btnEditarRisco);
            panelBotoesRiscos.Controls.Add(btnExcluirRisco);
            panelBotoesRiscos.Location = new System.Drawing.Point(12, 12);
            panelBotoesRiscos.Name = "panelBotoesRiscos";
            panelBotoesRiscos.Size = new System.Drawing.Size(1205, 34);
            panelBotoesRiscos.TabIndex = 4;
            // 
            // btnNovoRisco
            // 
            btnNovoRisco.Location = new System.Drawing.Point(0, 5);
            btnNovoRisco.Name = "btnNovoRisco";
            btnNovoRisco.Size = new System.Drawing.Size(100, 25);
            btnNovoRisco.TabIndex = 0;
            btnNovoRisco.Text = "Novo Risco";
            btnNovoRisco.Click += new EventHandler(BtnNovoRisco_Click);
            // 
            // btnEditarRisco
            // 
            btnEditarRisco.Location = new System.Drawing.Point(110, 5);
            btnEditarRisco.Name = "btnEditarRisco";
            btnEditarRisco.Size = new System.Drawing.Size(100, 25);
            btnEditarRisco.TabIndex = 1;
            btnEditarRisco.Text = "Editar Risco";
            btnEditarRisco.Click += new EventHandler(BtnEditarRisco_Click);
            // 
            // btnExcluirRisco
            // 
            btnExcluirRisco.Location = new System.Drawing.Point(220, 5);
            btnExcluirRisco.Name = "btnExcluirRisco";
            btnExcluirRisco.Size = new System.Drawing.Size(100, 25);
            btnExcluirRisco.TabIndex = 2;
            btnExcluirRisco.Text = "Excluir Risco";
            btnExcluirRisco.Click += new EventHandler(BtnExcluirRisco_Click);
            // 
            // layoutControlGroupRiscos
            // 
            layoutControlGroupRiscos.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupRiscos.GroupBordersVisible = false;
            layoutControlGroupRiscos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemBotoesRiscos, layoutControlItemGridRiscos });
            layoutControlGroupRiscos.Name = "layoutControlGroupRiscos";
            layoutControlGroupRiscos.Size = new System.Drawing.Size(1229, 254);
            layoutControlGroupRiscos.TextVisible = false;
            // 
            // layoutControlItemBotoesRiscos
            // 
            layoutControlItemBotoesRiscos.Control = panelBotoesRiscos;
            layoutControlItemBotoesRiscos.Location = new System.Drawing.Point(0, 0);
            layoutControlItemBotoesRiscos.Name = "layoutControlItemBotoesRiscos";
            layoutControlItemBotoesRiscos.Size = new System.Drawing.Size(1209, 38);
            layoutControlItemBotoesRiscos.TextVisible = false;
            // 
            // layoutControlItemGridRiscos
            // 
            layoutControlItemGridRiscos.Control = gridControlRiscos;
            layoutControlItemGridRiscos.Location = new System.Drawing.Point(0, 38);
            layoutControlItemGridRiscos.Name = "layoutControlItemGridRiscos";
            layoutControlItemGridRiscos.Size = new System.Drawing.Size(1209, 196);
            layoutControlItemGridRiscos.TextVisible = false;
            // 
            // tabPageDocumentacoes
            // 
            tabPageDocumentacoes.Controls.Add(layoutControlDocumentacoes);
            tabPageDocumentacoes.Name = "tabPageDocumentacoes";
            tabPageDocumentacoes.Size = new System.Drawing.Size(1229, 254);
            tabPageDocumentacoes.Text = "Documentações";
            // 
            // layoutControlDocumentacoes
            // 
            layoutControlDocumentacoes.Controls.Add(gridControlDocumentacoes);
            layoutControlDocumentacoes.Controls.Add(panelBotoesDocumentacoes);
            layoutControlDocumentacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlDocumentacoes.Location = new System.Drawing.Point(0, 0);
            layoutControlDocumentacoes.Name = "layoutControlDocumentacoes";
            layoutControlDocumentacoes.Root = layoutControlGroupDocumentacoes;
            layoutControlDocumentacoes.Size = new System.Drawing.Size(1229, 254);
            layoutControlDocumentacoes.TabIndex = 0;
            layoutControlDocumentacoes.Text = "layoutControlDocumentacoes";
            // 
            // gridControlDocumentacoes
            // 
            gridControlDocumentacoes.Location = new System.Drawing.Point(12, 50);
            gridControlDocumentacoes.MainView = gridViewDocumentacoes;
            gridControlDocumentacoes.Name = "gridControlDocumentacoes";
            gridControlDocumentacoes.Size = new System.Drawing.Size(1205, 192);
            gridControlDocumentacoes.TabIndex = 0;
            gridControlDocumentacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewDocumentacoes });
            // 
            // gridViewDocumentacoes
            // 
            gridViewDocumentacoes.GridControl = gridControlDocumentacoes;
            gridViewDocumentacoes.Name = "gridViewDocumentacoes";
            gridViewDocumentacoes.OptionsBehavior.Editable = false;
            gridViewDocumentacoes.OptionsView.ShowGroupPanel = false;
            gridViewDocumentacoes.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(GridViewDocumentacoes_PopupMenuShowing);
            gridViewDocumentacoes.DoubleClick += new EventHandler(GridViewDocumentacoes_DoubleClick);
            // 
            // panelBotoesDocumentacoes
            // 
            panelBotoesDocumentacoes.Controls.Add(btnNovoDocumentacao);
            panelBotoesDocumentacoes.Controls.Add(btnEditarDocumentacao);
            panelBotoesDocumentacoes.Controls.Add(btnExcluirDocumentacao);
            panelBotoesDocumentacoes.Controls.Add(btnCancelarDocumentacao);
            panelBotoesDocumentacoes.Controls.Add(btnSalvarDocumentacao);
            panelBotoesDocumentacoes.Location = new System.Drawing.Point(12, 12);
            panelBotoesDocumentacoes.Name = "panelBotoesDocumentacoes";
            panelBotoesDocumentacoes.Size = new System.Drawing.Size(1205, 34);
            panelBotoesDocumentacoes.TabIndex = 4;
            // 
            // btnNovoDocumentacao
            // 
            btnNovoDocumentacao.Location = new System.Drawing.Point(0, 5);
            btnNovoDocumentacao.Name = "btnNovoDocumentacao";
            btnNovoDocumentacao.Size = new System.Drawing.Size(90, 25);
            btnNovoDocumentacao.TabIndex = 0;
            btnNovoDocumentacao.Text = "Novo";
            btnNovoDocumentacao.Click += new EventHandler(BtnNovoDocumentacao_Click);
            // 
            // btnEditarDocumentacao
            // 
            btnEditarDocumentacao.Location = new System.Drawing.Point(100, 5);
            btnEditarDocumentacao.Name = "btnEditarDocumentacao";
            btnEditarDocumentacao.Size = new System.Drawing.Size(90, 25);
            btnEditarDocumentacao.TabIndex = 1;
            btnEditarDocumentacao.Text = "Editar";
            btnEditarDocumentacao.Click += new EventHandler(BtnEditarDocumentacao_Click);
            // 
            // btnExcluirDocumentacao
            // 
            btnExcluirDocumentacao.Location = new System.Drawing.Point(200, 5);
            btnExcluirDocumentacao.Name = "btnExcluirDocumentacao";
            btnExcluirDocumentacao.Size = new System.Drawing.Size(90, 25);
            btnExcluirDocumentacao.TabIndex = 2;
            btnExcluirDocumentacao.Text = "Excluir";
            btnExcluirDocumentacao.Click += new EventHandler(BtnExcluirDocumentacao_Click);
            // 
            // btnCancelarDocumentacao
            // 
            btnCancelarDocumentacao.Location = new System.Drawing.Point(300, 5);
            btnCancelarDocumentacao.Name = "btnCancelarDocumentacao";
            btnCancelarDocumentacao.Size = new System.Drawing.Size(90, 25);
            btnCancelarDocumentacao.TabIndex = 3;
            btnCancelarDocumentacao.Text = "Cancelar";
            btnCancelarDocumentacao.Visible = false;
            btnCancelarDocumentacao.Click += new EventHandler(BtnCancelarDocumentacao_Click);
            // 
            // btnSalvarDocumentacao
            // 
            btnSalvarDocumentacao.Location = new System.Drawing.Point(400, 5);
            btnSalvarDocumentacao.Name = "btnSalvarDocumentacao";
            btnSalvarDocumentacao.Size = new System.Drawing.Size(90, 25);
            btnSalvarDocumentacao.TabIndex = 4;
            btnSalvarDocumentacao.Text = "Salvar";
            btnSalvarDocumentacao.Visible = false;
            btnSalvarDocumentacao.Click += new EventHandler(BtnSalvarDocumentacao_Click);
            // 
            // layoutControlGroupDocumentacoes
            // 
            layoutControlGroupDocumentacoes.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupDocumentacoes.GroupBordersVisible = false;
            layoutControlGroupDocumentacoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemBotoesDocumentacoes, layoutControlItemGridDocumentacoes });
            layoutControlGroupDocumentacoes.Name = "layoutControlGroupDocumentacoes";
            layoutControlGroupDocumentacoes.Size = new System.Drawing.Size(1229, 254);
            layoutControlGroupDocumentacoes.TextVisible = false;
            // 
            // layoutControlItemBotoesDocumentacoes
            // 
            layoutControlItemBotoesDocumentacoes.Control = panelBotoesDocumentacoes;
            layoutControlItemBotoesDocumentacoes.Location = new System.Drawing.Point(0, 0);
            layoutControlItemBotoesDocumentacoes.Name = "layoutControlItemBotoesDocumentacoes";
            layoutControlItemBotoesDocumentacoes.Size = new System.Drawing.Size(1209, 38);
            layoutControlItemBotoesDocumentacoes.TextVisible = false;
            // 
            // layoutControlItemGridDocumentacoes
            // 
            layoutControlItemGridDocumentacoes.Control = gridControlDocumentacoes;
            layoutControlItemGridDocumentacoes.Location = new System.Drawing.Point(0, 38);
            layoutControlItemGridDocumentacoes.Name = "layoutControlItemGridDocumentacoes";
            layoutControlItemGridDocumentacoes.Size = new System.Drawing.Size(1209, 196);
            layoutControlItemGridDocumentacoes.TextVisible = false;
            // 
            // tabPageDispositivosSeguranca
            // 
            tabPageDispositivosSeguranca.Controls.Add(layoutControlDispositivosSeguranca);
            tabPageDispositivosSeguranca.Name = "tabPageDispositivosSeguranca";
            tabPageDispositivosSeguranca.Size = new System.Drawing.Size(1229, 254);
            tabPageDispositivosSeguranca.Text = "Dispositivos de Segurança";
            // 
            // layoutControlDispositivosSeguranca
            // 
            layoutControlDispositivosSeguranca.Controls.Add(gridControlDispositivosSeguranca);
            layoutControlDispositivosSeguranca.Controls.Add(panelBotoesDispositivosSeguranca);
            layoutControlDispositivosSeguranca.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlDispositivosSeguranca.Location = new System.Drawing.Point(0, 0);
            layoutControlDispositivosSeguranca.Name = "layoutControlDispositivosSeguranca";
            layoutControlDispositivosSeguranca.Root = layoutControlGroupDispositivosSeguranca;
            layoutControlDispositivosSeguranca.Size = new System.Drawing.Size(1229, 254);
            layoutControlDispositivosSeguranca.TabIndex = 0;
            layoutControlDispositivosSeguranca.Text = "layoutControlDispositivosSeguranca";
            // 
            // gridControlDispositivosSeguranca
            // 
            gridControlDispositivosSeguranca.Location = new System.Drawing.Point(12, 50);
            gridControlDispositivosSeguranca.MainView = gridViewDispositivosSeguranca;
            gridControlDispositivosSeguranca.Name = "gridControlDispositivosSeguranca";
            gridControlDispositivosSeguranca.Size = new System.Drawing.Size(1205, 192);
            gridControlDispositivosSeguranca.TabIndex = 0;
            gridControlDispositivosSeguranca.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewDispositivosSeguranca });
            // 
            // gridViewDispositivosSeguranca
            // 
            gridViewDispositivosSeguranca.GridControl = gridControlDispositivosSeguranca;
            gridViewDispositivosSeguranca.Name = "gridViewDispositivosSeguranca";
            gridViewDispositivosSeguranca.OptionsBehavior.Editable = false;
            gridViewDispositivosSeguranca.OptionsView.ShowGroupPanel = false;
            gridViewDispositivosSeguranca.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(GridViewDispositivosSeguranca_PopupMenuShowing);
            gridViewDispositivosSeguranca.DoubleClick += new EventHandler(GridViewDispositivosSeguranca_DoubleClick);
            // 
            // panelBotoesDispositivosSeguranca
            // 
            panelBotoesDispositivosSeguranca.Controls.Add(btnNovoDispositivoSeguranca);
            panelBotoesDispositivosSeguranca.Controls.Add(btnEditarDispositivoSeguranca);
            panelBotoesDispositivosSeguranca.Controls.Add(btnExcluirDispositivoSeguranca);
            panelBotoesDispositivosSeguranca.Controls.Add(btnCancelarDispositivoSeguranca);
            panelBotoesDispositivosSeguranca.Controls.Add(btnSalvarDispositivoSeguranca);
            panelBotoesDispositivosSeguranca.Location = new System.Drawing.Point(12, 12);
            panelBotoesDispositivosSeguranca.Name = "panelBotoesDispositivosSeguranca";
            panelBotoesDispositivosSeguranca.Size = new System.Drawing.Size(1205, 34);
            panelBotoesDispositivosSeguranca.TabIndex = 4;
            // 
            // btnNovoDispositivoSeguranca
            // 
            btnNovoDispositivoSeguranca.Location = new System.Drawing.Point(0, 5);
            btnNovoDispositivoSeguranca.Name = "btnNovoDispositivoSeguranca";
            btnNovoDispositivoSeguranca.Size = new System.Drawing.Size(90, 25);
            btnNovoDispositivoSeguranca.TabIndex = 0;
            btnNovoDispositivoSeguranca.Text = "Novo";
            btnNovoDispositivoSeguranca.Click += new EventHandler(BtnNovoDispositivoSeguranca_Click);
            // 
            // btnEditarDispositivoSeguranca
            // 
            btnEditarDispositivoSeguranca.Location = new System.Drawing.Point(100, 5);
            btnEditarDispositivoSeguranca.Name = "btnEditarDispositivoSeguranca";
            btnEditarDispositivoSeguranca.Size = new System.Drawing.Size(90, 25);
            btnEditarDispositivoSeguranca.TabIndex = 1;
            btnEditarDispositivoSeguranca.Text = "Editar";
            btnEditarDispositivoSeguranca.Click += new EventHandler(BtnEditarDispositivoSeguranca_Click);
            // 
            // btnExcluirDispositivoSeguranca
            // 
            btnExcluirDispositivoSeguranca.Location = new System.Drawing.Point(200, 5);
            btnExcluirDispositivoSeguranca.Name = "btnExcluirDispositivoSeguranca";
            btnExcluirDispositivoSeguranca.Size = new System.Drawing.Size(90, 25);
            btnExcluirDispositivoSeguranca.TabIndex = 2;
            btnExcluirDispositivoSeguranca.Text = "Excluir";
            btnExcluirDispositivoSeguranca.Click += new EventHandler(BtnExcluirDispositivoSeguranca_Click);
            // 
            // btnCancelarDispositivoSeguranca
            // 
            btnCancelarDispositivoSeguranca.Location = new System.Drawing.Point(300, 5);
            btnCancelarDispositivoSeguranca.Name = "btnCancelarDispositivoSeguranca";
            btnCancelarDispositivoSeguranca.Size = new System.Drawing.Size(90, 25);
            btnCancelarDispositivoSeguranca.TabIndex = 3;
            btnCancelarDispositivoSeguranca.Text = "Cancelar";
            btnCancelarDispositivoSeguranca.Visible = false;
            btnCancelarDispositivoSeguranca.Click += new EventHandler(BtnCancelarDispositivoSeguranca_Click);
            // 
            // btnSalvarDispositivoSeguranca
            // 
            btnSalvarDispositivoSeguranca.Location = new System.Drawing.Point(400, 5);
            btnSalvarDispositivoSeguranca.Name = "btnSalvarDispositivoSeguranca";
            btnSalvarDispositivoSeguranca.Size = new System.Drawing.Size(90, 25);
            btnSalvarDispositivoSeguranca.TabIndex = 4;
            btnSalvarDispositivoSeguranca.Text = "Salvar";
            btnSalvarDispositivoSeguranca.Visible = false;
            btnSalvarDispositivoSeguranca.Click += new EventHandler(BtnSalvarDispositivoSeguranca_Click);
            // 
            // layoutControlGroupDispositivosSeguranca
            // 
            layoutControlGroupDispositivosSeguranca.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupDispositivosSeguranca.GroupBordersVisible = false;
            layoutControlGroupDispositivosSeguranca.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemBotoesDispositivosSeguranca, layoutControlItemGridDispositivosSeguranca });
            layoutControlGroupDispositivosSeguranca.Name = "layoutControlGroupDispositivosSeguranca";
            layoutControlGroupDispositivosSeguranca.Size = new System.Drawing.Size(1229, 254);
            layoutControlGroupDispositivosSeguranca.TextVisible = false;
            // 
            // layoutControlItemBotoesDispositivosSeguranca
            // 
            layoutControlItemBotoesDispositivosSeguranca.Control = panelBotoesDispositivosSeguranca;
            layoutControlItemBotoesDispositivosSeguranca.Location = new System.Drawing.Point(0, 0);
            layoutControlItemBotoesDispositivosSeguranca.Name = "layoutControlItemBotoesDispositivosSeguranca";
            layoutControlItemBotoesDispositivosSeguranca.Size = new System.Drawing.Size(1209, 38);
            layoutControlItemBotoesDispositivosSeguranca.TextVisible = false;
            // 
            // layoutControlItemGridDispositivosSeguranca
            // 
            layoutControlItemGridDispositivosSeguranca.Control = gridControlDispositivosSeguranca;
            layoutControlItemGridDispositivosSeguranca.Location = new System.Drawing.Point(0, 38);
            layoutControlItemGridDispositivosSeguranca.Name = "layoutControlItemGridDispositivosSeguranca";
            layoutControlItemGridDispositivosSeguranca.Size = new System.Drawing.Size(1209, 196);
            layoutControlItemGridDispositivosSeguranca.TextVisible = false;
            // 
            // tabPageTreinamentos
            // 
            tabPageTreinamentos.Controls.Add(layoutControlTreinamentos);
            tabPageTreinamentos.Name = "tabPageTreinamentos";
            tabPageTreinamentos.Size = new System.Drawing.Size(1229, 254);
            tabPageTreinamentos.Text = "Treinamentos";
            // 
            // layoutControlTreinamentos
            // 
            layoutControlTreinamentos.Controls.Add(gridControlTreinamentos);
            layoutControlTreinamentos.Controls.Add(panelBotoesTreinamentos);
            layoutControlTreinamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlTreinamentos.Location = new System.Drawing.Point(0, 0);
            layoutControlTreinamentos.Name = "layoutControlTreinamentos";
            layoutControlTreinamentos.Root = layoutControlGroupTreinamentos;
            layoutControlTreinamentos.Size = new System.Drawing.Size(1229, 254);
            layoutControlTreinamentos.TabIndex = 0;
            layoutControlTreinamentos.Text = "layoutControlTreinamentos";
            // 
            // gridControlTreinamentos
            // 
            gridControlTreinamentos.Location = new System.Drawing.Point(12, 50);
            gridControlTreinamentos.MainView = gridViewTreinamentos;
            gridControlTreinamentos.Name = "gridControlTreinamentos";
            gridControlTreinamentos.Size = new System.Drawing.Size(1205, 192);
            gridControlTreinamentos.TabIndex = 0;
            gridControlTreinamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewTreinamentos });
            // 
            // gridViewTreinamentos
            // 
            gridViewTreinamentos.GridControl = gridControlTreinamentos;
            gridViewTreinamentos.Name = "gridViewTreinamentos";
            gridViewTreinamentos.OptionsBehavior.Editable = false;
            gridViewTreinamentos.OptionsView.ShowGroupPanel = false;
            gridViewTreinamentos.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(GridViewTreinamentos_PopupMenuShowing);
            gridViewTreinamentos.DoubleClick += new EventHandler(GridViewTreinamentos_DoubleClick);
            // 
            // panelBotoesTreinamentos
            // 
            panelBotoesTreinamentos.Controls.Add(btnNovoTreinamento);
            panelBotoesTreinamentos.Controls.Add(btnEditarTreinamento);
            panelBotoesTreinamentos.Controls.Add(btnExcluirTreinamento);
            panelBotoesTreinamentos.Controls.Add(btnCancelarTreinamento);
            panelBotoesTreinamentos.Controls.Add(btnSalvarTreinamento);
            panelBotoesTreinamentos.Location = new System.Drawing.Point(12, 12);
            panelBotoesTreinamentos.Name = "panelBotoesTreinamentos";
            panelBotoesTreinamentos.Size = new System.Drawing.Size(1205, 34);
            panelBotoesTreinamentos.TabIndex = 4;
            // 
            // btnNovoTreinamento
            // 
            btnNovoTreinamento.Location = new System.Drawing.Point(0, 5);
            btnNovoTreinamento.Name = "btnNovoTreinamento";
            btnNovoTreinamento.Size = new System.Drawing.Size(90, 25);
            btnNovoTreinamento.TabIndex = 0;
            btnNovoTreinamento.Text = "Novo";
            btnNovoTreinamento.Click += new EventHandler(BtnNovoTreinamento_Click);
            // 
            // btnEditarTreinamento
            // 
            btnEditarTreinamento.Location = new System.Drawing.Point(100, 5);
            btnEditarTreinamento.Name = "btnEditarTreinamento";
            btnEditarTreinamento.Size = new System.Drawing.Size(90, 25);
            btnEditarTreinamento.TabIndex = 1;
            btnEditarTreinamento.Text = "Editar";
            btnEditarTreinamento.Click += new EventHandler(BtnEditarTreinamento_Click);
            // 
            // btnExcluirTreinamento
            // 
            btnExcluirTreinamento.Location = new System.Drawing.Point(200, 5);
            btnExcluirTreinamento.Name = "btnExcluirTreinamento";
            btnExcluirTreinamento.Size = new System.Drawing.Size(90, 25);
            btnExcluirTreinamento.TabIndex = 2;
            btnExcluirTreinamento.Text = "Excluir";
            btnExcluirTreinamento.Click += new EventHandler(BtnExcluirTreinamento_Click);
            // 
            // btnCancelarTreinamento
            // 
            btnCancelarTreinamento.Location = new System.Drawing.Point(300, 5);
            btnCancelarTreinamento.Name = "btnCancelarTreinamento";
            btnCancelarTreinamento.Size = new System.Drawing.Size(90, 25);
            btnCancelarTreinamento.TabIndex = 3;
            btnCancelarTreinamento.Text = "Cancelar";
            btnCancelarTreinamento.Visible = false;
            btnCancelarTreinamento.Click += new EventHandler(BtnCancelarTreinamento_Click);
            // 
            // btnSalvarTreinamento
            // 
            btnSalvarTreinamento.Location = new System.Drawing.Point(400, 5);
            btnSalvarTreinamento.Name = "btnSalvarTreinamento";
            btnSalvarTreinamento.Size = new System.Drawing.Size(90, 25);
            btnSalvarTreinamento.TabIndex = 4;
            btnSalvarTreinamento.Text = "Salvar";
            btnSalvarTreinamento.Visible = false;
            btnSalvarTreinamento.Click += new EventHandler(BtnSalvarTreinamento_Click);
            // 
            // layoutControlGroupTreinamentos
            // 
            layoutControlGroupTreinamentos.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupTreinamentos.GroupBordersVisible = false;
            layoutControlGroupTreinamentos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemBotoesTreinamentos, layoutControlItemGridTreinamentos });
            layoutControlGroupTreinamentos.Name = "layoutControlGroupTreinamentos";
            layoutControlGroupTreinamentos.Size = new System.Drawing.Size(1229, 254);
            layoutControlGroupTreinamentos.TextVisible = false;
            // 
            // layoutControlItemBotoesTreinamentos
            // 
            layoutControlItemBotoesTreinamentos.Control = panelBotoesTreinamentos;
            layoutControlItemBotoesTreinamentos.Location = new System.Drawing.Point(0, 0);
            layoutControlItemBotoesTreinamentos.Name = "layoutControlItemBotoesTreinamentos";
            layoutControlItemBotoesTreinamentos.Size = new System.Drawing.Size(1209, 38);
            layoutControlItemBotoesTreinamentos.TextVisible = false;
            // 
            // layoutControlItemGridTreinamentos
            // 
            layoutControlItemGridTreinamentos.Control = gridControlTreinamentos;
            layoutControlItemGridTreinamentos.Location = new System.Drawing.Point(0, 38);
            layoutControlItemGridTreinamentos.Name = "layoutControlItemGridTreinamentos";
            layoutControlItemGridTreinamentos.Size = new System.Drawing.Size(1209, 196);
            layoutControlItemGridTreinamentos.TextVisible = false;
            // 
            // tabPageOperacao
            // 
            tabPageOperacao.Controls.Add(layoutControlOperacao);
            tabPageOperacao.Name = "tabPageOperacao";
            tabPageOperacao.Size = new System.Drawing.Size(847, 254);
            tabPageOperacao.Text = "Operação";
            // 
            // layoutControlOperacao
            // 
            layoutControlOperacao.Controls.Add(txtUtilizacaoEquipamento);
            layoutControlOperacao.Controls.Add(txtManutencaoMecanica);
            layoutControlOperacao.Controls.Add(txtHabilidadesManutencaoMecanica);
            layoutControlOperacao.Controls.Add(txtManutencaoEletrica);
            layoutControlOperacao.Controls.Add(txtHabilidadesManutencaoEletrica);
            layoutControlOperacao.Controls.Add(txtOperadores);
            layoutControlOperacao.Controls.Add(txtHabilidadesOperadores);
            layoutControlOperacao.Controls.Add(gridControlModoOperacao);
            layoutControlOperacao.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlOperacao.Location = new System.Drawing.Point(0, 0);
            layoutControlOperacao.Name = "layoutControlOperacao";
            layoutControlOperacao.Root = layoutControlGroupOperacao;
            layoutControlOperacao.Size = new System.Drawing.Size(847, 254);
            layoutControlOperacao.TabIndex = 0;
            // 
            // txtUtilizacaoEquipamento
            // 
            txtUtilizacaoEquipamento.Location = new System.Drawing.Point(191, 12);
            txtUtilizacaoEquipamento.Name = "txtUtilizacaoEquipamento";
            txtUtilizacaoEquipamento.Properties.NullText = "Descreva a utilização do equipamento";
            txtUtilizacaoEquipamento.Size = new System.Drawing.Size(644, 50);
            txtUtilizacaoEquipamento.StyleController = layoutControlOperacao;
            txtUtilizacaoEquipamento.TabIndex = 4;
            // 
            // txtManutencaoMecanica
            // 
            txtManutencaoMecanica._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtManutencaoMecanica._CorFoco = System.Drawing.Color.LightYellow;
            txtManutencaoMecanica.Location = new System.Drawing.Point(191, 66);
            txtManutencaoMecanica.Name = "txtManutencaoMecanica";
            txtManutencaoMecanica.Properties.NullText = "Manutenção Mecânica";
            txtManutencaoMecanica.Size = new System.Drawing.Size(282, 20);
            txtManutencaoMecanica.StyleController = layoutControlOperacao;
            txtManutencaoMecanica.TabIndex = 5;
            // 
            // txtHabilidadesManutencaoMecanica
            // 
            txtHabilidadesManutencaoMecanica.Location = new System.Drawing.Point(656, 66);
            txtHabilidadesManutencaoMecanica.Name = "txtHabilidadesManutencaoMecanica";
            txtHabilidadesManutencaoMecanica.Properties.NullText = "Habilidades Manutenção Mecânica";
            txtHabilidadesManutencaoMecanica.Size = new System.Drawing.Size(179, 26);
            txtHabilidadesManutencaoMecanica.StyleController = layoutControlOperacao;
            txtHabilidadesManutencaoMecanica.TabIndex = 6;
            // 
            // txtManutencaoEletrica
            // 
            txtManutencaoEletrica._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtManutencaoEletrica._CorFoco = System.Drawing.Color.LightYellow;
            txtManutencaoEletrica.Location = new System.Drawing.Point(191, 90);
            txtManutencaoEletrica.Name = "txtManutencaoEletrica";
            txtManutencaoEletrica.Properties.NullText = "Manutenção Elétrica";
            txtManutencaoEletrica.Size = new System.Drawing.Size(282, 20);
            txtManutencaoEletrica.StyleController = layoutControlOperacao;
            txtManutencaoEletrica.TabIndex = 7;
            // 
            // txtHabilidadesManutencaoEletrica
            // 
            txtHabilidadesManutencaoEletrica.Location = new System.Drawing.Point(656, 96);
            txtHabilidadesManutencaoEletrica.Name = "txtHabilidadesManutencaoEletrica";
            txtHabilidadesManutencaoEletrica.Properties.NullText = "Habilidades Manutenção Elétrica";
            txtHabilidadesManutencaoEletrica.Size = new System.Drawing.Size(179, 18);
            txtHabilidadesManutencaoEletrica.StyleController = layoutControlOperacao;
            txtHabilidadesManutencaoEletrica.TabIndex = 8;
            // 
            // txtOperadores
            // 
            txtOperadores._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtOperadores._CorFoco = System.Drawing.Color.LightYellow;
            txtOperadores.Location = new System.Drawing.Point(191, 114);
            txtOperadores.Name = "txtOperadores";
            txtOperadores.Properties.NullText = "Operadores";
            txtOperadores.Size = new System.Drawing.Size(282, 20);
            txtOperadores.StyleController = layoutControlOperacao;
            txtOperadores.TabIndex = 9;
            // 
            // txtHabilidadesOperadores
            // 
            txtHabilidadesOperadores.Location = new System.Drawing.Point(656, 118);
            txtHabilidadesOperadores.Name = "txtHabilidadesOperadores";
            txtHabilidadesOperadores.Properties.NullText = "Habilidades Operadores";
            txtHabilidadesOperadores.Size = new System.Drawing.Size(179, 16);
            txtHabilidadesOperadores.StyleController = layoutControlOperacao;
            txtHabilidadesOperadores.TabIndex = 10;
            // 
            // gridControlModoOperacao
            // 
            gridControlModoOperacao.Location = new System.Drawing.Point(191, 138);
            gridControlModoOperacao.MainView = gridViewModoOperacao;
            gridControlModoOperacao.Name = "gridControlModoOperacao";
            gridControlModoOperacao.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit });
            gridControlModoOperacao.Size = new System.Drawing.Size(644, 104);
            gridControlModoOperacao.TabIndex = 11;
            gridControlModoOperacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewModoOperacao });
            // 
            // gridViewModoOperacao
            // 
            gridViewModoOperacao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colOperacao, colAutomático, colManual, colSemiAutomático });
            gridViewModoOperacao.GridControl = gridControlModoOperacao;
            gridViewModoOperacao.Name = "gridViewModoOperacao";
            gridViewModoOperacao.OptionsView.ShowGroupPanel = false;
            gridViewModoOperacao.OptionsView.ShowIndicator = false;
            // 
            // colOperacao
            // 
            colOperacao.Caption = "Operação";
            colOperacao.FieldName = "Operacao";
            colOperacao.Name = "colOperacao";
            colOperacao.OptionsColumn.AllowEdit = false;
            colOperacao.Visible = true;
            colOperacao.VisibleIndex = 0;
            colOperacao.Width = 200;
            // 
            // colAutomático
            // 
            colAutomático.Caption = "Automático";
            colAutomático.ColumnEdit = repositoryItemCheckEdit;
            colAutomático.FieldName = "Automatico";
            colAutomático.Name = "colAutomático";
            colAutomático.Visible = true;
            colAutomático.VisibleIndex = 1;
            colAutomático.Width = 200;
            // 
            // repositoryItemCheckEdit
            // 
            repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            // 
            // colManual
            // 
            colManual.Caption = "Manual";
            colManual.ColumnEdit = repositoryItemCheckEdit;
            colManual.FieldName = "Manual";
            colManual.Name = "colManual";
            colManual.Visible = true;
            colManual.VisibleIndex = 2;
            colManual.Width = 200;
            // 
            // colSemiAutomático
            // 
            colSemiAutomático.Caption = "Semi-Automático";
            colSemiAutomático.ColumnEdit = repositoryItemCheckEdit;
            colSemiAutomático.FieldName = "SemiAutomatico";
            colSemiAutomático.Name = "colSemiAutomático";
            colSemiAutomático.Visible = true;
            colSemiAutomático.VisibleIndex = 3;
            colSemiAutomático.Width = 200;
            // 
            // layoutControlGroupOperacao
            // 
            layoutControlGroupOperacao.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupOperacao.GroupBordersVisible = false;
            layoutControlGroupOperacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemUtilizacaoEquipamento, layoutControlItemManutencaoMecanica, layoutControlItemHabilidadesManutencaoMecanica, layoutControlItemManutencaoEletrica, layoutControlItemHabilidadesManutencaoEletrica, layoutControlItemOperadores, layoutControlItemHabilidadesOperadores, layoutControlItemModoOperacao });
            layoutControlGroupOperacao.Name = "layoutControlGroupOperacao";
            layoutControlGroupOperacao.Size = new System.Drawing.Size(847, 254);
            layoutControlGroupOperacao.Text = "Dados de Operação";
            // 
            // layoutControlItemUtilizacaoEquipamento
            // 
            layoutControlItemUtilizacaoEquipamento.Control = txtUtilizacaoEquipamento;
            layoutControlItemUtilizacaoEquipamento.Location = new System.Drawing.Point(0, 0);
            layoutControlItemUtilizacaoEquipamento.Name = "layoutControlItemUtilizacaoEquipamento";
            layoutControlItemUtilizacaoEquipamento.Size = new System.Drawing.Size(827, 54);
            layoutControlItemUtilizacaoEquipamento.Text = "Utilização do Equipamento:";
            layoutControlItemUtilizacaoEquipamento.TextSize = new System.Drawing.Size(167, 13);
            // 
            // layoutControlItemManutencaoMecanica
            // 
            layoutControlItemManutencaoMecanica.Control = txtManutencaoMecanica;
            layoutControlItemManutencaoMecanica.Location = new System.Drawing.Point(0, 54);
            layoutControlItemManutencaoMecanica.Name = "layoutControlItemManutencaoMecanica";
            layoutControlItemManutencaoMecanica.Size = new System.Drawing.Size(465, 24);
            layoutControlItemManutencaoMecanica.Text = "Manutenção Mecânica:";
            layoutControlItemManutencaoMecanica.TextSize = new System.Drawing.Size(167, 13);
            // 
            // layoutControlItemHabilidadesManutencaoMecanica
            // 
            layoutControlItemHabilidadesManutencaoMecanica.Control = txtHabilidadesManutencaoMecanica;
            layoutControlItemHabilidadesManutencaoMecanica.Location = new System.Drawing.Point(465, 54);
            layoutControlItemHabilidadesManutencaoMecanica.Name = "layoutControlItemHabilidadesManutencaoMecanica";
            layoutControlItemHabilidadesManutencaoMecanica.Size = new System.Drawing.Size(362, 30);
            layoutControlItemHabilidadesManutencaoMecanica.Text = "Habilidades Manutenção Mecânica:";
            layoutControlItemHabilidadesManutencaoMecanica.TextSize = new System.Drawing.Size(167, 13);
            // 
            // layoutControlItemManutencaoEletrica
            // 
            layoutControlItemManutencaoEletrica.Control = txtManutencaoEletrica;
            layoutControlItemManutencaoEletrica.Location = new System.Drawing.Point(0, 78);
            layoutControlItemManutencaoEletrica.Name = "layoutControlItemManutencaoEletrica";
            layoutControlItemManutencaoEletrica.Size = new System.Drawing.Size(465, 24);
            layoutControlItemManutencaoEletrica.Text = "Manutenção Elétrica:";
            layoutControlItemManutencaoEletrica.TextSize = new System.Drawing.Size(167, 13);
            // 
            // layoutControlItemHabilidadesManutencaoEletrica
            // 
            layoutControlItemHabilidadesManutencaoEletrica.Control = txtHabilidadesManutencaoEletrica;
            layoutControlItemHabilidadesManutencaoEletrica.Location = new System.Drawing.Point(465, 84);
            layoutControlItemHabilidadesManutencaoEletrica.Name = "layoutControlItemHabilidadesManutencaoEletrica";
            layoutControlItemHabilidadesManutencaoEletrica.Size = new System.Drawing.Size(362, 22);
            layoutControlItemHabilidadesManutencaoEletrica.Text = "Habilidades Manutenção Elétrica:";
            layoutControlItemHabilidadesManutencaoEletrica.TextSize = new System.Drawing.Size(167, 13);
            // 
            // layoutControlItemOperadores
            // 
            layoutControlItemOperadores.Control = txtOperadores;
            layoutControlItemOperadores.Location = new System.Drawing.Point(0, 102);
            layoutControlItemOperadores.Name = "layoutControlItemOperadores";
            layoutControlItemOperadores.Size = new System.Drawing.Size(465, 24);
            layoutControlItemOperadores.Text = "Operadores:";
            layoutControlItemOperadores.TextSize = new System.Drawing.Size(167, 13);
            // 
            // layoutControlItemHabilidadesOperadores
            // 
            layoutControlItemHabilidadesOperadores.Control = txtHabilidadesOperadores;
            layoutControlItemHabilidadesOperadores.Location = new System.Drawing.Point(465, 106);
            layoutControlItemHabilidadesOperadores.Name = "layoutControlItemHabilidadesOperadores";
            layoutControlItemHabilidadesOperadores.Size = new System.Drawing.Size(362, 20);
            layoutControlItemHabilidadesOperadores.Text = "Habilidades Operadores:";
            layoutControlItemHabilidadesOperadores.TextSize = new System.Drawing.Size(167, 13);
            // 
            // layoutControlItemModoOperacao
            // 
            layoutControlItemModoOperacao.Control = gridControlModoOperacao;
            layoutControlItemModoOperacao.Location = new System.Drawing.Point(0, 126);
            layoutControlItemModoOperacao.Name = "layoutControlItemModoOperacao";
            layoutControlItemModoOperacao.Size = new System.Drawing.Size(827, 108);
            layoutControlItemModoOperacao.Text = "Modo de Operação:";
            layoutControlItemModoOperacao.TextSize = new System.Drawing.Size(167, 13);
            // 
            // layoutControlEdicao
            // 
            layoutControlEdicao.Controls.Add(pictureEdit1);
            layoutControlEdicao.Controls.Add(txtTipoAcionamento);
            layoutControlEdicao.Controls.Add(gridControlEquipamentos);
            layoutControlEdicao.Controls.Add(txtPotencia);
            layoutControlEdicao.Controls.Add(txtNumeroSerie);
            layoutControlEdicao.Controls.Add(spinAnoFabricacao);
            layoutControlEdicao.Controls.Add(txtFabricante);
            layoutControlEdicao.Controls.Add(txtModelo);
            layoutControlEdicao.Controls.Add(lueCliente);
            layoutControlEdicao.Controls.Add(lueArea);
            layoutControlEdicao.Controls.Add(txtTag);
            layoutControlEdicao.Controls.Add(txtNome);
            layoutControlEdicao.Location = new System.Drawing.Point(12, 60);
            layoutControlEdicao.Name = "layoutControlEdicao";
            layoutControlEdicao.Root = layoutControlGroupEdicao;
            layoutControlEdicao.Size = new System.Drawing.Size(849, 286);
            layoutControlEdicao.TabIndex = 7;
            // 
            // txtTipoAcionamento
            // 
            txtTipoAcionamento._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtTipoAcionamento._CorFoco = System.Drawing.Color.LightYellow;
            txtTipoAcionamento.Location = new System.Drawing.Point(113, 228);
            txtTipoAcionamento.Name = "txtTipoAcionamento";
            txtTipoAcionamento.Properties.NullText = "Tipo de acionamento";
            txtTipoAcionamento.Size = new System.Drawing.Size(203, 20);
            txtTipoAcionamento.StyleController = layoutControlEdicao;
            txtTipoAcionamento.TabIndex = 11;
            // 
            // txtPotencia
            // 
            txtPotencia._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtPotencia._CorFoco = System.Drawing.Color.LightYellow;
            txtPotencia.Location = new System.Drawing.Point(113, 204);
            txtPotencia.Name = "txtPotencia";
            txtPotencia.Properties.NullText = "Potência";
            txtPotencia.Size = new System.Drawing.Size(203, 20);
            txtPotencia.StyleController = layoutControlEdicao;
            txtPotencia.TabIndex = 10;
            // 
            // txtNumeroSerie
            // 
            txtNumeroSerie._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtNumeroSerie._CorFoco = System.Drawing.Color.LightYellow;
            txtNumeroSerie.Location = new System.Drawing.Point(113, 180);
            txtNumeroSerie.Name = "txtNumeroSerie";
            txtNumeroSerie.Properties.NullText = "Número de série";
            txtNumeroSerie.Size = new System.Drawing.Size(203, 20);
            txtNumeroSerie.StyleController = layoutControlEdicao;
            txtNumeroSerie.TabIndex = 9;
            // 
            // spinAnoFabricacao
            // 
            spinAnoFabricacao._CorAnoInvalido = System.Drawing.Color.LightCoral;
            spinAnoFabricacao._CorBordaAnoInvalido = System.Drawing.Color.Red;
            spinAnoFabricacao._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            spinAnoFabricacao._CorFoco = System.Drawing.Color.LightYellow;
            spinAnoFabricacao.Location = new System.Drawing.Point(113, 156);
            spinAnoFabricacao.Name = "spinAnoFabricacao";
            spinAnoFabricacao.Properties.Mask.EditMask = "0000";
            spinAnoFabricacao.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            spinAnoFabricacao.Properties.Mask.SaveLiteral = false;
            spinAnoFabricacao.Properties.Mask.UseMaskAsDisplayFormat = true;
            spinAnoFabricacao.Properties.NullText = "Ano de fabricação";
            spinAnoFabricacao.Size = new System.Drawing.Size(203, 20);
            spinAnoFabricacao.StyleController = layoutControlEdicao;
            spinAnoFabricacao.TabIndex = 8;
            // 
            // txtFabricante
            // 
            txtFabricante._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtFabricante._CorFoco = System.Drawing.Color.LightYellow;
            txtFabricante.Location = new System.Drawing.Point(113, 132);
            txtFabricante.Name = "txtFabricante";
            txtFabricante.Properties.NullText = "Fabricante";
            txtFabricante.Size = new System.Drawing.Size(203, 20);
            txtFabricante.StyleController = layoutControlEdicao;
            txtFabricante.TabIndex = 7;
            // 
            // txtModelo
            // 
            txtModelo._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtModelo._CorFoco = System.Drawing.Color.LightYellow;
            txtModelo.Location = new System.Drawing.Point(113, 108);
            txtModelo.Name = "txtModelo";
            txtModelo.Properties.NullText = "Modelo";
            txtModelo.Size = new System.Drawing.Size(203, 20);
            txtModelo.StyleController = layoutControlEdicao;
            txtModelo.TabIndex = 6;
            // 
            // lueCliente
            // 
            lueCliente.Location = new System.Drawing.Point(113, 60);
            lueCliente.Name = "lueCliente";
            lueCliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueCliente.Properties.NullText = "[Selecione um cliente]";
            lueCliente.Size = new System.Drawing.Size(203, 20);
            lueCliente.StyleController = layoutControlEdicao;
            lueCliente.TabIndex = 4;
            // 
            // lueArea
            // 
            lueArea.Location = new System.Drawing.Point(113, 84);
            lueArea.Name = "lueArea";
            lueArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueArea.Properties.NullText = "[Selecione uma área]";
            lueArea.Size = new System.Drawing.Size(203, 20);
            lueArea.StyleController = layoutControlEdicao;
            lueArea.TabIndex = 5;
            // 
            // txtTag
            // 
            txtTag._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtTag._CorFoco = System.Drawing.Color.LightYellow;
            txtTag.Location = new System.Drawing.Point(113, 12);
            txtTag.Name = "txtTag";
            txtTag.Properties.NullText = "Tag do equipamento";
            txtTag.Size = new System.Drawing.Size(203, 20);
            txtTag.StyleController = layoutControlEdicao;
            txtTag.TabIndex = 0;
            // 
            // txtNome
            // 
            txtNome._CorBordaFoco = System.Drawing.Color.DodgerBlue;
            txtNome._CorFoco = System.Drawing.Color.LightYellow;
            txtNome.Location = new System.Drawing.Point(113, 36);
            txtNome.Name = "txtNome";
            txtNome.Properties.NullText = "Nome do equipamento";
            txtNome.Size = new System.Drawing.Size(203, 20);
            txtNome.StyleController = layoutControlEdicao;
            txtNome.TabIndex = 3;
            // 
            // layoutControlGroupEdicao
            // 
            layoutControlGroupEdicao.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupEdicao.GroupBordersVisible = false;
            layoutControlGroupEdicao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemTag, layoutControlItemNome, layoutControlItemCliente, layoutControlItemArea, layoutControlItemModelo, layoutControlItemFabricante, layoutControlItemAnoFabricacao, layoutControlItemNumeroSerie, layoutControlItemPotencia, layoutControlItemTipoAcionamento, layoutControlItem1, emptySpaceItem3, emptySpaceItem2, layoutControlItem2, emptySpaceItem4 });
            layoutControlGroupEdicao.Name = "layoutControlGroupEdicao";
            layoutControlGroupEdicao.Size = new System.Drawing.Size(849, 286);
            layoutControlGroupEdicao.Text = "Dados do Equipamento";
            // 
            // layoutControlItemTag
            // 
            layoutControlItemTag.Control = txtTag;
            layoutControlItemTag.Location = new System.Drawing.Point(0, 0);
            layoutControlItemTag.Name = "layoutControlItemTag";
            layoutControlItemTag.Size = new System.Drawing.Size(308, 24);
            layoutControlItemTag.Text = "TAG:";
            layoutControlItemTag.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemNome
            // 
            layoutControlItemNome.Control = txtNome;
            layoutControlItemNome.Location = new System.Drawing.Point(0, 24);
            layoutControlItemNome.Name = "layoutControlItemNome";
            layoutControlItemNome.Size = new System.Drawing.Size(308, 24);
            layoutControlItemNome.Text = "Nome:";
            layoutControlItemNome.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemCliente
            // 
            layoutControlItemCliente.Control = lueCliente;
            layoutControlItemCliente.Location = new System.Drawing.Point(0, 48);
            layoutControlItemCliente.Name = "layoutControlItemCliente";
            layoutControlItemCliente.Size = new System.Drawing.Size(308, 24);
            layoutControlItemCliente.Text = "Cliente:";
            layoutControlItemCliente.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemArea
            // 
            layoutControlItemArea.Control = lueArea;
            layoutControlItemArea.Location = new System.Drawing.Point(0, 72);
            layoutControlItemArea.Name = "layoutControlItemArea";
            layoutControlItemArea.Size = new System.Drawing.Size(308, 24);
            layoutControlItemArea.Text = "Área:";
            layoutControlItemArea.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemModelo
            // 
            layoutControlItemModelo.Control = txtModelo;
            layoutControlItemModelo.Location = new System.Drawing.Point(0, 96);
            layoutControlItemModelo.Name = "layoutControlItemModelo";
            layoutControlItemModelo.Size = new System.Drawing.Size(308, 24);
            layoutControlItemModelo.Text = "Modelo:";
            layoutControlItemModelo.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemFabricante
            // 
            layoutControlItemFabricante.Control = txtFabricante;
            layoutControlItemFabricante.Location = new System.Drawing.Point(0, 120);
            layoutControlItemFabricante.Name = "layoutControlItemFabricante";
            layoutControlItemFabricante.Size = new System.Drawing.Size(308, 24);
            layoutControlItemFabricante.Text = "Fabricante:";
            layoutControlItemFabricante.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemAnoFabricacao
            // 
            layoutControlItemAnoFabricacao.Control = spinAnoFabricacao;
            layoutControlItemAnoFabricacao.Location = new System.Drawing.Point(0, 144);
            layoutControlItemAnoFabricacao.Name = "layoutControlItemAnoFabricacao";
            layoutControlItemAnoFabricacao.Size = new System.Drawing.Size(308, 24);
            layoutControlItemAnoFabricacao.Text = "Ano Fabricação:";
            layoutControlItemAnoFabricacao.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemNumeroSerie
            // 
            layoutControlItemNumeroSerie.Control = txtNumeroSerie;
            layoutControlItemNumeroSerie.Location = new System.Drawing.Point(0, 168);
            layoutControlItemNumeroSerie.Name = "layoutControlItemNumeroSerie";
            layoutControlItemNumeroSerie.Size = new System.Drawing.Size(308, 24);
            layoutControlItemNumeroSerie.Text = "Nº Série:";
            layoutControlItemNumeroSerie.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemPotencia
            // 
            layoutControlItemPotencia.Control = txtPotencia;
            layoutControlItemPotencia.Location = new System.Drawing.Point(0, 192);
            layoutControlItemPotencia.Name = "layoutControlItemPotencia";
            layoutControlItemPotencia.Size = new System.Drawing.Size(308, 24);
            layoutControlItemPotencia.Text = "Potência:";
            layoutControlItemPotencia.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItemTipoAcionamento
            // 
            layoutControlItemTipoAcionamento.Control = txtTipoAcionamento;
            layoutControlItemTipoAcionamento.Location = new System.Drawing.Point(0, 216);
            layoutControlItemTipoAcionamento.Name = "layoutControlItemTipoAcionamento";
            layoutControlItemTipoAcionamento.Size = new System.Drawing.Size(308, 24);
            layoutControlItemTipoAcionamento.Text = "Tipo Acionamento:";
            layoutControlItemTipoAcionamento.TextSize = new System.Drawing.Size(89, 13);
            // 
            // gridControlEquipamentos
            // 
            gridControlEquipamentos.Location = new System.Drawing.Point(445, 12);
            gridControlEquipamentos.MainView = gridViewEquipamentos;
            gridControlEquipamentos.Name = "gridControlEquipamentos";
            gridControlEquipamentos.Size = new System.Drawing.Size(392, 236);
            gridControlEquipamentos.TabIndex = 2;
            gridControlEquipamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewEquipamentos });
            // 
            // gridViewEquipamentos
            // 
            gridViewEquipamentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colId, colCliente, colArea, colTag, colTipoEquipamento, colDescricao, colNome, colModelo, colFabricante, colAnoFabricacao, colNumeroSerie });
            gridViewEquipamentos.GridControl = gridControlEquipamentos;
            gridViewEquipamentos.Name = "gridViewEquipamentos";
            gridViewEquipamentos.OptionsBehavior.Editable = false;
            gridViewEquipamentos.OptionsSelection.MultiSelect = true;
            gridViewEquipamentos.OptionsView.ShowGroupPanel = false;
            // 
            // colId
            // 
            colId.Caption = "ID";
            colId.FieldName = "Id";
            colId.Name = "colId";
            colId.Width = 50;
            // 
            // colCliente
            // 
            colCliente.Caption = "Cliente";
            colCliente.FieldName = "ClienteNome";
            colCliente.Name = "colCliente";
            colCliente.Visible = true;
            colCliente.VisibleIndex = 0;
            colCliente.Width = 200;
            // 
            // colArea
            // 
            colArea.Caption = "Área";
            colArea.FieldName = "AreaNome";
            colArea.Name = "colArea";
            colArea.Visible = true;
            colArea.VisibleIndex = 1;
            colArea.Width = 150;
            // 
            // colTag
            // 
            colTag.Caption = "TAG";
            colTag.FieldName = "Tag";
            colTag.Name = "colTag";
            colTag.Visible = true;
            colTag.VisibleIndex = 2;
            colTag.Width = 120;
            // 
            // colTipoEquipamento
            // 
            colTipoEquipamento.Caption = "Tipo";
            colTipoEquipamento.FieldName = "TipoEquipamento";
            colTipoEquipamento.Name = "colTipoEquipamento";
            colTipoEquipamento.Width = 150;
            // 
            // colDescricao
            // 
            colDescricao.Caption = "Descrição";
            colDescricao.FieldName = "Nome";
            colDescricao.Name = "colDescricao";
            colDescricao.Visible = true;
            colDescricao.VisibleIndex = 3;
            colDescricao.Width = 300;
            // 
            // colNome
            // 
            colNome.Caption = "Nome";
            colNome.FieldName = "Nome";
            colNome.Name = "colNome";
            colNome.Width = 200;
            // 
            // colModelo
            // 
            colModelo.Caption = "Modelo";
            colModelo.FieldName = "Modelo";
            colModelo.Name = "colModelo";
            colModelo.Width = 150;
            // 
            // colFabricante
            // 
            colFabricante.Caption = "Fabricante";
            colFabricante.FieldName = "Fabricante";
            colFabricante.Name = "colFabricante";
            colFabricante.Width = 150;
            // 
            // colAnoFabricacao
            // 
            colAnoFabricacao.Caption = "Ano";
            colAnoFabricacao.FieldName = "AnoFabricacao";
            colAnoFabricacao.Name = "colAnoFabricacao";
            colAnoFabricacao.Width = 80;
            // 
            // colNumeroSerie
            // 
            colNumeroSerie.Caption = "Nº Série";
            colNumeroSerie.FieldName = "NumeroSerie";
            colNumeroSerie.Name = "colNumeroSerie";
            colNumeroSerie.Width = 120;
            // 
            // botoesUS1
            // 
            botoesUS1.Habilitado = true;
            botoesUS1.Location = new System.Drawing.Point(12, 12);
            botoesUS1.Name = "botoesUS1";
            botoesUS1.Size = new System.Drawing.Size(849, 44);
            botoesUS1.TabIndex = 5;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemBotoes, layoutControlItemEdicao, layoutControlItemDadosRelacionados });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(873, 641);
            Root.TextVisible = false;
            // 
            // layoutControlItemBotoes
            // 
            layoutControlItemBotoes.Control = botoesUS1;
            layoutControlItemBotoes.Location = new System.Drawing.Point(0, 0);
            layoutControlItemBotoes.Name = "layoutControlItemBotoes";
            layoutControlItemBotoes.Size = new System.Drawing.Size(853, 48);
            layoutControlItemBotoes.TextVisible = false;
            // 
            // layoutControlItemEdicao
            // 
            layoutControlItemEdicao.Control = layoutControlEdicao;
            layoutControlItemEdicao.Location = new System.Drawing.Point(0, 48);
            layoutControlItemEdicao.Name = "layoutControlItemEdicao";
            layoutControlItemEdicao.Size = new System.Drawing.Size(853, 290);
            layoutControlItemEdicao.TextVisible = false;
            // 
            // layoutControlItemDadosRelacionados
            // 
            layoutControlItemDadosRelacionados.Control = tabControlDadosRelacionados;
            layoutControlItemDadosRelacionados.Location = new System.Drawing.Point(0, 338);
            layoutControlItemDadosRelacionados.Name = "layoutControlItemDadosRelacionados";
            layoutControlItemDadosRelacionados.Size = new System.Drawing.Size(853, 283);
            layoutControlItemDadosRelacionados.TextVisible = false;
            // 
            // pictureEdit1
            // 
            pictureEdit1.Location = new System.Drawing.Point(320, 12);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit1.Size = new System.Drawing.Size(121, 116);
            pictureEdit1.StyleController = layoutControlEdicao;
            pictureEdit1.TabIndex = 14;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = pictureEdit1;
            layoutControlItem1.Location = new System.Drawing.Point(308, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(125, 120);
            layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(308, 120);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(125, 146);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(0, 240);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(308, 26);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControlEquipamentos;
            layoutControlItem2.Location = new System.Drawing.Point(433, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(396, 240);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(407, 240);
            emptySpaceItem1.Name = "emptySpaceItem2";
            emptySpaceItem1.Size = new System.Drawing.Size(225, 26);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new System.Drawing.Point(433, 240);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(396, 26);
            // 
            // FormEquipamentosNR12
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(873, 641);
            Controls.Add(layoutControlPrincipal);
            Name = "FormEquipamentosNR12";
            Text = "Gerenciamento de Equipamentos NR-12";
            ((System.ComponentModel.ISupportInitialize)(layoutControlPrincipal)).EndInit();
            layoutControlPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabControlDadosRelacionados)).EndInit();
            tabControlDadosRelacionados.ResumeLayout(false);
            tabPageRiscos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlRiscos)).EndInit();
            layoutControlRiscos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlRiscos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewRiscos)).EndInit();
            panelBotoesRiscos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupRiscos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoesRiscos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridRiscos)).EndInit();
            tabPageDocumentacoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlDocumentacoes)).EndInit();
            layoutControlDocumentacoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlDocumentacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDocumentacoes)).EndInit();
            panelBotoesDocumentacoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupDocumentacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoesDocumentacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridDocumentacoes)).EndInit();
            tabPageDispositivosSeguranca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlDispositivosSeguranca)).EndInit();
            layoutControlDispositivosSeguranca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlDispositivosSeguranca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDispositivosSeguranca)).EndInit();
            panelBotoesDispositivosSeguranca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupDispositivosSeguranca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoesDispositivosSeguranca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridDispositivosSeguranca)).EndInit();
            tabPageTreinamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlTreinamentos)).EndInit();
            layoutControlTreinamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControlTreinamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewTreinamentos)).EndInit();
            panelBotoesTreinamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupTreinamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoesTreinamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridTreinamentos)).EndInit();
            tabPageOperacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlOperacao)).EndInit();
            layoutControlOperacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtUtilizacaoEquipamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtManutencaoMecanica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtHabilidadesManutencaoMecanica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtManutencaoEletrica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtHabilidadesManutencaoEletrica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtOperadores.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtHabilidadesOperadores.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControlModoOperacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewModoOperacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupOperacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemUtilizacaoEquipamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemManutencaoMecanica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemHabilidadesManutencaoMecanica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemManutencaoEletrica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemHabilidadesManutencaoEletrica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemOperadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemHabilidadesOperadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemModoOperacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlEdicao)).EndInit();
            layoutControlEdicao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtTipoAcionamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtPotencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtNumeroSerie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinAnoFabricacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtFabricante.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtModelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lueCliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lueArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupEdicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemNome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemModelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemFabricante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemAnoFabricacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemNumeroSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemPotencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTipoAcionamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControlEquipamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewEquipamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBotoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemEdicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemDadosRelacionados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).EndInit();
            ResumeLayout(false);
        }
    }
}
