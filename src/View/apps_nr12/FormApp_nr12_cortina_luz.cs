/*
 * Computes a light curtain's minimum distance S from stop times, resolution d, approach, mounting
 * and heights, using the Iso13855Horizontal, Iso13855Vertical, SafetyDistance and TabelaCRO
 * helpers. Every input change leads to CalcularAutomaticamente, which refreshes which fields are
 * enabled and dispatches on the positioning text to the horizontal, vertical or general routine.
 * On success, each routine writes S to txtS_mm, a summary to the status bar and K, C, S to
 * _ultimoCalculo. The Calcular button reruns the calculation and shows a memorial, and export
 * sends that memorial and _ultimoCalculo to a report. In horizontal mode H and d update each
 * other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Gestao.Logging;
using Gestao.Utilities;
using Gestao.Utils;
using Gestao.Relatorios;
using Gestao.Relatorios.Utils;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_cortina_luz : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in ConfigurarFormulario rather than by the designer, so it is null until then.
        /// The horizontal and vertical calculations clear it at their start and then mark only the
        /// fields that failed in that pass. OnFormClosed disposes it.
        /// </summary>
        private ErrorProvider errorProvider;
        /// <summary>
        /// Balloon tooltip created alongside errorProvider. ConfigurarToolTips attaches the two
        /// label texts, and OnFormClosed disposes it.
        /// </summary>
        private ToolTip toolTip;
        // K, C e S do último cálculo, entregues ao relatório impresso.
        private (double K, double C, double S) _ultimoCalculo;
        
        // Exemplo NORMATIVO CORRIGIDO - VALORES FIXOS
        private const double EXEMPLO_T_ESPE = 30.0;        // ms - ESPE/Interface
        private const double EXEMPLO_T_CONTROLE = 0.0;     // ms - Controle  
        private const double EXEMPLO_T_MECANICO = 250.0;   // ms - Parada mecânica
        private const double EXEMPLO_T_OUTROS = 0.0;       // ms - Outros
        private const double EXEMPLO_RESOLUCAO = 30.0;     // mm - Resolução
         
        // Valores normativos exatos - Vertical
        private const double EXEMPLO_ALTURA_ZONA_PERIGO = 800.0;   // mm - Altura da zona de perigo (se aplicável)
        
        // Valores normativos exatos - Montagem Horizontal
        private const double EXEMPLO_ALTURA_ATIVACAO = 200.0;      // mm - H (altura da zona de detecção horizontal)
        /// <summary>
        /// Whatever its name says, this 300 mm value is the threshold the code uses for H in the
        /// horizontal warnings. It is also the lower-beam threshold in the vertical warnings and in
        /// ValidarFeixesVerticais.
        /// </summary>
        private const double EXEMPLO_FEIXE_INF = 300.0;     //300mm - Feixe inferior
        /// <summary>
        /// This 900 mm value is the lower bound for the upper beam in the vertical warnings and in
        /// ValidarFeixesVerticais. CalcularCRO also uses it as the smallest accepted upper-edge
        /// height Hps.
        /// </summary>
        private const double EXEMPLO_FEIXE_SUP = 900.0;     //900mm - Feixe superior
        private const double EXEMPLO_H = 200.0;            // mm - H (altura da zona de detecção horizontal)

        // Valores normativos exatos - Montagem Inclinada
        private const double EXEMPLO_ANGULO = 30.0;        // graus
        
        // Valores normativos exatos - Controle (se aplicável)
        private const double EXEMPLO_CRO = 700.0;          // mm - CRO

        // ✅ Construtor padrão para compatibilidade com Designer
        public FormApp_nr12_cortina_luz()
        {
            // Runs first because every later step reads or wires the designer's controls, which
            // are all null before it.
            InitializeComponent();
            // Records the opening in telemetry under the form's name and a display title.
            // RegisterFormClose in OnFormClosed pairs with it.
            FormTelemetryManager.RegisterFormOpen(
                "FormApp_nr12_cortina_luz",
                "NR-12 Cortina de Luz"
            );
            
            // Handlers are attached here, before CarregarValoresExemplo writes the field values,
            // so the clearing below already triggers automatic recalculation. An exception from
            // this step is rethrown and aborts construction.
            ConfigurarFormulario();
            // Despite its name this loads none of the EXEMPLO_ constants. It calls
            // LimparTodosCampos, and each of that method's value assignments fires the handlers
            // attached just above.
            CarregarValoresExemplo();
        }
        
        /// <summary>
        /// Creates the two helper components, then attaches tooltips, events and the initial state,
        /// in that order. The helpers must exist before ConfigurarEstadoInicial, because the
        /// recalculation it triggers clears and sets errors on errorProvider. It also runs the
        /// logged self-checks in ExecutarTestesAutomatizados. Any exception is logged and rethrown,
        /// so a failure here stops the constructor and no form is created.
        /// </summary>
        private void ConfigurarFormulario()
        {
            try
            {
                // Configurar ErrorProvider
                errorProvider = new ErrorProvider();
                // NeverBlink keeps the error icon steady; the icon is set and cleared many times
                // per edit as recalculations run.
                errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                
                // Configurar ToolTips
                toolTip = new ToolTip();
                toolTip.IsBalloon = true;
                toolTip.ToolTipTitle = "Informação";
                
                // Order matters. ConfigurarEstadoInicial sets cmbAproximacao.SelectedIndex, and
                // only after ConfigurarEventos does that assignment reach CalcularAutomaticamente.
                ConfigurarToolTips();
                ConfigurarEventos();
                ConfigurarEstadoInicial();
                
                // Executar testes automatizados
                ExecutarTestesAutomatizados();
                
                LogHelper.Info("✅ FormApp_nr12_cortina_luz inicializado com sucesso");
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro ao inicializar FormApp_nr12_cortina_luz", ex);
                // Rethrows after logging, so the constructor fails instead of producing a form
                // with missing handlers or helpers.
                throw;
            }
        }
        
        /// <summary>
        /// Attaches hover text to the two detection labels. A failure here is only logged, since
        /// the form works without tooltips.
        /// </summary>
        private void ConfigurarToolTips()
        {
            try
            {
                toolTip.SetToolTip(lblResolucao, "Resolução do dispositivo de proteção eletrosensível");
                toolTip.SetToolTip(lblAproximacao, "Tipo de aproximação do operador");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao configurar tooltips", ex);
            }
        }
        
        /// <summary>
        /// Wires every input to a recalculation. The four time fields go through
        /// RecalcularTempoTotal, which refreshes the total label and then calls
        /// CalcularAutomaticamente; every other input calls CalcularAutomaticamente directly.
        /// numH_mm and numResolucao_d_mm each get a second, named handler further down for the H↔d
        /// link. Because the lambda is attached first, a change to d first recalculates with the
        /// old H; CalcularHAutomatico then writes the new H, which triggers a second recalculation.
        /// A failure while attaching is logged, and the form keeps the handlers attached before it.
        /// </summary>
        private void ConfigurarEventos()
        {
            try
            {
                // Eventos de tempos
                numT_ESPE_ms.ValueChanged += (s, e) => RecalcularTempoTotal();
                // Each time field's change updates the T label and then S. numT_ESPE_ms is also
                // the field the horizontal and vertical checks mark when the total T is zero.
                numT_Controle_ms.ValueChanged += (s, e) => RecalcularTempoTotal();
                numT_Mecanico_ms.ValueChanged += (s, e) => RecalcularTempoTotal();
                numT_Outros_ms.ValueChanged += (s, e) => RecalcularTempoTotal();
                
                // Eventos de detecção
                numResolucao_d_mm.ValueChanged += (s, e) => CalcularAutomaticamente();
                // The approach decides how RecalcularVertical sets d (forced 40, 40 with a 70
                // comparison, or the user's value). It also decides which K SelecionarK returns in
                // the horizontal path.
                cmbAproximacao.SelectedIndexChanged += (s, e) => CalcularAutomaticamente();
                
                // Eventos de feixes
                numFeixeInferior_mm.ValueChanged += (s, e) => CalcularAutomaticamente();
                numFeixeSuperior_mm.ValueChanged += (s, e) => CalcularAutomaticamente();
                
                // Eventos de CRO
                chkAlcancePorCima.CheckedChanged += (s, e) => CalcularAutomaticamente();
                // RecalcularVertical itself writes numCRO_mm when reach-over applies. So this
                // handler also fires from inside a calculation and starts a nested one whenever
                // the written value differs.
                numCRO_mm.ValueChanged += (s, e) => CalcularAutomaticamente();

                // Eventos da montagem horizontal
                numH_mm.ValueChanged += (s, e) => CalcularAutomaticamente();
                numAlturaZonaPerigo_mm.ValueChanged += (s, e) => CalcularAutomaticamente();
                numAlturaBordaSuperior_mm.ValueChanged += (s, e) => CalcularAutomaticamente();
                
                // Eventos dos botões
                btnCalcular.Click += BtnCalcular_Click;
                // Calcular, Limpar and Exportar use the named Click handlers defined further down
                // in this class.
                btnLimpar.Click += BtnLimpar_Click;
                btnExportar.Click += BtnExportar_Click;
                
                // Eventos de cálculo automático H↔d
                numH_mm.ValueChanged += NumH_mm_ValueChanged;
                // H and d feed each other. A change to d sets H through CalcularHAutomatico, which
                // detaches this H handler while it writes, so the write does not run
                // CalcularDAutomatico back; the same holds the other way. For example, d = 70
                // gives H = 15 × (70 − 50) = 300.
                numResolucao_d_mm.ValueChanged += NumResolucao_d_mm_ValueChanged;

                // Eventos de mudança de cenário
                comboxPosicionamento.SelectedIndexChanged += (s, e) => CalcularAutomaticamente();
                
                LogHelper.Debug("Eventos configurados com sucesso");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao configurar eventos", ex);
            }
        }
        
        /// <summary>
        /// Selects the first approach, 'Mão/Braço', whose SelectedIndexChanged handler already runs
        /// a recalculation. At this point the positioning combo has no selection, so that pass
        /// takes the CalcularDistancia route. The method then sets the d field's look, enables
        /// fields and shows the initial total time. Errors are logged, not rethrown.
        /// </summary>
        private void ConfigurarEstadoInicial()
        {
            try
            {
                // Seleciona aproximação padrão
                cmbAproximacao.SelectedIndex = 0; // Mão/Braço
                
                // Estado inicial da resolução d: LightYellow (entrada do usuário), editável
                this.numResolucao_d_mm.BackColor = System.Drawing.Color.LightYellow;
                // LightYellow with ReadOnly false marks d as user input. AtualizarEstadoControles,
                // called next, re-colors it by the selected approach, so for 'Mão/Braço' it turns
                // LightGray at once.
                this.numResolucao_d_mm.ReadOnly = false;
                
                // Validação e estado inicial
                AtualizarEstadoControles();
                
                // Calcula tempo inicial
                RecalcularTempoTotal();
                
                LogHelper.Debug("Estado inicial configurado");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao configurar estado inicial", ex);
            }
        }
        
        /// <summary>
        /// Starts the form from cleared fields rather than from the EXEMPLO_ constants. All the
        /// work is in LimparTodosCampos, and errors are only logged.
        /// </summary>
        private void CarregarValoresExemplo()
        {
            try
            {
                // Inicializa campos vazios conforme orientação
                LimparTodosCampos();
                
                LogHelper.Debug("Formulário inicializado com campos limpos");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao inicializar formulário", ex);
            }
        }
        
        /// <summary>
        /// Limpa todos os campos para inicialização neutra
        /// </summary>
        private void LimparTodosCampos()
        {
            // Resets every input and the result. Since the change handlers are already attached,
            // each assignment that changes a value starts a recalculation, mostly with zero times,
            // so those passes stop at the 'T must be > 0' checks. The status message set near the
            // end of this method overwrites theirs. Positioning is set first, to index 0
            // 'Vertical', so the intermediate passes run the vertical path.
            try
            {
                // Limpar tempos
                this.comboxPosicionamento.SelectedIndex = 0;
                numT_ESPE_ms.Value = 0;
                numT_Controle_ms.Value = 0;
                numT_Mecanico_ms.Value = 0;
                numT_Outros_ms.Value = 0;
                
                // Limpar detecção e geometria
                numFeixeInferior_mm.Value = 0;
                numFeixeSuperior_mm.Value = 0;
                numH_mm.Value = 0;
                // The designer's Minimum is 6, so d is reset to the lowest value the field accepts
                // rather than to 0, which the field would reject. In Vertical with 'Mão/Braço',
                // the recalculation this write triggers puts d back to 40.
                numResolucao_d_mm.Value = numResolucao_d_mm.Minimum;
                
                // Limpar controle CRO
                numCRO_mm.Value = 0;
                numAlturaZonaPerigo_mm.Value = 0;
                numAlturaBordaSuperior_mm.Value = 0;
                
                // Limpar resultado
                txtS_mm.Text = "";
                // Window color undoes the LightBlue that a successful horizontal or vertical
                // calculation leaves on the result box.
                txtS_mm.BackColor = SystemColors.Window;
                
                // Resetar estados padrão
                chkAlcancePorCima.Checked = false;
                // Re-selecting index 0 raises no SelectedIndexChanged when it is already selected,
                // so this line alone need not trigger a recalculation.
                cmbAproximacao.SelectedIndex = 0; // "Mão/Braço" como padrão
                
                // Estado inicial da resolução d: LightYellow (entrada do usuário)
                this.numResolucao_d_mm.BackColor = System.Drawing.Color.LightYellow;
                this.numResolucao_d_mm.ReadOnly = false;
                
                // Mensagem de status
                AtualizarStatusBar("Formulário inicializado - Informe os dados para cálculo", DateTime.Now);
                
                // Limpar mensagens de erro
                errorProvider.Clear();
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao limpar campos", ex);
            }
        }
        
        
        /// <summary>
        /// Recalcula tempo total automaticamente
        /// </summary>
        private void RecalcularTempoTotal()
        {
            // Sums the four stop times through SafetyDistance.SomarT_ms and shows the sum with
            // three decimals followed by ' s'. It then recalculates S, so the result follows every
            // time edit. Exceptions are logged, and the label keeps its previous text if the sum
            // fails.
            try
            {
                double tTotal = SafetyDistance.SomarT_ms(
                    (double)numT_ESPE_ms.Value,
                    (double)numT_Controle_ms.Value,
                    (double)numT_Mecanico_ms.Value,
                    (double)numT_Outros_ms.Value);
                
                lblT_Total_s.Text = $"T = {tTotal:F3} s";
                
                // Recalcula S automaticamente
                CalcularAutomaticamente();
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao recalcular tempo total", ex);
            }
        }
        
        /// <summary>
        /// Realiza cálculo automático quando valores mudam
        /// </summary>
        private void CalcularAutomaticamente()
        {
            // Central entry point for every input change and for the Calcular button. It logs
            // positioning and approach to telemetry, refreshes which controls are enabled, then
            // dispatches on the exact positioning text. 'Horizontal' and 'Vertical' go to their
            // own routines. Any other text goes to CalcularDistancia, including the empty text
            // before a selection or text typed into the editable combo. Exceptions, including
            // those CalcularDistancia rethrows, go to telemetry and the log here and are not shown
            // to the user.
            try
            {
                // Registrar mudança de controle no telemetria
                FormTelemetryManager.RegisterControlChange("FormApp_nr12_cortina_luz", "CalcularAutomaticamente", 
                    "Cálculo Automático", "Posicionamento: " + comboxPosicionamento.Text + ", Aproximação: " + cmbAproximacao.Text);
                
                // Atualiza estado dos controles antes do cálculo
                AtualizarEstadoControles();
                
                // The comparison is exact and case-sensitive. comboxPosicionamento is not a
                // DropDownList, so a typed 'vertical' takes the CalcularDistancia branch.
                if (comboxPosicionamento.Text == "Horizontal")
                    RecalcularHorizontal();
                else if (comboxPosicionamento.Text == "Vertical")
                    RecalcularVertical();
                else
                    CalcularDistancia();
            }
            catch (Exception ex)
            {
                // Registrar erro no telemetria
                FormTelemetryManager.RegisterFormError("FormApp_nr12_cortina_luz", "Erro no cálculo automático", ex);
                
                LogHelper.Error("Erro no cálculo automático", ex);
            }
        }
                  
        /// <summary>
        /// Recalculo automático Iso13855Horizontal
        /// </summary>
        private void RecalcularHorizontal()
        {
            // Horizontal path. It reads H, d and the four times, then stops with an error mark and
            // an empty result at the first failed check: H in 1–875, T > 0, d > 0, or a K accepted
            // by SelecionarK. Otherwise it computes C and S, stores them in _ultimoCalculo and
            // writes S without decimals. It then builds a history text, a memorial for the log and
            // a status summary with warnings. Unexpected exceptions clear the result and also open
            // a message box.
            try
            {
                // Clears the marks from the previous pass first, so only problems found in this
                // pass stay flagged.
                this.errorProvider.Clear();
                
                // Lê valores da UI
                double H = (double)this.numH_mm.Value;
                // d is read only for the H–d coherence warnings; the horizontal S itself depends
                // on H, T and K.
                double d = (double)this.numResolucao_d_mm.Value;
                double tESPE = (double)this.numT_ESPE_ms.Value;
                double tControle = (double)this.numT_Controle_ms.Value;
                double tMecanico = (double)this.numT_Mecanico_ms.Value;
                double tOutros = (double)this.numT_Outros_ms.Value;
                
                // ✅ VALIDAÇÕES OBRIGATÓRIAS LOGO APÓS LEITURA
                /*
                 * NOTA: Altura simples H permite qualquer valor > 0 e ≤ 875
                 * A regra (H - 15d) ≤ 850 aplica-se apenas ao dmax CALCULADO por H,
                 * não como limite obrigatório da entrada H
                 */
                if (H <= 0)
                {
                    this.errorProvider.SetError(this.numH_mm, "Altura H deve ser maior que zero");
                    this.txtS_mm.Text = "";
                    AtualizarStatusBar($"❌ Altura H inválida: deve ser > 0mm", DateTime.Now);
                    return;
                }
                
                // 1200 − 0.4 × 875 = 850, so at 875 mm the first term of C reaches the 850 floor.
                // Larger H values are rejected here even though the field accepts up to 2000.
                if (H > 875)  // Permitir H ≤ 875mm (limite matemático: C = 1200-0.4×875 = 850)
                {
                    this.errorProvider.SetError(this.numH_mm, $"Altura H não pode exceder {875}mm");
                    this.txtS_mm.Text = "";
                    AtualizarStatusBar($"❌ Altura H inválida: máximo {875}mm (limite matemático da fórmula C = max(1200-0.4×H, 850))", DateTime.Now);
                    return;
                }
                
                // Validação de entradas zeradas
                double tSec = Iso13855Horizontal.ConverterTemposParaSegundos(tESPE, tControle, tMecanico, tOutros);
                // Converts the sum of the four ms values to seconds; the history line below writes
                // this as their sum divided by 1000. For example, 30 + 0 + 250 + 0 = 280 ms gives
                // 0.280 s. All-zero times, as after clearing, stop here with the mark on the ESPE
                // field.
                if (tSec <= 0)
                {
                    this.errorProvider.SetError(this.numT_ESPE_ms, "Tempo total deve ser maior que zero");
                    this.txtS_mm.Text = "";
                    AtualizarStatusBar($"❌ Tempo inválido: T = {tSec:F3}s (deve ser > 0s). Verifique os tempos de resposta", DateTime.Now);
                    return;
                }
                
                if (d <= 0)
                {
                    this.errorProvider.SetError(this.numResolucao_d_mm, "Resolução d deve ser maior que zero");
                    this.txtS_mm.Text = "";
                    AtualizarStatusBar($"❌ Resolução inválida: d = {d:F0}mm (deve ser > 0mm)", DateTime.Now);
                    return;
                }
                
                // Seleciona K automaticamente com base na aproximação
                double K;
                try
                {
                    // The true flag asks SelecionarK for the automatic K of the approach text, and
                    // the manual value string is passed empty. An ArgumentException is shown on
                    // the approach combo and ends the pass.
                    K = Iso13855Horizontal.SelecionarK(true, "", this.cmbAproximacao.Text);
                }
                catch (ArgumentException argEx)
                {
                    this.errorProvider.SetError(this.cmbAproximacao, argEx.Message);
                    this.txtS_mm.Text = "";
                    AtualizarStatusBar($"❌ K inválido: {argEx.Message}", DateTime.Now);
                    return;
                }
                
                // Calcula C e S
                double C = Iso13855Horizontal.CalcularC(H);
                // S is computed from K, T and H, not from the C on the line above, so the two
                // helpers must agree for the C shown in the texts to add up. The texts describe C
                // as max(1200 − 0.4·H, 850) and S as K·T + C. For example, H = 500 mm, T = 0.2 s
                // and K = 1600 mm/s give C = 1000 and S = 320 + 1000 = 1320 mm.
                double S = Iso13855Horizontal.CalcularS(K, tSec, H);
                // Stored for the export and the vertical memorial, which read K, C and S from here
                // rather than recomputing. It is set only after every check passed, so a failed
                // pass leaves the previous calculation's values in place.
                _ultimoCalculo = (K, C, S);
                
                // Exibe resultado (sempre calculado com regra correta)
                this.txtS_mm.Text = S.ToString("F0");
                // LightBlue marks a fresh result. Every early return above empties the text but
                // leaves the color as it was.
                this.txtS_mm.ReadOnly = true;
                this.txtS_mm.BackColor = Color.LightBlue;
                
                // Avisos operacionais (livre-area H ≤ 300mm)
                bool riscoPorBaixo = H > EXEMPLO_FEIXE_INF;
                // Both flags are warnings only, since S is already displayed. H above the 300 mm
                // threshold flags possible access underneath, and ValidarRelacaoHd decides whether
                // H and d fit together.
                bool incoerenciaHd = !Iso13855Horizontal.ValidarRelacaoHd(H, d);
                
                // Histórico sempre registra cálculo (H válido ≤ 875)
                // dmax pode ser 0, mas não deixamos de registrar - informamos como aviso
                string entrada = $"ENTRADAS:\n" +
                    $"• H = {H:F0}mm (altura zona detecção)\n" +
                    $"• d = {d:F0}mm (resolução)\n" +
                    $"• T_ESPE = {tESPE:F0}ms\n" +
                    $"• T_Controle = {tControle:F0}ms\n" +
                    $"• T_Mecanico = {tMecanico:F0}ms\n" +
                    $"• T_Outros = {tOutros:F0}ms\n" +
                    $"• K = {K:F0}mm/s ({GetKSource()})\n\n" +
                    $"CÁLCULOS:\n" +
                    $"• T_total = ({tESPE}+{tControle}+{tMecanico}+{tOutros})/1000 = {tSec:F3}s\n" +
                    $"• C = max(1200-0.4×H, 850) = max(1200-0.4×{H:F0}, 850) = max({1200.0 - 0.4*H:F0}, 850) = {C:F0}mm\n" +
                    $"• S = K×T + C = {K:F0}×{tSec:F3} + {C:F0} = {K*tSec:F0} + {C:F0} = {S:F0}mm\n\n" +
                    $"RESULTADO: S = {S:F0}mm";

                // Appends one warning line per flag. The bracketed numbers are reference tags that
                // also appear in the memorial text.
                if (riscoPorBaixo)
                        entrada += $"\n⚠️ ALERTA: H > 300mm - Risco de acesso por baixo [2]";

                if (incoerenciaHd)
                        entrada += $"\n⚠️ ALERTA: Incoerência H-d - Verificar H = 15(d-50) [3]";

                AdicionarAoHistorico("Cálculo completo ISO 13855 Horizontal", entrada);
                
                // Gera memorial técnico detalhado
                string memorial = GerarMemorialCalculoHorizontal(H, d, K, tSec, C, S, riscoPorBaixo, incoerenciaHd);
                // The memorial is only logged here. The dialog and the export regenerate it
                // through GerarMemorialCalculoCompleto.
                Gestao.Logging.LogHelper.Info($"Memorial de cálculo gerado:\n{memorial}");
                
                // Valida avisos de segurança e atualiza título/labels
                string horizResumo = VerificarAvisosSegurancaComStatus(H, d, K, C, tSec);
                
                // Atualiza resumo na label (status bar)
                AtualizarStatusBar($"✅ Horizontal: {horizResumo}", DateTime.Now);
                
                LogHelper.Info($"Cálculo horizontal: H={H:F0}mm, K={K:F0}mm/s, T={tSec:F3}s, C={C:F0}mm, S={S:F0}mm");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro no cálculo horizontal", ex);
                this.txtS_mm.Text = "";
                AtualizarStatusBar($"❌ Erro: {ex.Message}", DateTime.Now);
                // The validation failures above only mark fields, but an unexpected exception
                // opens a modal message box. Since this runs from the change handlers, that box
                // can appear in the middle of editing.
                MessageBox.Show($"Erro no cálculo horizontal: {ex.Message}", "Erro", 
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Valida avisos de segurança e retorna com status para AtualizarStatusBar
        /// </summary>
        private string VerificarAvisosSegurancaComStatus(double H, double d, double K, double C, double T_sec)
        {
            // Builds the horizontal status summary: K, C, T and the approach joined with ', ',
            // then each warning prefixed by ' | '. For H = 400 mm with a coherent d and K = 1600,
            // the info part is followed by two warnings, since 400 exceeds both the 300 mm and the
            // 200 mm thresholds. It also recolors numH_mm and numResolucao_d_mm, overriding the
            // colors AtualizarEstadoControles set earlier in the pass. On an exception it returns
            // 'Erro: ' plus the message.
            try
            {
                var avisos = new System.Collections.Generic.List<string>();
                var textosInfo = new System.Collections.Generic.List<string>();
                
                textosInfo.Add($"K={K:F0}mm/s");
                textosInfo.Add($"C={C:F0}mm");
                textosInfo.Add($"T={T_sec:F3}s");
                
                // Aviso se H > 300mm
                if (H > EXEMPLO_FEIXE_INF)  // 300.0
                {
                    avisos.Add($"⚠️ H={H:F0}mm > {EXEMPLO_FEIXE_INF:F0}mm: risco de acesso por baixo [2]");
                    // Yellow highlights H over 300 mm, and the else branch restores Window, so the
                    // color follows the current value on every pass.
                    this.numH_mm.BackColor = Color.Yellow;
                }
                else
                {
                    this.numH_mm.BackColor = SystemColors.Window;
                }
                
                // Aviso se H > 200mm (ambiental)
                if (H > 200.0)
                {
                    // Any H above 300 also passes this 200 mm test, so a large H always carries
                    // both warnings.
                    avisos.Add($"⚠️ H={H:F0}mm > {200.0:F0}mm: considerar ambiente com crianças [2]");
                }
                
                // Valida relação H ↔ d (apenas informativo separado)
                if (!Iso13855Horizontal.ValidarRelacaoHd(H, d))
                {
                    // Computed only on a mismatch, to show the smallest H for this d and the
                    // largest d for this H from the Iso13855Horizontal helpers.
                    double Hmin = Iso13855Horizontal.CalcularHminPorD(d);
                    double dmax = Iso13855Horizontal.CalcularDmaxPorH(H);
                    avisos.Add($"⚠️ H={H:F0}mm vs d={d:F0}mm incompatível (Hmin={Hmin:F0}mm, dmax={dmax:F0}mm) [3]");
                    // This sets d's color to Yellow or Window whatever the approach, so the
                    // LightGray or LightYellow chosen by AtualizarEstadoControles does not outlast
                    // a horizontal pass.
                    this.numResolucao_d_mm.BackColor = Color.Yellow;
                }
                else
                {
                    this.numResolucao_d_mm.BackColor = SystemColors.Window;
                }
                
                // Aviso se T muito baixo
                if (T_sec < 0.05)
                {
                    // Flags totals under 0.05 s. Nothing stops such a T, since the caller rejects
                    // only T ≤ 0.
                    avisos.Add($"⚠️ T={T_sec:F3}s muito baixo - verificar se está correto");
                }
                
                // Aviso se K diferente do padrão horizontal
                if (K != 1600.0)
                {
                    // Exact floating-point comparison against 1600, so any automatic K other than
                    // exactly 1600 adds this warning.
                    avisos.Add($"⚠️ K={K:F0}mm/s manual diferente do padrão horizontal ({1600.0:F0}mm/s)");
                }

                // Adicionar info da aproximação (sempre com a mesma variável cmbAproximacao.Text)
                textosInfo.Add("K auto: " + cmbAproximacao.Text);

                // Info items are joined with ', ' and warnings with ' | ', and the two groups are
                // separated by ' | '. The vertical summary uses different separators.
                string textoStatus = string.Join(", ", textosInfo);
                if (avisos.Count > 0) {
                    return textoStatus + " | " + string.Join(" | ", avisos);
                }
                return textoStatus;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao verificar avisos de segurança", ex);
                return "Erro: " + ex.Message;
            }
        }
        
        /// <summary>
        /// Valida avisos de segurança para montagem horizontal ISO 13855
        /// </summary>
        private void VerificarAvisosSeguranca(double H, double d, double K, double C, double T_sec)
        {
            try
            {
                // Aviso se H > 300mm
                if (H > EXEMPLO_FEIXE_INF)
                {
                    this.errorProvider.SetError(this.numH_mm, 
                        $"⚠️ H > 300mm aumenta risco de acesso não detectado por baixo, aplicar medidas adicionais");
                    this.numH_mm.BackColor = Color.Yellow;
                }
                else
                {
                    this.numH_mm.BackColor = SystemColors.Window;
                }
                
                // Aviso se H > 200mm (ambiental)
                if (H > 200.0)
                {
                    this.toolTip.SetToolTip(this.numH_mm, "⚠️ Em ambientes com crianças, considerar H ≤ 200mm");
                }
                
                // Valida relação H ↔ d
                if (!Iso13855Horizontal.ValidarRelacaoHd(H, d))
                {
                    double Hmin = Iso13855Horizontal.CalcularHminPorD(d);
                    double dmax = Iso13855Horizontal.CalcularDmaxPorH(H);
                    this.errorProvider.SetError(this.numResolucao_d_mm, 
                        $"⚠️ Resolução d incompatível com H para montagem horizontal\n" +
                        $"Hmin para d={d:F0}mm: {Hmin:F0}mm\n" +
                        $"dmax para H={H:F0}mm: {dmax:F0}mm");
                    this.numResolucao_d_mm.BackColor = Color.Yellow;
                }
                else
                {
                    this.numResolucao_d_mm.BackColor = SystemColors.Window;
                }
                
                // Aviso se T muito baixo
                if (T_sec < 0.05)
                {
                    this.toolTip.SetToolTip(this.numT_ESPE_ms, "⚠️ Tempo muito baixo - verificar se está correto");
                }
                
                // Aviso se K diferente do padrão horizontal
                if (K != 1600.0)
                {
                    this.toolTip.SetToolTip(this.cmbAproximacao, 
                        $"⚠️ K={K:F0}mm/s diferente do padrão horizontal ({1600.0:F0}mm/s)");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao verificar avisos de segurança", ex);
            }
        }        
        
        private string GerarMemorialCalculoHorizontal(double H, double d, double K, double Tsec, double C, double S, bool riscoPorBaixo, bool incoerenciaHd)
        {
            // Pure text assembly from values already computed; it reads no controls, so
            // GerarMemorialHorizontal can rebuild it later from the fields. The fixed paragraphs
            // describe C and the 300 mm concern, and only the two flags add the observation
            // paragraphs below.
            string memorial = $"MEMORIAL DE CÁLCULO – ISO 13855, APROXIMAÇÃO PARALELA\n\n" +
                $"Hipótese de projeto: aproximação de corpo inteiro na montagem horizontal do ESPE.\n" +
                $"Fórmula base: S = K × T + C [2].\n" +
                $"Onde T = t1 + t2, com t1 abrangendo tempos do ESPE e do controle, e t2 o tempo de parada mecânica [2].\n" +
                $"Para montagem horizontal, adotou-se C = 1200 − 0,4H, limitado a C ≥ 850 mm [2].\n" +
                $"Limites geométricos: H ≤ 1000 mm. Para H > 300 mm a norma alerta risco de acesso não detectado por baixo da zona de detecção, recomendando medidas adicionais [2].\n" +
                $"Compatibilidade geométrica opcional: H = 15(d − 50) e d = H/15 + 50 para checar H–d [3].\n\n" +
                $"ENTRADAS MEDIDAS\n" +
                $"H = {H:F0} mm, d = {d:F0} mm, T = {Tsec:F3} s, K = {K:F0} mm/s.\n\n" +
                $"CÁLCULO\n" +
                $"C = max(1200 − 0,4·H, 850) = {C:F0} mm.\n" +
                $"S = K·T + C = {K:F0}×{Tsec:F3} + {C:F0} = {S:F0} mm.\n\n" +
                $"RESULTADO\n" +
                $"A distância mínima de segurança requerida é S = {S:F0} mm.";
            
            if (riscoPorBaixo)
            {
                memorial += $"\n\nOBSERVAÇÃO: H > 300 mm indica risco de acesso por baixo, recomenda-se barreira física adicional, segunda cortina mais baixa ou tapete sensível, a ser tratado na apreciação de risco [2].";
            }
            if (incoerenciaHd)
            {
                memorial += $"\n\nOBSERVAÇÃO: Verificar compatibilidade H–d conforme H = 15(d − 50) [3].";
            }
            
            memorial += $"\n\nBase normativa consultada: materiais técnicos com resumos e exemplos práticos alinhados à ABNT NBR ISO 13855 [2][1].";
            
            return memorial;
        }
        
        /// <summary>
        /// Retorna a fonte do K para o memorial de cálculo
        /// </summary>
        private string GetKSource()
        {
            // Used only in the horizontal history text, to say that K came from the approach
            // selection.
            return $"automático ({this.cmbAproximacao.Text})";
        }
        
        /// <summary>
        /// Monta a entrada de histórico de cálculos com timestamp
        /// </summary>
        private void AdicionarAoHistorico(string operacao, string detalhes)
        {
            try
            {
                string timestamp = DateTime.Now.ToString("HH:mm:ss");
                string entrada = $"[{timestamp}] {operacao}\n{detalhes}\n";
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao adicionar ao histórico", ex);
            }
        }

        /// <summary>
        /// Recalculo automático Iso13855Vertical
        /// </summary>
        private void RecalcularVertical()
        {
            // Vertical path. It first derives d from the approach and updates the d field's look.
            // It then validates the beams (informative only), detection capacity and T (both stop
            // the pass), and works out CRO when reach-over applies. It computes one or two results
            // through CalcularResultadoVertical, shows the first as S and stores it in
            // _ultimoCalculo. Finally it builds the history, a logged memorial and the status
            // summary. Any exception is logged, shown as a mark on the lower-beam field and in the
            // status bar, and clears S.
            try
            {
                // Clearing here also removes the beam marks that ValidarFeixesVerticais set
                // moments earlier through AtualizarEstadoControles; this method then sets its own
                // marks.
                this.errorProvider.Clear();
                
                // Lê valores da UI
                double feixeInferior = (double)this.numFeixeInferior_mm.Value;
                double feixeSuperior = (double)this.numFeixeSuperior_mm.Value;
                // resolucao is the field value on entry; the local d starts from it and is then
                // replaced according to the approach.
                double resolucao = (double)this.numResolucao_d_mm.Value;
                double tESPE = (double)this.numT_ESPE_ms.Value;
                double tControle = (double)this.numT_Controle_ms.Value;
                double tMecanico = (double)this.numT_Mecanico_ms.Value;
                double tOutros = (double)this.numT_Outros_ms.Value;
                string tipoAproximacao = this.cmbAproximacao.Text;
                
                // Resolução conforme o tipo de aproximação
                bool usarDoisValores = false;
                double d = resolucao;     // Valor principal para cálculo
                double d_segundo = 0;     // Valor secundário para comparação
                
                // Exact text comparisons against the combo items. A string matching none of the
                // three goes to the final else and is treated like a user-defined d.
                if (tipoAproximacao == "Mão/Braço")
                {
                    // Mão/Braço: forçar d = 40mm
                    d = 40.0;
                    d_segundo = 0;
                    
                    // Visual: cinza e bloquear edição
                    this.numResolucao_d_mm.BackColor = Color.LightGray;
                    this.numResolucao_d_mm.ReadOnly = true;
                    // Writing 40 into the field raises ValueChanged when it held another value,
                    // which starts one nested CalcularAutomaticamente inside this call. That
                    // nested pass finds 40 already in place, so no further nesting follows.
                    // NumericUpDown's ReadOnly blocks typing but leaves the up/down buttons
                    // active, and the next pass writes 40 back.
                    this.numResolucao_d_mm.Value = (decimal)d;
                }
                else if (tipoAproximacao == "Corpo")
                {
                    // Corpo: usar dois valores 40mm e 70mm
                    d = 40.0;           // Mostra 40mm primeiro
                    d_segundo = 70.0;   // Calcula 70mm também
                    // usarDoisValores makes the method compute a second result with d = 70 and
                    // list both in the status bar and memorial. The displayed S still comes from d
                    // = 40.
                    usarDoisValores = true;
                    
                    // Visual: cinza e bloquear edição (comparação automática)
                    this.numResolucao_d_mm.BackColor = Color.LightGray;
                    this.numResolucao_d_mm.ReadOnly = true;
                    // The field is set to its Minimum of 6, while the calculation takes the local
                    // d values 40 and 70, not the field. As in the branch above, this write can
                    // start a nested recalculation.
                    this.numResolucao_d_mm.Value = this.numResolucao_d_mm.Minimum;
                }
                else if (tipoAproximacao == "Definido pelo usuário")
                {
                    // Definido pelo usuário: usar d informado pelo usuário
                    d = (double)this.numResolucao_d_mm.Value;
                    d_segundo = 0;
                    
                    // Visual: cor amarela e permitir edição
                    this.numResolucao_d_mm.BackColor = Color.LightYellow;
                    this.numResolucao_d_mm.ReadOnly = false;
                }
                else
                {
                    // Outros cenários: usar resolução do usuário
                    d = (double)this.numResolucao_d_mm.Value;
                    d_segundo = 0;
                    
                    // Visual: cor amarela (entrada do usuário)
                    this.numResolucao_d_mm.BackColor = Color.LightYellow;
                    this.numResolucao_d_mm.ReadOnly = false;
                }
                
                // Valida alturas dos feixes (apenas informativa)
                bool feixesValidos = true;
                string justificativaFeixes = "";
                // Beam checks with the third argument false only mark fields and collect a
                // justification text; they do not stop S from being computed.
                Iso13855Vertical.ResultadoValidacaoFeixes validacaoFeixes = Iso13855Vertical.ValidarFeixes(feixeInferior, feixeSuperior, false);
                
                // Apenas para eco (não impede cálculo de S)
                if (validacaoFeixes.TemErros)
                {
                    feixesValidos = false;
                    justificativaFeixes = "ALTURAS DOS FEIXES FORA DOS LIMITES NORMAIS:\n";
                    
                    // Marks are placed by substring tests on the message texts from ValidarFeixes
                    // ('inferior' with '300', 'superior' with '900'). If those messages are
                    // reworded in Iso13855Vertical, the marks disappear while the justification
                    // text still lists the errors.
                    foreach (string erro in validacaoFeixes.Erros)
                    {
                        justificativaFeixes += $"• {erro}\n";
                        // Apenas informativo - marca erro mas não impede cálculo
                        if (erro.Contains("inferior") && erro.Contains("300"))
                            this.errorProvider.SetError(this.numFeixeInferior_mm, erro);
                        if (erro.Contains("superior") && erro.Contains("900"))
                            this.errorProvider.SetError(this.numFeixeSuperior_mm, erro);
                    }
                    
                    justificativaFeixes += $"\nCÁLCULO REALIZADO MESMO COM LIMITAÇÕES: O resultado deve ser usado com cautela e pode requerer medidas adicionais de segurança conforme apreciação de risco.";
                }
                
                // Valida capacidade de detecção (impede o cálculo em caso de erro)
                Iso13855Vertical.ResultadoValidacaoCapacidade validacaoCapacidade = Iso13855Vertical.ValidarCapacidadeDetecao(d, true);
                // Unlike the beam check, a capacity error ends the pass with S empty. With several
                // errors each SetError replaces the previous one, so only the last message stays
                // on the d field.
                if (validacaoCapacidade.TemErros)
                {
                    foreach (string erro in validacaoCapacidade.Erros)
                    {
                        this.errorProvider.SetError(this.numResolucao_d_mm, erro);
                    }
                    this.txtS_mm.Text = "";
                    AtualizarStatusBar("❌ Capacidade de detecção inválida", DateTime.Now);
                    return;
                }
                
                // Valida tempos
                double tSec = Iso13855Horizontal.ConverterTemposParaSegundos(tESPE, tControle, tMecanico, tOutros);
                // Vertical mode reuses the horizontal helper to turn the four ms values into
                // seconds.
                if (tSec <= 0)
                {
                    this.errorProvider.SetError(this.numT_ESPE_ms, "Tempo total deve ser maior que zero");
                    this.txtS_mm.Text = "";
                    AtualizarStatusBar("❌ Tempo total inválido", DateTime.Now);
                    return;
                }

                // CALCULOS PRINCIPAIS:
                // Pega valor booleano do CRO
                bool aplicarCRO = DeveAplicarCRO();            
                
                // Calcula CRO dinamicamente se necessário (ISO 13855-6.5.2)
                double CRO_mm = 0.0;
                // DeveAplicarCRO is true only with 'Vertical' positioning and the reach-over box
                // checked. Otherwise CRO stays 0 and numCRO_mm is reset to 0 below.
                if (aplicarCRO)
                {
                    double alturaZonaPerigo = (double)this.numAlturaZonaPerigo_mm.Value;
                    double alturaBordaSuperior = (double)this.numAlturaBordaSuperior_mm.Value;
                    // Reads Hh and Hps from the two height fields; CalcularCRO looks them up in
                    // TabelaCRO, interpolating between entries.
                    CRO_mm = CalcularCRO(alturaZonaPerigo, alturaBordaSuperior);
                    // -1 from CalcularCRO means a height is outside the table's range. A usable
                    // value is written into numCRO_mm for display; when it differs, that write
                    // raises ValueChanged and starts a nested CalcularAutomaticamente. A value
                    // above the field's Maximum of 2000 throws into this method's catch.
                    if (CRO_mm < 0)
                    {
                        this.errorProvider.SetError(this.numAlturaBordaSuperior_mm, "Informe Hh (0 a 2600mm) e Hps (900 a 2600mm) da Tabela A.1 para o alcance por cima");
                        this.txtS_mm.Text = "";
                        AtualizarStatusBar("❌ Alturas fora da Tabela A.1", DateTime.Now);
                        return;
                    }
                    
                    // ✅ Atualizar campo CRO com valor calculado (exibição)
                    this.numCRO_mm.Value = (decimal)CRO_mm;
                }
                else
                {
                    // ✅ Limpar campo CRO quando não aplicável
                    this.numCRO_mm.Value = 0;
                }
                
                // Calcula S principal com base no tipo de detecção
                ResultadoCalculoVertical resultadoPrincipal = CalcularResultadoVertical(
                    d, tSec, aplicarCRO, CRO_mm);
                
                // Calcula segundo valor (70mm) se for cenário de corpo
                ResultadoCalculoVertical resultadoComparacao = new ResultadoCalculoVertical();
                // The second result is computed only for 'Corpo'. Otherwise resultadoComparacao
                // stays a default instance whose S of 0 makes the comparison code, here and in the
                // memorial, skip it.
                if (usarDoisValores && d_segundo > 0)
                {
                    resultadoComparacao = CalcularResultadoVertical(
                        d_segundo, tSec, aplicarCRO, CRO_mm);
                }
                
                // Decide qual resultado usar para o campo OUT-01
                double S = resultadoPrincipal.S;
                double K = resultadoPrincipal.K;
                double C = resultadoPrincipal.C;
                // Only the first result (d = 40 for 'Corpo') goes to _ultimoCalculo and the result
                // box. The memorial's final line reports the larger of the two results instead.
                _ultimoCalculo = (K, C, S);
                Iso13855Vertical.TipoCalculoVertical tipoCalculo = resultadoPrincipal.TipoCalculo;
                
                // Exibe resultado
                this.txtS_mm.Text = S.ToString("F0");
                this.txtS_mm.ReadOnly = true;
                this.txtS_mm.BackColor = Color.LightBlue;
                
                // Registra no histórico
                string entrada = $"ENTRADAS:\n" +
                    $"• Feixe inferior = {feixeInferior:F0}mm\n" +
                    $"• Feixe superior = {feixeSuperior:F0}mm\n" +
                    $"• d = {d:F0}mm (capacidade detecção)\n" +
                    $"• T_ESPE = {tESPE:F0}ms\n" +
                    $"• T_Controle = {tControle:F0}ms\n" +
                    $"• T_Mecanico = {tMecanico:F0}ms\n" +
                    $"• T_Outros = {tOutros:F0}ms\n" +
                    $"• Tipo = {tipoCalculo}\n\n" +
                    $"CÁLCULOS:\n" +
                    $"• T_total = ({tESPE}+{tControle}+{tMecanico}+{tOutros})/1000 = {tSec:F3}s\n" +
                    $"• K = {K:F0}mm/s\n" +
                    $"• C = {C:F0}mm\n" +
                    $"• S = K×T + C = {K:F0}×{tSec:F3} + {C:F0} = {K*tSec:F0} + {C:F0} = {S:F0}mm\n\n" +
                    $"RESULTADO: S = {S:F0}mm";
                
                // Valida alturas dos feixes
                Iso13855Vertical.ResultadoValidacaoFeixes resultadoFeixes = Iso13855Vertical.ValidarFeixes(feixeInferior, feixeSuperior, false);
                // Repeats both validations to collect their warnings for the history and memorial.
                // The capacity check with the same d already passed above.
                Iso13855Vertical.ResultadoValidacaoCapacidade resultadoCapacidade = Iso13855Vertical.ValidarCapacidadeDetecao(d, true);
                
                // Adiciona resultados das validações ao histórico
                if (resultadoFeixes.TemAvisos)
                {
                    foreach (string aviso in resultadoFeixes.Avisos)
                    {
                        entrada += $"\n⚠️ AVISO: {aviso}";
                    }
                }
                
                if (resultadoCapacidade.TemAvisos)
                {
                    foreach (string aviso in resultadoCapacidade.Avisos)
                    {
                        entrada += $"\n⚠️ AVISO: {aviso}";
                    }
                }
                
                AdicionarAoHistorico("Cálculo completo ISO 13855 Vertical", entrada);
                
                // Gera memorial detalhado usando valores dos resultados principais
                string memorialNaoConformidades = GerarMemorialCalculoVertical(
                    feixeInferior, feixeSuperior, d, K, tSec, C, S, tipoCalculo,
                    resultadoFeixes, resultadoCapacidade, aplicarCRO, CRO_mm, feixesValidos, justificativaFeixes,
                    tipoAproximacao, resultadoPrincipal, resultadoComparacao, usarDoisValores);
                    
                // The memorial is only logged. The Calcular dialog regenerates its own text
                // through GerarMemorialVertical.
                Gestao.Logging.LogHelper.Info($"Memorial de cálculo vertical gerado:\n{memorialNaoConformidades}");
                
                // Valida avisos de segurança vertical
                string memorialCalculo = VerificarAvisosSegurancaVertical(
                    feixeInferior, feixeSuperior, d, K, C, tSec, tipoCalculo);
                
                // Se há dois valores de resolução, adicionar comparação
                if (usarDoisValores && resultadoComparacao.S > 0) {
                    // Absolute difference: 1100 mm at d = 40 and 1250 mm at d = 70 append
                    // 'Δ150mm'. The memorial uses the signed S₂ − S₁ instead.
                    double diferenca = Math.Abs(resultadoComparacao.S - resultadoPrincipal.S);
                    memorialCalculo += $" | Comparação: d=40mm→{resultadoPrincipal.S:F0}mm, d=70mm→{resultadoComparacao.S:F0}mm (Δ{diferenca:F0}mm)";
                }
                
                // Atualiza resumo na label (status bar) - versão final
                AtualizarStatusBar($"✅ Vertical ({tipoAproximacao}): {memorialCalculo}", DateTime.Now);
            }
            catch (Exception ex)
            {
                // Any exception, wherever it came from, is marked on the lower-beam field.
                LogHelper.Error("Erro no cálculo vertical", ex);
                
                // Marca o erro no campo do feixe inferior
                errorProvider.SetError(numFeixeInferior_mm, ex.Message);
                this.txtS_mm.Text = "";
                AtualizarStatusBar($"❌ Erro no cálculo: {ex.Message}", DateTime.Now);
            }
        }

        /// <summary>
        /// Gera memorial de cálculo detalhado para vertical ISO 13855
        /// </summary>
        private string GerarMemorialCalculoVertical(double feixeInferior, double feixeSuperior, double d, double K, double Tsec, double C, double S,
            Iso13855Vertical.TipoCalculoVertical tipoCalculo, Iso13855Vertical.ResultadoValidacaoFeixes validacaoFeixes,
            Iso13855Vertical.ResultadoValidacaoCapacidade validacaoCapacidade, bool aplicarCRO, double CRO_mm, bool feixesValidos,
            string justificativaFeixes, string tipoAproximacao, ResultadoCalculoVertical resultadoPrincipal,
            ResultadoCalculoVertical resultadoComparacao, bool calcularComparacao)
        {
            // Builds the vertical memorial from computed values and the two validation results;
            // only the reach-over section reads controls, the two height fields. Sections follow a
            // fixed order: approach, beam type, reach-over, beam-limit justification, beam
            // heights, capacity, the formula for the calculation type, the optional 40/70
            // comparison, the final S, then technical observations. When the comparison is
            // present, S becomes the larger result before the final line, so the memorial can
            // report a different S than the result box.
            string memorial = "MEMORIAL DE CÁLCULO – ISO 13855, MONTAGEM VERTICAL\n\n" +
                "Hipótese de projeto: detecção de acesso de corpo inteiro na montagem vertical do ESPE.\n" +
                "Fórmula base: S = (K × T) + C [6.2.3][6.2.4][6.2.6].\n" +
                "Onde T = t1 + t2, com t1 abrangendo tempos do ESPE e do controle, e t2 o tempo de parada mecânica.\n\n" +
                "TIPO DE APROXIMAÇÃO:\n" +
                "• " + tipoAproximacao;
            
            // Considerações específicas da aproximação
            if (tipoAproximacao == "Mão/Braço")
            {
                memorial += "\n\nCONSIDERAÇÃO ESPECÍFICA PARA MÃO/BRAÇO:\n" +
                    "• Resolução fixada em d = 40mm conforme ISO 13855 [6.2.3]\n" +
                    "• Esta resolução garante detecção adequada de partes do corpo (mão/braço)\n" +
                    "• Campo de resolução destacado em azul para indicar valor automático";
            }
            else if (tipoAproximacao == "Corpo")
            {
                memorial += "\n\nCONSIDERAÇÃO ESPECÍFICA PARA CORPO INTEIRO:\n" +
                    "• Cálculo realizado com duas resoluções para comparação:\n" +
                    "  - d = 40mm (detecção de partes do corpo)\n" +
                    "  - d = 70mm (detecção de corpo inteiro)\n" +
                    "• Esta comparação permite avaliar a diferença de distância de segurança";
            }
            else if (tipoAproximacao == "Definido pelo usuário")
            {
                memorial += $"\n\nCONSIDERAÇÃO ESPECÍFICA PARA DEFINIDO PELO USUÁRIO:\n" +
                    $"• Resolução definida pelo usuário: d = {d:F0}mm\n" +
                    $"• Campo de resolução destacado em amarelo para indicar que é editável\n" +
                    $"• O usuário deve garantir que a resolução seja adequada para o tipo de detecção pretendida\n" +
                    $"• Recomenda-se verificar se d ≤ 40mm para detecção de mão/braço ou 40mm < d ≤ 70mm para corpo inteiro";
            }
            
            memorial += $"\n\nTIPO DE FEIXE:\n• {tipoCalculo}";
            
            // Contorno por cima (CRO)
            if (aplicarCRO)
            {
                // These heights are read from the fields when the text is built, not passed in. A
                // memorial rebuilt after the heights were edited shows the new heights next to the
                // CRO value the caller passed.
                double alturaZonaPerigo = (double)this.numAlturaZonaPerigo_mm.Value;
                double alturaBordaSuperior = (double)this.numAlturaBordaSuperior_mm.Value;
                memorial += $"\n\nCONSIDERAÇÃO DE CONTORNO POR CIMA [6.5.2]:\n" +
                    $"• Aplicação de CRO devido ao risco de acesso por cima da zona de detecção\n" +
                    $"• Altura da zona de perigo (Hh) = {alturaZonaPerigo:F0}mm\n" +
                    $"• Altura da borda superior (Hps) = {alturaBordaSuperior:F0}mm\n" +
                    $"• CRO consultado na Tabela 1 = {CRO_mm:F0}mm\n" +
                    $"• Estrutura de proteção: NÃO (controle não implementado)";
            }
            else
            {
                memorial += "\n\nCONSIDERAÇÃO DE CONTORNO POR CIMA [6.5.2]:\n" +
                    "• CRO não aplicado: Sem risco de acesso por cima";
            }
            
            // Feixes fora dos limites
            if (!feixesValidos && !string.IsNullOrEmpty(justificativaFeixes))
            {
                // Appended only when ValidarFeixes reported errors and RecalcularVertical built a
                // justification. GerarMemorialVertical passes true and an empty text, so a rebuilt
                // memorial has no such section.
                memorial += "\n\n⚠️ OBSERVAÇÃO IMPORTANTE - FEIXES FORA DOS LIMITES:\n" + justificativaFeixes +
                    "\n\nIMPLICAÇÕES TÉCNICAS:\n" +
                    "O cálculo de S foi realizado mesmo com feixes fora dos limites normativos para fins de análise. \n" +
                    "Porém, a instalação atual apresenta não conformidades que devem ser corrigidas antes da operação.\n\n" +
                    "RECOMENDAÇÕES:\n" +
                    "• Revisar a geometria da instalação conforme as observações técnicas acima\n" +
                    "• Implementar as medidas de correção sugeridas\n" +
                    "• Recalcular S após as correções\n" +
                    "• Validar in loco a conformidade final";
            }
            
            // Alturas dos feixes
            if (tipoCalculo == Iso13855Vertical.TipoCalculoVertical.FeixeUnico)
            {
                // The single-beam text reports the lower-beam field as the beam height.
                memorial += $"\n\nALTURA DO FEIXE ÚNICO [6.2.6]:\n" +
                    $"• Altura = {feixeInferior:F0}mm\n" +
                    $"• Consideração: Feixe único usado paralelamente ao solo, interrompido pelo corpo na posição vertical";
            }
            else
            {
                // The 300 mm and 900 mm limits are written next to the beam heights only for
                // 'Corpo'; other approaches get a note that no specific limit applies.
                bool corpoInteiro = tipoAproximacao == "Corpo";
                string limiteInferior = corpoInteiro ? "(limite: ≤ 300mm para impedir acesso por baixo)" : "(sem limite específico para mão/braço)";
                string limiteSuperior = corpoInteiro ? "(limite: ≥ 900mm para impedir acesso por cima)" : "(sem limite específico para mão/braço)";
                memorial += $"\n\nALTURAS DOS FEIXES MÚLTIPLOS [6.2.2]:\n" +
                    $"• Feixe inferior = {feixeInferior:F0}mm {limiteInferior}\n" +
                    $"• Feixe superior = {feixeSuperior:F0}mm {limiteSuperior}";
            }
            
            memorial += $"\n\nCAPACIDADE DE DETECÇÃO:\n• d = {d:F0}mm\n• Tipo de cálculo: {tipoCalculo}";
            
            // Cálculo conforme o tipo
            switch (tipoCalculo)
            {
                // Formula text per calculation type. The 'd − 14' step is printed from d while C
                // is the value passed in, so the printed steps match only when the vertical
                // helpers compute C the same way.
                case Iso13855Vertical.TipoCalculoVertical.DispositivoPequeno:
                    memorial += $"\n\nCÁLCULO PARA DISPOSITIVOS COM d ≤ 40mm [6.2.3]:\n" +
                        $"C = 8(d - 14) = 8({d:F0} - 14) = 8×{d - 14.0:F0} = {C:F0}mm\n" +
                        $"S = (K × T) + C = ({K:F0} × {Tsec:F3}) + {C:F0} = {K * Tsec:F0} + {C:F0} = {S:F0}mm";
                    break;
                    
                case Iso13855Vertical.TipoCalculoVertical.DispositivoGrande:
                    memorial += $"\n\nCÁLCULO PARA DISPOSITIVOS COM 40mm < d ≤ 70mm [6.2.4]:\n" +
                        $"C = 850mm (alcance-padrão do braço)\n" +
                        $"S = (K × T) + C = ({K:F0} × {Tsec:F3}) + {C:F0} = {K * Tsec:F0} + {C:F0} = {S:F0}mm";
                    break;
                    
                case Iso13855Vertical.TipoCalculoVertical.FeixeUnico:
                    // Labels access from above when C is exactly 1200, the value
                    // CalcularResultadoVertical uses for a single beam with reach-over checked,
                    // and from below otherwise.
                    string tipoAcesso = C == 1200.0 ? "(acesso por cima)" : "(acesso por baixo)";
                    memorial += $"\n\nCÁLCULO PARA FEIXE ÚNICO [6.2.6]:\n" +
                        $"C = {C:F0}mm {tipoAcesso}\n" +
                        $"S = (K × T) + C = ({K:F0} × {Tsec:F3}) + {C:F0} = {K * Tsec:F0} + {C:F0} = {S:F0}mm";
                    break;
            }
            
            // Comparação entre resoluções (corpo inteiro)
            if (calcularComparacao && resultadoComparacao.S > 0)
            {
                // Both figures use S₁ from d = 40 as the reference. S₁ = 1000 and S₂ = 1200 give a
                // difference of 200 mm and a 'reduction' of −20.0 %. The percentage is positive
                // only when the d = 70 result is smaller.
                double diferenca = resultadoComparacao.S - resultadoPrincipal.S;
                double percentualReducao = (resultadoPrincipal.S - resultadoComparacao.S) / resultadoPrincipal.S * 100.0;
                memorial += $"\n\nCOMPARAÇÃO DE RESULTADOS PARA CORPO INTEIRO:\n\n" +
                    $"RESULTADO COM d = 40mm (detecção de partes do corpo):\n" +
                    $"• Tipo: {resultadoPrincipal.TipoCalculo}\n" +
                    $"• K = {resultadoPrincipal.K:F0}mm/s\n" +
                    $"• C = {resultadoPrincipal.C:F0}mm\n" +
                    $"• S₁ = {resultadoPrincipal.S:F0}mm\n\n" +
                    $"RESULTADO COM d = 70mm (detecção de corpo inteiro):\n" +
                    $"• Tipo: {resultadoComparacao.TipoCalculo}\n" +
                    $"• K = {resultadoComparacao.K:F0}mm/s\n" +
                    $"• C = {resultadoComparacao.C:F0}mm\n" +
                    $"• S₂ = {resultadoComparacao.S:F0}mm\n\n" +
                    $"ANÁLISE COMPARATIVA:\n" +
                    $"• Diferença: S₂ - S₁ = {diferenca:F0}mm\n" +
                    $"• Percentual de redução: {percentualReducao:F1}%\n" +
                    $"• Recomendação: Para aplicações onde apenas detecção de corpo inteiro é necessária, \n" +
                    $"  usar d = 70mm resulta em distância de segurança menor, otimizando o layout da máquina.";
                
                // The final S reported below is the larger of the two results, the more demanding
                // distance.
                S = Math.Max(resultadoPrincipal.S, resultadoComparacao.S);
            }
            
            memorial += $"\n\nRESULTADO FINAL\nA distância mínima de segurança requerida é S = {S:F0}mm.";
            
            // Observações técnicas
            if (validacaoFeixes.TemAvisos || validacaoCapacidade.TemAvisos)
            {
                memorial += "\n\n⚠️ OBSERVAÇÕES TÉCNICAS IMPORTANTES:";
                
                if (validacaoCapacidade.TemAvisos)
                {
                    foreach (string aviso in validacaoCapacidade.Avisos)
                    {
                        // Warnings are matched by substrings of the texts returned by
                        // Iso13855Vertical ('d > 70 mm', 'Feixe inferior > 300 mm', 'Feixe
                        // superior < 900 mm'). Matching ones are replaced by a long explanation,
                        // and the rest are appended unchanged.
                        if (aviso.Contains("d > 70 mm"))
                        {
                            memorial += "\n\n1) RESOLUÇÃO DO ESPE ACIMA DO LIMITE (d > 70 mm)\n\n" +
                                "JUSTIFICATIVA TÉCNICA:\n" +
                                "Dispositivos com d > 70 mm ficam fora do escopo de aplicação indicado para detecção segura em vertical.\n" +
                                "A norma considera d ≤ 40 mm para mão/braço e 40 < d ≤ 70 mm para corpo inteiro. Acima de 70 mm não há \n" +
                                "garantia de detecção confiável nem de membro nem de tronco, risco de passagem entre feixes ou não detecção.\n\n" +
                                "CONSEQUÊNCIA:\n" +
                                "Cálculo de S deixa de ser suficiente por si só, pois a capacidade de detecção é inadequada para o risco.\n\n" +
                                "O QUE FAZER PARA CONTORNAR:\n" +
                                "• Trocar o ESPE por cortina com d adequado ao modo de detecção pretendido:\n" +
                                "  - Mão/braço: adote d ≤ 40 mm\n" +
                                "  - Corpo inteiro: adote 40 < d ≤ 70 mm\n" +
                                "• Se a troca imediata não for possível, complementar com medidas técnicas equivalentes:\n" +
                                "  - Resguardo fixo reduzindo aberturas\n" +
                                "  - Comando bimanual onde couber\n" +
                                "  - Tapetes sensíveis e zonas de exclusão\n" +
                                "  - Aumentar S e, quando aplicável, considerar CRO por alcance por cima\n" +
                                "• Registrar em APR que d > 70 mm é não conforme para a função pretendida, com plano e prazo de correção.";
                        }
                        else
                        {
                            memorial += "\n• " + aviso;
                        }
                    }
                }
                
                if (validacaoFeixes.TemAvisos)
                {
                    foreach (string aviso in validacaoFeixes.Avisos)
                    {
                        if (aviso.Contains("Feixe inferior > 300 mm"))
                        {
                            memorial += "\n\n2) FEIXE INFERIOR > 300 mm (VERTICAL CORPO INTEIRO)\n\n" +
                                "JUSTIFICATIVA TÉCNICA:\n" +
                                "Para vertical com acesso de corpo inteiro, o feixe inferior deve estar ≤ 300 mm do piso, para impedir \n" +
                                "acesso por baixo. Se ficar > 300 mm, existe risco de passagem por baixo sem detecção rastejando ou \n" +
                                "usando apoios, logo não conformidade.\n\n" +
                                "IMPORTANTE: Este limite (<= 300mm) aplica-se APENAS para \"Corpo Inteiro\". Para \"Mao/Braco\", nao ha \n" +
                                "limite especifico de altura do feixe inferior.\n\n" +
                                "O QUE FAZER PARA CONTORNAR:\n" +
                                "- Baixar o feixe inferior para <= 300 mm\n" +
                                "- Se nao houver como baixar, aplicar medidas complementares:\n" +
                                "  - Rodape, saia, rodameio ou barreira fixa eliminando a abertura inferior\n" +
                                "  - Segundo feixe adicional mais baixo\n" +
                                "  - Tapete sensivel cobrindo a zona de aproximacao interna\n" +
                                "- Atualizar o calculo de S se houver alteracao geometrica e registrar a mitigacao no memorial.";
                        }
                        else if (aviso.Contains("Feixe superior < 900 mm"))
                        {
                            memorial += "\n\n3) FEIXE SUPERIOR < 900 mm (VERTICAL CORPO INTEIRO)\n\n" +
                                "JUSTIFICATIVA TÉCNICA:\n" +
                                "Para vertical com acesso de corpo inteiro, o feixe superior deve estar ≥ 900 mm para impedir alcance por cima.\n" +
                                "Se ficar < 900 mm, há risco de \"reach over\". O cálculo simples de S = K·T + C pode não cobrir esse contorno. \n" +
                                "Deve se considerar CRO conforme a tabela de ultrapassagem por cima ou impedir fisicamente esse alcance.\n\n" +
                                "IMPORTANTE: Este limite (>= 900mm) aplica-se APENAS para \"Corpo Inteiro\". Para \"Mao/Braco\", nao ha \n" +
                                "limite especifico de altura do feixe superior.\n\n" +
                                "O QUE FAZER PARA CONTORNAR:\n" +
                                "- Elevar o feixe superior para >= 900 mm\n" +
                                "- Se a elevacao nao for viavel, aplicar uma das opcoes:\n" +
                                "  - Estrutura de cobertura sobre a cortina, eliminando o alcance por cima, ai CRO = 0\n" +
                                "  - Manter a geometria e somar CRO no calculo, adotando S = 1600*T + CRO e implementando o novo S\n" +
                                "- Registrar a solucao adotada e repetir a validacao in loco.";
                        }
                        else
                        {
                            memorial += "\n• " + aviso;
                        }
                    }
                }
            }
            
            memorial += "\n\nBase normativa consultada: ABNT NBR ISO 13855:2019, seções 6.2.2, 6.2.3 e 6.2.4.";
            
            return memorial;
        }
        
        /// <summary>
        /// Valida avisos de segurança para vertical ISO 13855 e retorna resumo para a status bar
        /// </summary>
        private string VerificarAvisosSegurancaVertical(double feixeInferior, double feixeSuperior, double d, double K, double C, double Tsec, Iso13855Vertical.TipoCalculoVertical tipoCalculo)
        {
            // Builds the vertical status summary: K, C, T and the calculation type joined with ' |
            // ', then any warnings joined with '; '. The thresholds are the 300 mm and 900 mm
            // constants for the beams and 40 mm for d. It also recolors the two beam fields and
            // the d field, replacing the LightGray or LightYellow set earlier in the pass. For
            // 'Mão/Braço' d is 40, so the d field ends up Window-colored. Errors return a fixed
            // text.
            try
            {
                var avisos = new System.Collections.Generic.List<string>();
                var textosInfo = new System.Collections.Generic.List<string>();
                
                textosInfo.Add($"K={K:F0}mm/s");
                textosInfo.Add($"C={C:F0}mm");
                textosInfo.Add($"T={Tsec:F3}s");
                textosInfo.Add($"Tipo={tipoCalculo}");
                
                // Aviso se feixe inferior > 300mm
                if (feixeInferior > EXEMPLO_FEIXE_INF)
                {
                    // Only values strictly above 300 are flagged; 300 itself passes, as in
                    // ValidarFeixesVerticais.
                    avisos.Add($"⚠️ Feixe inferior {feixeInferior:F0}mm > {EXEMPLO_FEIXE_INF:F0}mm: risco de acesso por baixo [6.2.2]");
                    this.numFeixeInferior_mm.BackColor = Color.Yellow;
                }
                else
                {
                    this.numFeixeInferior_mm.BackColor = SystemColors.Window;
                }
                
                // Aviso se feixe superior < 900mm
                if (feixeSuperior < EXEMPLO_FEIXE_SUP)
                {
                    // Only values strictly below 900 are flagged; 900 itself passes, matching the
                    // ≥ 900 rule in ValidarFeixesVerticais.
                    avisos.Add($"⚠️ Feixe superior {feixeSuperior:F0}mm < {EXEMPLO_FEIXE_SUP:F0}mm: risco de acesso por cima [6.2.2]");
                    this.numFeixeSuperior_mm.BackColor = Color.Yellow;
                }
                else
                {
                    this.numFeixeSuperior_mm.BackColor = SystemColors.Window;
                }
                
                // Aviso se d > 40mm (não detecta mãos)
                if (d > 40.0)
                {
                    // Strictly greater, so d = 40 passes. For 'Corpo' the d passed in is 40, so
                    // the 70 mm comparison result does not raise this warning.
                    avisos.Add($"⚠️ d={d:F0}mm > 40mm: não detecta mãos [6.2.4]");
                    this.numResolucao_d_mm.BackColor = Color.Yellow;
                }
                else
                {
                    this.numResolucao_d_mm.BackColor = SystemColors.Window;
                }
                
                // Uses ' | ' between info items, unlike the ', ' of the horizontal summary.
                string textoStatus = string.Join(" | ", textosInfo);
                if (avisos.Count > 0)
                {
                    textoStatus = textoStatus + " | " + string.Join("; ", avisos);
                }
                return textoStatus;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao verificar avisos de segurança vertical", ex);
                return "Erro na verificação de avisos";
            }
        }

        /// <summary>
        /// Classes auxiliares para resultados vertical
        /// </summary>
        private class ResultadoCalculoVertical 
        { 
            /// <summary>
            /// Holds one vertical result. A new instance keeps every number at 0, which the callers
            /// read as 'no comparison result'. CalcularResultadoVertical fills all members; the
            /// memorial and status texts read S, K, C and TipoCalculo.
            /// </summary>
            public double S { get; set; } 
            public double K { get; set; } 
            public double C { get; set; } 
            public double D { get; set; } 
            public double T { get; set; } 
            public string FormulaUsada { get; set; } 
            public Iso13855Vertical.TipoCalculoVertical TipoCalculo { get; set; } 
            public bool AplicarCRO { get; set; } 
            public double CRO { get; set; } 
        }

        /// <summary>
        /// Gera memorial de cálculo conforme o posicionamento selecionado
        /// </summary>
        private string GerarMemorialCalculoCompleto()
        {
            // Rebuilds a memorial from the current fields for the dialog and the export,
            // dispatching on the positioning text just as CalcularAutomaticamente does. Errors
            // become the returned text instead of an exception, so the caller always gets a
            // non-empty string.
            try
            {
                string cenario = this.comboxPosicionamento.Text;
                
                if (cenario == "Horizontal")
                    return GerarMemorialHorizontal();
                else if (cenario == "Vertical")
                    return GerarMemorialVertical();
                else
                    return GerarMemorialGenerico();
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao gerar memorial de cálculo", ex);
                return $"Erro ao gerar memorial: {ex.Message}";
            }
        }
        
        private string GerarMemorialHorizontal()
        {
            try
            {
                // Recomputes K, C and S from the fields rather than reading _ultimoCalculo, so the
                // horizontal memorial reflects the fields even when the last pass stopped at a
                // validation. An ArgumentException from SelecionarK comes back as the 'Erro no
                // memorial horizontal' text.
                double H = (double)this.numH_mm.Value;
                double d = (double)this.numResolucao_d_mm.Value;
                double tESPE = (double)this.numT_ESPE_ms.Value;
                double tControle = (double)this.numT_Controle_ms.Value;
                double tMecanico = (double)this.numT_Mecanico_ms.Value;
                double tOutros = (double)this.numT_Outros_ms.Value;
                
                double tSec = Iso13855Horizontal.ConverterTemposParaSegundos(tESPE, tControle, tMecanico, tOutros);
                double K = Iso13855Horizontal.SelecionarK(true, "", this.cmbAproximacao.Text);
                double C = Iso13855Horizontal.CalcularC(H);
                double S = Iso13855Horizontal.CalcularS(K, tSec, H);
                
                bool riscoPorBaixo = H > EXEMPLO_FEIXE_INF;  // > 300.0mm
                bool incoerenciaHd = !Iso13855Horizontal.ValidarRelacaoHd(H, d);
                
                return GerarMemorialCalculoHorizontal(H, d, K, tSec, C, S, riscoPorBaixo, incoerenciaHd);
            }
            catch (Exception ex)
            {
                return $"Erro no memorial horizontal: {ex.Message}";
            }
        }
        
        private string GerarMemorialVertical()
        {
            try
            {
                // Rebuilds the vertical memorial from the fields plus the last stored K, C and S.
                // d is the field value, which after a vertical pass is 40 for 'Mão/Braço' and the
                // field's Minimum for 'Corpo'.
                double feixeInferior = (double)this.numFeixeInferior_mm.Value;
                double feixeSuperior = (double)this.numFeixeSuperior_mm.Value;
                double d = (double)this.numResolucao_d_mm.Value;
                double tESPE = (double)this.numT_ESPE_ms.Value;
                double tControle = (double)this.numT_Controle_ms.Value;
                double tMecanico = (double)this.numT_Mecanico_ms.Value;
                double tOutros = (double)this.numT_Outros_ms.Value;
                
                double tSec = Iso13855Horizontal.ConverterTemposParaSegundos(tESPE, tControle, tMecanico, tOutros);
                // The type is derived from the field's d, separately from the type the last
                // calculation used.
                Iso13855Vertical.TipoCalculoVertical tipoCalculo = Iso13855Vertical.DeterminarTipoCalculo(d);
                
                // K, C and S are those the last calculation used (K 1600 once S with 2000 passed
                // 500 mm, C the CRO when it applies), as the report's summary shows them.
                var (K, C, S) = _ultimoCalculo;
                
                var validacaoFeixes = Iso13855Vertical.ValidarFeixes(feixeInferior, feixeSuperior, false);
                var validacaoCapacidade = Iso13855Vertical.ValidarCapacidadeDetecao(d, true);
                
                // This rebuild passes the form's CRO choice, CRO value and approach, and no comparison.
                return GerarMemorialCalculoVertical(feixeInferior, feixeSuperior, d, K, tSec, C, S, tipoCalculo, validacaoFeixes, validacaoCapacidade, DeveAplicarCRO(), (double)this.numCRO_mm.Value, true, "", this.cmbAproximacao.Text, new ResultadoCalculoVertical(), new ResultadoCalculoVertical(), false);
            }
            catch (Exception ex)
            {
                return $"Erro no memorial vertical: {ex.Message}";
            }
        }
        
        private string GerarMemorialGenerico()
        {
            // Used for any positioning text other than 'Horizontal' or 'Vertical'. It echoes that
            // text in upper case and lists the two implemented modes.
            return $"MEMORIAL DE CÁLCULO – ISO 13855, POSICIONAMENTO {this.comboxPosicionamento.Text.ToUpper()}\n\n" +
                $"Posicionamento selecionado: {this.comboxPosicionamento.Text}\n\n" +
                $"NOTA: Este posicionamento ainda não possui implementação completa conforme ISO 13855.\n" +
                $"Para cálculos precisos, utilize:\n" +
                $"• Horizontal: Para aproximação paralela à zona de detecção\n" +
                $"• Vertical: Para detecção de acesso de corpo inteiro\n\n" +
                $"Base normativa consultada: ABNT NBR ISO 13855:2019";
        }

        // Named handlers, so the H↔d sync below can detach and re-attach them.
        private void NumH_mm_ValueChanged(object sender, EventArgs e) => CalcularDAutomatico();

        /// <summary>
        /// Runs on every d change in any mode; CalcularHAutomatico itself returns unless the
        /// positioning is 'Horizontal'.
        /// </summary>
        private void NumResolucao_d_mm_ValueChanged(object sender, EventArgs e) => CalcularHAutomatico();

        /// <summary>
        /// Cálculo automático de H baseado em d quando d muda
        /// </summary>
        private void CalcularHAutomatico()
        {
            // Horizontal only. Iso13855Horizontal.CalcularHAutomatico derives H from d, and H is
            // written into numH_mm when it differs by more than 0.1 mm. During that write
            // NumH_mm_ValueChanged stays detached, so d is not computed back. numH_mm's
            // recalculation lambda stays attached, so the write triggers a fresh
            // CalcularAutomaticamente with the new H. Exceptions are logged.
            try
            {
                if (this.comboxPosicionamento.Text != "Horizontal")
                    return;
                
                double d = (double)this.numResolucao_d_mm.Value;
                if (d <= 0)
                    return;
                
                // Calcula H usando função do Iso13855Horizontal
                double H = Iso13855Horizontal.CalcularHAutomatico(d);
                
                // Atualiza campo H
                if (Math.Abs((double)this.numH_mm.Value - H) > 0.1)
                {
                    // Detach, write and re-attach must stay in this order; re-attaching before the
                    // write would send the new H straight into CalcularDAutomatico.
                    this.numH_mm.ValueChanged -= NumH_mm_ValueChanged;
                    this.numH_mm.Value = (decimal)H;
                    this.numH_mm.ValueChanged += NumH_mm_ValueChanged;
                    
                    // Registrar no histórico
                    string detalhes = $"d = {d:F0}mm\nH = 15×(d-50) = 15×({d:F0}-50) = 15×{d-50.0:F0} = {H:F0}mm\nEquação ISO 13855 (8): H = 15×(d-50)";
                    AdicionarAoHistorico("Cálculo automático H baseado em d", detalhes);
                    
                    // Atualizar status
                    AtualizarStatusBar($"H calculado automaticamente: {H:F0}mm (baseado em d={d:F0}mm)", DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro no cálculo automático de H", ex);
            }
        }
        
        /// <summary>
        /// Cálculo automático de d baseado em H quando H muda
        /// </summary>
        private void CalcularDAutomatico()
        {
            // Mirror of CalcularHAutomatico. In horizontal mode a positive H gives d through
            // Iso13855Horizontal.CalcularDAutomatico, and d is written only when it differs by
            // more than 0.1 mm. NumResolucao_d_mm_ValueChanged is detached during the write, so H
            // is not computed again. The history text states the relation as d = H/15 + 50, so H =
            // 150 reads as d = 10 + 50 = 60 mm.
            try
            {
                if (this.comboxPosicionamento.Text != "Horizontal")
                    return;
                
                double H = (double)this.numH_mm.Value;
                if (H <= 0)
                    return;
                
                // Calcula d usando função do Iso13855Horizontal
                double d = Iso13855Horizontal.CalcularDAutomatico(H);
                
                // Atualiza campo d
                if (Math.Abs((double)this.numResolucao_d_mm.Value - d) > 0.1)
                {
                    this.numResolucao_d_mm.ValueChanged -= NumResolucao_d_mm_ValueChanged;
                    this.numResolucao_d_mm.Value = (decimal)d;
                    this.numResolucao_d_mm.ValueChanged += NumResolucao_d_mm_ValueChanged;
                    
                    // Registrar no histórico
                    string detalhes = $"H = {H:F0}mm\nd = (H/15)+50 = ({H:F0}/15)+50 = {H/15.0:F1}+50 = {d:F0}mm\nEquação ISO 13855 (9): d = (H/15)+50";
                    AdicionarAoHistorico("Cálculo automático d baseado em H", detalhes);
                    
                    // Atualizar status
                    AtualizarStatusBar($"d calculado automaticamente: {d:F0}mm (baseado em H={H:F0}mm)", DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro no cálculo automático de d", ex);
            }
        }

        /// <summary>
        /// Executa testes automatizados conforme especificação técnica
        /// </summary>
        private void ExecutarTestesAutomatizados()
        {
            // Self-checks run once at start-up from ConfigurarFormulario. Each step calls the
            // Iso13855Horizontal and Iso13855Vertical helpers with fixed inputs and logs the
            // result next to an expected value. Nothing is compared in code and no control is
            // touched, so a mismatch shows only in the log. An exception is logged and does not
            // stop the form from opening.
            try
            {
                LogHelper.Info("🧪 Iniciando testes automatizados ISO 13855 Horizontal");
                
                // Teste 1: H=200mm, T=0.12s, K=1600 → S=1312
                LogHelper.Info("Teste A: H=200mm, T=0.12s, K auto");
                double C_A = Iso13855Horizontal.CalcularC(200.0);
                double S_A = Iso13855Horizontal.CalcularS(1600.0, 0.12, 200.0);
                LogHelper.Info($"Resultado: C={C_A:F0}mm, S={S_A:F0}mm (Esperado: C=1120mm, S=1312mm)");
                
                // Teste 2: H=1000mm, T=0.20s, K=1600 → S=1170  
                LogHelper.Info("Teste B: H=1000mm, T=0.20s, K=1600");
                double C_B = Iso13855Horizontal.CalcularC(1000.0);
                double S_B = Iso13855Horizontal.CalcularS(1600.0, 0.20, 1000.0);
                LogHelper.Info($"Resultado: C={C_B:F0}mm, S={S_B:F0}mm (Esperado: C=850mm, S=1170mm)");
                
                // Teste 3: H=850mm, T=0.12s, K=1600 → S=1052
                LogHelper.Info("Teste C: H=850mm, T=0.12s, K=1600");
                double C_C = Iso13855Horizontal.CalcularC(850.0);
                double S_C = Iso13855Horizontal.CalcularS(1600.0, 0.12, 850.0);
                LogHelper.Info($"Resultado: C={C_C:F0}mm, S={S_C:F0}mm (Esperado: C=860mm, S=1052mm)");
                
                // Teste 4: H=150mm, d=80mm → Incoerência
                LogHelper.Info("Teste D: H=150mm, d=80mm (incoerência proposital)");
                // Checks that H = 150 mm with d = 80 mm counts as incoherent; the log reads 'true'
                // when ValidarRelacaoHd rejects the pair.
                bool incoerencia = !Iso13855Horizontal.ValidarRelacaoHd(150.0, 80.0);
                LogHelper.Info($"Incoerência detectada: {incoerencia} (Esperado: true)");
                
                // Teste de validação H vs d
                LogHelper.Info("Teste de validação H vs d");
                double Hmin_30 = Iso13855Horizontal.CalcularHminPorD(30.0);
                double dmax_200 = Iso13855Horizontal.CalcularDmaxPorH(200.0);
                // Logs the smallest H for d = 30 mm and the largest d for H = 200 mm, the same
                // helpers that feed the H–d warnings.
                LogHelper.Info($"Hmin para d=30mm: {Hmin_30:F0}mm, dmax para H=200mm: {dmax_200:F0}mm");
                
                // Teste automático H↔d equações 8 e 9
                LogHelper.Info("Teste das equações H ↔ d");
                double d1 = 30.0;
                // Round trips d → H → d here, and H → d → H further down, return the starting
                // value when the two helpers are inverses of each other.
                double H1 = Iso13855Horizontal.CalcularHAutomatico(d1);
                double d1_calc = Iso13855Horizontal.CalcularDAutomatico(H1);
                LogHelper.Info($"d={d1}mm → H={H1:F0}mm → d={d1_calc:F0}mm");
                
                double d2 = 70.0;
                double H2 = Iso13855Horizontal.CalcularHAutomatico(d2);
                double d2_calc = Iso13855Horizontal.CalcularDAutomatico(H2);
                LogHelper.Info($"d={d2}mm → H={H2:F0}mm → d={d2_calc:F0}mm");
                
                double H3 = 200.0;
                double d3 = Iso13855Horizontal.CalcularDAutomatico(H3);
                double H3_calc = Iso13855Horizontal.CalcularHAutomatico(d3);
                LogHelper.Info($"H={H3}mm → d={d3:F0}mm → H={H3_calc:F0}mm");
                
                // Teste K manual
                LogHelper.Info("Teste de K manual");
                // Logs K for manual and automatic selection with the same approaches, so the log
                // shows how the first flag and the manual string affect SelecionarK.
                double K_manual_corpo = Iso13855Horizontal.SelecionarK(false, "1600", "Corpo");
                double K_manual_corpo_custom = Iso13855Horizontal.SelecionarK(false, "2000", "Corpo");
                double K_auto_corpo = Iso13855Horizontal.SelecionarK(true, "2000", "Corpo");
                double K_auto_mao = Iso13855Horizontal.SelecionarK(true, "1600", "Mão/Braço");
                LogHelper.Info($"K manual 1600: {K_manual_corpo:F0}mm/s, K manual 2000: {K_manual_corpo_custom:F0}mm/s");
                LogHelper.Info($"K auto corpo: {K_auto_corpo:F0}mm/s, K auto mão: {K_auto_mao:F0}mm/s");
                
                // Testes de montagem VERTICAL
                LogHelper.Info("🧪 Iniciando testes automatizados ISO 13855 Vertical");
                
                // Teste E: d=30mm → Dispositivo pequeno
                LogHelper.Info("Teste E: d=30mm, T=0.10s (dispositivo pequeno)");
                double C_E = Iso13855Vertical.CalcularC_DispositivoPequeno(30.0);
                double S_E = Iso13855Vertical.CalcularS_DispositivoPequeno(30.0, 0.10, false);
                // Esperado: 8(30‑14)=128; 2000×0,10+128=328
                LogHelper.Info($"Resultado: C={C_E:F0}mm, S={S_E:F0}mm (Esperado: C=128mm, S=2128mm)");
                
                // Teste F: d=50mm → 850mm
                LogHelper.Info("Teste F: d=50mm, T=0.15s (dispositivo grande)");
                double S_F = Iso13855Vertical.CalcularS_DispositivoGrande(0.15);
                // Esperado: 850+1600×0,15=1090
                LogHelper.Info($"Resultado: S={S_F:F0}mm (Esperado: S=1090mm)");
                
                // Teste G: Validação das alturas dos feixes
                LogHelper.Info("Teste G: Validação de feixes - feixe inferior=250mm, superior=950mm");
                // 250 mm lower and 950 mm upper lie within the 300 mm and 900 mm limits this form
                // uses elsewhere.
                var validacaoFeixes = Iso13855Vertical.ValidarFeixes(250.0, 950.0, false);
                LogHelper.Info($"Validação feixes: Erros={validacaoFeixes.TemErros}, Avisos={validacaoFeixes.TemAvisos}");
                
                // Teste H: Validação d vs método (d=60 deve avisar que não detecta mão)
                LogHelper.Info("Teste H: Validação capacidade d=60mm (não detecta mãos)");
                var validacaoCapacidade = Iso13855Vertical.ValidarCapacidadeDetecao(60.0, true);
                // Esperado: aviso pois usuário declarou detecção de mão
                LogHelper.Info($"Validação capacidade: Erros={validacaoCapacidade.TemErros}, Avisos={validacaoCapacidade.TemAvisos}");
                
                LogHelper.Info("✅ Testes automatizados concluídos");
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro nos testes automatizados", ex);
            }
        }
        
        /// <summary>
        /// Reruns the automatic calculation, then builds a memorial from the current fields and
        /// shows it modally. The status message set afterwards replaces the one the calculation
        /// wrote.
        /// </summary>
        private void BtnCalcular_Click(object sender, EventArgs e)
        {
            try
            {
                // Registrar clique no telemetria
                FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_cortina_luz", "btnCalcular", 
                    "Calcular Distância", "Iniciar cálculo de distância de segurança");
                
                // CalcularAutomaticamente catches its own errors, so the memorial is shown even
                // when this pass failed. In that case the horizontal memorial reflects the fields,
                // and the vertical one the last stored K, C and S.
                CalcularAutomaticamente();
                
                // Gera e exibe memorial de cálculo (abre em nova janela)
                string memorial = GerarMemorialCalculoCompleto();
                if (!string.IsNullOrEmpty(memorial))
                {
                    using (var frmMemorial = new FormMemorialCalculo())
                    {
                        frmMemorial.DefinirMemorial(memorial);
                        // ShowDialog(this) blocks until the memorial window closes, and the using
                        // block disposes it afterwards.
                        frmMemorial.ShowDialog(this);
                    }
                    AtualizarStatusBar("Memorial de cálculo gerado e exibido", DateTime.Now);
                }
                else
                {
                    AtualizarStatusBar("Cálculo realizado - selecione posicionamento para memorial", DateTime.Now);
                    MessageBox.Show($"Memorial não foi gerado. Verifique se selecionou um posicionamento válido.",
                                    "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Registrar erro no telemetria
                FormTelemetryManager.RegisterFormError(
                    "FormApp_nr12_cortina_luz", "Erro ao calcular distância", ex);
                
                LogHelper.Error("Erro ao calcular distância", ex);
                MessageBox.Show($"Erro no cálculo: {ex.Message}", "Erro", 
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Clears all fields through LimparTodosCampos, then sets its own status message, replacing
        /// the one that method wrote.
        /// </summary>
        private void BtnLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                // Registrar clique no telemetria
                FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_cortina_luz", "btnLimpar", 
                    "Limpar Campos", "Limpar todos os campos do formulário");
                
                LimparTodosCampos();
                AtualizarStatusBar("Campos limpos - Pronto para novo cálculo", DateTime.Now);
            }
            catch (Exception ex)
            {
                // Registrar erro no telemetria
                FormTelemetryManager.RegisterFormError(
                    "FormApp_nr12_cortina_luz", "Erro ao limpar campos", ex);
                
                LogHelper.Error("Erro ao limpar campos", ex);
            }
        }
        
        /// <summary>
        /// Builds the report data from the fields, the stored K, C, S and a freshly generated
        /// memorial, then opens a preview. It does not recalculate. K, C and S are therefore those
        /// of the last successful pass, or 0 if no pass has succeeded since the form opened.
        /// </summary>
        private void BtnExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // Registrar clique no telemetria
                FormTelemetryManager.RegisterButtonClick(
                    "FormApp_nr12_cortina_luz", "btnExportar", 
                    "Exportar Relatório", "Gerar e exportar relatório de cálculo");
                
                // Sums the four decimal values before converting and divides by 1000; 30 + 0 + 250
                // + 0 ms gives 0.28 s.
                double tTotal = (double)(numT_ESPE_ms.Value + numT_Controle_ms.Value + numT_Mecanico_ms.Value + numT_Outros_ms.Value) / 1000.0;
                
                // Cria dados para o relatório específico
                var dados = new DadosCalculoCortinaLuz
                {
                    Posicionamento = this.comboxPosicionamento.Text,
                    Aproximacao = this.cmbAproximacao.Text,
                    Resolucao = (double)this.numResolucao_d_mm.Value,
                    TempoTotal = tTotal,
                    VelocidadeK = _ultimoCalculo.K,
                    DistanciaC = _ultimoCalculo.C,
                    DistanciaS = _ultimoCalculo.S,
                    MemorialCalculo = GerarMemorialCalculoCompleto()
                };
                
                var relatorio = new RelatorioCortinaLuz();
                relatorio.DefinirDados(dados);
                ReportHelper.MostrarPreview(relatorio);
            }
            catch (Exception ex)
            {
                // Registrar erro no telemetria
                FormTelemetryManager.RegisterFormError(
                    "FormApp_nr12_cortina_luz", "Erro ao gerar relatório", ex);
                
                LogHelper.Error("Erro ao gerar relatório", ex);
                MessageBox.Show($"Erro ao gerar relatório: {ex.Message}", "Erro", 
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void TabControlCenarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AtualizarEstadoControles();
                CalcularAutomaticamente();
                
                AtualizarStatusBar($"Cenário alterado para: Vertical", DateTime.Now);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao mudar cenário", ex);
            }
        }
        
        /// <summary>
        /// Calcula resultado para montagem vertical; sempre retorna instância válida
        /// </summary>
        private ResultadoCalculoVertical CalcularResultadoVertical(double d, double T_sec, bool aplicarCRO, double CRO_mm, bool isFeixeUnico = false)
        {
            // Computes one vertical result for a given d. With CRO applied, S = 1600·T + CRO and C
            // holds the CRO, whatever the calculation type. Otherwise the type from
            // DeterminarTipoCalculo picks the formula: the small-device one, whose K comes from
            // the detailed helper, or the large-device one with K = 1600 and C = 850. Any other
            // type throws, which RecalcularVertical catches.
            ResultadoCalculoVertical resultado = new ResultadoCalculoVertical();
            
            if (isFeixeUnico)
            {
                // ✅ FEIXE ÚNICO – ISO 13855-6.2.6
                resultado.TipoCalculo = Iso13855Vertical.TipoCalculoVertical.FeixeUnico;
                
                bool alcanceCima = this.chkAlcancePorCima.Checked;
                
                if (aplicarCRO)
                {
                    // CalcularSComCRO returns 0 for T ≤ 0 or a negative CRO. In the vertical path
                    // both cases are rejected before this call.
                    resultado.S = CalcularSComCRO(T_sec, CRO_mm);
                    resultado.K = 1600;
                    resultado.C = CRO_mm;
                    resultado.FormulaUsada = $"S = (K × T) + CRO = ({resultado.K:F0} × {T_sec:F3}) + {CRO_mm:F0} = {resultado.S:F0}mm [6.5.2]";
                }
                else
                {
                    resultado.S = Iso13855Vertical.CalcularS_FeixeUnico(T_sec, alcanceCima);
                    resultado.K = 1600;
                    resultado.C = alcanceCima ? 1200 : 850;
                    resultado.FormulaUsada = $"S = (K × T) + C = ({resultado.K:F0} × {T_sec:F3}) + {resultado.C:F0} = {resultado.S:F0}mm [6.2.6]";
                }
            }
            else
            {
                resultado.TipoCalculo = Iso13855Vertical.DeterminarTipoCalculo(d);
                
                if (aplicarCRO)
                {
                    resultado.S = CalcularSComCRO(T_sec, CRO_mm);
                    resultado.K = 1600;
                    resultado.C = CRO_mm;
                    resultado.FormulaUsada = $"S = (K × T) + CRO = ({resultado.K:F0} × {T_sec:F3}) + {CRO_mm:F0} = {resultado.S:F0}mm [6.5.2]";
                }
                else
                {
                    switch (resultado.TipoCalculo)
                    {
                        case Iso13855Vertical.TipoCalculoVertical.DispositivoPequeno:
                            resultado.S = Iso13855Vertical.CalcularS_DispositivoPequeno(d, T_sec, false);
                            // S comes from one helper call and K from a second, detailed call with
                            // the same arguments, so both reflect the K the helper chooses for
                            // this d and T.
                            resultado.K = Iso13855Vertical.CalcularS_DispositivoPequenoDetalhado(d, T_sec, false).K_Usado;
                            resultado.C = Iso13855Vertical.CalcularC_DispositivoPequeno(d);
                            resultado.FormulaUsada = $"S = (K × T) + C = ({resultado.K:F0} × {T_sec:F3}) + {resultado.C:F0} = {resultado.S:F0}mm [6.2.3]";
                            break;
                            
                        case Iso13855Vertical.TipoCalculoVertical.DispositivoGrande:
                            // For 40 < d ≤ 70 the memorial gives S = 1600·T + 850; for T = 0.3 s
                            // that is 480 + 850 = 1330 mm.
                            resultado.S = Iso13855Vertical.CalcularS_DispositivoGrande(T_sec);
                            resultado.K = 1600;
                            resultado.C = 850;
                            resultado.FormulaUsada = $"S = (K × T) + C = ({resultado.K:F0} × {T_sec:F3}) + {resultado.C:F0} = {resultado.S:F0}mm [6.2.4]";
                            break;

                        default:
                            // Reached for a type other than the two device types; the exception
                            // ends the vertical pass in its catch.
                            throw new System.InvalidOperationException($"Tipo de cálculo não reconhecido: {resultado.TipoCalculo}");
                    }
                }
            }
            
            // Inputs are copied into the result after the branches, so every path returns them,
            // including the CRO paths.
            resultado.D = d;
            resultado.T = T_sec;
            resultado.AplicarCRO = aplicarCRO;
            resultado.CRO = CRO_mm;
            
            return resultado;
        }
        
        /// <summary>
        /// Calcula CRO (Response time Reduction for Overreach) conforme ISO 13855-6.5.2
        /// Usa tabela A.1 exata para valores tabelados ou interpolação linear para intermediários
        /// </summary>
        /// <param name="alturaZonaPerigo">Hh - Altura da zona de perigo (mm)</param>
        /// <param name="alturaBordaSuperior">Hps - Altura da borda superior do VSSE (mm)</param>
        /// <returns>CRO em milímetros</returns>
        private double CalcularCRO(double alturaZonaPerigo, double alturaBordaSuperior)
        {
            // Returns -1 when Hh is outside 0–2600 mm or Hps is outside 900–2600 mm, which
            // RecalcularVertical reports as an error. Inside the range it first asks TabelaCRO for
            // an exact entry using the heights truncated to whole millimetres, so 1000.9 is looked
            // up as 1000. Only if that returns -1 does it interpolate on the unrounded values. A
            // negative interpolation and any exception both yield 0, which the caller accepts as
            // CRO = 0 rather than as an error.
            try
            {
                // Validar entradas
                if (alturaZonaPerigo < 0 || alturaZonaPerigo > 2600 || 
                    alturaBordaSuperior < EXEMPLO_FEIXE_SUP || alturaBordaSuperior > 2600)
                {
                    // Inputs outside the ranges Hh 0–2600 mm and Hps 900–2600 mm are not in the
                    // table: -1 tells the caller that no CRO can be read.
                    return -1.0;
                }
                
                // Consultar tabela A.1 para valor exato
                int croExato = TabelaCRO.ConsultarCRO((int)alturaZonaPerigo, (int)alturaBordaSuperior);
                
                // Se valor exato encontrado, retornar
                if (croExato != -1)
                {
                    // Exact table values come back as whole millimetres converted to double.
                    return croExato;
                }
                
                // Caso contrário, usar interpolação linear para valores intermediários
                double croInterpolado = TabelaCRO.ConsultarCROInterpolado(alturaZonaPerigo, alturaBordaSuperior);
                
                // Validar resultado da interpolação
                if (croInterpolado < 0)
                {
                    return 0.0;
                }
                
                return croInterpolado;
            }
            catch (Exception)
            {
                return 0.0;
            }
        }
        
        /// <summary>
        /// Calcula a distância S com CRO aplicado conforme ISO 13855-6.5.2
        /// </summary>
        /// <param name="T_sec">Tempo total em segundos</param>
        /// <param name="CRO_mm">CRO calculado em milímetros</param>
        /// <returns>Distância S em milímetros</returns>
        private double CalcularSComCRO(double T_sec, double CRO_mm)
        {
            // Returns 0 instead of a distance for T ≤ 0 or a negative CRO. Otherwise S = 1600·T +
            // CRO; for example, T = 0.3 s and CRO = 700 mm give 480 + 700 = 1180 mm.
            if (T_sec <= 0 || CRO_mm < 0)
                return 0.0;
            
            // ✅ Usar velocidade 1600 mm/s (norma ISO 13855)
            // ✅ O parâmetro CRO já contém o valor calculado
            double K = 1600.0;
            double S = K * T_sec + CRO_mm;
            
            return S;
        }

        /// <summary>
        /// Determina se deve aplicar CRO baseado no contexto
        /// </summary>
        private bool DeveAplicarCRO()
        {
            // Verificar se cenário é Vertical E checkbox está marcado
            // Horizontal não deve usar CRO (não possui sentido físico)
            if (this.comboxPosicionamento.Text == "Vertical" && chkAlcancePorCima.Checked)
            {
                // Both conditions are needed. In horizontal mode the checkbox is ignored
                // (AtualizarEstadoControles also disables it there), and outside 'Vertical' the
                // checkbox alone changes nothing.
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Detecta automaticamente se o problema deve usar Equação A.4 (Tabela A.1)
        /// </summary>
        private bool DetectarNecessidadeTabelaA1()
        {
            // Reached from CalcularDistancia. Each case returns true, including the last, which
            // applies when no height is set. The result is therefore true unless reading a field
            // or logging throws, in which case it is false. The individual cases change only the
            // debug message.
            try
            {
                // Caso 1: Altura da zona de perigo especificada
                if (this.numAlturaZonaPerigo_mm.Value > 0)
                {
                    LogHelper.Debug("Detectada altura da zona de perigo - usando Tabela A.1");
                    return true;
                }
                
                // Caso 2: Altura da borda superior especificada
                if (this.numAlturaBordaSuperior_mm.Value > 0)
                {
                    LogHelper.Debug("Detectada altura da borda superior - usando Tabela A.1");
                    return true;
                }
                
                // Caso 3: Cenário de ultrapassagem (menção a alturas específicas)
                if (ProblemaMencionaUltrapassagem())
                {
                    LogHelper.Debug("Problema menciona ultrapassagem - usando Tabela A.1");
                    return true;
                }
                
                // Caso 4: demais cenários também usam a Tabela A.1
                LogHelper.Debug("Cenário vertical com alturas específicas - usando Tabela A.1");
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro na detecção automática", ex);
                return false;
            }
        }
        
        /// <summary>
        /// Verifica se o problema em referência menciona ultrapassagem
        /// </summary>
        private bool ProblemaMencionaUltrapassagem()
        {
            // Heurística: alturas fornecidas indicam ultrapassagem
            if (this.numAlturaZonaPerigo_mm.Value > 0 && this.numAlturaBordaSuperior_mm.Value > 0)
            {
                // Se ambas as alturas foram fornecidas, provavelmente é caso de ultrapassagem
                if (this.numAlturaZonaPerigo_mm.Value > this.numAlturaBordaSuperior_mm.Value)
                {
                    // Counts as reach-over when both heights are set and the hazard is higher than
                    // the upper edge; Hh = 1000 with Hps = 900 returns true here.
                    return true; // Zona de perigo acima da borda = ultrapassagem
                }
            }
            
            // Caso típico: Zona de perigo 800mm, Borda superior 200mm
            if (this.numAlturaZonaPerigo_mm.Value >= 800 && this.numAlturaBordaSuperior_mm.Value <= 200)
            {
                // Second heuristic: a hazard at 800 mm or more with an upper edge of 200 mm or
                // less, such as 800 and 200. This also holds when the edge height is left at 0.
                return true; // Cenário típico de ultrapassagem
            }
            
            return false;
        }
        
        /// <summary>
        /// Calcula especificamente o Exemplo A.4 da norma
        /// Permite forçar uso da Tabela A.1 para validação
        /// </summary>
        private void CalcularExemploA4()
        {
            try
            {
                double T = SafetyDistance.SomarT_ms(
                    (double)this.numT_ESPE_ms.Value,
                    (double)this.numT_Controle_ms.Value,
                    (double)this.numT_Mecanico_ms.Value,
                    (double)this.numT_Outros_ms.Value);
                
                string aproximacao = this.cmbAproximacao.Text;
                double d = (double)this.numResolucao_d_mm.Value;
                
                // Pega alturas dos feixes para o exemplo A.4
                double alturaBordaSuperior = (double)this.numFeixeSuperior_mm.Value;
                double alturaFeixeInferior = (double)this.numFeixeInferior_mm.Value;
                
                // Calcula K com normativo do Exemplo A.4
                double K = SafetyDistance.SelecionarK(
                    true, "", aproximacao,
                    () => EstimarS(T, aproximacao, d));
                
                // Calcula C
                double C = CalcularC();
                
                // Calcula S usando normativo do Exemplo A.4 (Tabela A.1)
                SafetyDistance.ResultadoCalculoA4 resultado = SafetyDistance.CalcularSExemploA4(
                    K, T, C, d, alturaBordaSuperior, alturaFeixeInferior);
                
                // Atualiza resultado com informação completa
                AtualizarResultadoA4(resultado, K, T, C);
                
                // Atualiza componentes de visualização
                AtualizarComponentesVisualizacao(resultado.SFinal, K, T, C);
                
                LogHelper.Info($"Cálculo A.4 realizado: S={resultado.SFinal:F1}mm, SRT={resultado.SRTFinal:F1}mm, SRO={resultado.SRO:F1}mm, CRO={resultado.CRO:F1}mm");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro no cálculo do Exemplo A.4", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Atualiza componentes com informação do Exemplo A.4
        /// </summary>
        private void AtualizarResultadoA4(SafetyDistance.ResultadoCalculoA4 resultado, double K, double T, double C)
        {
            try
            {
                this.txtS_mm.Text = $"{resultado.SFinal:F1}";
                
                // Adicionar informações detalhadas
                string info = $"S = {resultado.SFinal:F1}mm\n" +
                           $"SRT = {resultado.SRTFinal:F1}mm ({resultado.EquacaoUsada})\n" +
                           $"SRO = {resultado.SRO:F1}mm (K×T + CRO)\n" +
                           $"CRO = {resultado.CRO:F1}mm (Tabela A.1)\n" +
                           $"Regra: {resultado.RegraAplicada}";
                
                string cenario = "A.4 (Tabela A.1)";
                
                // Atualizar status bar e labels
                this.toolStripStatusLabel1.Text = $"Metodologia: {cenario} - Cálculo OK";
                this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar resultado A.4", ex);
            }
        }
        
        /// <summary>
        /// Calcula S usando equação detectada automaticamente: A.4 (Tabela A.1) ou padrão
        /// </summary>
        private void CalcularDistancia()
        {
            // General path for positioning text other than 'Horizontal' or 'Vertical'. It sums T,
            // selects K through SafetyDistance.SelecionarK with EstimarS as the estimate callback,
            // and takes C from CalcularC. When DetectarNecessidadeTabelaA1 says so, it passes the
            // hazard and upper-edge heights to CalcularSExemploA4; otherwise it computes S = K·T +
            // C and checks it with ValidarS. Both routes store K, C and S through
            // AtualizarComponentesVisualizacao. Exceptions are logged and rethrown to
            // CalcularAutomaticamente.
            try
            {
                double T = SafetyDistance.SomarT_ms(
                    (double)this.numT_ESPE_ms.Value,
                    (double)this.numT_Controle_ms.Value,
                    (double)this.numT_Mecanico_ms.Value,
                    (double)this.numT_Outros_ms.Value);
                
                string aproximacao = this.cmbAproximacao.Text;
                double d = (double)this.numResolucao_d_mm.Value;
                
                // Seleciona K (a partir do S estimado)
                double K = SafetyDistance.SelecionarK(
                    true,
                    "",
                    aproximacao,
                    () => EstimarS(T, aproximacao, d));
                
                // Calcula C
                double C = CalcularC();
                
                // Detecta se deve usar Tabela A.1
                if (DetectarNecessidadeTabelaA1())
                {
                    double alturaZonaPerigo = (double)this.numAlturaZonaPerigo_mm.Value;
                    double alturaBordaSuperior = (double)this.numAlturaBordaSuperior_mm.Value;
                    
                    // Calcula usando Equação A.4 com Tabela A.1
                    SafetyDistance.ResultadoCalculoA4 resultadoA4 = SafetyDistance.CalcularSExemploA4(
                        K, T, C, d, alturaZonaPerigo, alturaBordaSuperior);
                    
                    // Atualiza componentes com o resultado A.4
                    AtualizarResultadoA4(resultadoA4, K, T, C);
                    
                    // Atualiza visualização
                    AtualizarComponentesVisualizacao(resultadoA4.SFinal, K, T, C);
                    
                    LogHelper.Info($"Cálculo A.4 realizado: S={resultadoA4.SFinal:F1}mm, SRT={resultadoA4.SRTFinal:F1}mm, SRO={resultadoA4.SRO:F1}mm, CRO={resultadoA4.CRO:F1}mm");
                }
                else
                {
                    // Calcula S usando Equação A.3 (padrão da norma)
                    double S = SafetyDistance.CalcularS(K, T, C);
                    
                    // Valida resultado
                    bool sValido = SafetyDistance.ValidarS(S);
                    
                    // Atualiza componentes
                    AtualizarResultado(S, K, T, C, sValido);
                    AtualizarComponentesVisualizacao(S, K, T, C);
                    
                    this.toolStripStatusLabel1.Text = $"Metodologia: Padrão - S={S:F1}mm";
                    this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
                    
                    LogHelper.Info($"Cálculo padrão realizado: S={S:F1}mm, K={K:F0}mm/s, T={T:F3}s, C={C:F1}mm");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro no cálculo da distância", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Estima S para uso na função CalcularK (evita recursão)
        /// </summary>
        private double EstimarS(double T, string aproximacao, double d)
        {
            // Quick S estimate handed to SafetyDistance.SelecionarK. 'Mão/Braço' uses K = 2000 and
            // C = 8·(d − 14); any other approach uses K = 1600 and C = 850. With d = 30 and T =
            // 0.1 s that gives 200 + 128 = 328 mm for 'Mão/Braço' and 160 + 850 = 1010 mm
            // otherwise.
            try
            {
                // Estimativa rápida baseada em valores padrão
                double K_estimado = (aproximacao == "Mão/Braço") ? 2000.0 : 1600.0;
                double C_estimado = (aproximacao == "Mão/Braço") ? 8.0 * (d - 14.0) : 850.0;
                // Floors C at 0 for d below 14; the field's Minimum d = 6 would otherwise give
                // 8·(6 − 14) = −64.
                C_estimado = Math.Max(0.0, C_estimado);
                return K_estimado * T + C_estimado;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro na estimativa de S", ex);
                // Reached only if the arithmetic or the logging throws; 500 is then returned as
                // the estimate.
                return 500.0; // Fallback conservador
            }
        }
        
        /// <summary>
        /// Atualiza componentes de visualização
        /// </summary>
        private void AtualizarComponentesVisualizacao(double S, double K, double T, double C)
        {
            try
            {
                string aproximacao = this.cmbAproximacao.Text;
                double H = (double)this.numH_mm.Value;
                double feixeInferior = (double)this.numFeixeInferior_mm.Value;
                double feixeSuperior = (double)this.numFeixeSuperior_mm.Value;
                double CRO = (double)this.numCRO_mm.Value;
                bool alcanceCima = this.chkAlcancePorCima.Checked;
                // Stores K, C and S for the export and the vertical memorial; this is how the
                // CalcularDistancia route feeds _ultimoCalculo.
                _ultimoCalculo = (K, C, S);
                
                LogHelper.Debug("Componentes de visualização atualizados");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar componentes de visualização", ex);
            }
        }
        
        /// <summary>
        /// Calcula o parâmetro C (cenário vertical)
        /// </summary>
        private double CalcularC()
        {
            // The switch value is the fixed string 'tabVertical', so C comes from
            // CalcularCVertical; 850 is returned if that throws.
            try
            {
                string cenario = "tabVertical";
                switch (cenario)
                {
                    case "tabVertical":
                        return CalcularCVertical();
                    case "tabHorizontal":
                        return CalcularCHorizontal();
                    case "tabInclinada":
                        return CalcularCInclinada();
                    default:
                        return 850.0;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao calcular C", ex);
                return 850.0;
            }
        }
        
        /// <summary>
        /// C para montagem vertical conforme ISO 13855
        /// </summary>
        private double CalcularCVertical()
        {
            // Delegates to SafetyDistance.CVertical with the reach-over flag, the numCRO_mm value,
            // the approach and d. The result is 850 if any of that throws.
            try
            {
                // Cálculo delegado ao SafetyDistance
                bool alcanceCima = this.chkAlcancePorCima.Checked;
                double alturaCima = (double)this.numCRO_mm.Value;
                string aproximacao = this.cmbAproximacao.Text;
                double resolucao = (double)this.numResolucao_d_mm.Value;
                
                return SafetyDistance.CVertical(alcanceCima, alturaCima, aproximacao, resolucao);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao calcular C vertical", ex);
                return 850.0;
            }
        }
        
        /// <summary>
        /// C para montagem horizontal
        /// </summary>
        private double CalcularCHorizontal()
        {
            try
            {
                // Operador horizontal: C = max(1200–0,4·H, 850)
                double H = (double)this.numH_mm.Value;
                return SafetyDistance.CHorizontal(H);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao calcular C horizontal", ex);
                return 850.0;
            }
        }
        
        /// <summary>
        /// C para montagem inclinada - determina cenário vertical ou horizontal
        /// </summary>
        private double CalcularCInclinada()
        {
            try
            {
                // Inclinado: usa fórmula vertical ou horizontal conforme o ângulo
                string cenario = SafetyDistance.DeterminarCenarioInclinado(30.0);
                
                if (cenario == "Vertical")
                    return CalcularCVertical();
                else
                    return CalcularCHorizontal();
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao calcular C inclinada", ex);
                return 850.0;
            }
        }
        
        /// <summary>
        /// Atualiza estado dos controles com base no cenário selecionado
        /// Cenários: vertical, horizontal e inclinada
        /// </summary>
        private void AtualizarEstadoControles()
        {
            // Sets which inputs are enabled and how the d field looks, in two stages. First the
            // approach sets d's color and ReadOnly state. Then the positioning enables or disables
            // fields, overriding the first numCRO_mm setting. Horizontal enables H and disables
            // the beam and reach-over fields. 'Vertical' disables H and ties CRO and both height
            // fields to the checkbox. 'Inclinada', which must be typed into the combo, enables
            // beams and reach-over; any other text disables them. Outside horizontal mode it ends
            // by marking the beam fields through ValidarFeixesVerticais.
            try
            {
                // Campo CRO habilitado conforme alcance por cima
                this.numCRO_mm.Enabled = chkAlcancePorCima.Checked;
                
                // Atualiza campo d baseado na aproximação selecionada
                if (this.cmbAproximacao.Text == "Mão/Braço")
                {
                    // Mão/Braço: valor automático (cinza, somente leitura)
                    this.numResolucao_d_mm.BackColor = System.Drawing.Color.LightGray;
                    this.numResolucao_d_mm.ReadOnly = true;
                }
                else if (this.cmbAproximacao.Text == "Corpo")
                {
                    // Corpo: valores automáticos 40mm e 70mm (cinza, somente leitura)
                    this.numResolucao_d_mm.BackColor = System.Drawing.Color.LightGray;
                    this.numResolucao_d_mm.ReadOnly = true;
                }
                else if (this.cmbAproximacao.Text == "Definido pelo usuário")
                {
                    // Definido pelo usuário: permitir edição (amarelo - user input)
                    this.numResolucao_d_mm.BackColor = System.Drawing.Color.LightYellow;
                    this.numResolucao_d_mm.ReadOnly = false;
                }
                else
                {
                    // Outros cenários: permitir edição (amarelo - user input)
                    this.numResolucao_d_mm.BackColor = System.Drawing.Color.LightYellow;
                    this.numResolucao_d_mm.ReadOnly = false;
                }
                
                if (this.comboxPosicionamento.Text == "Horizontal")
                {
                    // Habilitar todos os campos de entrada
                    this.numH_mm.Enabled = true;
                    this.numResolucao_d_mm.Enabled = true;
                    this.numT_ESPE_ms.Enabled = true;
                    this.numT_Controle_ms.Enabled = true;
                    this.numT_Mecanico_ms.Enabled = true;
                    this.numT_Outros_ms.Enabled = true;
                    this.cmbAproximacao.Enabled = true;
                    
                    // Campos verticais ficam desabilitados
                    this.numFeixeSuperior_mm.Enabled = false;
                    this.numFeixeInferior_mm.Enabled = false;
                    this.chkAlcancePorCima.Enabled = false;
                    this.numCRO_mm.Enabled = false;
                }
                else
                {
                    // Campos compartilhados habilitados
                    this.numH_mm.Enabled = true;
                    this.numResolucao_d_mm.Enabled = true;
                    this.numT_ESPE_ms.Enabled = true;
                    this.numT_Controle_ms.Enabled = true;
                    this.numT_Mecanico_ms.Enabled = true;
                    this.numT_Outros_ms.Enabled = true;
                    this.cmbAproximacao.Enabled = true;
                    
                    if (this.comboxPosicionamento.Text == "Vertical")
                    {
                        // Verticais editáveis SEM validação de limite aqui (só no cálculo informativo)
                        this.numH_mm.Enabled = false; // Desabilitado quando Vertical
                        this.numFeixeSuperior_mm.Enabled = true;
                        this.numFeixeInferior_mm.Enabled = true;
                        this.chkAlcancePorCima.Enabled = true;
                        // CRO and both heights follow the checkbox, so unchecking reach-over greys
                        // all three. RecalcularVertical still writes numCRO_mm whether it is
                        // enabled or not.
                        this.numCRO_mm.Enabled = this.chkAlcancePorCima.Checked;
                        this.numAlturaZonaPerigo_mm.Enabled = this.chkAlcancePorCima.Checked;
                        this.numAlturaBordaSuperior_mm.Enabled = this.chkAlcancePorCima.Checked;
                        
                        // ✅ Feixes SEMPRE habilitados para vertical (informativos)
                        this.numFeixeInferior_mm.Enabled = true;
                        this.numFeixeSuperior_mm.Enabled = true;
                    }
                    else if (this.comboxPosicionamento.Text == "Inclinada")
                    {
                        // Inclinada: campos verticais editáveis
                        this.numFeixeSuperior_mm.Enabled = true;
                        this.numFeixeInferior_mm.Enabled = true;
                        this.chkAlcancePorCima.Enabled = true;
                        this.numCRO_mm.Enabled = this.chkAlcancePorCima.Checked;
                    }
                    else
                    {
                        // Demais posicionamentos: campos verticais desabilitados
                        this.numFeixeSuperior_mm.Enabled = false;
                        this.numFeixeInferior_mm.Enabled = false;
                        this.chkAlcancePorCima.Enabled = false;
                        this.numCRO_mm.Enabled = false;
                    }
                }
                
                if (this.comboxPosicionamento.Text != "Horizontal")
                {
                    ValidarFeixesVerticais();
                }
                
                LogHelper.Debug("Estado dos controles atualizado");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar estado dos controles", ex);
            }
        }
        
        /// <summary>
        /// Valida alturas dos feixes para montagem vertical conforme ISO 13855
        /// </summary>
        private void ValidarFeixesVerticais()
        {
            // Marks beam limits only for 'Corpo': the lower beam at most 300 mm and the upper at
            // least 900 mm. Every other approach clears both marks. SetError with an empty string
            // removes one control's mark without touching the others.
            try
            {
                if (this.cmbAproximacao.Text == "Corpo")
                {
                    // Regras para corpo inteiro (ISO 13855)
                    double feixeInferior = (double)this.numFeixeInferior_mm.Value;
                    double feixeSuperior = (double)this.numFeixeSuperior_mm.Value;
                    
                    bool inferiorValido = feixeInferior <= EXEMPLO_FEIXE_INF;  // ≤ 300mm
                    bool superiorValido = feixeSuperior >= EXEMPLO_FEIXE_SUP;  // ≥ 900mm
                    
                    // Marcador visual nos campos de feixe
                    if (!inferiorValido)
                    {
                        this.errorProvider.SetError(this.numFeixeInferior_mm, "Feixe inferior deve ser ≤ 300mm (corpo inteiro)");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.numFeixeInferior_mm, "");
                    }
                    
                    if (!superiorValido)
                    {
                        this.errorProvider.SetError(this.numFeixeSuperior_mm, "Feixe superior deve ser ≥ 900mm (corpo inteiro)");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.numFeixeSuperior_mm, "");
                    }
                }
                else
                {
                    // Mão/Braço não tem limites rígidos
                    this.errorProvider.SetError(this.numFeixeInferior_mm, "");
                    this.errorProvider.SetError(this.numFeixeSuperior_mm, "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro na validação dos feixes", ex);
            }
        }
        
        /// <summary>
        /// Atualiza resultado na interface
        /// </summary>
        private void AtualizarResultado(double S, double K, double T, double C, bool sValido)
        {
            // Writes S with one decimal and colors the box Yellow when ValidarS rejects it, Window
            // otherwise. The formula text from ObterFormula goes only to the debug log.
            try
            {
                this.txtS_mm.Text = $"{S:F1}";
                
                // Cor de fundo para resultado inválido
                if (!sValido)
                {
                    this.txtS_mm.BackColor = Color.Yellow;
                    AtualizarStatusBar("⚠️ Atenção: S < 100mm - Verificar configuração", DateTime.Now);
                }
                else
                {
                    this.txtS_mm.BackColor = SystemColors.Window;
                }
                
                // Obtém fórmula usada
                string cenario = "tabVertical"; // ✅ Usar tabVertical para cálculo completo
                string formula = ObterFormula(K, T, C, cenario);
                
                LogHelper.Debug($"Resultado atualizado: S={S:F1}mm, Fórmula={formula}");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar resultado", ex);
            }
        }
        
        /// <summary>
        /// Obtém a fórmula usada no cálculo baseada no posicionamento
        /// </summary>
        private string ObterFormula(double K, double T, double C, string cenario)
        {
            // Formula text for the log. 'tabVertical' with reach-over checked returns the CRO
            // form. Without reach-over, the switch falls through to the code after it, which picks
            // the 8·(d − 14) form for 'Mão/Braço' and the 850 form for any other approach. The
            // other cases return at once. Every variant ends with K·T + C computed from the
            // arguments, so it shows the sum actually used.
            try
            {
                switch (cenario)
                {
                    case "tabVertical":
                        // Verifica se já usou CRO no cálculo do C
                        if (this.chkAlcancePorCima.Checked)
                        {
                            // Usa apenas o resultado final com CRO
                            return $"S = {K:F0}·T + CRO = {K:F0}·{T:F3} + {C:F0} = {K*T + C:F1} mm";
                        }
                        break;
                        
                    case "tabHorizontal":
                        double H = (double)this.numH_mm.Value;
                        return $"S = {K:F0}·T + (1200-0,4·H) = {K:F0}·{T:F3} + (1200-0,4·{H:F0}) = {K*T + C:F1} mm";
                        
                    case "tabInclinada":
                        double alpha = 30.0; // Exemplo
                        string cenarioInclinado = SafetyDistance.DeterminarCenarioInclinado(alpha);
                        return $"S = {K:F0}·T + C (α={alpha:F0}° → {cenarioInclinado}) = {K*T + C:F1} mm";
                        
                    default:
                        return $"S = {K:F0}·T + {C:F0} = {K*T + C:F1} mm";
                }
                
                // Vertical sem alcance por cima: fórmula conforme a aproximação
                if (this.cmbAproximacao.Text == "Mão/Braço")
                {
                    // d is read from the field for the printed formula, while the total at the end
                    // uses the C argument.
                    double d = (double)this.numResolucao_d_mm.Value;
                    return $"S = {K:F0}·T + 8·(d-14) = {K:F0}·{T:F3} + 8·({d:F0}-14) = {K*T + C:F1} mm";
                }
                else
                {
                    return $"S = {K:F0}·T + 850 = {K:F0}·{T:F3} + 850 = {K*T + C:F1} mm";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao obter fórmula", ex);
                return $"S = {K:F0}·T + {C:F0} = {K*T + C:F1} mm";
            }
        }
        
        
        /// <summary>
        /// Alerta sobre proteções físicas necessárias contra zonas cegas
        /// </summary>
        private void VerificarZonasCegas()
        {
            try
            {
                // Alerta geral sobre verificação física
                MessageBox.Show("⚠️ IMPORTANTE: Verificar proteções físicas complementares para evitar acesso por baixo ou por trás da cortina de luz.", 
                              "Verificação de Zonas Cegas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao verificar zonas cegas", ex);
            }
        }
        
        /// <summary>
        /// Atualiza status bar com mensagem
        /// </summary>
        private void AtualizarStatusBar(string mensagem, DateTime dataHora)
        {
            // Writes the message to the first status item, the spring label from the designer; the
            // count check skips the write when the strip has no items.
            try
            {
                if (this.statusStrip.Items.Count >= 1)
                {
                    // Usa primeiro label como mensagem principal
                    this.statusStrip.Items[0].Text = mensagem;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao atualizar status bar", ex);
            }
        }
        
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Reports the close to telemetry and disposes the ErrorProvider and ToolTip created in
            // ConfigurarFormulario, which are not in the designer's components container. Errors
            // go to telemetry and the log.
            try
            {
                // Registrar fechamento no telemetria 
                FormTelemetryManager.RegisterFormClose("FormApp_nr12_cortina_luz", "");
                
                // Libera componentes auxiliares
                errorProvider?.Dispose();
                toolTip?.Dispose();
                
                LogHelper.Info("FormApp_nr12_cortina_luz fechado");
            }
            catch (Exception ex)
            {
                // Registrar erro no telemetria
                FormTelemetryManager.RegisterFormError("FormApp_nr12_cortina_luz", "Erro ao fechar formulário", ex);
                
                LogHelper.Error("Erro ao fechar formulário", ex);
            }
            finally
            {
                // Placed in finally so the base FormClosed handling runs even if telemetry or
                // disposal throws.
                base.OnFormClosed(e);
            }
        }
        
        /// <summary>
        /// Designer pattern: disposes the components container when it exists, then lets the base
        /// class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
