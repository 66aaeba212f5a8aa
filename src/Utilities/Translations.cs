/*
 * Holds the application's interface texts as static string properties. They are filled by calling
 * LanguageManager.GetString once per text, with a key and a Portuguese text as the second
 * argument. Inicializar runs that fill once behind a double-checked lock, while Recarregar repeats
 * it every time it is called; both write the same properties in the same fixed order. Until one of
 * them has run, every property is null, because only code in this class can assign them. Each
 * property holds a plain string, so any text already copied out of it elsewhere keeps its old
 * value after a reload.
 */
namespace Gestao.Utilities
{
    /// <summary>
    /// Classe de traduções baseada em chaves de string
    /// Similar ao sistema .resx, mas usando string keys diretamente
    /// </summary>
    public static class Translations
    {
        /// <summary>
        /// Set only inside the lock and only after Recarregar has returned, so it becomes true only
        /// once the whole fill has run. It stays false if the fill throws, which lets a later
        /// Inicializar call try again. Recarregar never reads or writes it, so calling Recarregar
        /// directly fills the properties but leaves this false. The next Inicializar will then run
        /// the whole fill a second time.
        /// </summary>
        private static bool _inicializado = false;
        /// <summary>
        /// Private object used only as the monitor for Inicializar; no other code can reach it, so
        /// nothing outside this class can take the same lock and hold up initialisation. Recarregar
        /// does not take it, so the lock covers only the first-time path through Inicializar and
        /// not direct reloads.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Inicializa as traduções carregando do idioma atual ou usando valores padrão
        /// </summary>
        public static void Inicializar()
        {
            // Cheap check outside the lock. Once the first fill has finished, later calls return
            // here without waiting on the monitor, so calling Inicializar from many places costs
            // little.
            if (_inicializado)
                return;

            // Threads that all saw false above queue here, and only one at a time enters. Two
            // callers racing at start-up therefore cannot run the fill side by side through this
            // method.
            lock (_lock)
            {
                // The second check is what makes taking the lock worthwhile. A thread that waited
                // while another finished the fill sees true here and leaves, so with three threads
                // arriving together the fill runs once, not three times.
                if (_inicializado)
                    return;

                // Runs the full fill while holding the lock. If any GetString call throws, the
                // exception leaves the method, the lock statement releases the monitor and the
                // flag below is never set. Properties assigned before the failure keep their new
                // values, while the rest stay null or keep what an earlier run gave them.
                Recarregar();
                // Assigned only after Recarregar returns, so on this thread the flag never reports
                // done while assignments are still pending. A throw from the fill skips this line
                // entirely.
                _inicializado = true;
            }
        }

