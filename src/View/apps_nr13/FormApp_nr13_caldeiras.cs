using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Globalization;
using Gestao.Utils;
using System.Drawing;
using Gestao.Utilities;

namespace Gestao.View.apps_nr13
{
    public partial class FormApp_nr13_caldeiras : DevExpress.XtraEditors.XtraForm
    {
        // Variável para armazenar o tamanho inicial do form
        private Size tamanhoInicial;

        public FormApp_nr13_caldeiras()
        {
            InitializeComponent();
            
            // Registrar abertura do formulário para telemetria
            FormTelemetryManager.RegisterFormOpen("FormApp_nr13_caldeiras", "NR-13 Caldeiras");

            // Configurar eventos
            ConfigurarEventos();

            // Inicializa altura da status bar
            InicializarStatusBar();

            // Configura efeitos de foco
            ConfigurarEfeitosFoco();

            // Configura tooltips
            ConfigurarTooltips();

            // Salva o tamanho inicial para referência
            tamanhoInicial = this.Size;

            // Inicializa com os controles desabilitados
            DesabilitarControles();

            // Desabilita o botão calcular inicialmente
            btn_calcular.Enabled = false;

            // Esconde o grupo de válvulas de segurança inicialmente
            groupValvulasSeguranca.Visible = false;

            // Limpa campos que não devem ter datas mostradas inicialmente
            LimparCamposDataFutura();
        }

        /// <summary>
        /// Configura efeitos visuais de foco para controles
        /// </summary>
        private void ConfigurarEfeitosFoco()
        {
            // Eventos para comboboxes e textboxes principais
            textPressaoOperacao.Enter += ComponenteRecebeFoco;
            textPressaoOperacao.Leave += ComponentePerdeFoco;
            comboUnidadePressao.Enter += ComponenteRecebeFoco;
            comboUnidadePressao.Leave += ComponentePerdeFoco;
        }

        /// <summary>
        /// Configura tooltips para todos os controles com informações sobre NR-13
        /// </summary>
        private void ConfigurarTooltips()
        {
            // Configura o ToolTipController para usar tooltips estendidos
            DevExpress.Utils.ToolTipController tipController = new DevExpress.Utils.ToolTipController();
            // AllowHtmlText lets tooltip strings carry HTML tags. Literal '<' characters in
            // tooltip text would be read as markup.
            tipController.AllowHtmlText = true;
            tipController.ShowBeak = true;
            tipController.AutoPopDelay = 5000; // Tempo em ms que o tooltip fica visível
            tipController.InitialDelay = 500; // Tempo em ms para o tooltip aparecer
            tipController.ReshowDelay = 200; // Tempo em ms para reexibir o tooltip
            tipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;

            // Tooltips para campos de entrada
            textPressaoOperacao.ToolTipController = tipController;
            textPressaoOperacao.ToolTip = "Pressão máxima de operação (PMO) da caldeira";
            
            textpmta.ToolTipController = tipController;
            textpmta.ToolTip = "Pressão máxima de trabalho admissível (PMTA) da caldeira";
            
            tipo_caldeira.ToolTipController = tipController;
            tipo_caldeira.ToolTip = "Selecione o tipo de caldeira conforme sua construção e aplicação";
            
            comboUnidadePressao.ToolTipController = tipController;
            comboUnidadePressao.ToolTip = "Unidade de medida da pressão de operação";
            
            comboUnidadePressaoPMTA.ToolTipController = tipController;
            comboUnidadePressaoPMTA.ToolTip = "Unidade de medida da PMTA";
            
            // Tooltips para questionários
            checkSPIE.ToolTipController = tipController;
            checkSPIE.ToolTip = "Serviço Próprio de Inspeção de Equipamentos - Aumenta prazos de inspeção";
            
            checkSGC.ToolTipController = tipController;
            checkSGC.ToolTip = "Sistema de Gestão da Caldeira - Aplicável apenas para categoria B sem SPIE";
            
            checksis.ToolTipController = tipController;
            checksis.ToolTip = "Sistema Instrumentado de Segurança - Aplicável apenas para categoria A com SPIE";
            
            checkEditTratamentoAgua.ToolTipController = tipController;
            checkEditTratamentoAgua.ToolTip = "Indica se a caldeira possui sistema de tratamento de água";
            
            checkVaporizamfluidotermico.ToolTipController = tipController;
            checkVaporizamfluidotermico.ToolTip = "Indica se a caldeira vaporiza fluido térmico diferente de água";
            
            // Tooltips para resultados
            textCategoriaResultado.ToolTipController = tipController;
            textCategoriaResultado.ToolTip = "Categoria da caldeira conforme NR-13";
            
            textPrazoInspecao.ToolTipController = tipController;
            textPrazoInspecao.ToolTip = "Prazo máximo entre inspeções em meses";
            
            dateUltimaInspecao.ToolTipController = tipController;
            dateUltimaInspecao.ToolTip = "Data da última inspeção realizada";
            
            dateInspecaoFutura.ToolTipController = tipController;
            dateInspecaoFutura.ToolTip = "Data calculada para a próxima inspeção";
            
            textAberturaPSV.ToolTipController = tipController;
            textAberturaPSV.ToolTip = "Recomendação para teste por alavanca da PSV";
            
            textManutencaoPSV.ToolTipController = tipController;
            textManutencaoPSV.ToolTip = "Data limite para manutenção da PSV";
            
            textdtCalibracaoPSV.ToolTipController = tipController;
            textdtCalibracaoPSV.ToolTip = "Data limite para calibração da PSV";
            
            textdataFabricacao.ToolTipController = tipController;
            textdataFabricacao.ToolTip = "Data de fabricação da caldeira - Usada para verificar necessidade de avaliação aos 25 anos";

            // Tooltips para botões
            btn_calcular.ToolTipController = tipController;
            btn_calcular.ToolTip = "Calcular categoria e prazos conforme NR-13";
            
            btn_copiar.ToolTipController = tipController;
            btn_copiar.ToolTip = "Copiar relatório para área de transferência";
            
            btn_limpar.ToolTipController = tipController;
            btn_limpar.ToolTip = "Limpar todos os campos e reiniciar formulário";
        }

        /// <summary>
        /// Desabilita controles que dependem do tipo de caldeira
        /// </summary>
        private void DesabilitarControles()
        {
            // Desabilita o questionário
            groupControl2.Enabled = false;

            // Desabilita os grupos de entrada de dados e detalhes da caldeira
            groupControl3.Enabled = false;
        }

