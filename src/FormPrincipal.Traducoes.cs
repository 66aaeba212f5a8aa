/*
 * Pushes localized text into the main form: AplicarTraducoes reads strings from the static
 * Translations properties and assigns them to the ribbon pages' and groups' Text and to the bar
 * buttons' Caption. Every control field is null-checked and assigned independently, so the order
 * of the blocks carries no dependency. Three page groups pick their caption from the result of
 * IsFeatureEnabled. The developer-mode button depends on the _modoDesenvolvedorAtivo field. Any
 * exception is logged and swallowed, so a failure leaves captions partly updated. The Dispose
 * override releases the designer's components container before handing off to the base form.
 */
namespace Gestao
{
    public partial class FormPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Aplica traduções em todos os textos do FormPrincipal baseado no idioma atual
        /// </summary>
        private void AplicarTraducoes()
        {
            // All work sits in one try so that an exception from a Translations lookup, the
            // license check or a control setter is logged rather than propagated to the caller.
            // Assignments made before the failure stay in place and the rest are skipped, so the
            // UI can end up partly in the previous language.
            try
            {
                // Debug entries bracket the run, with a start marker here and a success marker at
                // the end. A start entry with no matching success entry in the log shows the catch
                // block was reached.
                Gestao.Logging.LogHelper.Debug("[AplicarTraducoes] Iniciando aplicação de traduções");
                
                // Carregar idioma salvo
                string idiomaSalvo = Gestao.Utilities.LanguageManager.CarregarIdiomaSalvo();
                // The saved language is used here only in this debug line; nothing else in the
                // method reads idiomaSalvo. The captions come from whatever the Translations
                // properties return at the moment they are read.
                Gestao.Logging.LogHelper.Debug($"[AplicarTraducoes] Idioma atual: {idiomaSalvo}");

                // Traduzir título do formulário
                this.Text = Gestao.Utilities.Translations.FormPrincipal_Title;
                // Logged after the assignment, so the entry shows the value the form actually
                // holds. The quotes make an empty or whitespace title visible in the log.
                Gestao.Logging.LogHelper.Debug($"[AplicarTraducoes] Título do formulário: '{this.Text}'");

                // Traduzir RibbonPages
                Gestao.Logging.LogHelper.Debug("[AplicarTraducoes] Traduzindo RibbonPages...");
                // Each field is null-checked before use, so the method still runs when a designer
                // field was never assigned. A missing control is skipped silently, and no log
                // entry records the skip.
                if (ribbon_inicial != null)
                    ribbon_inicial.Text = Gestao.Utilities.Translations.RibbonInicial;
                // Pages are independent of one another, so reordering these lines changes nothing
                // visible. Adding a page means adding one more guarded line in the same form.
                if (ribbon_grd != null)
                    ribbon_grd.Text = Gestao.Utilities.Translations.RibbonGRD;
                if (ribbon_pmoc != null)
                    ribbon_pmoc.Text = Gestao.Utilities.Translations.RibbonPMOC;
                if (ribbon_nr11 != null)
                    ribbon_nr11.Text = Gestao.Utilities.Translations.RibbonNR11;
                if (ribbon_nr12 != null)
                    ribbon_nr12.Text = Gestao.Utilities.Translations.RibbonNR12;
                if (ribbon_nr13 != null)
                    ribbon_nr13.Text = Gestao.Utilities.Translations.RibbonNR13;
                if (ribbon_bombas != null)
                    ribbon_bombas.Text = Gestao.Utilities.Translations.RibbonBombas;
                if (ribbon_linha_vida != null)
                    ribbon_linha_vida.Text = Gestao.Utilities.Translations.RibbonLinhaVida;
                if (ribbon_app_nr12 != null)
                    ribbon_app_nr12.Text = Gestao.Utilities.Translations.RibbonAppNR12;
                if (ribbondistancias != null)
                    ribbondistancias.Text = Gestao.Utilities.Translations.RibbonDistancias;
                if (ribbon_app_nr13 != null)
                    ribbon_app_nr13.Text = Gestao.Utilities.Translations.RibbonAppNR13;
                if (ribbon_ends != null)
                    ribbon_ends.Text = Gestao.Utilities.Translations.RibbonENDS;
                if (ribbon_plano_rigging != null)
                    ribbon_plano_rigging.Text = Gestao.Utilities.Translations.RibbonPlanoRigging;
                if (ribbonPage_IA != null)
                    ribbonPage_IA.Text = Gestao.Utilities.Translations.RibbonIA;

                // Traduzir botões principais (Cadastro)
                Gestao.Logging.LogHelper.Debug("[AplicarTraducoes] Traduzindo botões principais...");
                // Bar items are labelled through Caption, while ribbon pages and page groups are
                // labelled through Text. This matches the DevExpress types of the fields being
                // assigned.
                if (btnCliente != null)
                    btnCliente.Caption = Gestao.Utilities.Translations.BtnCliente;
                if (btnContratos != null)
                    btnContratos.Caption = Gestao.Utilities.Translations.BtnContratos;
                if (btnProfissionais != null)
                    btnProfissionais.Caption = Gestao.Utilities.Translations.BtnProfissionais;
                // Every assignment overwrites the previous caption unconditionally, so calling the
                // method again simply re-applies the current strings. It never appends to or keeps
                // the old text.
                if (btn_minha_empresa != null)
                    btn_minha_empresa.Caption = Gestao.Utilities.Translations.BtnMinhaEmpresa;
                if (btn_banco_dados != null)
                    btn_banco_dados.Caption = Gestao.Utilities.Translations.BtnBancoDados;
                if (btn_tab_inicial != null)
                    btn_tab_inicial.Caption = Gestao.Utilities.Translations.BtnTabelas;

                // GRD
                if (btnEmissaoGRD != null)
                    btnEmissaoGRD.Caption = Gestao.Utilities.Translations.BtnEmissaoGRD;
                if (btnEmissor != null)
                    btnEmissor.Caption = Gestao.Utilities.Translations.BtnEmissor;

                // PMOC
                if (btn_equip_pmoc != null)
                    btn_equip_pmoc.Caption = Gestao.Utilities.Translations.BtnEquipPMOC;
                if (btn_analise_agua != null)
                    btn_analise_agua.Caption = Gestao.Utilities.Translations.BtnAnaliseAgua;
                if (btn_analise_ar != null)
                    btn_analise_ar.Caption = Gestao.Utilities.Translations.BtnAnaliseAr;
                if (btn_medidores != null)
                    btn_medidores.Caption = Gestao.Utilities.Translations.BtnMedidores;
                if (btn_planos_manutencao != null)
                    btn_planos_manutencao.Caption = Gestao.Utilities.Translations.BtnPlanosManutencao;
                if (btn_manutencoes != null)
                    btn_manutencoes.Caption = Gestao.Utilities.Translations.BtnManutencoes;

                // NR11
                if (btn_categoria_risco != null)
                    btn_categoria_risco.Caption = Gestao.Utilities.Translations.BtnCategoriaRisco;
                if (btn_hrn != null)
                    btn_hrn.Caption = Gestao.Utilities.Translations.BtnHRN;
                if (btn_silplr != null)
                    btn_silplr.Caption = Gestao.Utilities.Translations.BtnSILPLR;

                // NR12
                if (btn_distancia_fixa != null)
                    btn_distancia_fixa.Caption = Gestao.Utilities.Translations.BtnDistanciaFixa;
                if (btn_distancia_seg != null)
                    btn_distancia_seg.Caption = Gestao.Utilities.Translations.BtnDistanciaSeg;
                if (btn_barreira_luz != null)
                    btn_barreira_luz.Caption = Gestao.Utilities.Translations.BtnBarreiraLuz;
                if (btn_apreciacao_risco != null)
                    btn_apreciacao_risco.Caption = Gestao.Utilities.Translations.BtnApreciacaoRisco;
                if (btn_laudo_tecnico != null)
                    btn_laudo_tecnico.Caption = Gestao.Utilities.Translations.BtnLaudoTecnico;

                // NR13
                if (btn_correia != null)
                    btn_correia.Caption = Gestao.Utilities.Translations.BtnCorreia;
                if (btn_inspecoes != null)
                    btn_inspecoes.Caption = Gestao.Utilities.Translations.BtnInspecoes;
                if (btn_vasos != null)
                    btn_vasos.Caption = Gestao.Utilities.Translations.BtnVasos;
                if (btn_vasos_pressao != null)
                    btn_vasos_pressao.Caption = Gestao.Utilities.Translations.BtnVasosPressao;
                if (btn_manometro != null)
                    btn_manometro.Caption = Gestao.Utilities.Translations.BtnManometro;
                if (btn_valvula_seguranca != null)
                    btn_valvula_seguranca.Caption = Gestao.Utilities.Translations.BtnValvulaSeguranca;
                if (btn_tanques != null)
                    btn_tanques.Caption = Gestao.Utilities.Translations.BtnTanques;
                if (btn_tubulacao != null)
                    btn_tubulacao.Caption = Gestao.Utilities.Translations.BtnTubulacao;
                if (btn_caldeira != null)
                    btn_caldeira.Caption = Gestao.Utilities.Translations.BtnCaldeira;
                if (btn_nr13_caldeiras != null)
                    btn_nr13_caldeiras.Caption = Gestao.Utilities.Translations.BtnNR13Caldeiras;
                if (btn_nr13_tubulacao != null)
                    btn_nr13_tubulacao.Caption = Gestao.Utilities.Translations.BtnNR13Tubulacao;
                if (btn_nr13_tanques != null)
                    btn_nr13_tanques.Caption = Gestao.Utilities.Translations.BtnNR13Tanques;

                // Relatórios
                if (btn_livro_registro != null)
                    btn_livro_registro.Caption = Gestao.Utilities.Translations.BtnLivroRegistro;
                if (btn_termo_abertura != null)
                    btn_termo_abertura.Caption = Gestao.Utilities.Translations.BtnTermoAbertura;
                if (btn_prontuario_online != null)
                    btn_prontuario_online.Caption = Gestao.Utilities.Translations.BtnProntuarioOnline;
                if (btn_etiqueta_livro != null)
                    btn_etiqueta_livro.Caption = Gestao.Utilities.Translations.BtnEtiquetaLivro;
                if (btn_capa_livro != null)
                    btn_capa_livro.Caption = Gestao.Utilities.Translations.BtnCapaLivro;

                // ENDS
                if (btn_end_insumos != null)
                    btn_end_insumos.Caption = Gestao.Utilities.Translations.BtnENDInsumos;
                if (btn_end_padrao != null)
                    btn_end_padrao.Caption = Gestao.Utilities.Translations.BtnENDPadrao;
                if (btn_end_calibracao != null)
                    btn_end_calibracao.Caption = Gestao.Utilities.Translations.BtnENDCalibracao;

                // Laboratório
                if (btn_liquido_penetrante != null)
                    btn_liquido_penetrante.Caption = Gestao.Utilities.Translations.BtnLiquidoPenetrante;
                if (btn_particulas_magneticas != null)
                    btn_particulas_magneticas.Caption = Gestao.Utilities.Translations.BtnParticulasMagneticas;

                // Utilitários
                if (btn_us_me != null)
                    btn_us_me.Caption = Gestao.Utilities.Translations.BtnUSME;
                if (btn_conversor != null)
                    btn_conversor.Caption = Gestao.Utilities.Translations.BtnConversor;
                if (btn_form_teste != null)
                    btn_form_teste.Caption = Gestao.Utilities.Translations.BtnFormTeste;
                if (btn_tipo_contrato != null)
                    btn_tipo_contrato.Caption = Gestao.Utilities.Translations.BtnTipoContrato;
                if (btn_registro != null)
                    btn_registro.Caption = Gestao.Utilities.Translations.BtnRegistro;
                if (btn_atualizacoes != null)
                    btn_atualizacoes.Caption = Gestao.Utilities.Translations.BtnAtualizacoes;
                if (btn_bug_report != null)
                    btn_bug_report.Caption = Gestao.Utilities.Translations.BtnBugReport;
                if (btn_configuracoes != null)
                    btn_configuracoes.Caption = Gestao.Utilities.Translations.BtnConfiguracoes;

                // Traduzir RibbonPageGroups principais
                Gestao.Logging.LogHelper.Debug("[AplicarTraducoes] Traduzindo RibbonPageGroups...");
                // The page groups are named only by number, so the caption assigned here is what
                // ties each group field to its visible label.
                if (ribbonPageGroup1 != null)
                    ribbonPageGroup1.Text = Gestao.Utilities.Translations.RibbonPageGroup_Cadastro;
                // Several groups on different pages receive the same Tabelas text: 20, 11, 14, 18,
                // 19 and 5. Changing that single translation entry relabels all of them at once.
                if (ribbonPageGroup20 != null)
                    ribbonPageGroup20.Text = Gestao.Utilities.Translations.RibbonPageGroup_Tabelas;
                if (ribbonPageGroup11 != null)
                    ribbonPageGroup11.Text = Gestao.Utilities.Translations.RibbonPageGroup_Tabelas;
                if (ribbonPageGroup10 != null)
                    ribbonPageGroup10.Text = Gestao.Utilities.Translations.RibbonPageGroup_Equipamentos;
                if (ribbonPageGroup12 != null)
                    ribbonPageGroup12.Text = Gestao.Utilities.Translations.RibbonPageGroup_Laboratorio;
                if (ribbonPageGroup13 != null)
                    ribbonPageGroup13.Text = Gestao.Utilities.Translations.RibbonPageGroup_Manutencao;
                if (ribbonPageGroup14 != null)
                    ribbonPageGroup14.Text = Gestao.Utilities.Translations.RibbonPageGroup_Tabelas;
                if (ribbonPageGroup18 != null)
                    ribbonPageGroup18.Text = Gestao.Utilities.Translations.RibbonPageGroup_Tabelas;
                if (ribbonPageGroup6 != null)
                    ribbonPageGroup6.Text = Gestao.Utilities.Translations.RibbonPageGroup_Equipamentos;
                if (ribbonPageGroup15 != null)
                    ribbonPageGroup15.Text = Gestao.Utilities.Translations.RibbonPageGroup_Relatorios;
                if (ribbonPageGroup19 != null)
                    ribbonPageGroup19.Text = Gestao.Utilities.Translations.RibbonPageGroup_Tabelas;
                if (ribbonPageGroup7 != null)
                    ribbonPageGroup7.Text = Gestao.Utilities.Translations.RibbonPageGroup_Equipamentos;
                if (ribbonPageGroup17 != null)
                    ribbonPageGroup17.Text = Gestao.Utilities.Translations.RibbonPageGroup_Calibracao;
                if (ribbonPageGroup16 != null)
                    ribbonPageGroup16.Text = Gestao.Utilities.Translations.RibbonPageGroup_Inspecoes;
                if (ribbonPageGroup5 != null)
                    ribbonPageGroup5.Text = Gestao.Utilities.Translations.RibbonPageGroup_Tabelas;
                if (ribbonPageGroup2 != null)
                    ribbonPageGroup2.Text = Gestao.Utilities.Translations.RibbonPageGroup_NR12;
                if (ribbonPageGroup21 != null)
                    ribbonPageGroup21.Text = Gestao.Utilities.Translations.RibbonPageGroup_Categorizacao;
                if (ribbonPageGroup3 != null)
                    ribbonPageGroup3.Text = Gestao.Utilities.Translations.RibbonPageGroup_Documentacao;
                if (ribbonPageGroup9 != null)
                    ribbonPageGroup9.Text = Gestao.Utilities.Translations.RibbonPageGroup_Utilitarios;
                // Cadastro is shared the same way, by ribbonPageGroup1 and ribbonPageGroup25.
                if (ribbonPageGroup25 != null)
                    ribbonPageGroup25.Text = Gestao.Utilities.Translations.RibbonPageGroup_Cadastro;
                if (ribbonPageGroup23 != null)
                    ribbonPageGroup23.Text = Gestao.Utilities.Translations.RibbonPageGroup_Relatoriso;
                if (ribbonPageGroup26 != null)
                    ribbonPageGroup26.Text = Gestao.Utilities.Translations.RibbonPageGroup_NBRISO13857;
                if (ribbonPageGroup34 != null)
                    ribbonPageGroup34.Text = Gestao.Utilities.Translations.RibbonPageGroup_ISO13855;

                // Grupos de IA
                if (ribbonPageGroup31 != null)
                    ribbonPageGroup31.Text = Gestao.Utilities.Translations.RibbonPageGroup_AnalisesIA;
                if (ribbonPageGroup32 != null)
                    ribbonPageGroup32.Text = Gestao.Utilities.Translations.RibbonPageGroup_InteligenciaArtificial;
                if (ribbonPageGroup33 != null)
                    ribbonPageGroup33.Text = Gestao.Utilities.Translations.RibbonPageGroup_VideosEmBreve;

                // Grupos baseados em features
                if (ribbonPageGroup27 != null)
                {
                    // The key string is passed as written and must match what IsFeatureEnabled
                    // recognizes. The isVideosLicensed name is reused in each block, but each copy
                    // is scoped to its own braces.
                    bool isVideosLicensed = IsFeatureEnabled("Feature8");
                    ribbonPageGroup27.Text = isVideosLicensed ? 
                        Gestao.Utilities.Translations.RibbonPageGroup_Videos : 
                        Gestao.Utilities.Translations.RibbonPageGroup_RegistrarAplicativo;
                }
                // This group uses the same caption pair but a different key, so its label can
                // differ from ribbonPageGroup27's.
                if (ribbonPageGroup22 != null)
                {
                    bool isVideosLicensed = IsFeatureEnabled("Feature9");
                    ribbonPageGroup22.Text = isVideosLicensed ? 
                        Gestao.Utilities.Translations.RibbonPageGroup_Videos : 
                        Gestao.Utilities.Translations.RibbonPageGroup_RegistrarAplicativo;
                }
                // The license state is re-read on every call, so running the method again after
                // activation updates these three labels.
                if (ribbonPageGroup29 != null)
                {
                    bool isVideosLicensed = IsFeatureEnabled("Feature12");
                    ribbonPageGroup29.Text = isVideosLicensed ? 
                        Gestao.Utilities.Translations.RibbonPageGroup_Videos : 
                        Gestao.Utilities.Translations.RibbonPageGroup_RegistrarAplicativo;
                }

                // Traduzir outros botões específicos
                if (btn_maquina_ferramenta != null)
                    btn_maquina_ferramenta.Caption = Gestao.Utilities.Translations.BtnMaquinaFerramenta;
                if (btn_distancia != null)
                    btn_distancia.Caption = Gestao.Utilities.Translations.BtnDistancia;
                if (btn_cortina != null)
                    btn_cortina.Caption = Gestao.Utilities.Translations.BtnCortina;

                // Botões de licenciamento
                if (btn_ativar_app_nr12 != null)
                    btn_ativar_app_nr12.Caption = Gestao.Utilities.Translations.BtnAtivarLicenca;
                if (btn_ativar_app_nr13 != null)
                    btn_ativar_app_nr13.Caption = Gestao.Utilities.Translations.BtnAtivarLicenca;
                if (btn_ativar_app_distancia != null)
                    btn_ativar_app_distancia.Caption = Gestao.Utilities.Translations.BtnAtivarLicenca;

                // Botões de vídeo
                if (btn_video_menu_cat_risco != null)
                    btn_video_menu_cat_risco.Caption = Gestao.Utilities.Translations.BtnVideoCatRisco;
                if (btn_video_menu_hrn != null)
                    btn_video_menu_hrn.Caption = Gestao.Utilities.Translations.BtnVideoHRN;
                if (btn_video_menu_sil != null)
                    btn_video_menu_sil.Caption = Gestao.Utilities.Translations.BtnVideoSIL;
                if (btn_video_menu_vasos != null)
                    btn_video_menu_vasos.Caption = Gestao.Utilities.Translations.BtnVideoVasos;
                if (btn_video_menu_distancia_seg != null)
                    btn_video_menu_distancia_seg.Caption = Gestao.Utilities.Translations.BtnVideoDistancia;

                // Outros botões
                if (btn_upload_release != null)
                    btn_upload_release.Caption = Gestao.Utilities.Translations.BtnUploadRelease;
                if (btn_teste_flyout != null)
                    btn_teste_flyout.Caption = Gestao.Utilities.Translations.BtnTesteFlyout;
                if (btn_teste_popup != null)
                    btn_teste_popup.Caption = Gestao.Utilities.Translations.BtnTestePopup;
                if (btn_testando != null)
                    btn_testando.Caption = Gestao.Utilities.Translations.BtnTestarLicenca;
                if (btn_sobre_autor != null)
                    btn_sobre_autor.Caption = Gestao.Utilities.Translations.BtnSobreAutor;
                if (btn_sobre_autor2 != null)
                    btn_sobre_autor2.Caption = Gestao.Utilities.Translations.BtnAutor;
                if (btn_desativar_licensa != null)
                    btn_desativar_licensa.Caption = Gestao.Utilities.Translations.BtnVideos;
                if (btn_Telemetria != null)
                    btn_Telemetria.Caption = Gestao.Utilities.Translations.BtnTelemetria;
                if (btn_volumes != null)
                    btn_volumes.Caption = Gestao.Utilities.Translations.BtnVolumes;
                if (btn_flanges != null)
                    btn_flanges.Caption = Gestao.Utilities.Translations.BtnFlanges;
                if (btn_tipo_documentos != null)
                    btn_tipo_documentos.Caption = Gestao.Utilities.Translations.BtnTipoDocumentos;
                
                // PMOC
                if (btn_pmoc_tipo_equipamento != null)
                    btn_pmoc_tipo_equipamento.Caption = Gestao.Utilities.Translations.BtnPMOCTipoEquipamento;
                if (btn_gas != null)
                    btn_gas.Caption = Gestao.Utilities.Translations.BtnGas;
                if (btn_pmoc_fabricante != null)
                    btn_pmoc_fabricante.Caption = Gestao.Utilities.Translations.BtnPMOCFabricante;
                if (btn_pmoc_atividae != null)
                    btn_pmoc_atividae.Caption = Gestao.Utilities.Translations.BtnPMOCAtividade;

                // NR13 Vasos
                if (btn_fluidos != null)
                    btn_fluidos.Caption = Gestao.Utilities.Translations.BtnFluidos;
                if (btn_material != null)
                    btn_material.Caption = Gestao.Utilities.Translations.BtnMaterial;
                if (btn_tipo_vaso != null)
                    btn_tipo_vaso.Caption = Gestao.Utilities.Translations.BtnTipoVaso;
                if (btn_componentes != null)
                    btn_componentes.Caption = Gestao.Utilities.Translations.BtnComponentes;
                if (btn_cod_projeto != null)
                    btn_cod_projeto.Caption = Gestao.Utilities.Translations.BtnCodProjeto;

                // NR13 Calibração
                if (btn_erro_manometro != null)
                    btn_erro_manometro.Caption = Gestao.Utilities.Translations.BtnErroManometro;
                if (btn_fabricante != null)
                    btn_fabricante.Caption = Gestao.Utilities.Translations.BtnFabricante;

                // IA
                if (barButtonItem1 != null)
                    barButtonItem1.Caption = Gestao.Utilities.Translations.BtnVideoExplicativo;
                if (btnChatGPT != null)
                    btnChatGPT.Caption = Gestao.Utilities.Translations.BtnChatGPT;
                if (btnPrompts != null)
                    btnPrompts.Caption = Gestao.Utilities.Translations.BtnPrompts;
                
                // These NR12 control buttons have no section comment but follow the same guarded
                // pattern.
                if (btnComandoBimanual != null)
                    btnComandoBimanual.Caption = Gestao.Utilities.Translations.BtnComandoBimanual;
                if (btnMaoPedal != null)
                    btnMaoPedal.Caption = Gestao.Utilities.Translations.BtnMaoPedal;
                if (btnEquipamentosGeralNR12 != null)
                    btnEquipamentosGeralNR12.Caption = Gestao.Utilities.Translations.BtnEquipamentosGeralNR12;

                // The checklist and procedure buttons also sit outside any labelled section and
                // are assigned independently.
                if (btn_checklist != null)
                    btn_checklist.Caption = Gestao.Utilities.Translations.BtnChecklist;
                if (btn_procedure != null)
                    btn_procedure.Caption = Gestao.Utilities.Translations.BtnProcedure;

                // Credenciais ChatGPT
                if (btn_credenciais_chatgpt != null)
                    btn_credenciais_chatgpt.Caption = Gestao.Utilities.Translations.BtnCredenciaisChatGPT;
                
                // Modo Desenvolvedor
                if (btn_modo_desenvolvedor != null)
                {
                    // When _modoDesenvolvedorAtivo is set, the caption is a fixed, untranslated
                    // string that marks the mode as active, so it reads the same in every
                    // language. Otherwise the translation is used, with "Modo Desenvolvedor" as a
                    // fallback only when the property returns null; an empty string passes through
                    // unchanged. The caption reflects the field's value only at the time of this
                    // call.
                    btn_modo_desenvolvedor.Caption = _modoDesenvolvedorAtivo ? 
                        "🔧 Modo Desenvolvedor (ATIVO)" : 
                        (Gestao.Utilities.Translations.BtnModoDesenvolvedor ?? "Modo Desenvolvedor");
                }

                // Reached only when no step above threw. Its absence in the log after a start
                // entry marks a failed run.
                Gestao.Logging.LogHelper.Debug("[AplicarTraducoes] Traduções aplicadas com sucesso no FormPrincipal");
            }
            catch (System.Exception ex)
            {
                // The exception is logged with its details and swallowed. Callers get no signal of
                // failure, so the log is the only place to see why captions stayed unchanged.
                Gestao.Logging.LogHelper.Error("[AplicarTraducoes] Erro ao aplicar traduções no FormPrincipal", ex);
            }
        }

        /// <summary>
        /// Limpa recursos utilizados pelo formulário
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call and false when the finalizer runs.
            // Managed components are released only in the first case. The null check covers a form
            // for which no components container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases so that RibbonForm and Form can release their own
            // resources. Leaving it out would skip that cleanup.
            base.Dispose(disposing);
        }
    }
}
