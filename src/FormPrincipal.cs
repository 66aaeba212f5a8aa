/*
 * Holds the fields of the application's main ribbon window: a service provider, feature flags,
 * three timers and the designer-generated ribbon and status-strip controls. The status-bar and
 * statistics timers are Windows Forms timers, whose ticks fire on the UI thread. The
 * revocation-watch timer is a System.Timers.Timer. It has its own license client, an integer
 * in-progress marker and a millisecond interval constant. Everything from the designer region
 * onward is the designer's control inventory: ribbon pages, page groups, buttons, drop-down
 * sub-items and status labels.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
namespace Gestao
{
    using System;
    using System.IO.Compression;
    using System.Management;
    using System.Net.Http;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;
    using System.Text.Json;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using Gestao.Models;
    using Gestao.Services;
    using Newtonsoft.Json;
    public partial class FormPrincipal : RibbonForm
    {
        /// <summary>
        /// Being readonly, this can only be assigned in a constructor or field initializer, so the
        /// form keeps one provider for its whole lifetime.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can write to the
        /// status-strip labels without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timerStatusBar;
        /// <summary>
        /// Both flags start false, so developer mode and usage telemetry begin switched off for
        /// every new form instance.
        /// </summary>
        private bool _modoDesenvolvedorAtivo = false;
        private bool _telemetriaUsoAtiva = false;
        /// <summary>
        /// As a public field with a true default, code outside the form can change this flag after
        /// constructing the form.
        /// </summary>
        public bool ExigirAtivacaoNoBoot = true;
        /// <summary>
        /// Unlike the Windows Forms timers, a System.Timers.Timer raises Elapsed on a thread-pool
        /// thread unless SynchronizingObject is set. Code run from it must therefore marshal back
        /// to the UI thread before touching controls.
        /// </summary>
        private System.Timers.Timer? _vigilanciaRevogacaoTimer;
        /// <summary>
        /// Nullable and unset at construction, so any use must allow for null until an instance is
        /// assigned.
        /// </summary>
        private Gestao.Licensing.V2.LicenseClient? _vigilanciaLicenseClient;
        /// <summary>
        /// Being an int rather than a bool, this marker can be tested and set atomically with
        /// Interlocked.CompareExchange or Exchange, which have no bool overloads. That atomic flip
        /// is what overlapping timer callbacks would need to skip a tick.
        /// </summary>
        private int _vigilanciaTickEmAndamento;
        /// <summary>
        /// Expressed in milliseconds to match System.Timers.Timer.Interval: 5 × 60 s × 1000 ms
        /// gives 300000, which fits comfortably in an int.
        /// </summary>
        private const int VigilanciaRevogacaoIntervaloMs = 5 * 60 * 1000; // 5 minutos

        // Timer para atualizar estatísticas do banco SQLite
        private System.Windows.Forms.Timer? timerEstatisticas;

        #region Designer generated code

        /// <summary>
        /// Nullable container that stays null until something assigns it; in the standard WinForms
        /// pattern, components placed in it are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        private GalleryDropDown galleryDropDown1;
        private StatusStrip statusStrip1;
        /// <summary>
        /// The status strip's labels alternate with separators: local IP, external IP, computer
        /// name, database, location, version and license. Each label is a separate field so it can
        /// be updated on its own.
        /// </summary>
        private ToolStripStatusLabel statusLabelIpLocal;
        private ToolStripSeparator statusLabelSeparator3;
        private ToolStripStatusLabel statusLabelIpExterno;
        private ToolStripSeparator statusLabelSeparator4;
        private ToolStripStatusLabel statusLabelNomeComputador;
        private ToolStripSeparator statusLabelSeparator;
        private ToolStripStatusLabel statusLabelBanco;
        private ToolStripSeparator statusLabelSeparator2;
        private ToolStripStatusLabel statusLabelLocalizacao;
        private ToolStripStatusLabel statusLabelVersao;
        private ToolStripSeparator statusLabelSeparator5;
        private ToolStripStatusLabel statusLabelLicencaBaserow;
        private BarButtonItem btn_emissao_grd;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private BarSubItem barSubItem1;
        private BarSubItem barSubItem2;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem4;
        /// <summary>
        /// The single ribbon control that hosts every RibbonPage declared below; the bar items are
        /// the commands shown inside its page groups.
        /// </summary>
        private RibbonControl ribbonControl1;
        private BarButtonItem btnCliente;
        private BarButtonItem btnContratos;
        private BarButtonItem btn_categoria_risco;
        private BarButtonItem btn_hrn;
        private BarButtonItem btn_silplr;
        private BarButtonItem btn_distancia_fixa;
        private BarButtonItem btn_distancia_seg;
        private BarButtonItem btn_etiqueta_livro;
        private BarButtonItem btnEmissaoGRD;
        private BarButtonItem btnEmissor;
        private BarButtonItem btn_equip_pmoc;
        private BarButtonItem btn_vasos;
        private BarButtonItem btn_correia;
        private BarButtonItem btn_inspecoes;
        private BarButtonItem btn_analise_agua;
        private BarButtonItem btn_analise_ar;
        private BarButtonItem btn_medidores;
        private BarButtonItem btn_planos_manutencao;
        private BarButtonItem btn_manutencoes;
        private BarButtonItem btn_apreciacao_risco;
        private BarButtonItem btn_laudo_tecnico;
        private BarButtonItem btn_manometro;
        private BarButtonItem btn_valvula_seguranca;
        private BarButtonItem btn_tanques;
        private BarButtonItem btn_tubulacao;
        private BarButtonItem btn_caldeira;
        private BarButtonItem btn_vasos_pressao;
        /// <summary>
        /// Typed as a BarSubItem rather than a button, so it opens a drop-down of other items
        /// instead of running a single command.
        /// </summary>
        private BarSubItem btn_livro_registro;
        private BarButtonItem btn_capa_livro;
        private BarButtonItem btn_prontuario_online;
        private BarButtonItem btn_termo_abertura;
        private BarButtonItem btn_barreira_luz;
        private BarButtonItem btn_nr13_caldeiras;
        private BarButtonItem btn_nr13_tubulacao;
        private BarButtonItem btn_nr13_tanques;
        /// <summary>
        /// The btn_tab_ fields from here on are BarSubItem drop-downs, not clickable buttons,
        /// despite the btn_ prefix.
        /// </summary>
        private BarSubItem btn_tab_inicial;
        private BarButtonItem btnProfissionais;
        private BarButtonItem btn_minha_empresa;
        private BarButtonItem btn_banco_dados;
        private BarButtonItem btn_conversor;
        private BarButtonItem btn_liquido_penetrante;
        private BarButtonItem btn_particulas_magneticas;
        private BarButtonItem btn_us_me;
        private BarButtonItem btn_form_teste;
        private BarButtonItem btn_end_insumos;
        private BarButtonItem btn_end_padrao;
        private BarButtonItem btn_end_calibracao;
        private BarButtonItem btn_volumes;
        private BarButtonItem btn_flanges;
        private BarSubItem btn_tab_grd;
        private BarSubItem btn_tab_pmoc;
        private BarButtonItem btn_pmoc_tipo_equipamento;
        private BarButtonItem btn_gas;
        private BarButtonItem btn_pmoc_fabricante;
        private BarButtonItem btn_pmoc_atividae;
        private BarSubItem btn_tab_nr11;
        private BarSubItem btn_maquina_ferramenta;
        private BarSubItem btn_tab_nr12;
        private BarSubItem btn_tab_nr13;
        private BarButtonItem btn_fluidos;
        private BarButtonItem btn_material;
        private BarButtonItem btn_tipo_vaso;
        private BarButtonItem btn_componentes;
        private BarButtonItem btn_cod_projeto;
        private BarButtonItem btn_erro_manometro;
        private BarButtonItem btn_fabricante;
        private BarSubItem btn_tab_bombas;
        private BarSubItem btn_tab_linha_vida;
        private BarSubItem btn_tab_app_nr12;
        private BarSubItem btn_tab_app_nr13;
        private BarSubItem btn_tab_ends;
        private BarSubItem btn_tab_plano_rig;
        private BarButtonItem barButtonItem1;
        private BarButtonItem btn_sobre_autor;
        private BarButtonItem btn_desativar_licensa;
        private BarButtonItem btn_Telemetria;
        private BarButtonItem btn_licenca;
        private BarButtonItem btn_registro;
        private BarButtonItem btn_sobre_autor2;
        private BarButtonItem btn_atualizacoes;
        private BarButtonItem btn_distancia;
        private BarButtonItem btn_cortina;
        private BarButtonItem btn_ativar_app_nr13;
        private BarButtonItem btn_ativar_app_nr12;
        private BarButtonItem btn_ativar_app_distancia;
        private BarButtonItem btn_video_menu_cat_risco;
        private BarButtonItem btn_video_menu_hrn;
        private BarButtonItem btn_video_menu_sil;
        private BarButtonItem btn_video_menu_vasos;
        private BarButtonItem btn_video_menu_distancia_seg;
        private BarButtonItem btn_upload_release;
        private BarButtonItem btn_bug_report;
        private BarButtonItem btn_configuracoes;
        private BarButtonItem btn_idioma;
        /// <summary>
        /// Each RibbonPage is a ribbon tab, and the RibbonPageGroup fields after it are the
        /// captioned sections on that tab that hold the bar items.
        /// </summary>
        private RibbonPage ribbon_inicial;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPageGroup ribbonPageGroup20;
        private RibbonPage ribbon_grd;
        private RibbonPageGroup ribbonPageGroup4;
        private RibbonPageGroup ribbonPageGroup11;
        private RibbonPage ribbon_pmoc;
        private RibbonPageGroup ribbonPageGroup10;
        private RibbonPageGroup ribbonPageGroup12;
        private RibbonPageGroup ribbonPageGroup13;
        private RibbonPageGroup ribbonPageGroup14;
        private RibbonPage ribbon_nr11;
        private RibbonPageGroup ribbonPageGroup18;
        private RibbonPage ribbon_nr12;
        private RibbonPageGroup ribbonPageGroup6;
        private RibbonPageGroup ribbonPageGroup15;
        private RibbonPageGroup ribbonPageGroup19;
        private RibbonPage ribbon_nr13;
        private RibbonPageGroup ribbonPageGroup7;
        private RibbonPageGroup ribbonPageGroup17;
        private RibbonPageGroup ribbonPageGroup16;
        private RibbonPageGroup ribbonPageGroup5;
        private RibbonPage ribbon_bombas;
        private RibbonPageGroup ribbonPageGroup8;
        private RibbonPage ribbon_linha_vida;
        /// <summary>
        /// Despite its btn_ prefix, this field is a RibbonPageGroup, a section on the page above,
        /// and raises no click of its own.
        /// </summary>
        private RibbonPageGroup btn_tab_linhavida;
        private RibbonPage ribbon_app_nr12;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup27;
        private RibbonPage ribbon_app_nr13;
        private RibbonPageGroup ribbonPageGroup21;
        private RibbonPageGroup ribbonPageGroup3;
        private RibbonPageGroup ribbonPageGroup9;
        private RibbonPageGroup ribbonPageGroup22;
        private RibbonPage ribbon_ends;
        private RibbonPageGroup ribbonPageGroup25;
        private RibbonPageGroup ribbonPageGroup23;
        private RibbonPageGroup ribbonPageGroup28;
        private RibbonPage ribbon_plano_rigging;
        private RibbonPageGroup ribbonPageGroup24;
        private RibbonPage ribbondistancias;
        private RibbonPageGroup ribbonPageGroup26;
        private RibbonPageGroup ribbonPageGroup29;
        private RibbonPage ribbonPage1;
        private BarButtonItem btn_teste_flyout;
        private BarButtonItem btn_teste_popup;
        private BarButtonItem btn_teste_cursor;
        private BarButtonItem btn_modo_desenvolvedor;
        private BarButtonItem btn_testando;
        private BarButtonItem btn_limpar_licenca;
        private RibbonPageGroup ribbonPageGroup30;
        private BarButtonItem btn_tipo_contrato;
        private BarButtonItem btn_tipo_documentos;
        private BarButtonItem btn_checklist;
        /// <summary>
        /// A BarCheckItem keeps a checked or unchecked state that toggles on click, unlike the
        /// plain buttons around it.
        /// </summary>
        private BarCheckItem barCheckItem1;
        private BarButtonItem btn_cabo_aco;
        private BarButtonItem btn_procedure;
        private BarButtonItem btnVisualizarLogs;
        private BarButtonItem btnAbrirPastaLogs;
        private BarButtonItem btnExportarLogs;
        private BarButtonItem btnLimparLogsAntigos;
        /// <summary>
        /// BarStaticItem shows text only and is not a command, so these two fields work as
        /// read-only counters placed in the ribbon.
        /// </summary>
        private BarStaticItem barStaticItemTotalLogs;
        private BarStaticItem barStaticItemErros;

        // Botões Imprimir e Cadastro da página APP Plano de Rigging
        private BarButtonItem btn_imprimir;
        private BarButtonItem btn_cadastro;
        private BarButtonItem btn_teste;

        // Botões Menu vídeos IA
        private BarButtonItem btnPrompts;
        private BarButtonItem btn_apikey;
        private BarButtonItem btn_credenciais_chatgpt;
        private BarButtonItem barButtonItem3; // Botão para abrir Modo avançado do ChatGPT
        
        // Página Menu vídeos IA
        private RibbonPage ribbonPage_IA;
        private RibbonPageGroup ribbonPageGroup31; // Grupo APIKEY CHAT GPT
        private RibbonPageGroup ribbonPageGroup32; // Grupo Modo avançado
        /// <summary>
        /// Fully qualified, but the same BarButtonItem type as the other buttons.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnChatGPT;
        private BarButtonItem barButtonItem5; // Botão LLM Local
        private BarButtonItem barButtonItem7; // Botão Chat GPT
        private BarButtonItem barButtonItem8; // Botão Gemini

        private RibbonPageGroup ribbonPageGroup33;
        private BarButtonItem barButtonItem6;

        // Botões NR12
        private BarButtonItem btnComandoBimanual;
        /// <summary>
        /// A DefaultBarAndDockingController applies shared appearance and behaviour settings to the
        /// bars and docking elements it is attached to.
        /// </summary>
        private DefaultBarAndDockingController defaultBarAndDockingController1;
        private BarButtonItem btnMaoPedal;
        /// <summary>
        /// Declared alongside the NR12 command buttons and the page group that follows.
        /// </summary>
        private BarButtonItem barButtonItem9;
        private RibbonPageGroup ribbonPageGroup34;
        private BarButtonItem btnEquipamentosGeralNR12;
        
        #endregion
    }
}