        /// <summary>
        /// Inicializa a status bar com valores padrão
        /// </summary>
        private void InicializarStatusBar()
        {
            // Atualiza a status bar com valores padrão
            statusLabelNr13.Text = "🔍 NR-13 Caldeiras: Categoria: -- | Tipo: -- | Potência: --";
            statusLabelMessage1.Text = "Aguardando cálculo...";
            statusLabelMessage1.ForeColor = System.Drawing.Color.Gray;
            statusStrip1.BackColor = System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// Configura todos os eventos necessários para o formulário
        /// </summary>
        private void ConfigurarEventos()
        {
            // Configuração dos botões
            btn_calcular.Click += BtnCalcular_Click;
            btn_copiar.Click += BtnCopiar_Click;
            btn_limpar.Click += BtnLimpar_Click;

            // Evento para alterações nos combobox e edit de pressão
            tipo_caldeira.SelectedIndexChanged += ComboBoxEdit1_SelectedIndexChanged;

            // Configura eventos específicos
            textPressaoOperacao.KeyPress += TextEditNumerico_KeyPress;
            textPressaoOperacao.Leave += TextEditNumerico_Leave;

            // Subscription order sets run order on the same event. CalcularCategoriaAutomatico
            // first clears memoResultado, then RecalcularMemorando, added below, refills it when
            // the results group is visible. Swapping them would leave the memo empty.
            textPressaoOperacao.EditValueChanged += CalcularCategoriaAutomatico;
            comboUnidadePressao.SelectedIndexChanged += CalcularCategoriaAutomatico;

            // Adiciona eventos para o cálculo automático
            ConfigurarEventosTempoReal();

            dateUltimaInspecao.EditValueChanged += AtualizarDatasFuturas;
            
            // Adiciona eventos para recalcular o memorando quando campos mudam
            textPressaoOperacao.EditValueChanged += RecalcularMemorando;
            comboUnidadePressao.SelectedIndexChanged += RecalcularMemorando;
            tipo_caldeira.SelectedIndexChanged += RecalcularMemorando;
        }

        /// <summary>
        /// Evento de clique do botão copiar
        /// </summary>
        private void BtnCopiar_Click(object sender, EventArgs e)
        {
            try
            {
                // Registrar telemetria do botão copiar
                FormTelemetryManager.RegisterButtonClick("FormApp_nr13_caldeiras", "BtnCopiar", "Copiar resultado", "Copiar conteúdo do memo para área de transferência");

                // Copia o conteúdo do memoResultado para a área de transferência
                if (!string.IsNullOrEmpty(memoResultado.Text))
                {
                    // The memo text is copied as plain text with the report's literal "#" and "**"
                    // marks.
                    Clipboard.SetText(memoResultado.Text);
                    statusLabelMessage1.Text = "✓ Conteúdo copiado para a área de transferência!";
                    statusLabelMessage1.ForeColor = System.Drawing.Color.Green;
                    statusStrip1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    statusLabelMessage1.Text = "ℹ Não há conteúdo para copiar.";
                    statusLabelMessage1.ForeColor = System.Drawing.Color.Blue;
                    statusStrip1.BackColor = System.Drawing.Color.LightBlue;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao copiar conteúdo: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento de clique do botão Limpar
        /// </summary>
        private void BtnLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                // Registrar telemetria do botão limpar
                FormTelemetryManager.RegisterButtonClick("FormApp_nr13_caldeiras", "BtnLimpar", "Limpar formulário", "Limpar todos os campos e retornar ao tamanho inicial");

                LimparTodosOsCampos();
                // Setting the type to null raises SelectedIndexChanged, which disables the input
                // groups. DesabilitarControles below repeats that explicitly.
                tipo_caldeira.EditValue = null;

                // Limpa o memo de resultado
                memoResultado.Text = string.Empty;

                // Desabilita os controles
                DesabilitarControles();
                btn_calcular.Enabled = false; // Desabilita o botão calcular

                // Retorna o formulário para o tamanho inicial
                this.Width = 346;
                this.StartPosition = FormStartPosition.CenterScreen;

                // Atualiza a status bar para o estado inicial
                InicializarStatusBar();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Erro ao limpar formulário: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Configura eventos para feedback em tempo real
        /// </summary>
        private void ConfigurarEventosTempoReal()
        {
            // Evento para PMO
            textPressaoOperacao.Enter += CalcularClassificacaoEmTempoReal;
            textPressaoOperacao.Leave += CalcularClassificacaoEmTempoReal;

            // Eventos para tipo de caldeira
            tipo_caldeira.Enter += CalcularClassificacaoEmTempoReal;
            tipo_caldeira.Leave += CalcularClassificacaoEmTempoReal;

            // Eventos para unidades de medida
            comboUnidadePressao.Enter += CalcularClassificacaoEmTempoReal;
            comboUnidadePressao.Leave += CalcularClassificacaoEmTempoReal;
        }

        private void ComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty type text disables both input groups and the calculate button again. The
            // inputs already typed are kept.
            if (!string.IsNullOrEmpty(tipo_caldeira.Text))
            {
                groupControl2.Enabled = true;
                groupControl3.Enabled = true;
                btn_calcular.Enabled = true; // Habilita o botão calcular
                CalcularClassificacaoEmTempoReal(sender, e);
                RecalcularMemorando(sender, e);
            }
            else
            {
                DesabilitarControles();
                btn_calcular.Enabled = false; // Desabilita o botão calcular
            }
        }

        private void LimparTodosOsCampos()
        {
            // Only the SGC and SIS boxes are reset. SPIE, water treatment and thermal fluid keep
            // their ticks across a clear.
            checkSGC.Checked = false;
            checksis.Checked = false;
            textPressaoOperacao.EditValue = null;
            comboUnidadePressao.EditValue = null;

            textCategoriaResultado.EditValue = null;
            dateUltimaInspecao.EditValue = null;
            dateInspecaoFutura.EditValue = null;

            // Limpa os campos de prazos de inspeção
            if (textPrazoInspecao != null) textPrazoInspecao.Text = "";
            if (textPrazoHidrostatico != null) textPrazoHidrostatico.Text = "";
            if (textPrazoManutencaoValvulas != null) textPrazoManutencaoValvulas.Text = "";

            textPressaoAjusteValvula.EditValue = null;
            textCapacidadeAlivio.EditValue = null;
            textTipoValvula.EditValue = null;
            memoValvulasSeguranca.EditValue = null;

            // Esconde o grupo de válvulas de segurança
            groupValvulasSeguranca.Visible = false;

            memoResultado.Text = "";

            InicializarStatusBar();
        }

        /// <summary>
        /// Evento de clique do botão calcular
        /// </summary>
        private void BtnCalcular_Click(object sender, EventArgs e)
        {
            try
            {
                // Registrar telemetria do botão calcular
                FormTelemetryManager.RegisterButtonClick("FormApp_nr13_caldeiras", "BtnCalcular", "Calcular categoria", "Calcular categoria e classificação da caldeira");

                // The first click, with the form still narrow, widens it, reveals the results
                // group and builds the short memo via ExecutarCalculo. Later clicks, once the
                // width is reached, build the full audit report instead.
                if (this.Width < 777)
                {
                    this.Width = 777;
                    this.StartPosition = FormStartPosition.CenterScreen;
                    groupResultados.Visible = true; // Mostra o grupo de resultados
                    ExecutarCalculo();
                }
                else
                {
                    MostrarResultadosDetalhados();
                }
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr13_caldeiras", "Erro ao calcular categoria", ex);
            }
        }

        /// <summary>
        /// Executa o cálculo da categoria da caldeira
        /// </summary>
        private void ExecutarCalculo()
        {
            try
            {
                memoResultado.Text = "";

                // Obter valores dos campos
                string tipoCaldeira = tipo_caldeira.EditValue?.ToString() ?? tipo_caldeira.Text;
                string pressaoOperacaoStr = textPressaoOperacao.EditValue?.ToString() ?? textPressaoOperacao.Text;
                string unidadePressao = comboUnidadePressao.EditValue?.ToString() ?? comboUnidadePressao.Text;
                
                // Validar se todos os campos estão preenchidos
                if (string.IsNullOrWhiteSpace(tipoCaldeira) || 
                    string.IsNullOrWhiteSpace(pressaoOperacaoStr) || 
                    string.IsNullOrWhiteSpace(unidadePressao))
                {
                    memoResultado.Text = "";
                    return;
                }
                
                // Converter pressão para double para validação
                double pressaoNumerica = 0;
                // Para caldeiras, usa volume padrão (o formulário não tem campo de volume)
                double volumeNumerico = 1000;
                // A zero or negative pressure empties the memo and stops, the same as an
                // unparsable one. The category box is left as the live calculation set it.
                if (!double.TryParse(pressaoOperacaoStr.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pressaoNumerica) || pressaoNumerica <= 0)
                {
                    memoResultado.Text = "";
                    return;
                }

                pressaoNumerica = ClassificacaoCaldeirasNR13.ConverterPressaoParaKPa(pressaoNumerica, unidadePressao);
                
                // Determinar tipo de caldeira
                TipoCaldeira tipoEnum = DeterminarTipoCaldeira(tipoCaldeira);

                // Calcular categoria
                CategoriaCaldeira categoria = ClassificacaoCaldeirasNR13.DeterminarCategoria(pressaoNumerica, volumeNumerico, tipoEnum);
                double potencia = ClassificacaoCaldeirasNR13.CalcularPotenciaEstimada(pressaoNumerica, volumeNumerico, tipoEnum);
                
                // Verificar enquadramento NR-13
                var (enquadradaNR13, justificativa, baseLegalEnquadramento) = 
                    ClassificacaoCaldeirasNR13.IsEnquadradaNR13Detalhado(pressaoNumerica, volumeNumerico, potencia);

                // Atualizar resultado
                textCategoriaResultado.EditValue = categoria.ToString();

                // Calcular prazos de inspeção
                bool isEletrica = tipoEnum == TipoCaldeira.Elétrica;
                // Both recuperadora enum values set this flag.
                bool isRecuperadora = tipoEnum == TipoCaldeira.Recuperadora || tipoEnum == TipoCaldeira.RecuperadoraAlcalis;
                var (intExterna, intInterna, hidrostatico) = ClassificacaoCaldeirasNR13.CalcularPrazosInspecao(categoria, isEletrica, isRecuperadora);

                // Calcular prazo de teste hidrostático e manutenção de válvulas
                int prazoHidrostatico = ClassificacaoCaldeirasNR13.CalcularPrazoTesteHidrostatico(categoria, isEletrica);
                int prazoValvulas = ClassificacaoCaldeirasNR13.CalcularPrazoManutencaoValvulas(categoria, isEletrica);

                // Atualizar campos de prazo
                textPrazoInspecao.Text = ClassificacaoCaldeirasNR13.CalcularPrazosInspecaoMeses(categoria, tipoEnum, checkSPIE.Checked, checkSGC.Checked, checksis.Checked).ToString();
                if (textPrazoHidrostatico != null) textPrazoHidrostatico.Text = prazoHidrostatico.ToString();
                if (textPrazoManutencaoValvulas != null) textPrazoManutencaoValvulas.Text = prazoValvulas.ToString();

                // Calcular válvulas de segurança
                double pressaoAjuste = pressaoNumerica * 1.10; // 10% acima da pressão de operação
                string tipoValvulaRecomendado = DeterminarTipoValvulaRecomendado(categoria, pressaoNumerica);
                string capacidadeAlivio = CalcularCapacidadeAlivio(categoria, pressaoNumerica, volumeNumerico);

                // Gerar justificativa da categoria
                string justificativaCategoria = ClassificacaoCaldeirasNR13.GerarJustificativaCategoria(categoria, pressaoNumerica, volumeNumerico);

                // Atualizar memorando com resultado completo
                memoResultado.Text = $"CARACTERÍSTICAS IDENTIFICADAS:\n" +
                                      $"• Tipo: {tipoCaldeira}\n" +
                                      $"• Categoria: {categoria}\n" +
                                      $"• Potência estimada: {potencia:F2} kW\n" +
                                      $"• Enquadrada na NR-13: {(enquadradaNR13 ? "Sim" : "Não")}\n\n" +

                                      $"DADOS OPERACIONAIS:\n" +
                                      $"• Pressão: {pressaoOperacaoStr} {unidadePressao} ({pressaoNumerica:F2} kPa)\n" +
                                      $"• Volume: {volumeNumerico:F2} L\n\n" +

                                      $"JUSTIFICATIVA DE ENQUADRAMENTO:\n" +
                                      $"{justificativa}\n" +
                                      $"• {baseLegalEnquadramento}\n\n" +

                                      $"JUSTIFICATIVA DA CATEGORIA:\n" +
                                      $"{justificativaCategoria}\n\n" +

                                      $"VÁLVULAS DE SEGURANÇA:\n" +
                                      $"• Pressão de ajuste: {pressaoAjuste:F2} kPa (110% da pressão de operação)\n" +
                                      $"• Tipo recomendado: {tipoValvulaRecomendado}\n" +
                                      $"• Capacidade de alívio:\n{capacidadeAlivio}\n" +
                                      $"• Prazo de manutenção: {prazoValvulas} anos\n" +
                                      $"• Base legal: NR-13, item 13.4 - Dispositivos de alívio de pressão\n\n" +

                                      $"PRAZOS DE INSPEÇÃO:\n" +
                                      $"• Inspeção externa: {intExterna} anos\n" +
                                      $"• Inspeção interna: {intInterna} anos\n" +
                                      $"• Teste hidrostático: {prazoHidrostatico} anos\n" +
                                      $"• Manutenção válvulas: {prazoValvulas} anos";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro durante o cálculo: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Determina o tipo de caldeira baseado no valor informado
        /// </summary>
        /// <param name="tipoCaldeira">String com tipo de caldeira</param>
        /// <returns>Tipo de caldeira padronizado</returns>
        private TipoCaldeira DeterminarTipoCaldeira(string tipoCaldeira)
        {
            // Matching is done on the lower-cased text, so "Elétrica" from the combo matches
            // "elétrica". Any item not listed falls through to Outros. A null input also reaches default.
            switch (tipoCaldeira?.ToLowerInvariant())
            {
                case "aquatubular": return TipoCaldeira.Aquatubular;
                case "flamotubular": return TipoCaldeira.Flamotubular;
                case "mista": return TipoCaldeira.Mista;
                case "elétrica": return TipoCaldeira.Elétrica;
                case "recuperadora": return TipoCaldeira.Recuperadora;
                case "recuperadora de álcalis": return TipoCaldeira.RecuperadoraAlcalis;
                default: return TipoCaldeira.Outros;
            }
        }

        /// <summary>
        /// Determina o tipo de válvula recomendado com base na categoria e pressão
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="pressaoKPa">Pressão em kPa</param>
        /// <returns>Tipo de válvula recomendado</returns>
        private string DeterminarTipoValvulaRecomendado(CategoriaCaldeira categoria, double pressaoKPa)
        {
            switch (categoria)
            {
                case CategoriaCaldeira.A:
                    // The high-pressure branch includes 2000 kPa itself. 1999 kPa still gets the
                    // standard ASME text.
                    return pressaoKPa >= 2000 ? 
                           "Válvula de segurança de alta pressão (≥ 2 MPa)" : 
                           "Válvula de segurança padrão com certificação ASME";
                case CategoriaCaldeira.B:
                    return "Válvula de segurança padrão com certificação ASME";
                case CategoriaCaldeira.C:
                    return "Válvula de segurança de baixa pressão";
                case CategoriaCaldeira.D:
                    return "Válvula de segurança de baixa pressão ou alívio";
                default:
                    return "Válvula de segurança conforme código de construção";
            }
        }

        /// <summary>
        /// Calcula a capacidade de alívio necessária baseada na categoria e pressão
        /// </summary>
        /// <param name="categoria">Categoria da caldeira</param>
        /// <param name="pressaoKPa">Pressão em kPa</param>
        /// <param name="volumeLitros">Volume em litros</param>
        /// <returns>Capacidade de alívio recomendada</returns>
        private string CalcularCapacidadeAlivio(CategoriaCaldeira categoria, double pressaoKPa, double volumeLitros)
        {
            // Calcular potência estimada para determinar capacidade de alívio necessária
            double potencia = pressaoKPa * volumeLitros / 1000; // Simplificação

            switch (categoria)
            {
                case CategoriaCaldeira.A:
                    return $"Capacidade mínima: {potencia * 1.2:F1} kW (120% da potência estimada)\n" +
                           $"Conforme ASME Section I - Caldeiras de alta pressão";
                case CategoriaCaldeira.B:
                    return $"Capacidade mínima: {potencia * 1.1:F1} kW (110% da potência estimada)\n" +
                           $"Conforme ASME Section I - Caldeiras de média pressão";
                case CategoriaCaldeira.C:
                    return $"Capacidade mínima: {potencia * 1.05:F1} kW (105% da potência estimada)\n" +
                           $"Conforme ASME Section IV - Caldeiras de baixa pressão";
                case CategoriaCaldeira.D:
                    return $"Capacidade mínima: {potencia * 1.05:F1} kW (105% da potência estimada)\n" +
                           $"Conforme código de construção aplicável";
                default:
                    return "Capacidade conforme código de construção e parecer do PLH";
            }
        }

        /// <summary>
        /// Evento para calcular a categoria automaticamente antes do botão calcular
        /// </summary>
        private void CalcularCategoriaAutomatico(object sender, EventArgs e)
        {
            // Se as unidades de medida não estiverem selecionadas, não calcula
            if (string.IsNullOrEmpty(comboUnidadePressao.EditValue?.ToString() ?? comboUnidadePressao.Text))
            {
                textCategoriaResultado.EditValue = "Selecione as unidades";
                return;
            }

            // Calcula a categoria mesmo sem válvulas de segurança (cálculo preliminar)
            CalcularClassificacaoEmTempoReal(sender, e);
            LimparCamposPrazosEDatas();
            // The memo is cleared on every pressure or unit change. When results are visible,
            // RecalcularMemorando, subscribed after this handler, rebuilds it.
            memoResultado.Text = "";
        }

        private void LimparCamposPrazosEDatas()
        {
            textPrazoInspecao.Text = "";
            dateInspecaoFutura.EditValue = null;
        }
        /// <summary>
        /// Calcula a categoria da caldeira com base nos dados fornecidos
        /// </summary>
        private void CalcularCategoria()
        {

            // Obtém os valores dos campos
            string unidadePressao = comboUnidadePressao.EditValue?.ToString() ?? comboUnidadePressao.Text;
            string unidadePMTA = comboUnidadePressaoPMTA.EditValue?.ToString() ?? comboUnidadePressaoPMTA.Text;

            // Valida as unidades
            if (string.IsNullOrEmpty(unidadePressao))
            {
                textCategoriaResultado.EditValue = "";
                return;
            }

            // pmta stays 0 when the PMTA field is empty or does not parse, and the "pmta > 0" test
            // further down then skips the PMO-over-PMTA warning.
            double pressaoOperacao = 0, pmta = 0;
            string pressaoOperacaoStr = textPressaoOperacao.EditValue?.ToString() ?? textPressaoOperacao.Text;
            string pmtaStr = textpmta.EditValue?.ToString() ?? textpmta.Text;

            // Parsing always swaps ',' for '.' and uses the invariant culture, so "1,5" and "1.5"
            // both read as 1.5 whatever the machine culture is. This pairs with the keystroke
            // filter, which only ever produces commas.
            if (double.TryParse(pressaoOperacaoStr.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pressaoOperacao))
            {
                try
                {
                    double pressaoNumerica = ClassificacaoCaldeirasNR13.ConverterPressaoParaKPa(pressaoOperacao, unidadePressao);

                    // Tentar converter PMTA
                    if (!string.IsNullOrEmpty(pmtaStr) && double.TryParse(pmtaStr.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pmta))
                    {
                        pmta = ClassificacaoCaldeirasNR13.ConverterPressaoParaKPa(pmta, unidadePMTA);
                    }

                    // Obter tipo de caldeira
                    string tipoCaldeira = tipo_caldeira.EditValue?.ToString() ?? tipo_caldeira.Text;
                    TipoCaldeira tipoEnum = DeterminarTipoCaldeira(tipoCaldeira);

                    // Verificar se está fora do escopo NR-13 (pressão máxima ≤ 60 kPa)
                    if (pressaoNumerica <= 60)
                    {
                        textCategoriaResultado.EditValue = "Fora do escopo de caldeiras";
                        textPrazoInspecao.EditValue = "";
                        dateInspecaoFutura.EditValue = null;
                        textManutencaoPSV.EditValue = "";
                        textdtCalibracaoPSV.EditValue = "";
                        textAberturaPSV.EditValue = "";
                        return;
                    }

                    // Calcula a categoria
                    var categoria = ClassificacaoCaldeirasNR13.DeterminarCategoria(pressaoNumerica, 0, tipoEnum);

                    // Atualiza o campo de resultado
                    textCategoriaResultado.EditValue = categoria.ToString();

                    // Obtém valores dos questionários
                    bool isSPIE = checkSPIE.Checked;
                    bool isSGC = checkSGC.Checked;
                    bool isSIS = checksis.Checked;

                    // Calcula e mostra automaticamente os prazos e datas
                    int periodoMeses = ClassificacaoCaldeirasNR13.CalcularPrazosInspecaoMeses(categoria, tipoEnum, isSPIE, isSGC, isSIS);
                    textPrazoInspecao.EditValue = periodoMeses.ToString();

                    // Calcula datas se há data da última inspeção
                    if (dateUltimaInspecao.EditValue != null)
                    {
                        DateTime ultimaInspecao = Convert.ToDateTime(dateUltimaInspecao.EditValue);
                        dateInspecaoFutura.EditValue = ultimaInspecao.AddMonths(periodoMeses);

                        // Calcula datas de válvulas de segurança automaticamente
                        textManutencaoPSV.EditValue = dateInspecaoFutura.EditValue;
                        textdtCalibracaoPSV.EditValue = dateInspecaoFutura.EditValue;
                    }

                    // Verificações adicionais de segurança e NR-13
                    if (categoria == CategoriaCaldeira.B && checkVaporizamfluidotermico.Checked == false)
                    {
                        if (checkEditTratamentoAgua.Checked == false)
                        {
                            // Caldeiras categoria B sem tratamento de água
                            textAberturaPSV.EditValue = "Acionar alavanca mensalmente durante a operação";
                        }
                        else
                        {
                            // Com tratamento de água
                            textAberturaPSV.EditValue = "Acionar alavanca conforme prescrição do fabricante";
                        }
                    }
                    else
                    {
                        textAberturaPSV.EditValue = "";
                    }

                    // Alertas de segurança
                    if (pmta > 0 && pressaoNumerica > pmta)
                    {
                        XtraMessageBox.Show("PMO maior que PMTA, verifique dados do equipamento e ajuste de PSV",
                                     "Aviso de Segurança",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                    }

                    // Verificações de compatibilidade SIS e SGC
                    if (isSIS && (categoria != CategoriaCaldeira.A || !isSPIE))
                    {
                        XtraMessageBox.Show("SIS só é válido para caldeiras categoria A com SPIE",
                                   "Aviso de Configuração",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
                    }

                    if (isSGC && (categoria != CategoriaCaldeira.B || isSPIE))
                    {
                        XtraMessageBox.Show("SGC só é válido para caldeiras categoria B sem SPIE",
                                   "Aviso de Configuração",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    textCategoriaResultado.EditValue = "";
                    XtraMessageBox.Show("Erro ao calcular categoria: " + ex.Message,
                                 "Erro",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
                }
            }
            else
            {
                textCategoriaResultado.EditValue = "";
            }
        }

        /// <summary>
        /// Mostra resultados detalhados da categorização - versão memorando
        /// </summary>
        private void MostrarResultadosDetalhados()
        {
            // The memo is cleared before the try, so the catch block appends its fallback report
            // to an empty memo instead of after a partial one.
            memoResultado.Text = ""; // Limpa o conteúdo anterior
            try
            {
                // Obter dados dos campos
                string tipoCaldeira = tipo_caldeira.EditValue?.ToString() ?? tipo_caldeira.Text;

                // Obter pressão de operação
                string pressaoOperacaoStr = textPressaoOperacao.EditValue?.ToString() ?? textPressaoOperacao.Text;
                string unidadePressao = comboUnidadePressao.EditValue?.ToString() ?? comboUnidadePressao.Text;
                double pressaoNumerica = 0;
                // If the pressure does not parse, pressaoNumerica stays 0 and the report is still
                // built from 0 kPa.
                if (double.TryParse(pressaoOperacaoStr.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out pressaoNumerica))
                {
                    pressaoNumerica = ClassificacaoCaldeirasNR13.ConverterPressaoParaKPa(pressaoNumerica, unidadePressao);
                }

                // Para caldeiras, usa volume padrão
                double volumeNumerico = 1000; // Valor padrão para caldeiras

                // Determinar tipo de caldeira
                TipoCaldeira tipoEnum = DeterminarTipoCaldeira(tipoCaldeira);
                CategoriaCaldeira categoria = ClassificacaoCaldeirasNR13.DeterminarCategoria(pressaoNumerica, volumeNumerico, tipoEnum);
                double potencia = ClassificacaoCaldeirasNR13.CalcularPotenciaEstimada(pressaoNumerica, volumeNumerico, tipoEnum);
                
                // Verificar enquadramento NR-13
                var (enquadradaNR13, justificativa, baseLegalEnquadramento) = 
                    ClassificacaoCaldeirasNR13.IsEnquadradaNR13Detalhado(pressaoNumerica, volumeNumerico, potencia);

                // Verificar informações de SGC e tipo de sistema de controle
                bool isSGC = checkSGC.Checked;
                bool isSIS = checksis.Checked;
                bool isEletrica = tipoEnum == TipoCaldeira.Elétrica, isRecuperadora = tipoEnum == TipoCaldeira.Recuperadora || tipoEnum == TipoCaldeira.RecuperadoraAlcalis;

                // Calcular prazos de inspeção
                var (intExterna, intInterna, hidrostatico) = ClassificacaoCaldeirasNR13.CalcularPrazosInspecao(categoria, isEletrica, isRecuperadora);
                int prazoHidrostatico = ClassificacaoCaldeirasNR13.CalcularPrazoTesteHidrostatico(categoria, isEletrica);
                int prazoValvulas = ClassificacaoCaldeirasNR13.CalcularPrazoManutencaoValvulas(categoria, isEletrica);
                
                // Gerar justificativa da categoria
                string justificativaCategoria = ClassificacaoCaldeirasNR13.GerarJustificativaCategoria(categoria, pressaoNumerica, volumeNumerico);

                // Calcular válvulas de segurança
                double pressaoAjuste = pressaoNumerica * 1.10;
                string tipoValvulaRecomendado = DeterminarTipoValvulaRecomendado(categoria, pressaoNumerica);
                string capacidadeAlivio = CalcularCapacidadeAlivio(categoria, pressaoNumerica, volumeNumerico);

                // Obter informações detalhadas sobre válvulas de segurança
                string infoValvulas = ClassificacaoCaldeirasNR13.GerarInfoValvulasSeguranca(categoria, pressaoNumerica);

                // Atualizar campos específicos de válvulas de segurança
                AtualizarCamposValvulasSeguranca(pressaoAjuste, tipoValvulaRecomendado, capacidadeAlivio, infoValvulas);

                // Obter informações sobre testes obrigatórios
                string infoTestesObrigatorios = ClassificacaoCaldeirasNR13.GerarInfoTestesObrigatorios(categoria, isEletrica);

                // Verificar idade do equipamento (mais de 25 anos - recomendação NR-13)
                string avisoIdade = "";
                string dataFabricacaoStr = textdataFabricacao.EditValue?.ToString();
                // The manufacturing date is parsed with the current culture, unlike the pressures.
                // The warning fires from the exact 25th anniversary on.
                if (!string.IsNullOrEmpty(dataFabricacaoStr) && DateTime.TryParse(dataFabricacaoStr, out DateTime dataFabricacao))
                {
                    if (DateTime.Now >= dataFabricacao.AddYears(25))
                    {
                        avisoIdade = "\n- **ATENÇÃO**: Equipamento com mais de 25 anos de fabricação. " +
                                   "Recomenda-se avaliação de integridade conforme NR-13.";
                    }
                }

                // Verificar alerta de segurança PMO vs PMTA
                string alertaSeguranca = "";
                string pmtaStr = textpmta.EditValue?.ToString() ?? textpmta.Text;
                string unidadePMTA = comboUnidadePressaoPMTA.EditValue?.ToString() ?? comboUnidadePressaoPMTA.Text;
                // The PMTA alert needs a parsable PMTA above zero after conversion. An empty PMTA
                // field silently omits the line.
                if (!string.IsNullOrEmpty(pmtaStr) && double.TryParse(pmtaStr.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out double pmtaValue))
                {
                    double pmtaKPa = ClassificacaoCaldeirasNR13.ConverterPressaoParaKPa(pmtaValue, unidadePMTA);
                    if (pmtaKPa > 0 && pressaoNumerica > pmtaKPa)
                    {
                        alertaSeguranca = "\n- **ALERTA DE SEGURANÇA**: PMO maior que PMTA. Verifique dados do equipamento e ajuste de PSV.";
                    }
                }

                // Gerar relatório detalhado
                string resultadoFinal = 
                    $"# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO DE CALDEIRAS NR-13\n" +
                    $"Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
                    
                    $"## 1. Enquadramento no escopo\n" +
                    $"- Limiar de enquadramento: Pressão ≥ 60 kPa e Volume ≥ 100 L\n" +
                    $"- Pressão: {pressaoOperacaoStr} {unidadePressao} → {pressaoNumerica:F2} kPa\n" +
                    $"- Volume: {volumeNumerico:F2} L\n" +
                    $"- Potência estimada: {potencia:F2} kW\n" +
                    $"- Resultado: **{(enquadradaNR13 ? "Enquadra" : "Não enquadra")}** na NR-13\n" +
                    $"- **Justificativa**: {justificativa}\n" +
                    $"- **Base legal**: {baseLegalEnquadramento}\n\n" +
                    
                    $"## 2. Dados operacionais\n" +
                    $"- Tipo de caldeira: **{tipoCaldeira}**\n" +
                    $"- Pressão de operação: **{pressaoOperacaoStr} {unidadePressao}** ({pressaoNumerica:F2} kPa)\n" +
                    $"- Volume interno: **{volumeNumerico:F2} L**\n" +
                    $"- Potência estimada: **{potencia:F2} kW**\n\n" +
                    
                    $"## 3. Categoria da caldeira\n" +
                    $"- **Categoria: {categoria}**\n" +
                    $"- {justificativaCategoria}\n\n" +
                    
                    $"## 4. Prazos de inspeção\n" +
                    $"- Inspeção externa: **{intExterna} anos**\n" +
                    $"- Inspeção interna: **{intInterna} anos**\n" +
                    $"- Teste hidrostático: **{prazoHidrostatico} anos**\n" +
                    $"- Manutenção válvulas: **{prazoValvulas} anos**\n\n" +
                    
                    $"## 5. Recomendações de Válvulas de Segurança\n" +
                    $"- **Pressão de ajuste**: {pressaoAjuste:F2} kPa (110% da pressão de operação)\n" +
                    $"- **Tipo recomendado**: {tipoValvulaRecomendado}\n" +
                    $"- **Capacidade de alívio**:\n{capacidadeAlivio}\n" +
                    $"- **Prazo de manutenção**: {prazoValvulas} anos (não superior ao exame interno)\n" +
                    $"- **Base legal**: NR-13, item 13.4 - Dispositivos de alívio de pressão\n\n" +
                    
                    $"{infoValvulas}" +
                    $"{infoTestesObrigatorios}" +
                    $"## 7. Conclusão\n" +
                    $"- **Categoria NR-13: {categoria}**\n" +
                    $"- {(enquadradaNR13 ? "Enquadra no escopo da NR-13" : "Não enquadra no escopo da NR-13")}\n" +
                    $"- Prazos definidos conforme item 4\n" +
                    $"- Recomenda-se manter **Prontuário**, **Registro de Segurança** e **Plano de Inspeção** atualizados\n" +
                    $"- **Responsável técnico**: Engenheiro Mecânico (PLH)" +
                    $"{avisoIdade}" +
                    $"{alertaSeguranca}\n\n" +
                    
                    $"## 8. Base legal consultada\n" +
                    $"NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n" +
                    $"Itens utilizados: campo de aplicação para caldeiras, classificação por pressão e volume, " +
                    $"dispositivos de alívio de pressão, testes obrigatórios e manutenção.";

                // AppendText on the just-cleared memo puts the report at the top and leaves the
                // caret at the end.
                memoResultado.AppendText(resultadoFinal);
            }
            catch (Exception ex)
            {
                // Em caso de erro, exibe uma mensagem mais genérica no memoResultado
                memoResultado.AppendText(
                    $"# RELATÓRIO DE AUDITORIA – CLASSIFICAÇÃO DE CALDEIRAS NR-13\n" +
                    $"Portaria MTP nº 1.846, de 1º jul 2022, retificada em 20 out 2022\n\n" +
                    $"## 1. Enquadramento no escopo\n" +
                    $"- Não foi possível determinar o enquadramento devido a erro no cálculo.\n\n" +
                    $"## 2. Dados operacionais\n" +
                    $"- Tipo: {tipo_caldeira.Text}\n" +
                    $"- Pressão: {textPressaoOperacao.Text} {comboUnidadePressao.Text}\n\n" +
                    $"## 3. Conclusão\n" +
                    $"- Não foi possível determinar a categoria devido a erro no cálculo.\n" +
                    $"- Recomenda-se manter **Prontuário**, **Registro de Segurança** e **Plano de Inspeção** atualizados\n\n" +
                    $"## 4. Base legal consultada\n" +
                    $"NR-13 atualizada pela **Portaria MTP nº 1.846/2022**, com retificação de **20/10/2022**\n"
                );
                Console.WriteLine($"Erro ao gerar análise detalhada: {ex.Message}");
            }

            // Atualizar status bar com dados do NR-13
            AtualizarStatusBarNR13();
        }

        /// <summary>
        /// Atualiza a status bar com informações do cálculo NR-13
        /// </summary>
        private void AtualizarStatusBarNR13()
        {
            try
            {
                // Obter dados atuais
                string tipoCaldeira = tipo_caldeira.EditValue?.ToString() ?? tipo_caldeira.Text;

                // Verificar se os campos obrigatórios estão preenchidos
                bool valoresCongruentes = 
                    !string.IsNullOrEmpty(tipoCaldeira) &&
                    !string.IsNullOrEmpty(textPressaoOperacao.EditValue?.ToString()) &&
                    !string.IsNullOrEmpty(comboUnidadePressao.EditValue?.ToString());

                if (!valoresCongruentes)
                {
                    statusLabelMessage1.Text = "ℹ️ Preencha todos os campos para verificar classificação";
                    statusLabelMessage1.ForeColor = System.Drawing.Color.Black;
                    statusStrip1.BackColor = System.Drawing.SystemColors.Control;
                }
                else if (!string.IsNullOrEmpty(textCategoriaResultado.EditValue?.ToString() ?? ""))
                {
                    statusLabelMessage1.Text = "🔴 Classificada na NR-13";
                    statusLabelMessage1.ForeColor = System.Drawing.Color.White;
                    statusStrip1.BackColor = System.Drawing.Color.LightCoral;
                }
                else
                {
                    statusLabelMessage1.Text = "🔶 Aguardando cálculo...";
                    statusLabelMessage1.ForeColor = System.Drawing.Color.DarkOrange;
                    statusStrip1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                }

                // Status geral do NR-13
                statusLabelNr13.Text = "NR-13 Caldeiras: Categoria: " + textCategoriaResultado.EditValue?.ToString() +
                                      " | Tipo: " + tipoCaldeira;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Erro ao atualizar status bar: {ex.Message}");
            }
        }

        #region Efeitos Visuais

        /// <summary>
        /// Evento disparado quando um controle recebe foco
        /// </summary>
        private void ComponenteRecebeFoco(object sender, EventArgs e)
        {
            Control controle = sender as Control;
            if (controle != null)
            {
                // Armazena a cor original
                controle.Tag = controle.BackColor;

                // Aplica efeito visual quando recebe foco (cor azul clara)
                controle.BackColor = Color.FromArgb(230, 240, 255);
            }
        }

        /// <summary>
        /// Evento disparado quando um controle perde foco
        /// </summary>
        private void ComponentePerdeFoco(object sender, EventArgs e)
        {
            Control controle = sender as Control;
            // The color is restored only when Tag holds a Color, so a leave without a prior enter
            // leaves the background as it is.
            if (controle != null && controle.Tag is Color)
            {
                // Restaura a cor original
                controle.BackColor = (Color)controle.Tag;
            }
        }
        #endregion

        #region Eventos de Validação


        /// <summary>
        /// Evento que valida letras e formata números com duas casas decimais
        /// </summary>
        private void TextEditNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keystrokes for the pressure field only; it is the only control wired to this
            // handler. The order of checks matters. Control keys pass first so backspace always
            // works. '.' is then rewritten to ',', so every later check sees only the comma form.
            // A fully selected text accepts a digit or comma before the one-comma and two-decimals
            // rules run, because the typed key replaces the whole selection.
            TextEdit textEdit = sender as TextEdit;
            if (textEdit == null) return;

            // Verifica se o texto está totalmente selecionado
            bool textEstaSelecionado = textEdit.SelectionLength == textEdit.Text.Length && textEdit.SelectionLength > 0;

            // Permite teclas de controle (backspace, delete, etc.)
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }

            // Converte ponto para vírgula
            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
            }

            // Se o texto estiver totalmente selecionado e a tecla não for controle,
            // permite sobrescrever com o valor digitado (comportamento padrão de inputs numéricos)
            if (textEstaSelecionado)
            {
                // Permite digitar números e vírgula para sobrescrever
                if (char.IsDigit(e.KeyChar) || e.KeyChar == ',')
                {
                    e.Handled = false;
                    return;
                }
            }

            // Permite apenas uma vírgula decimal (quando não está substituindo texto selecionado)
            if (e.KeyChar == ',' && textEdit.Text.Contains(",") && !textEstaSelecionado)
            {
                e.Handled = true;
                return;
            }

            // Permite apenas dígitos e vírgula decimal
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ',')
            {
                e.Handled = true;
                return;
            }

            // Limita a duas casas decimais
            if (textEdit.Text.Contains(","))
            {
                // The decimal limit looks at the whole current text, not the caret. With "12,34"
                // in the box, any further digit is refused even if the caret sits before the
                // comma.
                string[] partes = textEdit.Text.Split(',');
                if (partes.Length > 1 && partes[1].Length >= 2)
                {
                    e.Handled = true;
                    return;
                }
            }

            e.Handled = false;
        }

        /// <summary>
        /// Evento quando o usuário deixa o campo formata o valor com duas casas decimais
        /// </summary>
        private void TextEditNumerico_Leave(object sender, EventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;
            if (textEdit == null) return;

            // Não formatar se o campo estiver vazio
            if (string.IsNullOrWhiteSpace(textEdit.Text))
                return;

            // Pads or cuts the text to exactly two decimals in comma form. "12" becomes "12,00",
            // "3,5" becomes "3,50", and a pasted "3,456" becomes "3,45", cut rather than rounded.
            // Text that does not parse is left unchanged.
            string valor = textEdit.Text.Trim();

            if (double.TryParse(valor.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out double numero))
            {
                // Formata o número com duas casas decimais
                valor = valor.Replace(".", ",");
                if (!valor.Contains(","))
                {
                    valor += ",00";
                }
                else
                {
                    string[] partes = valor.Split(',');
                    if (partes.Length == 2)
                    {
                        // Garante que a parte decimal tenha 2 dígitos
                        partes[1] = partes[1].PadRight(2, '0');

                        // Limita a 2 casas decimais
                        if (partes[1].Length > 2)
                        {
                            partes[1] = partes[1].Substring(0, 2);
                        }

                        valor = partes[0] + "," + partes[1];
                    }
                }

                // Assigning Text raises TextChanged, which already runs
                // CalcularCategoriaAutomatico, so the explicit call below makes it run a second
                // time after formatting.
                textEdit.Text = valor;

                // Para campo de pressão, recalcula após formatação
                if (textEdit == textPressaoOperacao)
                {
                    CalcularCategoriaAutomatico(sender, EventArgs.Empty);
                }
            }
        }
        #endregion

        /// <summary>
        /// Calcula a classificação NR-13 em tempo real
        /// </summary>
        private void CalcularClassificacaoEmTempoReal(object sender, EventArgs e)
        {
            try
            {
                // Recalcula a categoria
                CalcularCategoria();

                // Atualiza status bar com dados do NR-13
                AtualizarStatusBarNR13();
            }
            catch (Exception)
            {
                // Silenciosamente captura erros nas atualizações em tempo real
            }
        }

        /// <summary>
        /// Limpa os campos de data futura inicialmente
        /// </summary>
        private void LimparCamposDataFutura()
        {
            dateInspecaoFutura.EditValue = null;
            textAberturaPSV.EditValue = null;
            textManutencaoPSV.EditValue = null;
            textdtCalibracaoPSV.EditValue = null;

            // Limpa campos de válvulas de segurança
            textPressaoAjusteValvula.EditValue = null;
            textCapacidadeAlivio.EditValue = null;
            textTipoValvula.EditValue = null;
            memoValvulasSeguranca.EditValue = null;
        }

        /// <summary>
        /// Atualiza os campos específicos de válvulas de segurança
        /// </summary>
        /// <param name="pressaoAjuste">Pressão de ajuste calculada</param>
        /// <param name="tipoValvula">Tipo de válvula recomendado</param>
        /// <param name="capacidadeAlivio">Capacidade de alívio</param>
        /// <param name="infoValvulas">Informações completas sobre válvulas</param>
        private void AtualizarCamposValvulasSeguranca(double pressaoAjuste, string tipoValvula, 
                                                     string capacidadeAlivio, string infoValvulas)
        {
            // Mostra o grupo de válvulas de segurança
            groupValvulasSeguranca.Visible = true;

            // Obtém a unidade de pressão da caldeira
            string unidadePressao = comboUnidadePressao.EditValue?.ToString() ?? comboUnidadePressao.Text;

            // Converte a pressão de kPa para a unidade original para exibição
            double pressaoAjusteConvertida = pressaoAjuste;
            // Converts the kPa set pressure back to the user's unit for display only. For example,
            // 1100 kPa shows as 11,00 bar, 1,10 MPa or 10,86 atm. Units not listed here are shown
            // in kPa but labelled with the chosen unit text.
            if (unidadePressao.ToLowerInvariant() == "mpa")
            {
                pressaoAjusteConvertida = pressaoAjuste / 1000.0;
            }
            else if (unidadePressao.ToLowerInvariant() == "bar")
            {
                pressaoAjusteConvertida = pressaoAjuste / 100.0;
            }
            else if (unidadePressao.ToLowerInvariant() == "kgf/cm²" || unidadePressao.ToLowerInvariant() == "kgf/cm2")
            {
                pressaoAjusteConvertida = pressaoAjuste / 98.0665;
            }
            else if (unidadePressao.ToLowerInvariant() == "psi")
            {
                pressaoAjusteConvertida = pressaoAjuste / 6.89476;
            }
            else if (unidadePressao.ToLowerInvariant() == "atm")
            {
                pressaoAjusteConvertida = pressaoAjuste / 101.325;
            }

            // Atualiza os campos
            textPressaoAjusteValvula.EditValue = pressaoAjusteConvertida.ToString("F2") + " " + unidadePressao;
            textTipoValvula.EditValue = tipoValvula;
            textCapacidadeAlivio.EditValue = capacidadeAlivio;
            memoValvulasSeguranca.EditValue = infoValvulas;
        }

        /// <summary>
        /// Evento para recalcular o memorando quando campos específicos mudam
        /// </summary>
        private void RecalcularMemorando(object sender, EventArgs e)
        {
            try
            {
                // Se estiver na tela expandida (resultados visíveis), recalcula o memorando
                if (this.Width >= 1000 && groupResultados.Visible)
                {
                    MostrarResultadosDetalhados();

                    // Só atualiza as datas futuras se existir data da última inspeção
                    // Isso evita limpar campos quando só pressão/tipo mudam
                    if (dateUltimaInspecao.EditValue != null)
                    {
                        AtualizarDatasFuturasAutomatico();
                    }
                }
                else if (groupResultados.Visible)
                {
                    // Se estiver na tela normal, apenas executa o cálculo
                    ExecutarCalculo();
                }

                // Atualiza status bar com dados do NR-13
                AtualizarStatusBarNR13();

            }
            catch (Exception)
            {
                // Silenciosamente captura erros nas atualizações
            }
        }

        /// <summary>
        /// Atualiza datas futuras automaticamente quando a última inspeção muda
        /// </summary>
        private void AtualizarDatasFuturas(object sender, EventArgs e)
        {
            try
            {

                // Se não há prazo calculado, não atualizar
                if (string.IsNullOrEmpty(textPrazoInspecao.Text))
                    return;

                // Converte prazo de inspeção para int
                // A prazo that does not parse becomes 0, which makes the next date equal to the
                // last inspection. The prazo text holds months and is applied with AddMonths here.
                int.TryParse(textPrazoInspecao.Text, out int mesesInspecao);

                // Calcula data futura se há data da última inspeção
                if (sender == dateUltimaInspecao && dateUltimaInspecao.EditValue != null)
                {
                    DateTime ultimaInspecao = Convert.ToDateTime(dateUltimaInspecao.EditValue);
                    dateInspecaoFutura.EditValue = ultimaInspecao.AddMonths(mesesInspecao);

                }
            }
            catch (Exception)
            {
                // Silenciosamente captura erros nas atualizações
            }
        }

        /// <summary>
        /// Atualiza datas futuras automaticamente (versão sem parâmetro sender)
        /// </summary>
        private void AtualizarDatasFuturasAutomatico()
        {
            try
            {
                // Se não há prazo calculado, não atualizar
                if (string.IsNullOrEmpty(textPrazoInspecao.Text))
                    return;

                // Converte prazo de inspeção para int
                int.TryParse(textPrazoInspecao.Text, out int mesesInspecao);

                // Calcula data futura se há data da última inspeção
                if (dateUltimaInspecao.EditValue != null)
                {
                    DateTime ultimaInspecao = Convert.ToDateTime(dateUltimaInspecao.EditValue);
                    dateInspecaoFutura.EditValue = ultimaInspecao.AddMonths(mesesInspecao);
                }
            }
            catch (Exception)
            {
                // Silenciosamente captura erros nas atualizações
            }
        }

        /// <summary>
        /// Métodos de evento para trigger de cálculo automático
        /// </summary>
        private void TextPressaoOperacao_TextChanged(object sender, EventArgs e) { CalcularCategoriaAutomatico(sender, e); }
        private void TextVolumeInterno_TextChanged(object sender, EventArgs e) { CalcularCategoriaAutomatico(sender, e); }
        private void ComboUnidadePressao_SelectedIndexChanged(object sender, EventArgs e) { CalcularCategoriaAutomatico(sender, e); }
        private void ComboUnidadeVolume_SelectedIndexChanged(object sender, EventArgs e) { CalcularCategoriaAutomatico(sender, e); }


        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                // Registrar fechamento do formulário para telemetria
                FormTelemetryManager.RegisterFormClose("FormApp_nr13_caldeiras", "");
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr13_caldeiras", "Erro ao fechar formulário", ex);
            }
            finally
            {
                // base.OnFormClosed runs in finally, so a telemetry failure cannot stop the close
                // event from reaching other listeners.
                base.OnFormClosed(e);
            }
        }
    }

}