        /// <summary>
        /// Recarrega as traduções do idioma atual
        /// </summary>
        public static void Recarregar()
        {
            // Textos gerais da janela principal (dentro da classe)
            FormPrincipal_Title = LanguageManager.GetString("FormPrincipal_Title", "Exemplo Técnica - Gestão");
            // Every line in this method follows one pattern: the key string repeats the name of
            // the property it fills, the second argument is the Portuguese text for that key, and
            // whatever GetString returns is stored unchanged. Adding a text means adding both a
            // property below and a matching assignment here; without the assignment the property
            // stays null.
            FormClientes_Title = LanguageManager.GetString("FormClientes_Title", "Clientes");
            FormContratos_Title = LanguageManager.GetString("FormContratos_Title", "Contratos");
            FormProfissionais_Title = LanguageManager.GetString("FormProfissionais_Title", "Profissionais");
            // These three button captions have the same Portuguese wording as the window titles
            // just above, but each has its own key. A translation can therefore word a button and
            // a title differently, and changing one key's text does not touch the other.
            BtnCliente = LanguageManager.GetString("BtnCliente", "Cliente");
            BtnContratos = LanguageManager.GetString("BtnContratos", "Contratos");
            BtnProfissionais = LanguageManager.GetString("BtnProfissionais", "Profissionais");

            // Botões de ação comuns
            BtnSalvar = LanguageManager.GetString("BtnSalvar", "Salvar");
            // Generic action captions that are not tied to one form. Any code reading one of these
            // properties after the next fill gets the same new value, so a change to one key shows
            // wherever that property is read.
            BtnCancelar = LanguageManager.GetString("BtnCancelar", "Cancelar");
            BtnExcluir = LanguageManager.GetString("BtnExcluir", "Excluir");
            BtnNovo = LanguageManager.GetString("BtnNovo", "Novo");
            BtnEditar = LanguageManager.GetString("BtnEditar", "Editar");
            BtnLimpar = LanguageManager.GetString("BtnLimpar", "Limpar");
            BtnCalcular = LanguageManager.GetString("BtnCalcular", "Calcular");
            BtnImprimir = LanguageManager.GetString("BtnImprimir", "Imprimir");

            // Mensagens comuns
            MsgSalvoComSucesso = LanguageManager.GetString("MsgSalvoComSucesso", "Registro salvo com sucesso!");
            // The success and failure messages have no placeholder, so they carry no
            // record-specific detail. Any name or error text has to be joined on by whatever code
            // shows them, because nothing here adds it.
            MsgExcluidoComSucesso = LanguageManager.GetString("MsgExcluidoComSucesso", "Registro excluído com sucesso!");
            MsgErroAoSalvar = LanguageManager.GetString("MsgErroAoSalvar", "Erro ao salvar registro");
            MsgErroAoExcluir = LanguageManager.GetString("MsgErroAoExcluir", "Erro ao excluir registro");
            // The only common message worded as a question, which fits a yes/no confirmation. The
            // text is stored exactly as returned, so the question form depends entirely on the
            // text each language provides.
            MsgConfirmarExclusao = LanguageManager.GetString("MsgConfirmarExclusao", "Deseja realmente excluir este registro?");
            MsgCampoObrigatorio = LanguageManager.GetString("MsgCampoObrigatorio", "Campo obrigatório");
            MsgValorInvalido = LanguageManager.GetString("MsgValorInvalido", "Valor inválido");

            // ========== RIBBON - FormPrincipal ==========
            // Page Groups
            RibbonInicial = LanguageManager.GetString("RibbonInicial", "Inicial");
            // Ribbon page captions. The GRD and PMOC texts are the same letters as the key
            // suffixes and are used as they stand, with no expansion anywhere in this class.
            RibbonGRD = LanguageManager.GetString("RibbonGRD", "GRD");
            RibbonPMOC = LanguageManager.GetString("RibbonPMOC", "PMOC");
            // Keys cannot contain a hyphen because each key mirrors a C# property name, so the
            // hyphenated form exists only in the text: key RibbonNR11 carries the text NR-11. The
            // same split holds for NR12 and NR13 on the next two lines.
            RibbonNR11 = LanguageManager.GetString("RibbonNR11", "NR-11");
            RibbonNR12 = LanguageManager.GetString("RibbonNR12", "NR-12");
            RibbonNR13 = LanguageManager.GetString("RibbonNR13", "NR-13");
            RibbonBombas = LanguageManager.GetString("RibbonBombas", "Bombas");
            RibbonLinhaVida = LanguageManager.GetString("RibbonLinhaVida", "Linha de Vida");
            RibbonAppNR12 = LanguageManager.GetString("RibbonAppNR12", "App NR-12");
            RibbonDistancias = LanguageManager.GetString("RibbonDistancias", "Distâncias NR12");
            RibbonAppNR13 = LanguageManager.GetString("RibbonAppNR13", "App NR-13");
            RibbonENDS = LanguageManager.GetString("RibbonENDS", "ENDS");
            RibbonPlanoRigging = LanguageManager.GetString("RibbonPlanoRigging", "Plano Rigging");
            RibbonIA = LanguageManager.GetString("RibbonIA", "IA");
            
            // Page Groups - Container Elements
            RibbonPageGroup_Cadastro = LanguageManager.GetString("RibbonPageGroup_Cadastro", "Cadastro");
            // Group captions inside ribbon pages. RibbonPageGroup_Tabelas and BtnTabelas share the
            // Portuguese text Tabelas under two keys, so the group label and the button label can
            // be translated separately.
            RibbonPageGroup_Tabelas = LanguageManager.GetString("RibbonPageGroup_Tabelas", "Tabelas");
            RibbonPageGroup_Equipamentos = LanguageManager.GetString("RibbonPageGroup_Equipamentos", "Equipamentos");
            RibbonPageGroup_Laboratorio = LanguageManager.GetString("RibbonPageGroup_Laboratorio", "Laboratório");
            RibbonPageGroup_Manutencao = LanguageManager.GetString("RibbonPageGroup_Manutencao", "Manutenção");
            RibbonPageGroup_Relatorios = LanguageManager.GetString("RibbonPageGroup_Relatorios", "Relatórios");
            RibbonPageGroup_Calibracao = LanguageManager.GetString("RibbonPageGroup_Calibracao", "Calibração");
            RibbonPageGroup_Inspecoes = LanguageManager.GetString("RibbonPageGroup_Inspecoes", "Inspeções");
            RibbonPageGroup_NR12 = LanguageManager.GetString("RibbonPageGroup_NR12", "NR-12");
            RibbonPageGroup_Categorizacao = LanguageManager.GetString("RibbonPageGroup_Categorizacao", "Categorização");
            RibbonPageGroup_Documentacao = LanguageManager.GetString("RibbonPageGroup_Documentacao", "Documentação");
            RibbonPageGroup_Utilitarios = LanguageManager.GetString("RibbonPageGroup_Utilitarios", "Utilitários");
            RibbonPageGroup_Videos = LanguageManager.GetString("RibbonPageGroup_Videos", "Vídeos");
            RibbonPageGroup_RegistrarAplicativo = LanguageManager.GetString("RibbonPageGroup_RegistrarAplicativo", "Registrar Aplicativo");
            // The standard identifier and the year are part of the text itself, not built from
            // separate values. Changing either on screen means editing this text or its
            // translation, since no code in this class composes it.
            RibbonPageGroup_NBRISO13857 = LanguageManager.GetString("RibbonPageGroup_NBRISO13857", "NBR ISO 13857:2021");
            // The parenthesised remark is part of the display text, so the group label itself
            // carries the in-development note. Removing the note means changing the text; no flag
            // controls it.
            RibbonPageGroup_ISO13855 = LanguageManager.GetString("RibbonPageGroup_ISO13855", "ISO 13855:2024 (em desenvolvimento)");
            RibbonPageGroup_VideosEmBreve = LanguageManager.GetString("RibbonPageGroup_VideosEmBreve", "Vídeos - Em breve");
            RibbonPageGroup_AnalisesIA = LanguageManager.GetString("RibbonPageGroup_AnalisesIA", "Análises com IA");
            // Same Portuguese text as RibbonPageGroup_Relatorios a few lines above, but loaded
            // from its own key into its own property. The two group labels can therefore be
            // translated separately.
            RibbonPageGroup_Relatoriso = LanguageManager.GetString("RibbonPageGroup_Relatoriso", "Relatórios");
            RibbonPageGroup_InteligenciaArtificial = LanguageManager.GetString("RibbonPageGroup_InteligenciaArtificial", "Inteligência Artificial");
            
            // Botões da NR12
            BtnMinhaEmpresa = LanguageManager.GetString("BtnMinhaEmpresa", "Empresa");
            // The captions from here to the end of this block cover several ribbon pages, not only
            // the one named in the heading. Database, PMOC, NR13, END, licence and help buttons
            // all load in this same pass.
            BtnBancoDados = LanguageManager.GetString("BtnBancoDados", "Banco de Dados");
            BtnTabelas = LanguageManager.GetString("BtnTabelas", "Tabelas");
            BtnEmissaoGRD = LanguageManager.GetString("BtnEmissaoGRD", "Emissão GRD");
            BtnEmissor = LanguageManager.GetString("BtnEmissor", "Emissor");
            BtnEquipPMOC = LanguageManager.GetString("BtnEquipPMOC", "Ar Condicionado");
            BtnAnaliseAgua = LanguageManager.GetString("BtnAnaliseAgua", "Análise da água");
            BtnAnaliseAr = LanguageManager.GetString("BtnAnaliseAr", "Análise do Ar");
            BtnMedidores = LanguageManager.GetString("BtnMedidores", "Medidores");
            BtnPlanosManutencao = LanguageManager.GetString("BtnPlanosManutencao", "Planos de Manutenção");
            BtnManutencoes = LanguageManager.GetString("BtnManutencoes", "Manutenções");
            BtnCategoriaRisco = LanguageManager.GetString("BtnCategoriaRisco", "Categorização do Risco");
            // The key stays short while the Portuguese text spells the term out in parentheses, so
            // the caption's width on screen depends on the returned text, not on the key.
            BtnHRN = LanguageManager.GetString("BtnHRN", "HRN (Número de Classificação de Perigo)");
            BtnSILPLR = LanguageManager.GetString("BtnSILPLR", "SIL/PLR");
            BtnDistanciaFixa = LanguageManager.GetString("BtnDistanciaFixa", "Distâncias de Segurança");
            // BtnDistanciaFixa and BtnDistanciaSeg load the same Portuguese text under two keys.
            // TooltipDistanciaFixa and TooltipDistanciaSeg below carry the fixed versus movable
            // distinction. Keeping two keys lets a translation give the buttons different
            // captions.
            BtnDistanciaSeg = LanguageManager.GetString("BtnDistanciaSeg", "Distâncias de Segurança");
            // Same Portuguese text as BtnCortina further down, again under its own key, so either
            // caption can change without affecting the other.
            BtnBarreiraLuz = LanguageManager.GetString("BtnBarreiraLuz", "Cortina de Luz");
            BtnApreciacaoRisco = LanguageManager.GetString("BtnApreciacaoRisco", "Apreciação de Risco");
            BtnLaudoTecnico = LanguageManager.GetString("BtnLaudoTecnico", "Laudo Técnico");
            BtnCorreia = LanguageManager.GetString("BtnCorreia", "Correias Transportadoras");
            BtnInspecoes = LanguageManager.GetString("BtnInspecoes", "Inspeções");
            BtnVasos = LanguageManager.GetString("BtnVasos", "Vasos de Pressão");
            // BtnVasos and BtnVasosPressao both load Vasos de Pressão; there are two properties
            // for the same wording, each filled from its own key.
            BtnVasosPressao = LanguageManager.GetString("BtnVasosPressao", "Vasos de Pressão");
            BtnManometro = LanguageManager.GetString("BtnManometro", "Manômetro");
            BtnValvulaSeguranca = LanguageManager.GetString("BtnValvulaSeguranca", "Válvula de Segurança");
            BtnTanques = LanguageManager.GetString("BtnTanques", "Tanques");
            BtnTubulacao = LanguageManager.GetString("BtnTubulacao", "Tubulação");
            BtnCaldeira = LanguageManager.GetString("BtnCaldeira", "Caldeiras");
            // The three NR13-prefixed captions repeat the texts of BtnCaldeira, BtnTubulacao and
            // BtnTanques above under their own keys, so the general buttons and the NR13 buttons
            // can differ in a given language.
            BtnNR13Caldeiras = LanguageManager.GetString("BtnNR13Caldeiras", "Caldeiras");
            BtnNR13Tubulacao = LanguageManager.GetString("BtnNR13Tubulacao", "Tubulação");
            BtnNR13Tanques = LanguageManager.GetString("BtnNR13Tanques", "Tanques");
            BtnLivroRegistro = LanguageManager.GetString("BtnLivroRegistro", "Livro de Registro");
            BtnTermoAbertura = LanguageManager.GetString("BtnTermoAbertura", "Termo de abertura");
            BtnProntuarioOnline = LanguageManager.GetString("BtnProntuarioOnline", "Prontuário Online");
            BtnEtiquetaLivro = LanguageManager.GetString("BtnEtiquetaLivro", "Etiquetas Livro de Registros");
            BtnCapaLivro = LanguageManager.GetString("BtnCapaLivro", "Capa Livro");
            BtnENDInsumos = LanguageManager.GetString("BtnENDInsumos", "Insumos");
            BtnENDPadrao = LanguageManager.GetString("BtnENDPadrao", "Padrão");
            BtnENDCalibracao = LanguageManager.GetString("BtnENDCalibracao", "Calibração");
            BtnLiquidoPenetrante = LanguageManager.GetString("BtnLiquidoPenetrante", "Líquidos Penetrantes");
            BtnParticulasMagneticas = LanguageManager.GetString("BtnParticulasMagneticas", "Partículas Magnéticas");
            BtnUSME = LanguageManager.GetString("BtnUSME", "US - ME");
            BtnConversor = LanguageManager.GetString("BtnConversor", "Conversor de unidades");
            BtnFormTeste = LanguageManager.GetString("BtnFormTeste", "Design System Teste");
            BtnTipoContrato = LanguageManager.GetString("BtnTipoContrato", "Tipo de Contrato");
            BtnRegistro = LanguageManager.GetString("BtnRegistro", "Registro");
            BtnAtualizacoes = LanguageManager.GetString("BtnAtualizacoes", "Atualizações");
            BtnBugReport = LanguageManager.GetString("BtnBugReport", "Relatório de Bugs");
            BtnConfiguracoes = LanguageManager.GetString("BtnConfiguracoes", "Configurações");
            BtnMaquinaFerramenta = LanguageManager.GetString("BtnMaquinaFerramenta", "Máquinas Ferramenta");
            // The text holds two spaces before PROTEÇÃO FIXA. They are kept exactly, since the
            // value is stored as GetString returns it and nothing here trims it.
            BtnDistancia = LanguageManager.GetString("BtnDistancia", "Distâncias de Segurança  PROTEÇÃO FIXA");
            BtnCortina = LanguageManager.GetString("BtnCortina", "Cortina de Luz");
            BtnAtivarLicenca = LanguageManager.GetString("BtnAtivarLicenca", "Ativar Licença");
            // Another text with a doubled space inside it, and BtnVideoDistancia below ends with a
            // space. No value in this method is trimmed, so such spacing reaches whatever control
            // displays the caption.
            BtnVideoCatRisco = LanguageManager.GetString("BtnVideoCatRisco", "Vídeo  Cat Risco");
            BtnVideoHRN = LanguageManager.GetString("BtnVideoHRN", "Vídeo HRN");
            BtnVideoSIL = LanguageManager.GetString("BtnVideoSIL", "Vídeo SIL/PLr");
            BtnVideoVasos = LanguageManager.GetString("BtnVideoVasos", "Vídeo Vasos");
            BtnVideoDistancia = LanguageManager.GetString("BtnVideoDistancia", "Vídeo Distância ");
            BtnUploadRelease = LanguageManager.GetString("BtnUploadRelease", "Upload Release");
            BtnTesteFlyout = LanguageManager.GetString("BtnTesteFlyout", "Teste FlyoutPanel");
            BtnTestePopup = LanguageManager.GetString("BtnTestePopup", "Teste PopupControl");
            BtnTestarLicenca = LanguageManager.GetString("BtnTestarLicenca", "Testar Licença");
            BtnSobreAutor = LanguageManager.GetString("BtnSobreAutor", "Sobre o Autor");
            BtnVideos = LanguageManager.GetString("BtnVideos", "Vídeos");
            BtnTelemetria = LanguageManager.GetString("BtnTelemetria", "Telemetria");
            BtnAutor = LanguageManager.GetString("BtnAutor", "Autor");
            BtnVolumes = LanguageManager.GetString("BtnVolumes", "Volumes");
            BtnFlanges = LanguageManager.GetString("BtnFlanges", "Flanges");
            BtnTipoDocumentos = LanguageManager.GetString("BtnTipoDocumentos", "Tipo de documentos");
            BtnPMOCTipoEquipamento = LanguageManager.GetString("BtnPMOCTipoEquipamento", "Tipo de Equipamento");
            BtnGas = LanguageManager.GetString("BtnGas", "Gás");
            // BtnPMOCFabricante and BtnFabricante further down share the text Fabricante but use
            // separate keys, so the PMOC caption and the other one may differ after translation.
            BtnPMOCFabricante = LanguageManager.GetString("BtnPMOCFabricante", "Fabricante");
            BtnPMOCAtividade = LanguageManager.GetString("BtnPMOCAtividade", "Atividade");
            BtnFluidos = LanguageManager.GetString("BtnFluidos", "Fluídos");
            BtnMaterial = LanguageManager.GetString("BtnMaterial", "Material");
            BtnTipoVaso = LanguageManager.GetString("BtnTipoVaso", "Tipo de Vaso");
            BtnComponentes = LanguageManager.GetString("BtnComponentes", "Componentes");
            BtnCodProjeto = LanguageManager.GetString("BtnCodProjeto", "Código de projeto");
            BtnErroManometro = LanguageManager.GetString("BtnErroManometro", "Erro Manômetros");
            BtnFabricante = LanguageManager.GetString("BtnFabricante", "Fabricante");
            BtnVideoExplicativo = LanguageManager.GetString("BtnVideoExplicativo", "Vídeo explicativo");
            BtnChatGPT = LanguageManager.GetString("BtnChatGPT", "ChatGPT");
            BtnPrompts = LanguageManager.GetString("BtnPrompts", "Prompts");
            BtnComandoBimanual = LanguageManager.GetString("BtnComandoBimanual", "Comando Bimanual");
            BtnMaoPedal = LanguageManager.GetString("BtnMaoPedal", "Comando Mão/Pedal");
            BtnEquipamentosGeralNR12 = LanguageManager.GetString("BtnEquipamentosGeralNR12", "Equipamentos Gerais");
            BtnChecklist = LanguageManager.GetString("BtnChecklist", "Checklist");
            BtnProcedure = LanguageManager.GetString("BtnProcedure", "Procedure");
            BtnCredenciaisChatGPT = LanguageManager.GetString("BtnCredenciaisChatGPT", "Credenciais ChatGPT");
            // Last of the button captions; the tooltip texts follow in the same pass.
            BtnModoDesenvolvedor = LanguageManager.GetString("BtnModoDesenvolvedor", "Modo Desenvolvedor");

            // ========== TOOLTIPS - FormPrincipal ==========
            TooltipDistancia = LanguageManager.GetString("TooltipDistancia", "Calcular distâncias de segurança conforme NBR ISO 13857");
            // Each tooltip pairs with a button caption by name suffix (TooltipHRN with BtnHRN,
            // TooltipCliente with BtnCliente, and so on), but nothing in this class links the two.
            // Each pair is two independent keys that must be kept consistent by hand.
            TooltipDistanciaFixa = LanguageManager.GetString("TooltipDistanciaFixa", "Distâncias de segurança para proteções fixas");
            TooltipDistanciaSeg = LanguageManager.GetString("TooltipDistanciaSeg", "Distâncias de segurança para proteções móveis");
            // Tooltip texts are longer explanations that may include an expansion in parentheses.
            // All are plain strings with no placeholder, so they can be shown without formatting.
            TooltipHRN = LanguageManager.GetString("TooltipHRN", "Cálculo de HRN (Hazard Rating Number) conforme NR-12");
            TooltipSILPLR = LanguageManager.GetString("TooltipSILPLR", "Cálculo de SIL/PLR (Safety Integrity Level / Performance Level Required)");
            TooltipCategoriaRisco = LanguageManager.GetString("TooltipCategoriaRisco", "Categorização de risco conforme NR-12");
            TooltipCortina = LanguageManager.GetString("TooltipCortina", "Cálculo de distância de cortina de luz conforme ISO 13855");
            TooltipVasosPressao = LanguageManager.GetString("TooltipVasosPressao", "Gestão de vasos de pressão conforme NR-13");
            TooltipCaldeira = LanguageManager.GetString("TooltipCaldeira", "Gestão de caldeiras conforme NR-13");
            TooltipTanques = LanguageManager.GetString("TooltipTanques", "Gestão de tanques conforme NR-13");
            TooltipEquipPMOC = LanguageManager.GetString("TooltipEquipPMOC", "Gestão de equipamentos de ar condicionado - PMOC");
            TooltipAnaliseAgua = LanguageManager.GetString("TooltipAnaliseAgua", "Análise de qualidade da água em sistemas de ar condicionado");
            TooltipAnaliseAr = LanguageManager.GetString("TooltipAnaliseAr", "Análise de qualidade do ar em ambientes climatizados");
            TooltipENDInsumos = LanguageManager.GetString("TooltipENDInsumos", "Gestão de insumos para ensaios não destrutivos");
            TooltipLiquidoPenetrante = LanguageManager.GetString("TooltipLiquidoPenetrante", "Ensaio por líquido penetrante");
            TooltipParticulasMagneticas = LanguageManager.GetString("TooltipParticulasMagneticas", "Ensaio por partículas magnéticas");
            TooltipCliente = LanguageManager.GetString("TooltipCliente", "Cadastro e gestão de clientes");
            TooltipProfissionais = LanguageManager.GetString("TooltipProfissionais", "Cadastro e gestão de profissionais");
            TooltipContratos = LanguageManager.GetString("TooltipContratos", "Gestão de contratos e documentos");

            // ========== MENSAGENS DE ERRO - FormPrincipal ==========
            ErroGenerico = LanguageManager.GetString("ErroGenerico", "Erro");
            // The error texts from here mostly end with a colon and carry no placeholder, so they
            // read as a prefix. Any detail after the colon must be appended by the code that shows
            // them, since nothing here adds it.
            ErroAbrirFormDistanciaSeg = LanguageManager.GetString("ErroAbrirFormDistanciaSeg", "Erro ao abrir formulário de distâncias de segurança NR-12:");
            ErroAbrirFormComandoBimanual = LanguageManager.GetString("ErroAbrirFormComandoBimanual", "Erro ao abrir formulário de comando bimanual:");
            ErroAbrirFormComandoMaoPedal = LanguageManager.GetString("ErroAbrirFormComandoMaoPedal", "Erro ao abrir formulário de comando mão/pedal:");
            ErroAbrirFormFlanges = LanguageManager.GetString("ErroAbrirFormFlanges", "Erro ao abrir formulário de flanges NR-13:");
            ErroAbrirFormCapaLivro = LanguageManager.GetString("ErroAbrirFormCapaLivro", "Erro ao abrir formulário de capa de livro NR-13:");
            ErroAbrirFormInsumos = LanguageManager.GetString("ErroAbrirFormInsumos", "Erro ao abrir formulário de insumos END:");
            ErroAbrirFormContratos = LanguageManager.GetString("ErroAbrirFormContratos", "Erro ao abrir formulário de contratos:");
            ErroAbrirFormGRD = LanguageManager.GetString("ErroAbrirFormGRD", "Erro ao abrir formulário de GRD:");
            ErroAbrirFormEmissor = LanguageManager.GetString("ErroAbrirFormEmissor", "Erro ao abrir formulário de emissor:");
            ErroAbrirFormBancoDados = LanguageManager.GetString("ErroAbrirFormBancoDados", "Erro ao abrir configuração do banco de dados:");
            ErroAbrirFormDadosEmpresa = LanguageManager.GetString("ErroAbrirFormDadosEmpresa", "Erro ao abrir formulário de dados da empresa:");
            ErroAbrirFormEtiquetas = LanguageManager.GetString("ErroAbrirFormEtiquetas", "Erro ao abrir formulário de etiquetas de livro:");
            ErroAbrirFormCaldeiras = LanguageManager.GetString("ErroAbrirFormCaldeiras", "Erro ao abrir formulário de caldeiras NR-13:");
            ErroAbrirFormEquipPMOC = LanguageManager.GetString("ErroAbrirFormEquipPMOC", "Erro ao abrir formulário de equipamentos PMOC:");
            ErroAbrirFormAnaliseAgua = LanguageManager.GetString("ErroAbrirFormAnaliseAgua", "Erro ao abrir formulário de análise de água:");
            ErroAbrirFormAnaliseAr = LanguageManager.GetString("ErroAbrirFormAnaliseAr", "Erro ao abrir formulário de análise de ar:");
            ErroAbrirFormMedidores = LanguageManager.GetString("ErroAbrirFormMedidores", "Erro ao abrir formulário de medidores:");
            ErroAbrirFormPlanosManutencao = LanguageManager.GetString("ErroAbrirFormPlanosManutencao", "Erro ao abrir formulário de planos de manutenção:");
            ErroAbrirFormManutencoes = LanguageManager.GetString("ErroAbrirFormManutencoes", "Erro ao abrir formulário de manutenções:");
            ErroAbrirFormInspecoes = LanguageManager.GetString("ErroAbrirFormInspecoes", "Erro ao abrir formulário de inspeções:");
            ErroAbrirFormTanques = LanguageManager.GetString("ErroAbrirFormTanques", "Erro ao abrir formulário de tanques NR-13:");
            ErroAbrirFormCorreias = LanguageManager.GetString("ErroAbrirFormCorreias", "Erro ao abrir formulário de correias transportadoras:");
            ErroAbrirFormMaquinaFerramenta = LanguageManager.GetString("ErroAbrirFormMaquinaFerramenta", "Erro ao abrir formulário de máquina ferramenta:");
            ErroAbrirFormApreciacaoRisco = LanguageManager.GetString("ErroAbrirFormApreciacaoRisco", "Erro ao abrir formulário de apreciação de risco:");
            ErroAbrirFormLaudoTecnico = LanguageManager.GetString("ErroAbrirFormLaudoTecnico", "Erro ao abrir formulário de laudo técnico:");
            ErroAbrirFormValvulaSeguranca = LanguageManager.GetString("ErroAbrirFormValvulaSeguranca", "Erro ao abrir formulário de válvula de segurança:");
            // One of the few texts in this block with a {0} slot. Passed to string.Format, the
            // slot takes the first argument: with the value en-US the result is Erro ao alterar
            // idioma: en-US. A translation must keep {0}, and a stray single brace in it makes
            // string.Format throw a FormatException.
            ErroAlterarIdioma = LanguageManager.GetString("ErroAlterarIdioma", "Erro ao alterar idioma: {0}");
            ErroAbrirFormSobreAutor = LanguageManager.GetString("ErroAbrirFormSobreAutor", "Erro ao abrir tela Sobre o Autor:");
            ErroAbrirGerenciadorAtualizacoes = LanguageManager.GetString("ErroAbrirGerenciadorAtualizacoes", "Erro ao abrir gerenciador de atualizações:");
            ErroObterInfoLicenca = LanguageManager.GetString("ErroObterInfoLicenca", "Erro ao obter informações da licença:");
            ErroDesativarLicenca = LanguageManager.GetString("ErroDesativarLicenca", "Erro ao desativar licença:");
            // Here the slot sits before the colon, so the argument goes in the middle. Formatting
            // with PMOC gives Erro ao ativar módulo PMOC: and any further detail still follows the
            // colon.
            ErroAtivarModulo = LanguageManager.GetString("ErroAtivarModulo", "Erro ao ativar módulo {0}:");
            // The symbol at the start of these three texts is a character inside the string
            // itself, not something added by code. It appears only if the text that GetString
            // returns contains it.
            ErroMachineCodeNaoDisponivel = LanguageManager.GetString("ErroMachineCodeNaoDisponivel", "❌ Machine Code não disponível");
            ErroVerificarStatus = LanguageManager.GetString("ErroVerificarStatus", "❌ Erro ao verificar status:");
            ErroReposicionarNotificacao = LanguageManager.GetString("ErroReposicionarNotificacao", "❌ Erro ao reposicionar notificação:");
            // This text and the next name service types in complete sentences, with no slot and no
            // trailing colon, so they can be shown as they stand.
            ErroServiceProviderNaoInicializado = LanguageManager.GetString("ErroServiceProviderNaoInicializado", "ServiceProvider não inicializado!");
            ErroLicencaServiceNaoRegistrado = LanguageManager.GetString("ErroLicencaServiceNaoRegistrado", "LicencaService não registrado na DI!");
            ErroAbrirVisualizadorLogs = LanguageManager.GetString("ErroAbrirVisualizadorLogs", "Erro ao abrir visualizador de logs:");

            // ========== OUTROS TEXTOS - FormPrincipal ==========
            StatusBanco = LanguageManager.GetString("StatusBanco", "Banco:");
            // Status-bar texts come in two kinds. Label-only values such as StatusBanco end in a
            // colon and need a value appended. Complete values such as StatusBancoErro already
            // read as a whole line.
            StatusBancoErro = LanguageManager.GetString("StatusBancoErro", "Banco: Erro");
            StatusBancoErroObterInfo = LanguageManager.GetString("StatusBancoErroObterInfo", "Banco: Erro ao obter informações");
            // A parenthesised fragment with no label, which reads as a suffix rather than a full
            // line. It has no slot, so joining it to other text is left to the caller.
            StatusBancoNaoEncontrado = LanguageManager.GetString("StatusBancoNaoEncontrado", "(Não encontrado)");
            StatusLocalizacao = LanguageManager.GetString("StatusLocalizacao", "Localização:");
            StatusIpLocal = LanguageManager.GetString("StatusIpLocal", "IP Local:");
            StatusIpLocalIndisponivel = LanguageManager.GetString("StatusIpLocalIndisponivel", "IP Local: Indisponível");
            StatusIpLocalErro = LanguageManager.GetString("StatusIpLocalErro", "IP Local: Erro");
            StatusIpExterno = LanguageManager.GetString("StatusIpExterno", "IP Externo:");
            StatusPC = LanguageManager.GetString("StatusPC", "PC:");
            StatusPCErro = LanguageManager.GetString("StatusPCErro", "PC: Erro");
            StatusVersao = LanguageManager.GetString("StatusVersao", "Versão:");
            // The language-change message and its title use separate keys and separate properties,
            // so a message box can take both without any string work.
            MsgIdiomaAlteradoSucesso = LanguageManager.GetString("MsgIdiomaAlteradoSucesso", "Idioma alterado com sucesso! As mudanças foram aplicadas imediatamente.");
            TituloIdiomaAlterado = LanguageManager.GetString("TituloIdiomaAlterado", "Idioma Alterado");

            // ========== APP_NR12_CAT_RISCO ==========
            // Título
            FormApp_nr12_cat_risco_Title = LanguageManager.GetString("FormApp_nr12_cat_risco_Title", "NR-12 Categorização de Risco");
            
            // Status e Mensagens
            CatRisco_StatusPronto = LanguageManager.GetString("CatRisco_StatusPronto", "Pronto");
            // Fixed category labels, one key each for B and 1 to 4. CatRisco_Categoria further
            // down gives the same wording through a {0} slot instead.
            CatRisco_CategoriaB = LanguageManager.GetString("CatRisco_CategoriaB", "CATEGORIA B");
            CatRisco_Categoria1 = LanguageManager.GetString("CatRisco_Categoria1", "CATEGORIA 1");
            CatRisco_Categoria2 = LanguageManager.GetString("CatRisco_Categoria2", "CATEGORIA 2");
            CatRisco_Categoria3 = LanguageManager.GetString("CatRisco_Categoria3", "CATEGORIA 3");
            CatRisco_Categoria4 = LanguageManager.GetString("CatRisco_Categoria4", "CATEGORIA 4");
            CatRisco_DadosNaoCarregados = LanguageManager.GetString("CatRisco_DadosNaoCarregados", "Dados das categorias não foram carregados.");
            // Format text: string.Format with 3 gives Categoria 3 não encontrada nos dados. The
            // next two texts follow the same pattern, with the error detail in the slot.
            CatRisco_CategoriaNaoEncontrada = LanguageManager.GetString("CatRisco_CategoriaNaoEncontrada", "Categoria {0} não encontrada nos dados.");
            CatRisco_ErroAbrirVideo = LanguageManager.GetString("CatRisco_ErroAbrirVideo", "Erro ao abrir vídeo: {0}");
            CatRisco_ErroVisualizarRelatorio = LanguageManager.GetString("CatRisco_ErroVisualizarRelatorio", "Erro ao visualizar relatório: {0}");
            CatRisco_SelecioneCategoria = LanguageManager.GetString("CatRisco_SelecioneCategoria", "Por favor, selecione uma categoria antes de gerar o relatório.");
            CatRisco_CategoriaNaoIdentificada = LanguageManager.GetString("CatRisco_CategoriaNaoIdentificada", "Não foi possível identificar a categoria selecionada.");
            // The \n escape puts the saved path on its own line: formatting with relatorio.png
            // gives the sentence, a line break, then relatorio.png.
            CatRisco_ImagemSalvaSucesso = LanguageManager.GetString("CatRisco_ImagemSalvaSucesso", "Imagem salva com sucesso em:\n{0}");
            CatRisco_ErroCapturarImagem = LanguageManager.GetString("CatRisco_ErroCapturarImagem", "Não foi possível capturar a imagem para salvar.");
            CatRisco_ErroSalvarImagem = LanguageManager.GetString("CatRisco_ErroSalvarImagem", "Erro ao salvar imagem: {0}");
            CatRisco_NaoHaImagem = LanguageManager.GetString("CatRisco_NaoHaImagem", "Não há imagem para salvar no PictureEdit.");
            CatRisco_ErroInicializar = LanguageManager.GetString("CatRisco_ErroInicializar", "Erro ao inicializar formulário: {0}");
            CatRisco_FormularioCarregado = LanguageManager.GetString("CatRisco_FormularioCarregado", "Formulário de categorização carregado");
            // The check mark leads each copy-confirmation text. Separate keys cover the category
            // image, the control-system image, and both together.
            CatRisco_CategoriaCopiado = LanguageManager.GetString("CatRisco_CategoriaCopiado", "✓ Categoria de Risco Copiado");
            CatRisco_SistemaEletricoCopiado = LanguageManager.GetString("CatRisco_SistemaEletricoCopiado", "✓ Sistema Elétrico de Comando Copiado");
            CatRisco_CategoriaESistemaCopiados = LanguageManager.GetString("CatRisco_CategoriaESistemaCopiados", "✓ Categoria de Risco e Sistema Elétrico de Comando Copiados");
            CatRisco_ErroCopiarImagem = LanguageManager.GetString("CatRisco_ErroCopiarImagem", "❌ Erro ao copiar imagem: {0}");
            // The warning and information symbols, like the cross above, are plain characters
            // within the text and depend on what each language's text contains.
            CatRisco_NaoFoiPossivelCapturar = LanguageManager.GetString("CatRisco_NaoFoiPossivelCapturar", "⚠ Não foi possível capturar a imagem.");
            CatRisco_NaoHaImagemCopiar = LanguageManager.GetString("CatRisco_NaoHaImagemCopiar", "ℹ Não há imagem para copiar no PictureEdit.");
            CatRisco_RadioButtonNaoIdentificado = LanguageManager.GetString("CatRisco_RadioButtonNaoIdentificado", "RadioButton não identificado");
            CatRisco_ExemploNaoDisponivel = LanguageManager.GetString("CatRisco_ExemploNaoDisponivel", "Exemplo não disponível");
            
            // Explicações
            CatRisco_ExplicacaoS1 = LanguageManager.GetString("CatRisco_ExplicacaoS1", "S1: Ferimento leve, reversível, tratado com primeiros socorros ou atendimento simples, pouco ou nenhum afastamento do trabalho.");
            // The second-level explanations (S2, F2, P2) follow the first-level ones. Each text
            // begins with its own code and a colon, so the code letter is part of the translated
            // text and is not prefixed by code.
            CatRisco_ExplicacaoS2 = LanguageManager.GetString("CatRisco_ExplicacaoS2", "S2: Ferimento sério, geralmente irreversível, pode incluir amputação, perda de visão ou morte, atendimento especializado e longo afastamento.");
            CatRisco_ExplicacaoF1 = LanguageManager.GetString("CatRisco_ExplicacaoF1", "F1: Raro a relativamente frequente e com baixo tempo de exposição, o contato com o perigo ocorre esporadicamente.");
            CatRisco_ExplicacaoF2 = LanguageManager.GetString("CatRisco_ExplicacaoF2", "F2: Frequente a contínuo e com tempo de exposição longo, a pessoa permanece perto ou no interior da zona perigosa boa parte do turno.");
            CatRisco_ExplicacaoP1 = LanguageManager.GetString("CatRisco_ExplicacaoP1", "P1: Possível evitar o perigo sob condições específicas, com distância, visibilidade e reações rápidas, além de treinamento e procedimento claro.");
            CatRisco_ExplicacaoP2 = LanguageManager.GetString("CatRisco_ExplicacaoP2", "P2: Quase nunca possível evitar, o risco surpreende ou a evasão é impraticável por velocidade, força do movimento ou campo de visão limitado.");
            
            // Exemplos
            CatRisco_ExemploS1 = LanguageManager.GetString("CatRisco_ExemploS1", "Ex: Arranhão ao ajustar peça com máquina parada, curativo no local e retorno imediato à atividade.");
            // Example texts start with Ex: inside the string. As with the explanations, there is
            // one key per level, six in all, from S1 to P2.
            CatRisco_ExemploS2 = LanguageManager.GetString("CatRisco_ExemploS2", "Ex: Esmagamento em prensa com amputação de mão ou eletrocussão fatal por intervenção sem bloqueio em painel energizado.");
            CatRisco_ExemploF1 = LanguageManager.GetString("CatRisco_ExemploF1", "Ex: Troca de filtro mensal com máquina parada e acesso breve à área, sob procedimento.");
            CatRisco_ExemploF2 = LanguageManager.GetString("CatRisco_ExemploF2", "Ex: Alimentação manual de peças durante todo o turno, mãos entram na zona de risco várias vezes por minuto.");
            CatRisco_ExemploP1 = LanguageManager.GetString("CatRisco_ExemploP1", "Ex: Operador avista a peça prender, aciona parada de emergência a tempo e recua porque tem espaço e linha de visão.");
            CatRisco_ExemploP2 = LanguageManager.GetString("CatRisco_ExemploP2", "Ex: Mão fica presa entre rolos rápidos, não há espaço para retirada nem tempo para reação, partida é automática.");
            
            // Títulos de Seção (para relatórios e detalhes)
            CatRisco_Severidade = LanguageManager.GetString("CatRisco_Severidade", "Severidade:");
            // Section labels end with a colon and have no slot; the value each one introduces has
            // to be joined on by the caller.
            CatRisco_Frequencia = LanguageManager.GetString("CatRisco_Frequencia", "Frequência:");
            CatRisco_Possibilidade = LanguageManager.GetString("CatRisco_Possibilidade", "Possibilidade:");
            // Unlike the fixed CatRisco_Categoria1 to 4 labels, this one has a slot. string.Format
            // with 2 gives CATEGORIA 2, the same as CatRisco_Categoria2's Portuguese text.
            CatRisco_Categoria = LanguageManager.GetString("CatRisco_Categoria", "CATEGORIA {0}");
            // Upper-case section headings; the case is part of the text, so each language's text
            // decides whether they stay upper case.
            CatRisco_Explicacao = LanguageManager.GetString("CatRisco_Explicacao", "EXPLICAÇÃO:");
            CatRisco_OndeAplicar = LanguageManager.GetString("CatRisco_OndeAplicar", "ONDE APLICAR:");
            CatRisco_DispositivosMinimos = LanguageManager.GetString("CatRisco_DispositivosMinimos", "DISPOSITIVOS MÍNIMOS:");
            CatRisco_BotoesEReset = LanguageManager.GetString("CatRisco_BotoesEReset", "BOTÕES E RESET:");
            CatRisco_ExemplosPraticos = LanguageManager.GetString("CatRisco_ExemplosPraticos", "EXEMPLOS PRÁTICOS:");
            CatRisco_FalhaEsperada = LanguageManager.GetString("CatRisco_FalhaEsperada", "FALHA ESPERADA:");

            // ========== APP_NR12_HRN ==========
            HRN_StatusPronto = LanguageManager.GetString("HRN_StatusPronto", "Pronto");
            // The ready text Pronto is loaded three times, under CatRisco_StatusPronto,
            // HRN_StatusPronto and SILPLR_StatusPronto, so each screen's status can be worded
            // separately.
            HRN_ValoresCopiados = LanguageManager.GetString("HRN_ValoresCopiados", "✓ Valores copiados com sucesso");
            HRN_HRNAtualCopiado = LanguageManager.GetString("HRN_HRNAtualCopiado", "✓ HRN Atual Copiado");
            HRN_HRNResidualCopiado = LanguageManager.GetString("HRN_HRNResidualCopiado", "✓ HRN Residual Copiado");
            HRN_HRNAtualEResidualCopiado = LanguageManager.GetString("HRN_HRNAtualEResidualCopiado", "✓ HRN Atual e Residual Copiado");
            // The plural and singular copy errors are separate keys, each with its own {0} slot
            // for the error detail.
            HRN_ErroCopiarImagens = LanguageManager.GetString("HRN_ErroCopiarImagens", "Erro ao copiar imagens combinadas: {0}");
            HRN_ErroCopiarImagem = LanguageManager.GetString("HRN_ErroCopiarImagem", "Erro ao copiar imagem: {0}");
            HRN_ErroCopiarAreaTransferencia = LanguageManager.GetString("HRN_ErroCopiarAreaTransferencia", "Erro ao copiar imagem para área de transferência: {0}");
            // Unlike the CatRisco and SILPLR save messages, this text has no slot and no line
            // break, so it cannot show the saved path.
            HRN_ImagemSalvaSucesso = LanguageManager.GetString("HRN_ImagemSalvaSucesso", "Imagem salva com sucesso!");
            HRN_ErroSalvarImagem = LanguageManager.GetString("HRN_ErroSalvarImagem", "Erro ao salvar imagem: {0}");
            HRN_ErroAbrirVideo = LanguageManager.GetString("HRN_ErroAbrirVideo", "Erro ao abrir vídeo: {0}");
            HRN_ErroGerarRelatorio = LanguageManager.GetString("HRN_ErroGerarRelatorio", "Erro ao gerar relatório: {0}");
            HRN_SelecaoInvalida = LanguageManager.GetString("HRN_SelecaoInvalida", "Seleção inválida.");
            HRN_ComboBoxNaoIdentificado = LanguageManager.GetString("HRN_ComboBoxNaoIdentificado", "ComboBox não identificado.");
            // Starts with Ex: like the category examples, but it asks the user to pick a level
            // rather than giving an example.
            HRN_ExSelecioneNivel = LanguageManager.GetString("HRN_ExSelecioneNivel", "Ex: selecione um nível.");

            // ========== APP_NR12_SIL_PLR ==========
            SILPLR_StatusPronto = LanguageManager.GetString("SILPLR_StatusPronto", "Pronto");
            // The slot is embedded in a word: formatting with 12 gives Panel12 não encontrado!, so
            // the argument has to be the bare number with no leading space.
            SILPLR_PanelNaoEncontrado = LanguageManager.GetString("SILPLR_PanelNaoEncontrado", "Panel{0} não encontrado!");
            // Names two panels literally with no slot; the panel numbers are fixed text.
            // SILPLR_ErroLimparControles below likewise has panel52 written into the text and uses
            // its slot only for the error detail.
            SILPLR_Panel46Ou47NaoEncontrado = LanguageManager.GetString("SILPLR_Panel46Ou47NaoEncontrado", "Panel46 ou Panel47 não encontrado!");
            SILPLR_ErroCopiarAreaTransferencia = LanguageManager.GetString("SILPLR_ErroCopiarAreaTransferencia", "Erro ao copiar para área de transferência: {0}");
            SILPLR_ImagemSalvaSucesso = LanguageManager.GetString("SILPLR_ImagemSalvaSucesso", "Imagem salva com sucesso em:\n{0}");
            SILPLR_ErroSalvarArquivo = LanguageManager.GetString("SILPLR_ErroSalvarArquivo", "Erro ao salvar arquivo: {0}");
            SILPLR_ErroLimparSelecoes = LanguageManager.GetString("SILPLR_ErroLimparSelecoes", "Erro ao limpar seleções: {0}");
            SILPLR_ErroCopiarConteudoSIL = LanguageManager.GetString("SILPLR_ErroCopiarConteudoSIL", "Erro ao copiar conteúdo SIL: {0}");
            SILPLR_ErroCopiarConteudoPLrESIL = LanguageManager.GetString("SILPLR_ErroCopiarConteudoPLrESIL", "Erro ao copiar conteúdo PLr e SIL: {0}");
            SILPLR_ErroLimparControles = LanguageManager.GetString("SILPLR_ErroLimparControles", "Erro ao limpar controles do panel52: {0}");
            SILPLR_ErroGerarRelatorio = LanguageManager.GetString("SILPLR_ErroGerarRelatorio", "Erro ao gerar relatório: {0}");
            SILPLR_ErroAbrirVideo = LanguageManager.GetString("SILPLR_ErroAbrirVideo", "Erro ao abrir vídeo: {0}");
            SILPLR_ResultadoPlr = LanguageManager.GetString("SILPLR_ResultadoPlr", "Resultado Plr:");
            // Three hyphens used as an empty-value display, loaded through GetString like any
            // other text, so this text too can differ per language.
            SILPLR_LabelVazio = LanguageManager.GetString("SILPLR_LabelVazio", "---");

            // ========== APP_NR12_DISTANCIA_SEG ==========
            DistSeg_Erro = LanguageManager.GetString("DistSeg_Erro", "Erro");
            // Each DistSeg message with a slot takes the detail through {0}: formatting with
            // timeout gives Erro ao carregar tabelas: timeout.
            DistSeg_ErroCarregarTabelas = LanguageManager.GetString("DistSeg_ErroCarregarTabelas", "Erro ao carregar tabelas: {0}");
            DistSeg_ErroCalculo = LanguageManager.GetString("DistSeg_ErroCalculo", "Erro no cálculo: {0}");
            DistSeg_ErroCopiarMemoria = LanguageManager.GetString("DistSeg_ErroCopiarMemoria", "Erro ao copiar memória de cálculo: {0}");
            DistSeg_ErroCopiarScreenshot = LanguageManager.GetString("DistSeg_ErroCopiarScreenshot", "Erro ao copiar screenshot: {0}");
            // Last text loaded. This method is the only place in the class that assigns the
            // properties listed below, so each one's value comes from its line here.
            DistSeg_GraficoNaoDisponivel = LanguageManager.GetString("DistSeg_GraficoNaoDisponivel", "Gráfico não disponível");
        }

