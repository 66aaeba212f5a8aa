/*
 * Builds the main ribbon window and routes its buttons to the screens they open. The constructor
 * hides four ribbon pages, turns the window into an MDI container, hooks the Load and FormClosing
 * events, starts the update manager, attaches the ribbon buttons' ItemClick handlers, sets up the
 * status bar and tooltips, installs a process-wide Enter-key message filter, and applies license
 * restrictions before Load runs. The click handlers below keep one instance of each screen. Some
 * look up an open instance in Application.OpenForms and either activate it or create, parent and
 * show a new one. Others hand the same job to FormularioUtils.AbrirFormulario.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Gestao.View;
using Gestao.View.apps_nr12;
using Gestao.View.apps_nr13;
using Gestao.View.pmoc;
using Gestao;
using System.Diagnostics;

namespace Gestao
{
    public partial class FormPrincipal : RibbonForm
    {
        // Construtor padrão
        public FormPrincipal(IServiceProvider? serviceProvider = null)
        {
            // The parameter defaults to null, so this field can be null and any code that reads it
            // has to handle that case.
            _serviceProvider = serviceProvider;
            InitializeComponent();
            // This must come after InitializeComponent, which creates these ribbon pages; before
            // that call the fields are still null and this line would throw.
            ribbon_inicial.Visible = false;
            ribbon_grd.Visible = false;
            ribbon_pmoc.Visible = false;
            ribbon_ends.Visible = false;
            // This has to be true before any child sets MdiParent to this window, because WinForms
            // throws when MdiParent points at a form that is not an MDI container.
            this.IsMdiContainer = true;
            // Subscribing here, rather than later, makes sure the handlers are in place before the
            // window is first shown or closed.
            this.Load += FormPrincipal_Load;
            this.FormClosing += FormPrincipal_FormClosing;

            // Inicializar o gerenciador de atualizações
            InitializeUpdateManager();

            // Registrar manipuladores de eventos
            btnCliente.ItemClick += btnCliente_ItemClick;
            // Each handler named here is attached once per constructed window, so a click raises
            // exactly one call from this wiring.
            btnProfissionais.ItemClick += btnProfissionais_ItemClick;
            btnContratos.ItemClick += btnContratos_ItemClick;
            btnChatGPT.ItemClick += btnChatGPT_ItemClick;
            btn_registro.ItemClick += btn_registro_ItemClick;
            btn_sobre_autor2.ItemClick += btn_sobre_autor2_ItemClick;
            btn_atualizacoes.ItemClick += btn_atualizacoes_ItemClick;
            btn_bug_report.ItemClick += btn_bug_report_ItemClick;
            btn_upload_release.ItemClick += btn_upload_release_ItemClick;
            btn_configuracoes.ItemClick += btn_configuracoes_ItemClick;
            // The handler is attached even though the button is disabled just below, so clicks do
            // nothing until something sets Enabled back to true.
            btn_idioma.ItemClick += btn_idioma_ItemClick;
            // Desabilitar controle de tradução
            btn_idioma.Enabled = false;
            btn_teste_flyout.ItemClick += btn_teste_flyout_ItemClick;
            btn_teste_popup.ItemClick += btn_teste_popup_ItemClick;
            btn_modo_desenvolvedor.ItemClick += btn_modo_desenvolvedor_ItemClick;
            btnVisualizarLogs.ItemClick += btnVisualizarLogs_ItemClick;
            btnAbrirPastaLogs.ItemClick += btnAbrirPastaLogs_ItemClick;
            btnExportarLogs.ItemClick += btnExportarLogs_ItemClick;
            btnLimparLogsAntigos.ItemClick += btnLimparLogsAntigos_ItemClick;
            btn_correia.ItemClick += btn_correia_ItemClick;
            btn_maquina_ferramenta.ItemClick += btn_maquina_ferramenta_ItemClick;
            btn_apreciacao_risco.ItemClick += btn_apreciacao_risco_ItemClick;
            btn_laudo_tecnico.ItemClick += btn_laudo_tecnico_ItemClick;
            
            // Registrar evento do novo botão de Equipamentos NR-12
            if (btnEquipamentosGeralNR12 != null)
                btnEquipamentosGeralNR12.ItemClick += btnEquipamentosGeralNR12_ItemClick;
            
            // Unlike btnEquipamentosGeralNR12 above, these buttons are dereferenced without a null
            // check, so if any of them were null the constructor would throw a
            // NullReferenceException.
            btn_manometro.ItemClick += btn_manometro_ItemClick;
            btn_valvula_seguranca.ItemClick += btn_valvula_seguranca_ItemClick;
            btn_inspecoes.ItemClick += btn_inspecoes_ItemClick;
            btn_categoria_risco.ItemClick += btn_categoria_risco_ItemClick;
            btn_hrn.ItemClick += btn_hrn_ItemClick;
            btn_silplr.ItemClick += btn_silplr_ItemClick;
            btn_distancia_fixa.ItemClick += btn_distancia_fixa_ItemClick;
            btn_distancia_seg.ItemClick += btn_distancia_seg_ItemClick;
            btn_distancia.ItemClick += btn_distancia_ItemClick;
            btn_barreira_luz.ItemClick += btn_barreira_luz_ItemClick;
            btn_cortina.ItemClick += btn_cortina_ItemClick;
            btnComandoBimanual.ItemClick += btnComandoBimanual_ItemClick;
            // btnMaoPedal is one of the few buttons guarded by a null check; when it is null, its
            // handler is simply never attached.
            if (btnMaoPedal != null)
                btnMaoPedal.ItemClick += btnMaoPedal_ItemClick;
            btn_ativar_app_nr12.ItemClick += btn_ativar_app_nr12_ItemClick;
            btn_ativar_app_nr13.ItemClick += btn_ativar_app_nr13_ItemClick;
            btn_ativar_app_distancia.ItemClick += btn_ativar_app_distancia_ItemClick;
            btn_vasos_pressao.ItemClick += btn_vasos_pressao_ItemClick;
            btn_erro_manometro.ItemClick += btn_erro_manometro_ItemClick;
            btn_cod_projeto.ItemClick += btn_cod_projeto_ItemClick;
            btn_componentes.ItemClick += btn_componentes_ItemClick;
            btn_fluidos.ItemClick += btn_fluidos_ItemClick;
            btn_material.ItemClick += btn_material_ItemClick;
            btn_tipo_vaso.ItemClick += btn_tipo_vaso_ItemClick;
            btn_fabricante.ItemClick += btn_fabricante_ItemClick;
            btn_nr13_tanques.ItemClick += btn_nr13_tanques_ItemClick;
            btn_nr13_tubulacao.ItemClick += btn_nr13_tubulacao_ItemClick;
            btn_etiqueta_livro.ItemClick += btn_etiqueta_livro_ItemClick;
            btn_caldeira.ItemClick += btn_caldeira_ItemClick;
            btn_tanques.ItemClick += btn_tanques_ItemClick;
            btn_tubulacao.ItemClick += btn_tubulacao_ItemClick;
            btn_prontuario_online.ItemClick += btn_prontuario_online_ItemClick;
            btn_termo_abertura.ItemClick += btn_termo_abertura_ItemClick;
            btn_conversor.ItemClick += btn_conversor_ItemClick;
            btn_volumes.ItemClick += btn_volumes_ItemClick;
            btn_flanges.ItemClick += btn_flanges_ItemClick;
            btn_imprimir.ItemClick += btn_imprimir_ItemClick;
            btn_capa_livro.ItemClick += btn_capa_livro_ItemClick;
            // The five video buttons get anonymous lambdas, so these subscriptions cannot later be
            // removed with -=. Each one runs only if its button exists.
            if (btn_video_menu_hrn != null)
                btn_video_menu_hrn.ItemClick += (sender, e) => Gestao.Utilities.VideoManager.OpenHrnVideo();
            if (btn_video_menu_sil != null)
                btn_video_menu_sil.ItemClick += (sender, e) => Gestao.Utilities.VideoManager.OpenSilPlrVideo();
            if (btn_video_menu_cat_risco != null)
                btn_video_menu_cat_risco.ItemClick += (sender, e) => Gestao.Utilities.VideoManager.OpenCategorizacaoRiscoVideo();
            if (btn_video_menu_vasos != null)
                btn_video_menu_vasos.ItemClick += (sender, e) => Gestao.Utilities.VideoManager.OpenVasosPressaoNr13Video();
            if (btn_video_menu_distancia_seg != null)
                btn_video_menu_distancia_seg.ItemClick += (sender, e) => Gestao.Utilities.VideoManager.OpenVideo("distancia de seguranca nr12", "video_url");
            btn_end_insumos.ItemClick += btn_end_insumos_ItemClick;
            btn_end_padrao.ItemClick += btn_end_padrao_ItemClick;
            btn_end_calibracao.ItemClick += btn_end_calibracao_ItemClick;
            btn_liquido_penetrante.ItemClick += btn_liquido_penetrante_ItemClick;
            btn_particulas_magneticas.ItemClick += btn_particulas_magneticas_ItemClick;
            btn_us_me.ItemClick += btn_us_me_ItemClick;
            btn_equip_pmoc.ItemClick += btn_equip_pmoc_ItemClick;
            btn_analise_agua.ItemClick += btn_analise_agua_ItemClick;
            btn_analise_ar.ItemClick += btn_analise_ar_ItemClick;
            btn_medidores.ItemClick += btn_medidores_ItemClick;
            btn_planos_manutencao.ItemClick += btn_planos_manutencao_ItemClick;
            btn_manutencoes.ItemClick += btn_manutencoes_ItemClick;
            btn_pmoc_tipo_equipamento.ItemClick += btn_pmoc_tipo_equipamento_ItemClick;
            btn_gas.ItemClick += btn_gas_ItemClick;
            btn_pmoc_fabricante.ItemClick += btn_pmoc_fabricante_ItemClick;
            btn_pmoc_atividae.ItemClick += btn_pmoc_atividae_ItemClick;

            // Configurar barra de status
            ConfigurarStatusBar();

            // Registrar os eventos para o botão de emissão de GRD
            btnEmissaoGRD.ItemClick += btnEmissaoGRD_ItemClick;
            // btnEmissaoGRD and btnEmissor each get their own handler even though they are grouped
            // under the same GRD remark.
            btnEmissor.ItemClick += btnEmissor_ItemClick;

            btn_banco_dados.ItemClick += btn_banco_dados_ItemClick;
            btn_minha_empresa.ItemClick += btn_minha_empresa_ItemClick;
            
            // Botão de teste de aplicativo genérico
            btn_form_teste.ItemClick += btn_form_teste_ItemClick;
            
            // Botão de Prompts de IA
            btnPrompts.ItemClick += btnPrompts_ItemClick;
            
            // Adicionar message filter globalmente para capturar Enter em todos os formulários
            System.Windows.Forms.Application.AddMessageFilter(new Gestao.Utils.FormEnterKeyMessageFilter());
            // These three license and about buttons are wired after the message filter is added;
            // their order has no effect on one another.
            btn_desativar_licensa.ItemClick += btn_desativar_licensa_ItemClick;
            btn_sobre_autor.ItemClick += btn_sobre_autor_ItemClick;
            btn_licenca.ItemClick += btn_licenca_ItemClick;
            
            // Configurar tooltips dos botões do ribbon
            ConfigurarTooltips();
            
            // Aplica restrições imediatamente após criar o formulário, antes de Load
            AplicarRestricoesLicenca();
        }
        
        /// <summary>
        /// Assigns each ribbon button's Hint text from a Translations property, grouped by module.
        /// Each assignment first checks that its button exists, so a button that was not created is
        /// skipped rather than throwing. It runs from the constructor after InitializeComponent, so
        /// the buttons exist by the time it reads them.
        /// </summary>
        private void ConfigurarTooltips()
        {
            // One exception stops every assignment after it, for example a Translations getter
            // that throws. The buttons further down then keep whatever Hint the designer gave
            // them, and the constructor carries on.
            try
            {
                // NR-12
                if (btn_distancia != null) btn_distancia.Hint = Gestao.Utilities.Translations.TooltipDistancia;
                if (btn_distancia_fixa != null) btn_distancia_fixa.Hint = Gestao.Utilities.Translations.TooltipDistanciaFixa;
                if (btn_distancia_seg != null) btn_distancia_seg.Hint = Gestao.Utilities.Translations.TooltipDistanciaSeg;
                if (btn_hrn != null) btn_hrn.Hint = Gestao.Utilities.Translations.TooltipHRN;
                if (btn_silplr != null) btn_silplr.Hint = Gestao.Utilities.Translations.TooltipSILPLR;
                if (btn_categoria_risco != null) btn_categoria_risco.Hint = Gestao.Utilities.Translations.TooltipCategoriaRisco;
                if (btn_cortina != null) btn_cortina.Hint = Gestao.Utilities.Translations.TooltipCortina;
                
                // NR-13
                if (btn_vasos_pressao != null) btn_vasos_pressao.Hint = Gestao.Utilities.Translations.TooltipVasosPressao;
                if (btn_caldeira != null) btn_caldeira.Hint = Gestao.Utilities.Translations.TooltipCaldeira;
                if (btn_tanques != null) btn_tanques.Hint = Gestao.Utilities.Translations.TooltipTanques;
                
                // PMOC
                if (btn_equip_pmoc != null) btn_equip_pmoc.Hint = Gestao.Utilities.Translations.TooltipEquipPMOC;
                if (btn_analise_agua != null) btn_analise_agua.Hint = Gestao.Utilities.Translations.TooltipAnaliseAgua;
                if (btn_analise_ar != null) btn_analise_ar.Hint = Gestao.Utilities.Translations.TooltipAnaliseAr;
                
                // END
                if (btn_end_insumos != null) btn_end_insumos.Hint = Gestao.Utilities.Translations.TooltipENDInsumos;
                if (btn_liquido_penetrante != null) btn_liquido_penetrante.Hint = Gestao.Utilities.Translations.TooltipLiquidoPenetrante;
                if (btn_particulas_magneticas != null) btn_particulas_magneticas.Hint = Gestao.Utilities.Translations.TooltipParticulasMagneticas;
                
                // Cadastros
                if (btnCliente != null) btnCliente.Hint = Gestao.Utilities.Translations.TooltipCliente;
                if (btnProfissionais != null) btnProfissionais.Hint = Gestao.Utilities.Translations.TooltipProfissionais;
                if (btnContratos != null) btnContratos.Hint = Gestao.Utilities.Translations.TooltipContratos;
            }
            catch (Exception)
            {
                // Silencia erros de tooltips para não bloquear a inicialização
            }
        }

        /// <summary>
        /// This handler, btn_distancia_seg_ItemClick and btn_distancia_ItemClick all open
        /// FormApp_nr12_dist_seg with the same logic. Clicking any of the three while the form is
        /// open only activates the existing window.
        /// </summary>
        private void btn_distancia_fixa_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verificar se o formulário já está aberto
                FormApp_nr12_dist_seg? form = Application.OpenForms.OfType<FormApp_nr12_dist_seg>().FirstOrDefault();

                // OpenForms lists every open form in the process, so an instance shown by some
                // other path is also found and reused. FirstOrDefault takes the earliest one in
                // that collection.
                if (form != null)
                {
                    // Se já estiver aberto, trazê-lo para frente
                    form.BringToFront();
                    // Focus follows BringToFront so that keyboard input also goes to the reused
                    // window, not only its z-order.
                    form.Focus();
                }
                else
                {
                    // Se não estiver aberto, criar uma nova instância
                    form = new FormApp_nr12_dist_seg();
                    // MdiParent is set before Show so that the form opens inside this window's
                    // client area; this relies on IsMdiContainer being set in the constructor.
                    form.MdiParent = this;
                    form.WindowState = FormWindowState.Normal;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    // Show is non-modal, so the handler returns at once and the ribbon stays
                    // usable while the form is open.
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                // The message is a localized text, a line break and then the exception message.
                // The caption "Erro" is a fixed string and is not localized.
                XtraMessageBox.Show($"{Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormDistanciaSeg")}{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same behaviour as btn_distancia_fixa_ItemClick. It also shares that handler's form type
        /// and error text, so all three distance buttons show the same message when opening fails.
        /// </summary>
        private void btn_distancia_seg_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verificar se o formulário já está aberto
                FormApp_nr12_dist_seg? form = Application.OpenForms.OfType<FormApp_nr12_dist_seg>().FirstOrDefault();
                
                if (form != null)
                {
                    // Se já estiver aberto, trazê-lo para frente
                    form.BringToFront();
                    form.Focus();
                }
                else
                {
                    // Se não estiver aberto, criar uma nova instância
                    form = new FormApp_nr12_dist_seg();
                    form.MdiParent = this;
                    form.WindowState = FormWindowState.Normal;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"{Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormDistanciaSeg")}{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Third copy of the distance-form logic. A change to how this form opens has to be made in
        /// all three handlers.
        /// </summary>
        private void btn_distancia_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Verificar se o formulário já está aberto
                FormApp_nr12_dist_seg? form = Application.OpenForms.OfType<FormApp_nr12_dist_seg>().FirstOrDefault();
                
                if (form != null)
                {
                    // Se já estiver aberto, trazê-lo para frente
                    form.BringToFront();
                    form.Focus();
                }
                else
                {
                    // Se não estiver aberto, criar uma nova instância
                    form = new FormApp_nr12_dist_seg();
                    form.MdiParent = this;
                    form.WindowState = FormWindowState.Normal;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"{Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormDistanciaSeg")}{Environment.NewLine}{ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// btn_barreira_luz and btn_cortina both open FormApp_nr12_cortina_luz through the shared
        /// helper. The second argument is a Portuguese description of that form, passed along to
        /// the helper.
        /// </summary>
        private void btn_barreira_luz_ItemClick(object sender, ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<FormApp_nr12_cortina_luz>(this, "cortina de luz NR-12");
        }

        /// <summary>
        /// Same target form and description as btn_barreira_luz_ItemClick, so the two buttons
        /// behave the same.
        /// </summary>
        private void btn_cortina_ItemClick(object sender, ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<FormApp_nr12_cortina_luz>(this, "cortina de luz NR-12");
        }

        /// <summary>
        /// Uses the same single-instance steps as the distance handlers, but for
        /// FormEntradasBimanual.
        /// </summary>
        private void btnComandoBimanual_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Reuses any open FormEntradasBimanual found in OpenForms, whether or not it is a
                // child of this window.
                FormEntradasBimanual? form = Application.OpenForms.OfType<FormEntradasBimanual>().FirstOrDefault();
                if (form != null)
                {
                    form.BringToFront();
                    form.Focus();
                }
                else
                {
                    form = new FormEntradasBimanual();
                    form.MdiParent = this;
                    form.WindowState = FormWindowState.Normal;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                // Unlike the distance handlers, this error box adds the stack trace after a
                // "Detalhes:" heading. The localized text and ex.Message are separated by a space
                // instead of a line break.
                XtraMessageBox.Show($"{Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormComandoBimanual")} {ex.Message}\n\nDetalhes:\n{ex.StackTrace}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens FormEntradasComandoUnico with the single-instance pattern. The constructor
        /// attaches this handler only when btnMaoPedal is not null.
        /// </summary>
        private void btnMaoPedal_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                FormEntradasComandoUnico? form = Application.OpenForms.OfType<FormEntradasComandoUnico>().FirstOrDefault();
                if (form != null)
                {
                    form.BringToFront();
                    form.Focus();
                }
                else
                {
                    form = new FormEntradasComandoUnico();
                    form.MdiParent = this;
                    form.WindowState = FormWindowState.Normal;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                // The text has the same layout as the bimanual handler's, with the localized text,
                // the exception message, then the stack trace. Only the resource key differs.
                XtraMessageBox.Show($"{Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormComandoMaoPedal")} {ex.Message}\n\nDetalhes:\n{ex.StackTrace}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delegates opening FormApp_nr13_tanques to the shared helper, along with a Portuguese
        /// description of the form.
        /// </summary>
        private void btn_tanques_ItemClick(object sender, ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<FormApp_nr13_tanques>(this, "tanques NR-13");
        }

        /// <summary>
        /// Same delegation as the tanks handler, for the NR-13 piping form.
        /// </summary>
        private void btn_tubulacao_ItemClick(object sender, ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<FormApp_nr13_tubulacao>(this, "tubulação NR-13");
        }

        /// <summary>
        /// Same delegation, for FormNr13_prontuario.
        /// </summary>
        private void btn_prontuario_online_ItemClick(object sender, ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<FormNr13_prontuario>(this, "prontuário online NR-13");
        }
    }
}
