using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace Gestao
{
    partial class FormPrincipal
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipal));
            galleryDropDown1 = new GalleryDropDown(components);
            ribbonControl1 = new RibbonControl();
            btnCliente = new DevExpress.XtraBars.BarButtonItem();
            btnContratos = new DevExpress.XtraBars.BarButtonItem();
            btn_categoria_risco = new DevExpress.XtraBars.BarButtonItem();
            btn_hrn = new DevExpress.XtraBars.BarButtonItem();
            btn_silplr = new DevExpress.XtraBars.BarButtonItem();
            btn_distancia_fixa = new DevExpress.XtraBars.BarButtonItem();
            btn_distancia_seg = new DevExpress.XtraBars.BarButtonItem();
            btn_etiqueta_livro = new DevExpress.XtraBars.BarButtonItem();
            btnEmissaoGRD = new DevExpress.XtraBars.BarButtonItem();
            btnEmissor = new DevExpress.XtraBars.BarButtonItem();
            btn_equip_pmoc = new DevExpress.XtraBars.BarButtonItem();
            btn_vasos = new DevExpress.XtraBars.BarButtonItem();
            btn_correia = new DevExpress.XtraBars.BarButtonItem();
            btn_inspecoes = new DevExpress.XtraBars.BarButtonItem();
            btn_analise_agua = new DevExpress.XtraBars.BarButtonItem();
            btn_analise_ar = new DevExpress.XtraBars.BarButtonItem();
            btn_medidores = new DevExpress.XtraBars.BarButtonItem();
            btn_planos_manutencao = new DevExpress.XtraBars.BarButtonItem();
            btn_manutencoes = new DevExpress.XtraBars.BarButtonItem();
            btn_apreciacao_risco = new DevExpress.XtraBars.BarButtonItem();
            btn_laudo_tecnico = new DevExpress.XtraBars.BarButtonItem();
            btn_manometro = new DevExpress.XtraBars.BarButtonItem();
            btn_valvula_seguranca = new DevExpress.XtraBars.BarButtonItem();
            btn_tanques = new DevExpress.XtraBars.BarButtonItem();
            btn_tubulacao = new DevExpress.XtraBars.BarButtonItem();
            btn_caldeira = new DevExpress.XtraBars.BarButtonItem();
            
            btn_vasos_pressao = new DevExpress.XtraBars.BarButtonItem();
            btn_livro_registro = new DevExpress.XtraBars.BarSubItem();
            btn_cadastro = new DevExpress.XtraBars.BarButtonItem();
            btn_capa_livro = new DevExpress.XtraBars.BarButtonItem();
            btn_termo_abertura = new DevExpress.XtraBars.BarButtonItem();
            btn_prontuario_online = new DevExpress.XtraBars.BarButtonItem();
            btn_barreira_luz = new DevExpress.XtraBars.BarButtonItem();
            btn_nr13_caldeiras = new DevExpress.XtraBars.BarButtonItem();
            btn_nr13_tubulacao = new DevExpress.XtraBars.BarButtonItem();
            btn_nr13_tanques = new DevExpress.XtraBars.BarButtonItem();
            btn_tab_inicial = new DevExpress.XtraBars.BarSubItem();
            btnProfissionais = new DevExpress.XtraBars.BarButtonItem();
            btn_minha_empresa = new DevExpress.XtraBars.BarButtonItem();
            btn_tipo_contrato = new DevExpress.XtraBars.BarButtonItem();
            btn_banco_dados = new DevExpress.XtraBars.BarButtonItem();
            btn_conversor = new DevExpress.XtraBars.BarButtonItem();
            btn_liquido_penetrante = new DevExpress.XtraBars.BarButtonItem();
            btn_particulas_magneticas = new DevExpress.XtraBars.BarButtonItem();
            btn_us_me = new DevExpress.XtraBars.BarButtonItem();
            btn_form_teste = new DevExpress.XtraBars.BarButtonItem();
            btn_end_insumos = new DevExpress.XtraBars.BarButtonItem();
            btn_end_padrao = new DevExpress.XtraBars.BarButtonItem();
            btn_end_calibracao = new DevExpress.XtraBars.BarButtonItem();
            btn_volumes = new DevExpress.XtraBars.BarButtonItem();
            btn_flanges = new DevExpress.XtraBars.BarButtonItem();
            btn_tab_grd = new DevExpress.XtraBars.BarSubItem();
            btn_tipo_documentos = new DevExpress.XtraBars.BarButtonItem();
            btn_tab_pmoc = new DevExpress.XtraBars.BarSubItem();
            btn_pmoc_tipo_equipamento = new DevExpress.XtraBars.BarButtonItem();
            btn_gas = new DevExpress.XtraBars.BarButtonItem();
            btn_pmoc_fabricante = new DevExpress.XtraBars.BarButtonItem();
            btn_pmoc_atividae = new DevExpress.XtraBars.BarButtonItem();
            btn_tab_nr11 = new DevExpress.XtraBars.BarSubItem();
            btn_maquina_ferramenta = new DevExpress.XtraBars.BarSubItem();
            
            btn_tab_nr12 = new DevExpress.XtraBars.BarSubItem();
            btn_tab_nr13 = new DevExpress.XtraBars.BarSubItem();
            btn_fluidos = new DevExpress.XtraBars.BarButtonItem();
            btn_material = new DevExpress.XtraBars.BarButtonItem();
            btn_tipo_vaso = new DevExpress.XtraBars.BarButtonItem();
            btn_componentes = new DevExpress.XtraBars.BarButtonItem();
            btn_cod_projeto = new DevExpress.XtraBars.BarButtonItem();
            btn_erro_manometro = new DevExpress.XtraBars.BarButtonItem();
            btn_fabricante = new DevExpress.XtraBars.BarButtonItem();
            btn_tab_bombas = new DevExpress.XtraBars.BarSubItem();
            btn_tab_linha_vida = new DevExpress.XtraBars.BarSubItem();
            btn_tab_app_nr12 = new DevExpress.XtraBars.BarSubItem();
            btn_tab_app_nr13 = new DevExpress.XtraBars.BarSubItem();
            btn_tab_ends = new DevExpress.XtraBars.BarSubItem();
            btn_tab_plano_rig = new DevExpress.XtraBars.BarSubItem();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            btn_sobre_autor = new DevExpress.XtraBars.BarButtonItem();
            btn_desativar_licensa = new DevExpress.XtraBars.BarButtonItem();
            btn_Telemetria = new DevExpress.XtraBars.BarButtonItem();
            btn_licenca = new DevExpress.XtraBars.BarButtonItem();
            btn_registro = new DevExpress.XtraBars.BarButtonItem();
            btn_sobre_autor2 = new DevExpress.XtraBars.BarButtonItem();
            btn_atualizacoes = new DevExpress.XtraBars.BarButtonItem();
            btn_distancia = new DevExpress.XtraBars.BarButtonItem();
            btn_cortina = new DevExpress.XtraBars.BarButtonItem();
            btn_ativar_app_nr13 = new DevExpress.XtraBars.BarButtonItem();
            btn_ativar_app_nr12 = new DevExpress.XtraBars.BarButtonItem();
            btn_ativar_app_distancia = new DevExpress.XtraBars.BarButtonItem();
            btn_video_menu_cat_risco = new DevExpress.XtraBars.BarButtonItem();
            btn_video_menu_hrn = new DevExpress.XtraBars.BarButtonItem();
            btn_video_menu_sil = new DevExpress.XtraBars.BarButtonItem();
            btn_video_menu_vasos = new DevExpress.XtraBars.BarButtonItem();
            btn_video_menu_distancia_seg = new DevExpress.XtraBars.BarButtonItem();
            btn_upload_release = new DevExpress.XtraBars.BarButtonItem();
            btn_bug_report = new DevExpress.XtraBars.BarButtonItem();
            btn_configuracoes = new DevExpress.XtraBars.BarButtonItem();
            btn_idioma = new DevExpress.XtraBars.BarButtonItem();
            btn_teste_flyout = new DevExpress.XtraBars.BarButtonItem();
            btn_teste_popup = new DevExpress.XtraBars.BarButtonItem();
            btn_testando = new DevExpress.XtraBars.BarButtonItem();
            btn_checklist = new DevExpress.XtraBars.BarButtonItem();
            barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            btn_cabo_aco = new DevExpress.XtraBars.BarButtonItem();
            btn_procedure = new DevExpress.XtraBars.BarButtonItem();
            btnVisualizarLogs = new DevExpress.XtraBars.BarButtonItem();
            btnAbrirPastaLogs = new DevExpress.XtraBars.BarButtonItem();
            btnExportarLogs = new DevExpress.XtraBars.BarButtonItem();
            btnLimparLogsAntigos = new DevExpress.XtraBars.BarButtonItem();
            barStaticItemTotalLogs = new DevExpress.XtraBars.BarStaticItem();
            barStaticItemErros = new DevExpress.XtraBars.BarStaticItem();
            btn_imprimir = new DevExpress.XtraBars.BarButtonItem();
            btn_teste = new DevExpress.XtraBars.BarButtonItem();
            btnPrompts = new DevExpress.XtraBars.BarButtonItem();
            btn_apikey = new DevExpress.XtraBars.BarButtonItem();
            btn_credenciais_chatgpt = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            btnChatGPT = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            btnComandoBimanual = new DevExpress.XtraBars.BarButtonItem();
            btnMaoPedal = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            btnEquipamentosGeralNR12 = new DevExpress.XtraBars.BarButtonItem();
            ribbon_inicial = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            ribbonPageGroup20 = new RibbonPageGroup();
            ribbon_grd = new RibbonPage();
            ribbonPageGroup4 = new RibbonPageGroup();
            ribbonPageGroup11 = new RibbonPageGroup();
            ribbon_pmoc = new RibbonPage();
            ribbonPageGroup10 = new RibbonPageGroup();
            ribbonPageGroup12 = new RibbonPageGroup();
            ribbonPageGroup13 = new RibbonPageGroup();
            ribbonPageGroup14 = new RibbonPageGroup();
            ribbon_nr11 = new RibbonPage();
            ribbonPageGroup18 = new RibbonPageGroup();
            ribbon_nr12 = new RibbonPage();
            ribbonPageGroup6 = new RibbonPageGroup();
            ribbonPageGroup15 = new RibbonPageGroup();
            ribbonPageGroup19 = new RibbonPageGroup();
            ribbon_nr13 = new RibbonPage();
            ribbonPageGroup7 = new RibbonPageGroup();
            ribbonPageGroup17 = new RibbonPageGroup();
            ribbonPageGroup16 = new RibbonPageGroup();
            ribbonPageGroup5 = new RibbonPageGroup();
            ribbon_bombas = new RibbonPage();
            ribbonPageGroup8 = new RibbonPageGroup();
            ribbon_linha_vida = new RibbonPage();
            btn_tab_linhavida = new RibbonPageGroup();
            ribbon_app_nr12 = new RibbonPage();
            ribbonPageGroup2 = new RibbonPageGroup();
            ribbonPageGroup27 = new RibbonPageGroup();
            ribbonPageGroup30 = new RibbonPageGroup();
            ribbondistancias = new RibbonPage();
            ribbonPageGroup26 = new RibbonPageGroup();
            ribbonPageGroup34 = new RibbonPageGroup();
            ribbonPageGroup29 = new RibbonPageGroup();
            ribbon_app_nr13 = new RibbonPage();
            ribbonPageGroup21 = new RibbonPageGroup();
            ribbonPageGroup3 = new RibbonPageGroup();
            ribbonPageGroup9 = new RibbonPageGroup();
            ribbonPageGroup22 = new RibbonPageGroup();
            ribbon_ends = new RibbonPage();
            ribbonPageGroup25 = new RibbonPageGroup();
            ribbonPageGroup23 = new RibbonPageGroup();
            ribbonPageGroup28 = new RibbonPageGroup();
            ribbon_plano_rigging = new RibbonPage();
            ribbonPageGroup24 = new RibbonPageGroup();
            ribbonPage_IA = new RibbonPage();
            ribbonPageGroup31 = new RibbonPageGroup();
            ribbonPageGroup32 = new RibbonPageGroup();
            ribbonPageGroup33 = new RibbonPageGroup();
            btn_limpar_licenca = new DevExpress.XtraBars.BarButtonItem();
            btn_teste_cursor = new DevExpress.XtraBars.BarButtonItem();
            btn_modo_desenvolvedor = new DevExpress.XtraBars.BarButtonItem();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            statusLabelIpLocal = new System.Windows.Forms.ToolStripStatusLabel();
            statusLabelSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            statusLabelIpExterno = new System.Windows.Forms.ToolStripStatusLabel();
            statusLabelSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            statusLabelNomeComputador = new System.Windows.Forms.ToolStripStatusLabel();
            statusLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            statusLabelBanco = new System.Windows.Forms.ToolStripStatusLabel();
            statusLabelSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            statusLabelLocalizacao = new System.Windows.Forms.ToolStripStatusLabel();
            statusLabelVersao = new System.Windows.Forms.ToolStripStatusLabel();
            statusLabelSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            statusLabelLicencaBaserow = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            btn_emissao_grd = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            defaultBarAndDockingController1 = new DevExpress.XtraBars.DefaultBarAndDockingController(components);
            ((System.ComponentModel.ISupportInitialize)galleryDropDown1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)defaultBarAndDockingController1.Controller).BeginInit();
            SuspendLayout();
            // 
            // galleryDropDown1
            // 
            galleryDropDown1.Name = "galleryDropDown1";
            galleryDropDown1.Ribbon = ribbonControl1;
            // 
            // ribbonControl1
            // 
            // 
            // 
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, btnCliente, btnContratos, btn_categoria_risco, btn_hrn, btn_silplr, btn_distancia_fixa, btn_distancia_seg, btn_etiqueta_livro, btnEmissaoGRD, btnEmissor, btn_equip_pmoc, btn_vasos, btn_correia, btn_inspecoes, btn_analise_agua, btn_analise_ar, btn_medidores, btn_planos_manutencao, btn_manutencoes, btn_apreciacao_risco, btn_laudo_tecnico, btn_manometro, btn_valvula_seguranca, btn_tanques, btn_tubulacao, btn_caldeira, btn_vasos_pressao, btn_livro_registro, btn_termo_abertura, btn_prontuario_online, btn_barreira_luz, btn_nr13_caldeiras, btn_nr13_tubulacao, btn_nr13_tanques, btn_tab_inicial, btnProfissionais, btn_minha_empresa, btn_banco_dados, btn_conversor, btn_liquido_penetrante, btn_particulas_magneticas, btn_us_me, btn_form_teste, btn_end_insumos, btn_end_padrao, btn_end_calibracao, btn_capa_livro, btn_volumes, btn_flanges, btn_tab_grd, btn_tab_pmoc, btn_tab_nr11, btn_maquina_ferramenta, btn_tab_nr12, btn_tab_nr13, btn_tab_bombas, btn_tab_linha_vida, btn_tab_app_nr12, btn_tab_app_nr13, btn_tab_ends, btn_tab_plano_rig, btn_fluidos, btn_material, btn_tipo_vaso, btn_componentes, btn_cod_projeto, btn_erro_manometro, btn_fabricante, btn_pmoc_tipo_equipamento, btn_gas, btn_pmoc_fabricante, btn_pmoc_atividae, barButtonItem1, btn_sobre_autor, btn_desativar_licensa, btn_Telemetria, btn_licenca, btn_registro, btn_sobre_autor2, btn_atualizacoes, btn_distancia, btn_cortina, btn_ativar_app_nr13, btn_ativar_app_nr12, btn_ativar_app_distancia, btn_video_menu_cat_risco, btn_video_menu_hrn, btn_video_menu_sil, btn_video_menu_vasos, btn_video_menu_distancia_seg, btn_upload_release, btn_bug_report, btn_configuracoes, btn_idioma, btn_teste_flyout, btn_teste_popup, btn_testando, btn_tipo_contrato, btn_tipo_documentos, btn_checklist, barCheckItem1, btn_cabo_aco, btn_procedure, btnVisualizarLogs, btnAbrirPastaLogs, btnExportarLogs, btnLimparLogsAntigos, barStaticItemTotalLogs, barStaticItemErros, btn_imprimir, btn_cadastro, btn_teste, btnPrompts, btn_apikey, btn_credenciais_chatgpt, barButtonItem3, btnChatGPT, barButtonItem5, barButtonItem7, barButtonItem8, btnComandoBimanual, btnMaoPedal, barButtonItem9, btnEquipamentosGeralNR12, btn_modo_desenvolvedor });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 152;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.PageHeaderItemLinks.Add(btn_registro);
            ribbonControl1.PageHeaderItemLinks.Add(btn_sobre_autor2);
            ribbonControl1.PageHeaderItemLinks.Add(btn_atualizacoes);
            ribbonControl1.PageHeaderItemLinks.Add(btn_bug_report);
            ribbonControl1.PageHeaderItemLinks.Add(btn_upload_release);
            ribbonControl1.PageHeaderItemLinks.Add(btn_configuracoes);
            ribbonControl1.PageHeaderItemLinks.Add(btn_idioma);
            ribbonControl1.PageHeaderItemLinks.Add(btn_teste_flyout);
            ribbonControl1.PageHeaderItemLinks.Add(btn_teste_popup);
            ribbonControl1.PageHeaderItemLinks.Add(btn_modo_desenvolvedor);
            ribbonControl1.PageHeaderItemLinks.Add(btnVisualizarLogs);
            ribbonControl1.PageHeaderItemLinks.Add(btnAbrirPastaLogs);
            ribbonControl1.PageHeaderItemLinks.Add(btnExportarLogs);
            ribbonControl1.PageHeaderItemLinks.Add(btnLimparLogsAntigos);
            ribbonControl1.Pages.AddRange(new RibbonPage[] { ribbon_inicial, ribbon_grd, ribbon_pmoc, ribbon_nr11, ribbon_nr12, ribbon_nr13, ribbon_bombas, ribbon_linha_vida, ribbon_app_nr12, ribbondistancias, ribbon_app_nr13, ribbon_ends, ribbon_plano_rigging, ribbonPage_IA });
            ribbonControl1.Size = new System.Drawing.Size(1111, 158);
            // 
            // btnCliente
            // 
            btnCliente.Caption = "Cliente";
            btnCliente.Id = 1;
            btnCliente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnCliente.ImageOptions.SvgImage"));
            btnCliente.Name = "btnCliente";
            btnCliente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnCliente_ItemClick);
            // 
            // btnContratos
            // 
            btnContratos.Caption = "Contratos";
            btnContratos.Id = 3;
            btnContratos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnContratos.ImageOptions.SvgImage"));
            btnContratos.Name = "btnContratos";
            btnContratos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnContratos_ItemClick);
            // 
            // btn_categoria_risco
            // 
            btn_categoria_risco.Caption = "Categorização do Risco";
            btn_categoria_risco.Id = 4;
            btn_categoria_risco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_categoria_risco.ImageOptions.SvgImage"));
            btn_categoria_risco.Name = "btn_categoria_risco";
            // 
            // btn_hrn
            // 
            btn_hrn.Caption = "HRN (Número de Classificação de Perigo)";
            btn_hrn.Id = 5;
            btn_hrn.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_hrn.ImageOptions.SvgImage"));
            btn_hrn.Name = "btn_hrn";
            // 
            // btn_silplr
            // 
            btn_silplr.Caption = "SIL/PLR";
            btn_silplr.Id = 6;
            btn_silplr.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_silplr.ImageOptions.SvgImage"));
            btn_silplr.Name = "btn_silplr";
            // 
            // btn_distancia_fixa
            // 
            btn_distancia_fixa.Caption = "Distâncias de Segurança";
            btn_distancia_fixa.Id = 7;
            btn_distancia_fixa.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_distancia_fixa.ImageOptions.SvgImage"));
            btn_distancia_fixa.Name = "btn_distancia_fixa";
            btn_distancia_fixa.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_distancia_seg
            // 
            btn_distancia_seg.Caption = "Distâncias de Segurança";
            btn_distancia_seg.Id = 8;
            btn_distancia_seg.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_distancia_seg.ImageOptions.SvgImage"));
            btn_distancia_seg.Name = "btn_distancia_seg";
            btn_distancia_seg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_etiqueta_livro
            // 
            btn_etiqueta_livro.Caption = "Etiquetas Livro de Registros";
            btn_etiqueta_livro.Enabled = false;
            btn_etiqueta_livro.Id = 9;
            btn_etiqueta_livro.ImageOptions.LargeImage = ((System.Drawing.Image)resources.GetObject("btn_etiqueta_livro.ImageOptions.LargeImage"));
            btn_etiqueta_livro.Name = "btn_etiqueta_livro";
            btn_etiqueta_livro.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnEmissaoGRD
            // 
            btnEmissaoGRD.Caption = "Emissão GRD";
            btnEmissaoGRD.Id = 10;
            btnEmissaoGRD.ImageOptions.LargeImage = ((System.Drawing.Image)resources.GetObject("btnEmissaoGRD.ImageOptions.LargeImage"));
            btnEmissaoGRD.Name = "btnEmissaoGRD";
            // 
            // btnEmissor
            // 
            btnEmissor.Caption = "Emissor";
            btnEmissor.Id = 11;
            btnEmissor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnEmissor.ImageOptions.SvgImage"));
            btnEmissor.Name = "btnEmissor";
            // 
            // btn_equip_pmoc
            // 
            btn_equip_pmoc.Caption = "Ar Condicionado";
            btn_equip_pmoc.Enabled = false;
            btn_equip_pmoc.Id = 13;
            btn_equip_pmoc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_equip_pmoc.ImageOptions.SvgImage"));
            btn_equip_pmoc.Name = "btn_equip_pmoc";
            // 
            // btn_vasos
            // 
            btn_vasos.Caption = "Vasos de Pressão";
            btn_vasos.Enabled = false;
            btn_vasos.Id = 20;
            btn_vasos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_vasos.ImageOptions.SvgImage"));
            btn_vasos.Name = "btn_vasos";
            // 
            // btn_correia
            // 
            btn_correia.Caption = "Correias Transportadoras";
            btn_correia.Enabled = false;
            btn_correia.Id = 25;
            btn_correia.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_correia.ImageOptions.SvgImage"));
            btn_correia.Name = "btn_correia";
            // 
            // btn_inspecoes
            // 
            btn_inspecoes.Caption = "Inspeções";
            btn_inspecoes.Enabled = false;
            btn_inspecoes.Id = 31;
            btn_inspecoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_inspecoes.ImageOptions.SvgImage"));
            btn_inspecoes.Name = "btn_inspecoes";
            // 
            // btn_analise_agua
            // 
            btn_analise_agua.Caption = "Análise da água";
            btn_analise_agua.Enabled = false;
            btn_analise_agua.Id = 34;
            btn_analise_agua.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_analise_agua.ImageOptions.SvgImage"));
            btn_analise_agua.Name = "btn_analise_agua";
            // 
            // btn_analise_ar
            // 
            btn_analise_ar.Caption = "Análise do Ar";
            btn_analise_ar.Enabled = false;
            btn_analise_ar.Id = 35;
            btn_analise_ar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_analise_ar.ImageOptions.SvgImage"));
            btn_analise_ar.Name = "btn_analise_ar";
            // 
            // btn_medidores
            // 
            btn_medidores.Caption = "Medidores";
            btn_medidores.Enabled = false;
            btn_medidores.Id = 36;
            btn_medidores.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_medidores.ImageOptions.SvgImage"));
            btn_medidores.Name = "btn_medidores";
            // 
            // btn_planos_manutencao
            // 
            btn_planos_manutencao.Caption = "Planos de Manutenção";
            btn_planos_manutencao.Enabled = false;
            btn_planos_manutencao.Id = 37;
            btn_planos_manutencao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_planos_manutencao.ImageOptions.SvgImage"));
            btn_planos_manutencao.Name = "btn_planos_manutencao";
            // 
            // btn_manutencoes
            // 
            btn_manutencoes.Caption = "Manutenções";
            btn_manutencoes.Enabled = false;
            btn_manutencoes.Id = 38;
            btn_manutencoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_manutencoes.ImageOptions.SvgImage"));
            btn_manutencoes.Name = "btn_manutencoes";
            // 
            // btn_apreciacao_risco
            // 
            btn_apreciacao_risco.Caption = "Apreciação de Risco";
            btn_apreciacao_risco.Enabled = false;
            btn_apreciacao_risco.Id = 40;
            btn_apreciacao_risco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_apreciacao_risco.ImageOptions.SvgImage"));
            btn_apreciacao_risco.Name = "btn_apreciacao_risco";
            // 
            // btn_laudo_tecnico
            // 
            btn_laudo_tecnico.Caption = "Laudo Técnico";
            btn_laudo_tecnico.Enabled = false;
            btn_laudo_tecnico.Id = 41;
            btn_laudo_tecnico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_laudo_tecnico.ImageOptions.SvgImage"));
            btn_laudo_tecnico.Name = "btn_laudo_tecnico";
            // 
            // btn_manometro
            // 
            btn_manometro.Caption = "Manômetro";
            btn_manometro.Enabled = false;
            btn_manometro.Id = 42;
            btn_manometro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_manometro.ImageOptions.SvgImage"));
            btn_manometro.Name = "btn_manometro";
            // 
            // btn_valvula_seguranca
            // 
            btn_valvula_seguranca.Caption = "Válvula de Segurança";
            btn_valvula_seguranca.Enabled = false;
            btn_valvula_seguranca.Id = 43;
            btn_valvula_seguranca.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_valvula_seguranca.ImageOptions.SvgImage"));
            btn_valvula_seguranca.Name = "btn_valvula_seguranca";
            // 
            // btn_tanques
            // 
            btn_tanques.Caption = "Tanques";
            btn_tanques.Enabled = false;
            btn_tanques.Id = 50;
            btn_tanques.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_tanques.ImageOptions.SvgImage"));
            btn_tanques.Name = "btn_tanques";
            btn_tanques.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_tubulacao
            // 
            btn_tubulacao.Caption = "Tubulação";
            btn_tubulacao.Enabled = false;
            btn_tubulacao.Id = 51;
            btn_tubulacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_tubulacao.ImageOptions.SvgImage"));
            btn_tubulacao.Name = "btn_tubulacao";
            btn_tubulacao.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_caldeira
            // 
            btn_caldeira.Caption = "Caldeiras";
            btn_caldeira.Enabled = false;
            btn_caldeira.Id = 52;
            btn_caldeira.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_caldeira.ImageOptions.SvgImage"));
            btn_caldeira.Name = "btn_caldeira";
            btn_caldeira.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_vasos_pressao
            // 
            btn_vasos_pressao.Caption = "Vasos de Pressão";
            btn_vasos_pressao.Enabled = false;
            btn_vasos_pressao.Id = 54;
            btn_vasos_pressao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_vasos_pressao.ImageOptions.SvgImage"));
            btn_vasos_pressao.Name = "btn_vasos_pressao";
            // 
            // btn_livro_registro
            // 
            btn_livro_registro.Caption = "Livro de Registro";
            btn_livro_registro.Id = 55;
            btn_livro_registro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_livro_registro.ImageOptions.SvgImage"));
            btn_livro_registro.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btn_cadastro), new DevExpress.XtraBars.LinkPersistInfo(btn_capa_livro), new DevExpress.XtraBars.LinkPersistInfo(btn_termo_abertura), new DevExpress.XtraBars.LinkPersistInfo(btn_prontuario_online) });
            btn_livro_registro.Name = "btn_livro_registro";
            // 
            // btn_cadastro
            // 
            btn_cadastro.Caption = "Cadastro";
            btn_cadastro.Id = 136;
            btn_cadastro.Name = "btn_cadastro";
            // 
            // btn_capa_livro
            // 
            btn_capa_livro.Caption = "Capa Livro";
            btn_capa_livro.Id = 75;
            btn_capa_livro.ImageOptions.SvgImage = Properties.Resources.bo_price;
            btn_capa_livro.Name = "btn_capa_livro";
            // 
            // btn_termo_abertura
            // 
            btn_termo_abertura.Caption = "Termo de abertura";
            btn_termo_abertura.Id = 56;
            btn_termo_abertura.ImageOptions.SvgImage = Properties.Resources.bo_price2;
            btn_termo_abertura.Name = "btn_termo_abertura";
            // 
            // btn_prontuario_online
            // 
            btn_prontuario_online.Caption = "Prontuário Online";
            btn_prontuario_online.Id = 57;
            btn_prontuario_online.ImageOptions.SvgImage = Properties.Resources.bo_price1;
            btn_prontuario_online.Name = "btn_prontuario_online";
            // 
            // btn_barreira_luz
            // 
            btn_barreira_luz.Caption = "Cortina de Luz";
            btn_barreira_luz.Enabled = false;
            btn_barreira_luz.Id = 58;
            btn_barreira_luz.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_barreira_luz.ImageOptions.SvgImage"));
            btn_barreira_luz.Name = "btn_barreira_luz";
            // 
            // btn_nr13_caldeiras
            // 
            btn_nr13_caldeiras.Caption = "Caldeiras";
            btn_nr13_caldeiras.Enabled = false;
            btn_nr13_caldeiras.Id = 59;
            btn_nr13_caldeiras.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_nr13_caldeiras.ImageOptions.SvgImage"));
            btn_nr13_caldeiras.Name = "btn_nr13_caldeiras";
            // 
            // btn_nr13_tubulacao
            // 
            btn_nr13_tubulacao.Caption = "Tubulação";
            btn_nr13_tubulacao.Enabled = false;
            btn_nr13_tubulacao.Id = 60;
            btn_nr13_tubulacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_nr13_tubulacao.ImageOptions.SvgImage"));
            btn_nr13_tubulacao.Name = "btn_nr13_tubulacao";
            // 
            // btn_nr13_tanques
            // 
            btn_nr13_tanques.Caption = "Tanques";
            btn_nr13_tanques.Enabled = false;
            btn_nr13_tanques.Id = 61;
            btn_nr13_tanques.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_nr13_tanques.ImageOptions.SvgImage"));
            btn_nr13_tanques.Name = "btn_nr13_tanques";
            // 
            // btn_tab_inicial
            // 
            btn_tab_inicial.Caption = "Tabelas";
            btn_tab_inicial.Id = 63;
            btn_tab_inicial.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_tab_inicial.ImageOptions.SvgImage"));
            btn_tab_inicial.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnProfissionais), new DevExpress.XtraBars.LinkPersistInfo(btn_minha_empresa), new DevExpress.XtraBars.LinkPersistInfo(btn_tipo_contrato), new DevExpress.XtraBars.LinkPersistInfo(btn_banco_dados) });
            btn_tab_inicial.Name = "btn_tab_inicial";
            // 
            // btnProfissionais
            // 
            btnProfissionais.Caption = "Profissionais";
            btnProfissionais.Id = 64;
            btnProfissionais.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnProfissionais.ImageOptions.SvgImage"));
            btnProfissionais.Name = "btnProfissionais";
            btnProfissionais.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnProfissionais_ItemClick);
            // 
            // btn_minha_empresa
            // 
            btn_minha_empresa.Caption = "Empresa";
            btn_minha_empresa.Id = 65;
            btn_minha_empresa.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_minha_empresa.ImageOptions.SvgImage"));
            btn_minha_empresa.Name = "btn_minha_empresa";
            // 
            // btn_tipo_contrato
            // 
            btn_tipo_contrato.Caption = "Tipo de Contrato";
            btn_tipo_contrato.Id = 123;
            btn_tipo_contrato.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_tipo_contrato.ImageOptions.SvgImage"));
            btn_tipo_contrato.Name = "btn_tipo_contrato";
            // 
            // btn_banco_dados
            // 
            btn_banco_dados.Caption = "Banco de Dados";
            btn_banco_dados.Id = 66;
            btn_banco_dados.ImageOptions.LargeImage = ((System.Drawing.Image)resources.GetObject("btn_banco_dados.ImageOptions.LargeImage"));
            btn_banco_dados.Name = "btn_banco_dados";
            // 
            // btn_conversor
            // 
            btn_conversor.Caption = "Conversor de unidades";
            btn_conversor.Enabled = false;
            btn_conversor.Id = 67;
            btn_conversor.ImageOptions.SvgImage = Properties.Resources.conversor_unidades;
            btn_conversor.Name = "btn_conversor";
            btn_conversor.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_liquido_penetrante
            // 
            btn_liquido_penetrante.Caption = "Líquidos Penetrantes";
            btn_liquido_penetrante.Id = 68;
            btn_liquido_penetrante.ImageOptions.SvgImage = Properties.Resources.lp;
            btn_liquido_penetrante.Name = "btn_liquido_penetrante";
            // 
            // btn_particulas_magneticas
            // 
            btn_particulas_magneticas.Caption = "Partículas Magnéticas";
            btn_particulas_magneticas.Id = 69;
            btn_particulas_magneticas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_particulas_magneticas.ImageOptions.SvgImage"));
            btn_particulas_magneticas.Name = "btn_particulas_magneticas";
            // 
            // btn_us_me
            // 
            btn_us_me.Caption = "US - ME";
            btn_us_me.Id = 70;
            btn_us_me.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_us_me.ImageOptions.SvgImage"));
            btn_us_me.Name = "btn_us_me";
            // 
            // btn_form_teste
            // 
            btn_form_teste.Caption = "Design System Teste";
            btn_form_teste.Id = 71;
            btn_form_teste.Name = "btn_form_teste";
            // 
            // btn_end_insumos
            // 
            btn_end_insumos.Caption = "Insumos";
            btn_end_insumos.Id = 72;
            btn_end_insumos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_end_insumos.ImageOptions.SvgImage"));
            btn_end_insumos.Name = "btn_end_insumos";
            // 
            // btn_end_padrao
            // 
            btn_end_padrao.Caption = "Padrão";
            btn_end_padrao.Id = 73;
            btn_end_padrao.ImageOptions.SvgImage = Properties.Resources.standard_size;
            btn_end_padrao.Name = "btn_end_padrao";
            // 
            // btn_end_calibracao
            // 
            btn_end_calibracao.Caption = "Calibração";
            btn_end_calibracao.Id = 74;
            btn_end_calibracao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_end_calibracao.ImageOptions.SvgImage"));
            btn_end_calibracao.Name = "btn_end_calibracao";
            // 
            // btn_volumes
            // 
            btn_volumes.Caption = "Volumes";
            btn_volumes.Enabled = false;
            btn_volumes.Id = 76;
            btn_volumes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_volumes.ImageOptions.SvgImage"));
            btn_volumes.Name = "btn_volumes";
            btn_volumes.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_flanges
            // 
            btn_flanges.Caption = "Flanges";
            btn_flanges.Enabled = false;
            btn_flanges.Id = 77;
            btn_flanges.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_flanges.ImageOptions.SvgImage"));
            btn_flanges.Name = "btn_flanges";
            btn_flanges.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_tab_grd
            // 
            btn_tab_grd.Caption = "Tabelas";
            btn_tab_grd.Id = 79;
            btn_tab_grd.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_grd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btn_tipo_documentos) });
            btn_tab_grd.Name = "btn_tab_grd";
            // 
            // btn_tipo_documentos
            // 
            btn_tipo_documentos.Caption = "Tipo de documentos";
            btn_tipo_documentos.Id = 124;
            btn_tipo_documentos.Name = "btn_tipo_documentos";
            // 
            // btn_tab_pmoc
            // 
            btn_tab_pmoc.Caption = "Tabelas";
            btn_tab_pmoc.Enabled = false;
            btn_tab_pmoc.Id = 80;
            btn_tab_pmoc.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_pmoc.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btn_pmoc_tipo_equipamento), new DevExpress.XtraBars.LinkPersistInfo(btn_gas), new DevExpress.XtraBars.LinkPersistInfo(btn_pmoc_fabricante), new DevExpress.XtraBars.LinkPersistInfo(btn_pmoc_atividae) });
            btn_tab_pmoc.Name = "btn_tab_pmoc";
            // 
            // btn_pmoc_tipo_equipamento
            // 
            btn_pmoc_tipo_equipamento.Caption = "Tipo de Equipamento";
            btn_pmoc_tipo_equipamento.Id = 98;
            btn_pmoc_tipo_equipamento.Name = "btn_pmoc_tipo_equipamento";
            // 
            // btn_gas
            // 
            btn_gas.Caption = "Gás";
            btn_gas.Id = 99;
            btn_gas.Name = "btn_gas";
            // 
            // btn_pmoc_fabricante
            // 
            btn_pmoc_fabricante.Caption = "Fabricante";
            btn_pmoc_fabricante.Id = 100;
            btn_pmoc_fabricante.Name = "btn_pmoc_fabricante";
            // 
            // btn_pmoc_atividae
            // 
            btn_pmoc_atividae.Caption = "Atividade";
            btn_pmoc_atividae.Id = 101;
            btn_pmoc_atividae.Name = "btn_pmoc_atividae";
            // 
            // btn_tab_nr11
            // 
            btn_tab_nr11.Caption = "Tabelas";
            btn_tab_nr11.Id = 81;
            btn_tab_nr11.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_nr11.Name = "btn_tab_nr11";
            // 
            // btn_maquina_ferramenta
            // 
            btn_maquina_ferramenta.Caption = "Máquinas Ferramenta";
            btn_maquina_ferramenta.Enabled = false;
            btn_maquina_ferramenta.Id = 82;
            btn_maquina_ferramenta.ImageOptions.SvgImage = Properties.Resources.maquina_ferramenta;
            btn_maquina_ferramenta.Name = "btn_maquina_ferramenta";
            // 
            // btn_tab_nr12
            // 
            btn_tab_nr12.Caption = "Tabelas";
            btn_tab_nr12.Enabled = false;
            btn_tab_nr12.Id = 83;
            btn_tab_nr12.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_nr12.Name = "btn_tab_nr12";
            // 
            // btn_tab_nr13
            // 
            btn_tab_nr13.Caption = "Tabelas";
            btn_tab_nr13.Enabled = false;
            btn_tab_nr13.Id = 84;
            btn_tab_nr13.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_nr13.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btn_fluidos), new DevExpress.XtraBars.LinkPersistInfo(btn_material), new DevExpress.XtraBars.LinkPersistInfo(btn_tipo_vaso), new DevExpress.XtraBars.LinkPersistInfo(btn_componentes), new DevExpress.XtraBars.LinkPersistInfo(btn_cod_projeto), new DevExpress.XtraBars.LinkPersistInfo(btn_erro_manometro), new DevExpress.XtraBars.LinkPersistInfo(btn_fabricante) });
            btn_tab_nr13.Name = "btn_tab_nr13";
            // 
            // btn_fluidos
            // 
            btn_fluidos.Caption = "Fluídos";
            btn_fluidos.Id = 91;
            btn_fluidos.Name = "btn_fluidos";
            // 
            // btn_material
            // 
            btn_material.Caption = "Material";
            btn_material.Id = 92;
            btn_material.Name = "btn_material";
            // 
            // btn_tipo_vaso
            // 
            btn_tipo_vaso.Caption = "Tipo de Vaso";
            btn_tipo_vaso.Id = 93;
            btn_tipo_vaso.Name = "btn_tipo_vaso";
            // 
            // btn_componentes
            // 
            btn_componentes.Caption = "Componentes";
            btn_componentes.Id = 94;
            btn_componentes.Name = "btn_componentes";
            // 
            // btn_cod_projeto
            // 
            btn_cod_projeto.Caption = "Código de projeto";
            btn_cod_projeto.Id = 95;
            btn_cod_projeto.Name = "btn_cod_projeto";
            // 
            // btn_erro_manometro
            // 
            btn_erro_manometro.Caption = "Erro Manômetros";
            btn_erro_manometro.Id = 96;
            btn_erro_manometro.Name = "btn_erro_manometro";
            // 
            // btn_fabricante
            // 
            btn_fabricante.Caption = "Fabricante";
            btn_fabricante.Id = 97;
            btn_fabricante.Name = "btn_fabricante";
            // 
            // btn_tab_bombas
            // 
            btn_tab_bombas.Caption = "Tabelas";
            btn_tab_bombas.Id = 85;
            btn_tab_bombas.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_bombas.Name = "btn_tab_bombas";
            // 
            // btn_tab_linha_vida
            // 
            btn_tab_linha_vida.Caption = "Tabelas";
            btn_tab_linha_vida.Id = 86;
            btn_tab_linha_vida.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_linha_vida.Name = "btn_tab_linha_vida";
            // 
            // btn_tab_app_nr12
            // 
            btn_tab_app_nr12.Caption = "Tabelas";
            btn_tab_app_nr12.Id = 87;
            btn_tab_app_nr12.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_app_nr12.Name = "btn_tab_app_nr12";
            // 
            // btn_tab_app_nr13
            // 
            btn_tab_app_nr13.Caption = "Tabelas";
            btn_tab_app_nr13.Id = 88;
            btn_tab_app_nr13.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_app_nr13.Name = "btn_tab_app_nr13";
            // 
            // btn_tab_ends
            // 
            btn_tab_ends.Caption = "Tabelas";
            btn_tab_ends.Id = 89;
            btn_tab_ends.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_ends.Name = "btn_tab_ends";
            // 
            // btn_tab_plano_rig
            // 
            btn_tab_plano_rig.Caption = "Tabelas";
            btn_tab_plano_rig.Id = 90;
            btn_tab_plano_rig.ImageOptions.SvgImage = Properties.Resources.tabelas;
            btn_tab_plano_rig.Name = "btn_tab_plano_rig";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Vídeo explicativo";
            barButtonItem1.Id = 102;
            barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("barButtonItem1.ImageOptions.Image"));
            barButtonItem1.ImageOptions.LargeImage = ((System.Drawing.Image)resources.GetObject("barButtonItem1.ImageOptions.LargeImage"));
            barButtonItem1.Name = "barButtonItem1";
            // 
            // btn_sobre_autor
            // 
            btn_sobre_autor.Caption = "Sobre o Autor";
            btn_sobre_autor.Id = 103;
            btn_sobre_autor.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("btn_sobre_autor.ImageOptions.Image"));
            btn_sobre_autor.ImageOptions.LargeImage = ((System.Drawing.Image)resources.GetObject("btn_sobre_autor.ImageOptions.LargeImage"));
            btn_sobre_autor.Name = "btn_sobre_autor";
            // 
            // btn_desativar_licensa
            // 
            btn_desativar_licensa.Caption = "Vídeos";
            btn_desativar_licensa.Id = 104;
            btn_desativar_licensa.Name = "btn_desativar_licensa";
            // 
            // btn_Telemetria
            // 
            btn_Telemetria.Caption = "Telemetria";
            btn_Telemetria.Id = 105;
            btn_Telemetria.Name = "btn_Telemetria";
            btn_Telemetria.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_Telemetria_ItemClick);
            // 
            // btn_licenca
            // 
            btn_licenca.Caption = "barButtonItem2";
            btn_licenca.Id = 106;
            btn_licenca.Name = "btn_licenca";
            // 
            // btn_registro
            // 
            btn_registro.Caption = "Registro";
            btn_registro.Id = 107;
            btn_registro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_registro.ImageOptions.SvgImage"));
            btn_registro.Name = "btn_registro";
            // 
            // btn_sobre_autor2
            // 
            btn_sobre_autor2.Caption = "Autor";
            btn_sobre_autor2.Id = 108;
            btn_sobre_autor2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_sobre_autor2.ImageOptions.SvgImage"));
            btn_sobre_autor2.Name = "btn_sobre_autor2";
            // 
            // btn_atualizacoes
            // 
            btn_atualizacoes.Caption = "Atualizações";
            btn_atualizacoes.Id = 109;
            btn_atualizacoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_atualizacoes.ImageOptions.SvgImage"));
            btn_atualizacoes.Name = "btn_atualizacoes";
            // 
            // btn_distancia
            // 
            btn_distancia.Caption = "Distâncias de Segurança  PROTEÇÃO FIXA";
            btn_distancia.Enabled = false;
            btn_distancia.Hint = "Calcular distâncias de segurança conforme NBR ISO 13857:2021";
            btn_distancia.Id = 110;
            btn_distancia.ImageOptions.SvgImage = Properties.Resources.trena;
            btn_distancia.Name = "btn_distancia";
            btn_distancia.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem3_ItemClick);
            // 
            // btn_cortina
            // 
            btn_cortina.Caption = "Cortina de Luz";
            btn_cortina.Enabled = false;
            btn_cortina.Id = 110;
            btn_cortina.ImageOptions.SvgImage = Properties.Resources.bareira_luz;
            btn_cortina.Name = "btn_cortina";
            btn_cortina.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btn_cortina.VisibleInSearchMenu = false;
            // 
            // btn_ativar_app_nr13
            // 
            btn_ativar_app_nr13.Caption = "Ativar Licença";
            btn_ativar_app_nr13.Id = 111;
            btn_ativar_app_nr13.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_ativar_app_nr13.ImageOptions.SvgImage"));
            btn_ativar_app_nr13.Name = "btn_ativar_app_nr13";
            btn_ativar_app_nr13.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_ativar_app_nr12
            // 
            btn_ativar_app_nr12.Caption = "Ativar Licença";
            btn_ativar_app_nr12.Id = 112;
            btn_ativar_app_nr12.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_ativar_app_nr12.ImageOptions.SvgImage"));
            btn_ativar_app_nr12.Name = "btn_ativar_app_nr12";
            btn_ativar_app_nr12.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_ativar_app_distancia
            // 
            btn_ativar_app_distancia.Caption = "Ativar Licença";
            btn_ativar_app_distancia.Id = 113;
            btn_ativar_app_distancia.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_ativar_app_distancia.ImageOptions.SvgImage"));
            btn_ativar_app_distancia.Name = "btn_ativar_app_distancia";
            btn_ativar_app_distancia.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btn_video_menu_cat_risco
            // 
            btn_video_menu_cat_risco.Caption = "Viídeo  Cat Risco";
            btn_video_menu_cat_risco.Id = 114;
            btn_video_menu_cat_risco.ImageOptions.SvgImage = Properties.Resources.youtube;
            btn_video_menu_cat_risco.Name = "btn_video_menu_cat_risco";
            // 
            // btn_video_menu_hrn
            // 
            btn_video_menu_hrn.Caption = "Vídeo HRN";
            btn_video_menu_hrn.Id = 115;
            btn_video_menu_hrn.ImageOptions.SvgImage = Properties.Resources.youtube;
            btn_video_menu_hrn.Name = "btn_video_menu_hrn";
            // 
            // btn_video_menu_sil
            // 
            btn_video_menu_sil.Caption = "Vídeo SIL/PLr";
            btn_video_menu_sil.Id = 116;
            btn_video_menu_sil.ImageOptions.SvgImage = Properties.Resources.youtube;
            btn_video_menu_sil.Name = "btn_video_menu_sil";
            // 
            // btn_video_menu_vasos
            // 
            btn_video_menu_vasos.Caption = "Vídeo Vasos";
            btn_video_menu_vasos.Id = 117;
            btn_video_menu_vasos.ImageOptions.SvgImage = Properties.Resources.youtube;
            btn_video_menu_vasos.Name = "btn_video_menu_vasos";
            // 
            // btn_video_menu_distancia_seg
            // 
            btn_video_menu_distancia_seg.Caption = "Vídeo Distância ";
            btn_video_menu_distancia_seg.Id = 118;
            btn_video_menu_distancia_seg.ImageOptions.SvgImage = Properties.Resources.youtube;
            btn_video_menu_distancia_seg.Name = "btn_video_menu_distancia_seg";
            // 
            // btn_upload_release
            // 
            btn_upload_release.Caption = "Upload Release";
            btn_upload_release.Id = 110;
            btn_upload_release.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_upload_release.ImageOptions.SvgImage"));
            btn_upload_release.Name = "btn_upload_release";
            btn_upload_release.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_upload_release_ItemClick_1);
            // 
            // btn_bug_report
            // 
            btn_bug_report.Caption = "Relatório de Bugs";
            btn_bug_report.Id = 110;
            btn_bug_report.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_bug_report.ImageOptions.SvgImage"));
            btn_bug_report.Name = "btn_bug_report";
            // 
            // btn_configuracoes
            // 
            btn_configuracoes.Caption = "Configurações";
            btn_configuracoes.Id = 120;
            btn_configuracoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_configuracoes.ImageOptions.SvgImage"));
            btn_configuracoes.Name = "btn_configuracoes";
            btn_configuracoes.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_idioma
            // 
            btn_idioma.Id = 150;
            btn_idioma.Name = "btn_idioma";
            // 
            // btn_teste_flyout
            // 
            btn_teste_flyout.Caption = "Teste FlyoutPanel";
            btn_teste_flyout.Id = 123;
            btn_teste_flyout.Name = "btn_teste_flyout";
            btn_teste_flyout.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_teste_popup
            // 
            btn_teste_popup.Caption = "Teste PopupControl";
            btn_teste_popup.Id = 124;
            btn_teste_popup.Name = "btn_teste_popup";
            btn_teste_popup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_testando
            // 
            btn_testando.Caption = "Testar Licença";
            btn_testando.Id = 122;
            btn_testando.Name = "btn_testando";
            // 
            // btn_checklist
            // 
            btn_checklist.Caption = "Checklist";
            btn_checklist.Id = 125;
            btn_checklist.ImageOptions.SvgImage = Properties.Resources.itemtypechecked;
            btn_checklist.Name = "btn_checklist";
            btn_checklist.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barCheckItem1
            // 
            barCheckItem1.Caption = "barCheckItem1";
            barCheckItem1.Id = 126;
            barCheckItem1.Name = "barCheckItem1";
            // 
            // btn_cabo_aco
            // 
            btn_cabo_aco.Caption = "Cabo de aço";
            btn_cabo_aco.Id = 127;
            btn_cabo_aco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_cabo_aco.ImageOptions.SvgImage"));
            btn_cabo_aco.Name = "btn_cabo_aco";
            // 
            // btn_procedure
            // 
            btn_procedure.Caption = "Procedimentos";
            btn_procedure.Id = 128;
            btn_procedure.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("btn_procedure.ImageOptions.SvgImage"));
            btn_procedure.Name = "btn_procedure";
            // 
            // btnVisualizarLogs
            // 
            btnVisualizarLogs.Caption = "📊 Visualizar Logs";
            btnVisualizarLogs.Id = 130;
            btnVisualizarLogs.Name = "btnVisualizarLogs";
            btnVisualizarLogs.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btnAbrirPastaLogs
            // 
            btnAbrirPastaLogs.Caption = "📂 Abrir Pasta";
            btnAbrirPastaLogs.Id = 131;
            btnAbrirPastaLogs.Name = "btnAbrirPastaLogs";
            // 
            // btnExportarLogs
            // 
            btnExportarLogs.Caption = "💾 Exportar ZIP";
            btnExportarLogs.Id = 132;
            btnExportarLogs.Name = "btnExportarLogs";
            // 
            // btnLimparLogsAntigos
            // 
            btnLimparLogsAntigos.Caption = "🗑\uFE0F Limpar Antigos";
            btnLimparLogsAntigos.Id = 133;
            btnLimparLogsAntigos.Name = "btnLimparLogsAntigos";
            // 
            // barStaticItemTotalLogs
            // 
            barStaticItemTotalLogs.Caption = "Total: 0";
            barStaticItemTotalLogs.Id = 134;
            barStaticItemTotalLogs.Name = "barStaticItemTotalLogs";
            barStaticItemTotalLogs.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // barStaticItemErros
            // 
            barStaticItemErros.Caption = "Erros: 0";
            barStaticItemErros.Id = 135;
            barStaticItemErros.Name = "barStaticItemErros";
            barStaticItemErros.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btn_imprimir
            // 
            btn_imprimir.Caption = "Imprimir";
            btn_imprimir.Id = 135;
            btn_imprimir.ImageOptions.Image = (System.Drawing.Image)Properties.Resources.printer_16x16;
            btn_imprimir.ImageOptions.LargeImage = (System.Drawing.Image)Properties.Resources.printer_32x32;
            btn_imprimir.Name = "btn_imprimir";
            btn_imprimir.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_teste
            // 
            btn_teste.Caption = "barButtonItem3";
            btn_teste.Id = 137;
            btn_teste.Name = "btn_teste";
            // 
            // btnPrompts
            // 
            btnPrompts.Caption = "Prompts";
            btnPrompts.Id = 138;
            btnPrompts.ImageOptions.SvgImage = Properties.Resources.chatbot1;
            btnPrompts.Name = "btnPrompts";
            btnPrompts.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btn_apikey
            // 
            btn_apikey.Caption = "API Key";
            btn_apikey.Id = 139;
            btn_apikey.Name = "btn_apikey";
            // 
            // btn_credenciais_chatgpt
            // 
            btn_credenciais_chatgpt.Caption = "Credenciais ChatGPT";
            btn_credenciais_chatgpt.Id = 140;
            btn_credenciais_chatgpt.ImageOptions.SvgImage = Properties.Resources.configuration;
            btn_credenciais_chatgpt.Name = "btn_credenciais_chatgpt";
            btn_credenciais_chatgpt.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "barButtonItem3";
            barButtonItem3.Id = 141;
            barButtonItem3.Name = "barButtonItem3";
            // 
            // btnChatGPT
            // 
            btnChatGPT.Caption = "Análise de fotos";
            btnChatGPT.Id = 142;
            btnChatGPT.ImageOptions.SvgImage = Properties.Resources.artificial_intelligence;
            btnChatGPT.Name = "btnChatGPT";
            btnChatGPT.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnChatGPT.ItemClick += btnChatGPT_ItemClick;
            // 
            // barButtonItem5
            // 
            barButtonItem5.Caption = "Análsie documental";
            barButtonItem5.Id = 143;
            barButtonItem5.ImageOptions.SvgImage = Properties.Resources.article_generation;
            barButtonItem5.Name = "barButtonItem5";
            barButtonItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem7
            // 
            barButtonItem7.Caption = "Videos";
            barButtonItem7.Id = 144;
            barButtonItem7.ImageOptions.SvgImage = Properties.Resources.youtube;
            barButtonItem7.Name = "barButtonItem7";
            barButtonItem7.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem8
            // 
            barButtonItem8.Caption = "Ativar Licença";
            barButtonItem8.Id = 145;
            barButtonItem8.Name = "barButtonItem8";
            // 
            // btnComandoBimanual
            // 
            btnComandoBimanual.Caption = "Comando Bimanual";
            btnComandoBimanual.Enabled = false;
            btnComandoBimanual.Id = 146;
            btnComandoBimanual.ImageOptions.SvgImage = Properties.Resources.comando_bimanual;
            btnComandoBimanual.Name = "btnComandoBimanual";
            // 
            // btnMaoPedal
            // 
            btnMaoPedal.Caption = "Mão/Pedal";
            btnMaoPedal.Enabled = false;
            btnMaoPedal.Id = 147;
            btnMaoPedal.ImageOptions.SvgImage = Properties.Resources.pedal;
            btnMaoPedal.Name = "btnMaoPedal";
            // 
            // barButtonItem9
            // 
            barButtonItem9.Caption = "Protetores com Intertravamento";
            barButtonItem9.Enabled = false;
            barButtonItem9.Id = 148;
            barButtonItem9.ImageOptions.SvgImage = Properties.Resources.robotics;
            barButtonItem9.Name = "barButtonItem9";
            // 
            // btnEquipamentosGeralNR12
            // 
            btnEquipamentosGeralNR12.Caption = "Equipamentos Geral";
            btnEquipamentosGeralNR12.Id = 149;
            btnEquipamentosGeralNR12.ImageOptions.SvgImage = Properties.Resources.equipamentos;
            btnEquipamentosGeralNR12.Name = "btnEquipamentosGeralNR12";
            // 
            // ribbon_inicial
            // 
            ribbon_inicial.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup20 });
            ribbon_inicial.Name = "ribbon_inicial";
            ribbon_inicial.Text = "Inicial";
            ribbon_inicial.Visible = false;
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(btnCliente);
            ribbonPageGroup1.ItemLinks.Add(btnContratos);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Cadastro";
            // 
            // ribbonPageGroup20
            // 
            ribbonPageGroup20.ItemLinks.Add(btn_tab_inicial);
            ribbonPageGroup20.Name = "ribbonPageGroup20";
            ribbonPageGroup20.Text = "Tabelas";
            // 
            // ribbon_grd
            // 
            ribbon_grd.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup4, ribbonPageGroup11 });
            ribbon_grd.Name = "ribbon_grd";
            ribbon_grd.Text = "GRD";
            ribbon_grd.Visible = false;
            // 
            // ribbonPageGroup4
            // 
            ribbonPageGroup4.ItemLinks.Add(btnEmissor);
            ribbonPageGroup4.ItemLinks.Add(btnEmissaoGRD);
            ribbonPageGroup4.Name = "ribbonPageGroup4";
            // 
            // ribbonPageGroup11
            // 
            ribbonPageGroup11.ItemLinks.Add(btn_tab_grd);
            ribbonPageGroup11.Name = "ribbonPageGroup11";
            ribbonPageGroup11.Text = "Tabelas";
            // 
            // ribbon_pmoc
            // 
            ribbon_pmoc.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup10, ribbonPageGroup12, ribbonPageGroup13, ribbonPageGroup14 });
            ribbon_pmoc.Name = "ribbon_pmoc";
            ribbon_pmoc.Text = "PMOC";
            ribbon_pmoc.Visible = false;
            // 
            // ribbonPageGroup10
            // 
            ribbonPageGroup10.ItemLinks.Add(btn_equip_pmoc);
            ribbonPageGroup10.Name = "ribbonPageGroup10";
            ribbonPageGroup10.Text = "Equipamentos";
            // 
            // ribbonPageGroup12
            // 
            ribbonPageGroup12.ItemLinks.Add(btn_analise_agua);
            ribbonPageGroup12.ItemLinks.Add(btn_analise_ar);
            ribbonPageGroup12.ItemLinks.Add(btn_medidores);
            ribbonPageGroup12.Name = "ribbonPageGroup12";
            ribbonPageGroup12.Text = "Laboratório";
            // 
            // ribbonPageGroup13
            // 
            ribbonPageGroup13.ItemLinks.Add(btn_planos_manutencao);
            ribbonPageGroup13.ItemLinks.Add(btn_manutencoes);
            ribbonPageGroup13.Name = "ribbonPageGroup13";
            ribbonPageGroup13.Text = "Manutenção";
            // 
            // ribbonPageGroup14
            // 
            ribbonPageGroup14.ItemLinks.Add(btn_tab_pmoc);
            ribbonPageGroup14.Name = "ribbonPageGroup14";
            ribbonPageGroup14.Text = "Tabelas";
            // 
            // ribbon_nr11
            // 
            ribbon_nr11.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup18 });
            ribbon_nr11.Name = "ribbon_nr11";
            ribbon_nr11.Text = "NR-11";
            ribbon_nr11.Visible = false;
            // 
            // ribbonPageGroup18
            // 
            ribbonPageGroup18.ItemLinks.Add(btn_tab_nr11);
            ribbonPageGroup18.Name = "ribbonPageGroup18";
            ribbonPageGroup18.Text = "Tabelas";
            // 
            // ribbon_nr12
            // 
            ribbon_nr12.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup6, ribbonPageGroup15, ribbonPageGroup19 });
            ribbon_nr12.Name = "ribbon_nr12";
            ribbon_nr12.Text = "NR-12";
            ribbon_nr12.Visible = false;
            // 
            // ribbonPageGroup6
            // 
            ribbonPageGroup6.ItemLinks.Add(btnEquipamentosGeralNR12);
            ribbonPageGroup6.ItemLinks.Add(btn_correia);
            ribbonPageGroup6.ItemLinks.Add(btn_maquina_ferramenta);
            ribbonPageGroup6.Name = "ribbonPageGroup6";
            ribbonPageGroup6.Text = "Equipamentos";
            // 
            // ribbonPageGroup15
            // 
            ribbonPageGroup15.ItemLinks.Add(btn_apreciacao_risco);
            ribbonPageGroup15.ItemLinks.Add(btn_laudo_tecnico);
            ribbonPageGroup15.Name = "ribbonPageGroup15";
            ribbonPageGroup15.Text = "Relatórios";
            // 
            // ribbonPageGroup19
            // 
            ribbonPageGroup19.ItemLinks.Add(btn_tab_nr12);
            ribbonPageGroup19.Name = "ribbonPageGroup19";
            ribbonPageGroup19.Text = "Tabelas";
            // 
            // ribbon_nr13
            // 
            ribbon_nr13.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup7, ribbonPageGroup17, ribbonPageGroup16, ribbonPageGroup5 });
            ribbon_nr13.Name = "ribbon_nr13";
            ribbon_nr13.Text = "NR-13";
            ribbon_nr13.Visible = false;
            // 
            // ribbonPageGroup7
            // 
            ribbonPageGroup7.ItemLinks.Add(btn_vasos);
            ribbonPageGroup7.ItemLinks.Add(btn_nr13_tanques);
            ribbonPageGroup7.ItemLinks.Add(btn_nr13_tubulacao);
            ribbonPageGroup7.ItemLinks.Add(btn_nr13_caldeiras);
            ribbonPageGroup7.Name = "ribbonPageGroup7";
            ribbonPageGroup7.Text = "Equipamentos";
            // 
            // ribbonPageGroup17
            // 
            ribbonPageGroup17.ItemLinks.Add(btn_manometro);
            ribbonPageGroup17.ItemLinks.Add(btn_valvula_seguranca);
            ribbonPageGroup17.Name = "ribbonPageGroup17";
            ribbonPageGroup17.Text = "Calibração";
            // 
            // ribbonPageGroup16
            // 
            ribbonPageGroup16.ItemLinks.Add(btn_inspecoes);
            ribbonPageGroup16.Name = "ribbonPageGroup16";
            ribbonPageGroup16.Text = "Inspeções";
            // 
            // ribbonPageGroup5
            // 
            ribbonPageGroup5.ItemLinks.Add(btn_tab_nr13);
            ribbonPageGroup5.Name = "ribbonPageGroup5";
            ribbonPageGroup5.Text = "Tabelas";
            // 
            // ribbon_bombas
            // 
            ribbon_bombas.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup8 });
            ribbon_bombas.Name = "ribbon_bombas";
            ribbon_bombas.Text = "Bombas";
            ribbon_bombas.Visible = false;
            // 
            // ribbonPageGroup8
            // 
            ribbonPageGroup8.ItemLinks.Add(btn_tab_bombas);
            ribbonPageGroup8.Name = "ribbonPageGroup8";
            ribbonPageGroup8.Text = "ribbonPageGroup8";
            // 
            // ribbon_linha_vida
            // 
            ribbon_linha_vida.Groups.AddRange(new RibbonPageGroup[] { btn_tab_linhavida });
            ribbon_linha_vida.Name = "ribbon_linha_vida";
            ribbon_linha_vida.Text = "Linhas de Vida";
            ribbon_linha_vida.Visible = false;
            // 
            // btn_tab_linhavida
            // 
            btn_tab_linhavida.ItemLinks.Add(btn_cabo_aco);
            btn_tab_linhavida.ItemLinks.Add(btn_tab_linha_vida);
            btn_tab_linhavida.Name = "btn_tab_linhavida";
            btn_tab_linhavida.Text = "ribbonPageGroup9";
            // 
            // ribbon_app_nr12
            // 
            ribbon_app_nr12.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup2, ribbonPageGroup27, ribbonPageGroup30 });
            ribbon_app_nr12.Name = "ribbon_app_nr12";
            ribbon_app_nr12.Text = "App-NR12";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(btn_categoria_risco);
            ribbonPageGroup2.ItemLinks.Add(btn_hrn);
            ribbonPageGroup2.ItemLinks.Add(btn_silplr);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "NR-12";
            // 
            // ribbonPageGroup27
            // 
            ribbonPageGroup27.ItemLinks.Add(btn_imprimir);
            ribbonPageGroup27.ItemLinks.Add(btn_ativar_app_nr12);
            ribbonPageGroup27.ItemLinks.Add(btn_video_menu_cat_risco);
            ribbonPageGroup27.ItemLinks.Add(btn_video_menu_hrn);
            ribbonPageGroup27.ItemLinks.Add(btn_video_menu_sil);
            ribbonPageGroup27.Name = "ribbonPageGroup27";
            ribbonPageGroup27.Text = "Vídeos";
            // 
            // ribbonPageGroup30
            // 
            ribbonPageGroup30.Name = "ribbonPageGroup30";
            // 
            // ribbondistancias
            // 
            ribbondistancias.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup26, ribbonPageGroup34, ribbonPageGroup29 });
            ribbondistancias.Name = "ribbondistancias";
            ribbondistancias.Text = "Distâncias NR12";
            // 
            // ribbonPageGroup26
            // 
            ribbonPageGroup26.ItemLinks.Add(btn_distancia);
            ribbonPageGroup26.Name = "ribbonPageGroup26";
            ribbonPageGroup26.Text = "NBR ISO 13857:2021";
            // 
            // ribbonPageGroup34
            // 
            ribbonPageGroup34.ItemLinks.Add(btn_cortina);
            ribbonPageGroup34.ItemLinks.Add(btnComandoBimanual);
            ribbonPageGroup34.ItemLinks.Add(btnMaoPedal);
            ribbonPageGroup34.ItemLinks.Add(barButtonItem9);
            ribbonPageGroup34.Name = "ribbonPageGroup34";
            ribbonPageGroup34.Text = "ISO 13855:2024 (em desenvolvimento)";
            // 
            // ribbonPageGroup29
            // 
            ribbonPageGroup29.ItemLinks.Add(btn_ativar_app_distancia);
            ribbonPageGroup29.ItemLinks.Add(btn_video_menu_distancia_seg);
            ribbonPageGroup29.Name = "ribbonPageGroup29";
            ribbonPageGroup29.Text = "Vídeos";
            // 
            // ribbon_app_nr13
            // 
            ribbon_app_nr13.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup21, ribbonPageGroup3, ribbonPageGroup9, ribbonPageGroup22 });
            ribbon_app_nr13.Name = "ribbon_app_nr13";
            ribbon_app_nr13.Text = "App-NR13";
            // 
            // ribbonPageGroup21
            // 
            ribbonPageGroup21.ItemLinks.Add(btn_vasos_pressao);
            ribbonPageGroup21.ItemLinks.Add(btn_tanques);
            ribbonPageGroup21.ItemLinks.Add(btn_tubulacao);
            ribbonPageGroup21.ItemLinks.Add(btn_caldeira);
            ribbonPageGroup21.Name = "ribbonPageGroup21";
            ribbonPageGroup21.Text = "Categorização";
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.ItemLinks.Add(btn_livro_registro);
            ribbonPageGroup3.ItemLinks.Add(btn_checklist);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "Documentação";
            ribbonPageGroup3.Visible = true;
            // 
            // ribbonPageGroup9
            // 
            ribbonPageGroup9.ItemLinks.Add(btn_conversor);
            ribbonPageGroup9.ItemLinks.Add(btn_volumes);
            ribbonPageGroup9.ItemLinks.Add(btn_flanges);
            ribbonPageGroup9.Name = "ribbonPageGroup9";
            ribbonPageGroup9.Text = "Utilitários";
            ribbonPageGroup9.Visible = false;
            // 
            // ribbonPageGroup22
            // 
            ribbonPageGroup22.ItemLinks.Add(btn_ativar_app_nr13);
            ribbonPageGroup22.ItemLinks.Add(btn_video_menu_vasos);
            ribbonPageGroup22.Name = "ribbonPageGroup22";
            ribbonPageGroup22.Text = "Vídeos";
            // 
            // ribbon_ends
            // 
            ribbon_ends.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup25, ribbonPageGroup23, ribbonPageGroup28 });
            ribbon_ends.Name = "ribbon_ends";
            ribbon_ends.Text = "ENDs";
            ribbon_ends.Visible = false;
            // 
            // ribbonPageGroup25
            // 
            ribbonPageGroup25.ItemLinks.Add(btn_end_insumos);
            ribbonPageGroup25.ItemLinks.Add(btn_end_padrao);
            ribbonPageGroup25.ItemLinks.Add(btn_end_calibracao);
            ribbonPageGroup25.ItemLinks.Add(btn_procedure);
            ribbonPageGroup25.Name = "ribbonPageGroup25";
            ribbonPageGroup25.Text = "Cadastro";
            // 
            // ribbonPageGroup23
            // 
            ribbonPageGroup23.ItemLinks.Add(btn_liquido_penetrante);
            ribbonPageGroup23.ItemLinks.Add(btn_particulas_magneticas);
            ribbonPageGroup23.ItemLinks.Add(btn_us_me);
            ribbonPageGroup23.Name = "ribbonPageGroup23";
            ribbonPageGroup23.Text = "Relatóriso";
            // 
            // ribbonPageGroup28
            // 
            ribbonPageGroup28.ItemLinks.Add(btn_tab_ends);
            ribbonPageGroup28.Name = "ribbonPageGroup28";
            ribbonPageGroup28.Text = "ribbonPageGroup28";
            // 
            // ribbon_plano_rigging
            // 
            ribbon_plano_rigging.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup24 });
            ribbon_plano_rigging.Name = "ribbon_plano_rigging";
            ribbon_plano_rigging.Text = "Plano de Rigging";
            ribbon_plano_rigging.Visible = false;
            // 
            // ribbonPageGroup24
            // 
            ribbonPageGroup24.ItemLinks.Add(btn_tab_plano_rig);
            ribbonPageGroup24.Name = "ribbonPageGroup24";
            ribbonPageGroup24.Text = "ribbonPageGroup24";
            // 
            // ribbonPage_IA
            // 
            ribbonPage_IA.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup31, ribbonPageGroup32, ribbonPageGroup33 });
            ribbonPage_IA.Name = "ribbonPage_IA";
            ribbonPage_IA.Text = "Inteligência Artificial";
            ribbonPage_IA.Visible = false;
            // 
            // ribbonPageGroup31
            // 
            ribbonPageGroup31.ItemLinks.Add(btnChatGPT);
            ribbonPageGroup31.ItemLinks.Add(barButtonItem5);
            ribbonPageGroup31.Name = "ribbonPageGroup31";
            ribbonPageGroup31.Text = "Análises com IA";
            // 
            // ribbonPageGroup32
            // 
            ribbonPageGroup32.ItemLinks.Add(btnPrompts);
            ribbonPageGroup32.ItemLinks.Add(btn_credenciais_chatgpt);
            ribbonPageGroup32.Name = "ribbonPageGroup32";
            ribbonPageGroup32.Text = "Configurações";
            // 
            // ribbonPageGroup33
            // 
            ribbonPageGroup33.ItemLinks.Add(barButtonItem7);
            ribbonPageGroup33.Name = "ribbonPageGroup33";
            ribbonPageGroup33.Text = "Vídeos - Em breve";
            // 
            // btn_limpar_licenca
            // 
            btn_limpar_licenca.Caption = "Limpar Licença";
            btn_limpar_licenca.Id = 126;
            btn_limpar_licenca.Name = "btn_limpar_licenca";
            // 
            // btn_teste_cursor
            // 
            btn_teste_cursor.Caption = "Teste Cursor Style";
            btn_teste_cursor.Id = 125;
            btn_teste_cursor.Name = "btn_teste_cursor";
            // 
            // btn_modo_desenvolvedor
            // 
            btn_modo_desenvolvedor.Caption = "Modo Desenvolvedor";
            btn_modo_desenvolvedor.Id = 127;
            btn_modo_desenvolvedor.Name = "btn_modo_desenvolvedor";
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { statusLabelIpLocal, statusLabelSeparator3, statusLabelIpExterno, statusLabelSeparator4, statusLabelNomeComputador, statusLabelSeparator, statusLabelBanco, statusLabelSeparator2, statusLabelLocalizacao, statusLabelVersao, statusLabelSeparator5, statusLabelLicencaBaserow, toolStripStatusLabel1 });
            statusStrip1.Location = new System.Drawing.Point(0, 842);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(1111, 23);
            statusStrip1.TabIndex = 1;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelIpLocal
            // 
            statusLabelIpLocal.Name = "statusLabelIpLocal";
            statusLabelIpLocal.Size = new System.Drawing.Size(51, 18);
            statusLabelIpLocal.Text = "IP Local:";
            // 
            // statusLabelSeparator3
            // 
            statusLabelSeparator3.Name = "statusLabelSeparator3";
            statusLabelSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // statusLabelIpExterno
            // 
            statusLabelIpExterno.Name = "statusLabelIpExterno";
            statusLabelIpExterno.Size = new System.Drawing.Size(62, 18);
            statusLabelIpExterno.Text = "IP Externo:";
            // 
            // statusLabelSeparator4
            // 
            statusLabelSeparator4.Name = "statusLabelSeparator4";
            statusLabelSeparator4.Size = new System.Drawing.Size(6, 23);
            // 
            // statusLabelNomeComputador
            // 
            statusLabelNomeComputador.Name = "statusLabelNomeComputador";
            statusLabelNomeComputador.Size = new System.Drawing.Size(25, 18);
            statusLabelNomeComputador.Text = "PC:";
            // 
            // statusLabelSeparator
            // 
            statusLabelSeparator.Name = "statusLabelSeparator";
            statusLabelSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // statusLabelBanco
            // 
            statusLabelBanco.Name = "statusLabelBanco";
            statusLabelBanco.Size = new System.Drawing.Size(43, 18);
            statusLabelBanco.Text = "Banco:";
            // 
            // statusLabelSeparator2
            // 
            statusLabelSeparator2.Name = "statusLabelSeparator2";
            statusLabelSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // statusLabelLocalizacao
            // 
            statusLabelLocalizacao.Name = "statusLabelLocalizacao";
            statusLabelLocalizacao.Size = new System.Drawing.Size(71, 18);
            statusLabelLocalizacao.Text = "Localização:";
            // 
            // statusLabelVersao
            // 
            statusLabelVersao.Name = "statusLabelVersao";
            statusLabelVersao.Size = new System.Drawing.Size(0, 18);
            // 
            // statusLabelSeparator5
            // 
            statusLabelSeparator5.Name = "statusLabelSeparator5";
            statusLabelSeparator5.Size = new System.Drawing.Size(6, 23);
            // 
            // statusLabelLicencaBaserow
            // 
            statusLabelLicencaBaserow.Name = "statusLabelLicencaBaserow";
            statusLabelLicencaBaserow.Size = new System.Drawing.Size(128, 18);
            statusLabelLicencaBaserow.Text = "Licença: Aguardando...";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(0, 18);
            // 
            // btn_emissao_grd
            // 
            btn_emissao_grd.Caption = "Emissão da GRD";
            btn_emissao_grd.Id = 11;
            btn_emissao_grd.Name = "btn_emissao_grd";
            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Distâncias de Segurança";
            barButtonItem2.Id = 7;
            barButtonItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem2.ImageOptions.SvgImage"));
            barButtonItem2.Name = "barButtonItem2";
            barButtonItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItem4
            // 
            barButtonItem4.Caption = "Viídeo - Cat Risco";
            barButtonItem4.Id = 114;
            barButtonItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem4.ImageOptions.SvgImage"));
            barButtonItem4.Name = "barButtonItem4";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "ribbonPage1";
            // 
            // barButtonItem6
            // 
            barButtonItem6.Caption = "Ativar Licença";
            barButtonItem6.Id = 113;
            barButtonItem6.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem6.ImageOptions.SvgImage"));
            barButtonItem6.Name = "barButtonItem6";
            barButtonItem6.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // FormPrincipal
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1111, 865);
            Controls.Add(statusStrip1);
            Controls.Add(ribbonControl1);
            IconOptions.SvgImage = Properties.Resources.settings;
            IsMdiContainer = true;
            Name = "FormPrincipal";
            Ribbon = ribbonControl1;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Gestão Engenharia";
            ((System.ComponentModel.ISupportInitialize)galleryDropDown1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)defaultBarAndDockingController1.Controller).EndInit();

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