        // ========== PROPRIEDADES ==========
        
        // Textos gerais da janela principal
        public static string FormPrincipal_Title { get; private set; }
        /// <summary>
        /// Read-only from outside because the setters are private; within this class only
        /// Recarregar writes them. Each is a static auto-property whose value is null until the
        /// first fill.
        /// </summary>
        public static string FormClientes_Title { get; private set; }
        public static string FormContratos_Title { get; private set; }
        public static string FormProfissionais_Title { get; private set; }
        public static string BtnCliente { get; private set; }
        public static string BtnContratos { get; private set; }
        public static string BtnProfissionais { get; private set; }

        // Botões de ação comuns
        public static string BtnSalvar { get; private set; }
        /// <summary>
        /// No event is raised when Recarregar assigns a new value, so code that read one of these
        /// texts earlier keeps the old string until it reads the property again.
        /// </summary>
        public static string BtnCancelar { get; private set; }
        public static string BtnExcluir { get; private set; }
        public static string BtnNovo { get; private set; }
        public static string BtnEditar { get; private set; }
        public static string BtnLimpar { get; private set; }
        public static string BtnCalcular { get; private set; }
        public static string BtnImprimir { get; private set; }

        // Mensagens comuns
        public static string MsgSalvoComSucesso { get; private set; }
        /// <summary>
        /// The properties here follow the assignments in Recarregar group by group and in the same
        /// order, so each property can be checked against its matching line.
        /// </summary>
        public static string MsgExcluidoComSucesso { get; private set; }
        public static string MsgErroAoSalvar { get; private set; }
        public static string MsgErroAoExcluir { get; private set; }
        public static string MsgConfirmarExclusao { get; private set; }
        public static string MsgCampoObrigatorio { get; private set; }
        public static string MsgValorInvalido { get; private set; }

        // ========== RIBBON - FormPrincipal ==========
        // Page Groups
        public static string RibbonInicial { get; private set; }
        /// <summary>
        /// Ribbon page captions, each filled from the key with exactly this name.
        /// </summary>
        public static string RibbonGRD { get; private set; }
        public static string RibbonPMOC { get; private set; }
        public static string RibbonNR11 { get; private set; }
        public static string RibbonNR12 { get; private set; }
        public static string RibbonNR13 { get; private set; }
        public static string RibbonBombas { get; private set; }
        public static string RibbonLinhaVida { get; private set; }
        public static string RibbonAppNR12 { get; private set; }
        public static string RibbonDistancias { get; private set; }
        public static string RibbonAppNR13 { get; private set; }
        public static string RibbonENDS { get; private set; }
        public static string RibbonPlanoRigging { get; private set; }
        public static string RibbonIA { get; private set; }
        
        // Page Groups - Container Elements
        public static string RibbonPageGroup_Cadastro { get; private set; }
        /// <summary>
        /// Group captions for containers within the ribbon pages, filled in the same order as they
        /// are listed here.
        /// </summary>
        public static string RibbonPageGroup_Tabelas { get; private set; }
        public static string RibbonPageGroup_Equipamentos { get; private set; }
        public static string RibbonPageGroup_Laboratorio { get; private set; }
        public static string RibbonPageGroup_Manutencao { get; private set; }
        public static string RibbonPageGroup_Relatorios { get; private set; }
        public static string RibbonPageGroup_Calibracao { get; private set; }
        public static string RibbonPageGroup_Inspecoes { get; private set; }
        public static string RibbonPageGroup_NR12 { get; private set; }
        public static string RibbonPageGroup_Categorizacao { get; private set; }
        public static string RibbonPageGroup_Documentacao { get; private set; }
        public static string RibbonPageGroup_Utilitarios { get; private set; }
        public static string RibbonPageGroup_Videos { get; private set; }
        public static string RibbonPageGroup_RegistrarAplicativo { get; private set; }
        public static string RibbonPageGroup_NBRISO13857 { get; private set; }
        public static string RibbonPageGroup_ISO13855 { get; private set; }
        public static string RibbonPageGroup_VideosEmBreve { get; private set; }
        public static string RibbonPageGroup_AnalisesIA { get; private set; }
        public static string RibbonPageGroup_Relatoriso { get; private set; }
        public static string RibbonPageGroup_InteligenciaArtificial { get; private set; }
        
        // Botões da NR12
        public static string BtnMinhaEmpresa { get; private set; }
        /// <summary>
        /// The largest group; each property in it is filled by exactly one line in Recarregar.
        /// </summary>
        public static string BtnBancoDados { get; private set; }
        public static string BtnTabelas { get; private set; }
        public static string BtnEmissaoGRD { get; private set; }
        public static string BtnEmissor { get; private set; }
        public static string BtnEquipPMOC { get; private set; }
        public static string BtnAnaliseAgua { get; private set; }
        public static string BtnAnaliseAr { get; private set; }
        public static string BtnMedidores { get; private set; }
        public static string BtnPlanosManutencao { get; private set; }
        public static string BtnManutencoes { get; private set; }
        public static string BtnCategoriaRisco { get; private set; }
        public static string BtnHRN { get; private set; }
        public static string BtnSILPLR { get; private set; }
        public static string BtnDistanciaFixa { get; private set; }
        /// <summary>
        /// BtnDistanciaFixa and BtnDistanciaSeg hold the same Portuguese text but are distinct
        /// properties, so code reading one is unaffected by a change to the other's translation.
        /// </summary>
        public static string BtnDistanciaSeg { get; private set; }
        public static string BtnBarreiraLuz { get; private set; }
        public static string BtnApreciacaoRisco { get; private set; }
        public static string BtnLaudoTecnico { get; private set; }
        public static string BtnCorreia { get; private set; }
        public static string BtnInspecoes { get; private set; }
        public static string BtnVasos { get; private set; }
        public static string BtnVasosPressao { get; private set; }
        public static string BtnManometro { get; private set; }
        public static string BtnValvulaSeguranca { get; private set; }
        public static string BtnTanques { get; private set; }
        public static string BtnTubulacao { get; private set; }
        public static string BtnCaldeira { get; private set; }
        /// <summary>
        /// The NR13-prefixed properties hold the same Portuguese texts as BtnCaldeira, BtnTubulacao
        /// and BtnTanques but are filled from their own keys.
        /// </summary>
        public static string BtnNR13Caldeiras { get; private set; }
        public static string BtnNR13Tubulacao { get; private set; }
        public static string BtnNR13Tanques { get; private set; }
        public static string BtnLivroRegistro { get; private set; }
        public static string BtnTermoAbertura { get; private set; }
        public static string BtnProntuarioOnline { get; private set; }
        public static string BtnEtiquetaLivro { get; private set; }
        public static string BtnCapaLivro { get; private set; }
        public static string BtnENDInsumos { get; private set; }
        public static string BtnENDPadrao { get; private set; }
        public static string BtnENDCalibracao { get; private set; }
        public static string BtnLiquidoPenetrante { get; private set; }
        public static string BtnParticulasMagneticas { get; private set; }
        public static string BtnUSME { get; private set; }
        public static string BtnConversor { get; private set; }
        public static string BtnFormTeste { get; private set; }
        public static string BtnTipoContrato { get; private set; }
        public static string BtnRegistro { get; private set; }
        public static string BtnAtualizacoes { get; private set; }
        public static string BtnBugReport { get; private set; }
        public static string BtnConfiguracoes { get; private set; }
        public static string BtnMaquinaFerramenta { get; private set; }
        public static string BtnDistancia { get; private set; }
        public static string BtnCortina { get; private set; }
        public static string BtnAtivarLicenca { get; private set; }
        public static string BtnVideoCatRisco { get; private set; }
        public static string BtnVideoHRN { get; private set; }
        public static string BtnVideoSIL { get; private set; }
        public static string BtnVideoVasos { get; private set; }
        public static string BtnVideoDistancia { get; private set; }
        public static string BtnUploadRelease { get; private set; }
        public static string BtnTesteFlyout { get; private set; }
        public static string BtnTestePopup { get; private set; }
        public static string BtnTestarLicenca { get; private set; }
        public static string BtnSobreAutor { get; private set; }
        public static string BtnVideos { get; private set; }
        public static string BtnTelemetria { get; private set; }
        public static string BtnAutor { get; private set; }
        public static string BtnVolumes { get; private set; }
        public static string BtnFlanges { get; private set; }
        public static string BtnTipoDocumentos { get; private set; }
        public static string BtnPMOCTipoEquipamento { get; private set; }
        public static string BtnGas { get; private set; }
        public static string BtnPMOCFabricante { get; private set; }
        public static string BtnPMOCAtividade { get; private set; }
        public static string BtnFluidos { get; private set; }
        public static string BtnMaterial { get; private set; }
        public static string BtnTipoVaso { get; private set; }
        public static string BtnComponentes { get; private set; }
        public static string BtnCodProjeto { get; private set; }
        public static string BtnErroManometro { get; private set; }
        public static string BtnFabricante { get; private set; }
        public static string BtnVideoExplicativo { get; private set; }
        public static string BtnChatGPT { get; private set; }
        public static string BtnPrompts { get; private set; }
        public static string BtnComandoBimanual { get; private set; }
        public static string BtnMaoPedal { get; private set; }
        public static string BtnEquipamentosGeralNR12 { get; private set; }
        public static string BtnChecklist { get; private set; }
        public static string BtnProcedure { get; private set; }
        public static string BtnCredenciaisChatGPT { get; private set; }
        public static string BtnModoDesenvolvedor { get; private set; }

        // ========== TOOLTIPS - FormPrincipal ==========
        public static string TooltipDistancia { get; private set; }
        /// <summary>
        /// Tooltip properties, matched to the button properties only by name suffix.
        /// </summary>
        public static string TooltipDistanciaFixa { get; private set; }
        public static string TooltipDistanciaSeg { get; private set; }
        public static string TooltipHRN { get; private set; }
        public static string TooltipSILPLR { get; private set; }
        public static string TooltipCategoriaRisco { get; private set; }
        public static string TooltipCortina { get; private set; }
        public static string TooltipVasosPressao { get; private set; }
        public static string TooltipCaldeira { get; private set; }
        public static string TooltipTanques { get; private set; }
        public static string TooltipEquipPMOC { get; private set; }
        public static string TooltipAnaliseAgua { get; private set; }
        public static string TooltipAnaliseAr { get; private set; }
        public static string TooltipENDInsumos { get; private set; }
        public static string TooltipLiquidoPenetrante { get; private set; }
        public static string TooltipParticulasMagneticas { get; private set; }
        public static string TooltipCliente { get; private set; }
        public static string TooltipProfissionais { get; private set; }
        public static string TooltipContratos { get; private set; }

        // ========== MENSAGENS DE ERRO - FormPrincipal ==========
        public static string ErroGenerico { get; private set; }
        /// <summary>
        /// Mostly colon-ended prefixes with no slot; the detail is appended elsewhere.
        /// </summary>
        public static string ErroAbrirFormDistanciaSeg { get; private set; }
        public static string ErroAbrirFormComandoBimanual { get; private set; }
        public static string ErroAbrirFormComandoMaoPedal { get; private set; }
        public static string ErroAbrirFormFlanges { get; private set; }
        public static string ErroAbrirFormCapaLivro { get; private set; }
        public static string ErroAbrirFormInsumos { get; private set; }
        public static string ErroAbrirFormContratos { get; private set; }
        public static string ErroAbrirFormGRD { get; private set; }
        public static string ErroAbrirFormEmissor { get; private set; }
        public static string ErroAbrirFormBancoDados { get; private set; }
        public static string ErroAbrirFormDadosEmpresa { get; private set; }
        public static string ErroAbrirFormEtiquetas { get; private set; }
        public static string ErroAbrirFormCaldeiras { get; private set; }
        public static string ErroAbrirFormEquipPMOC { get; private set; }
        public static string ErroAbrirFormAnaliseAgua { get; private set; }
        public static string ErroAbrirFormAnaliseAr { get; private set; }
        public static string ErroAbrirFormMedidores { get; private set; }
        public static string ErroAbrirFormPlanosManutencao { get; private set; }
        public static string ErroAbrirFormManutencoes { get; private set; }
        public static string ErroAbrirFormInspecoes { get; private set; }
        public static string ErroAbrirFormTanques { get; private set; }
        public static string ErroAbrirFormCorreias { get; private set; }
        public static string ErroAbrirFormMaquinaFerramenta { get; private set; }
        public static string ErroAbrirFormApreciacaoRisco { get; private set; }
        public static string ErroAbrirFormLaudoTecnico { get; private set; }
        public static string ErroAbrirFormValvulaSeguranca { get; private set; }
        /// <summary>
        /// ErroAlterarIdioma holds a {0} slot. Reading it without string.Format shows the literal
        /// {0} on screen.
        /// </summary>
        public static string ErroAlterarIdioma { get; private set; }
        public static string ErroAbrirFormSobreAutor { get; private set; }
        public static string ErroAbrirGerenciadorAtualizacoes { get; private set; }
        public static string ErroObterInfoLicenca { get; private set; }
        public static string ErroDesativarLicenca { get; private set; }
        /// <summary>
        /// ErroAtivarModulo holds a {0} slot placed before its trailing colon.
        /// </summary>
        public static string ErroAtivarModulo { get; private set; }
        public static string ErroMachineCodeNaoDisponivel { get; private set; }
        public static string ErroVerificarStatus { get; private set; }
        public static string ErroReposicionarNotificacao { get; private set; }
        public static string ErroServiceProviderNaoInicializado { get; private set; }
        public static string ErroLicencaServiceNaoRegistrado { get; private set; }
        public static string ErroAbrirVisualizadorLogs { get; private set; }

        // ========== OUTROS TEXTOS - FormPrincipal ==========
        public static string StatusBanco { get; private set; }
        /// <summary>
        /// Label-only status texts end in a colon; the Erro and Indisponivel variants are complete
        /// lines.
        /// </summary>
        public static string StatusBancoErro { get; private set; }
        public static string StatusBancoErroObterInfo { get; private set; }
        public static string StatusBancoNaoEncontrado { get; private set; }
        public static string StatusLocalizacao { get; private set; }
        public static string StatusIpLocal { get; private set; }
        public static string StatusIpLocalIndisponivel { get; private set; }
        public static string StatusIpLocalErro { get; private set; }
        public static string StatusIpExterno { get; private set; }
        public static string StatusPC { get; private set; }
        public static string StatusPCErro { get; private set; }
        public static string StatusVersao { get; private set; }
        /// <summary>
        /// Message and title are kept as two properties, filled from two keys.
        /// </summary>
        public static string MsgIdiomaAlteradoSucesso { get; private set; }
        public static string TituloIdiomaAlterado { get; private set; }

        // ========== APP_NR12_CAT_RISCO ==========
        // Título
        public static string FormApp_nr12_cat_risco_Title { get; private set; }
        
        // Status e Mensagens
        public static string CatRisco_StatusPronto { get; private set; }
        /// <summary>
        /// CatRisco_CategoriaB to CatRisco_Categoria4 are fixed labels, one property each.
        /// </summary>
        public static string CatRisco_CategoriaB { get; private set; }
        public static string CatRisco_Categoria1 { get; private set; }
        public static string CatRisco_Categoria2 { get; private set; }
        public static string CatRisco_Categoria3 { get; private set; }
        public static string CatRisco_Categoria4 { get; private set; }
        public static string CatRisco_DadosNaoCarregados { get; private set; }
        /// <summary>
        /// This property and several after it in this group hold format texts that need
        /// string.Format before display.
        /// </summary>
        public static string CatRisco_CategoriaNaoEncontrada { get; private set; }
        public static string CatRisco_ErroAbrirVideo { get; private set; }
        public static string CatRisco_ErroVisualizarRelatorio { get; private set; }
        public static string CatRisco_SelecioneCategoria { get; private set; }
        public static string CatRisco_CategoriaNaoIdentificada { get; private set; }
        public static string CatRisco_ImagemSalvaSucesso { get; private set; }
        public static string CatRisco_ErroCapturarImagem { get; private set; }
        public static string CatRisco_ErroSalvarImagem { get; private set; }
        public static string CatRisco_NaoHaImagem { get; private set; }
        public static string CatRisco_ErroInicializar { get; private set; }
        public static string CatRisco_FormularioCarregado { get; private set; }
        public static string CatRisco_CategoriaCopiado { get; private set; }
        public static string CatRisco_SistemaEletricoCopiado { get; private set; }
        public static string CatRisco_CategoriaESistemaCopiados { get; private set; }
        public static string CatRisco_ErroCopiarImagem { get; private set; }
        public static string CatRisco_NaoFoiPossivelCapturar { get; private set; }
        public static string CatRisco_NaoHaImagemCopiar { get; private set; }
        public static string CatRisco_RadioButtonNaoIdentificado { get; private set; }
        public static string CatRisco_ExemploNaoDisponivel { get; private set; }
        
        // Explicações
        public static string CatRisco_ExplicacaoS1 { get; private set; }
        /// <summary>
        /// Six explanation properties, one per level from S1 to P2, each starting with its own
        /// code.
        /// </summary>
        public static string CatRisco_ExplicacaoS2 { get; private set; }
        public static string CatRisco_ExplicacaoF1 { get; private set; }
        public static string CatRisco_ExplicacaoF2 { get; private set; }
        public static string CatRisco_ExplicacaoP1 { get; private set; }
        public static string CatRisco_ExplicacaoP2 { get; private set; }
        
        // Exemplos
        public static string CatRisco_ExemploS1 { get; private set; }
        /// <summary>
        /// Six example properties, one per level, each starting with Ex: inside the text.
        /// </summary>
        public static string CatRisco_ExemploS2 { get; private set; }
        public static string CatRisco_ExemploF1 { get; private set; }
        public static string CatRisco_ExemploF2 { get; private set; }
        public static string CatRisco_ExemploP1 { get; private set; }
        public static string CatRisco_ExemploP2 { get; private set; }
        
        // Títulos de Seção (para relatórios e detalhes)
        public static string CatRisco_Severidade { get; private set; }
        public static string CatRisco_Frequencia { get; private set; }
        public static string CatRisco_Possibilidade { get; private set; }
        /// <summary>
        /// CatRisco_Categoria holds a format text with a slot, while its neighbours are plain
        /// labels.
        /// </summary>
        public static string CatRisco_Categoria { get; private set; }
        public static string CatRisco_Explicacao { get; private set; }
        public static string CatRisco_OndeAplicar { get; private set; }
        public static string CatRisco_DispositivosMinimos { get; private set; }
        public static string CatRisco_BotoesEReset { get; private set; }
        public static string CatRisco_ExemplosPraticos { get; private set; }
        public static string CatRisco_FalhaEsperada { get; private set; }

        // ========== APP_NR12_HRN ==========
        public static string HRN_StatusPronto { get; private set; }
        /// <summary>
        /// HRN messages. Most error texts here hold a {0} slot, while HRN_ImagemSalvaSucesso and
        /// the selection messages do not.
        /// </summary>
        public static string HRN_ValoresCopiados { get; private set; }
        public static string HRN_HRNAtualCopiado { get; private set; }
        public static string HRN_HRNResidualCopiado { get; private set; }
        public static string HRN_HRNAtualEResidualCopiado { get; private set; }
        public static string HRN_ErroCopiarImagens { get; private set; }
        public static string HRN_ErroCopiarImagem { get; private set; }
        public static string HRN_ErroCopiarAreaTransferencia { get; private set; }
        public static string HRN_ImagemSalvaSucesso { get; private set; }
        public static string HRN_ErroSalvarImagem { get; private set; }
        public static string HRN_ErroAbrirVideo { get; private set; }
        public static string HRN_ErroGerarRelatorio { get; private set; }
        public static string HRN_SelecaoInvalida { get; private set; }
        public static string HRN_ComboBoxNaoIdentificado { get; private set; }
        public static string HRN_ExSelecioneNivel { get; private set; }

        // ========== APP_NR12_SIL_PLR ==========
        public static string SILPLR_StatusPronto { get; private set; }
        /// <summary>
        /// SILPLR_PanelNaoEncontrado holds a format text whose slot sits inside a word.
        /// </summary>
        public static string SILPLR_PanelNaoEncontrado { get; private set; }
        public static string SILPLR_Panel46Ou47NaoEncontrado { get; private set; }
        public static string SILPLR_ErroCopiarAreaTransferencia { get; private set; }
        public static string SILPLR_ImagemSalvaSucesso { get; private set; }
        public static string SILPLR_ErroSalvarArquivo { get; private set; }
        public static string SILPLR_ErroLimparSelecoes { get; private set; }
        public static string SILPLR_ErroCopiarConteudoSIL { get; private set; }
        public static string SILPLR_ErroCopiarConteudoPLrESIL { get; private set; }
        public static string SILPLR_ErroLimparControles { get; private set; }
        public static string SILPLR_ErroGerarRelatorio { get; private set; }
        public static string SILPLR_ErroAbrirVideo { get; private set; }
        public static string SILPLR_ResultadoPlr { get; private set; }
        /// <summary>
        /// Holds the three-hyphen empty-value text.
        /// </summary>
        public static string SILPLR_LabelVazio { get; private set; }

        // ========== APP_NR12_DISTANCIA_SEG ==========
        public static string DistSeg_Erro { get; private set; }
        /// <summary>
        /// DistSeg messages; all except DistSeg_Erro and DistSeg_GraficoNaoDisponivel hold a {0}
        /// slot.
        /// </summary>
        public static string DistSeg_ErroCarregarTabelas { get; private set; }
        public static string DistSeg_ErroCalculo { get; private set; }
        public static string DistSeg_ErroCopiarMemoria { get; private set; }
        public static string DistSeg_ErroCopiarScreenshot { get; private set; }
        /// <summary>
        /// Last property. A text added after it needs a matching assignment at the end of
        /// Recarregar, or it stays null.
        /// </summary>
        public static string DistSeg_GraficoNaoDisponivel { get; private set; }
    }
}
