/*
 * Finds, for a given safety distance and opening shape (slot, square or circular), the widest
 * guard opening that still keeps a body part out of reach, using a fixed nine-row table of opening
 * bands. CalcularProtecao reads the type combo and the distance spin edit, then scans the table
 * twice over the same rows. The first pass chooses the last row whose required distance is met.
 * The second pass writes one calculation-memo entry per satisfying row. One of the two display
 * methods then fills the result labels, picture and status and appends the final section to the
 * shared memo text. When a row is found, label3 blinks through a 500 ms timer and a one-shot stop
 * timer. The constructor runs the setup steps in a fixed order and rethrows any failure after
 * logging it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using NR12;
using Gestao.Logging;
using Gestao.Utilities;
using System.ComponentModel;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_dist_seg : DevExpress.XtraEditors.XtraForm
    {


        // Propriedades principais
        private NR12.Iso13857.Domain.TableData _t1;
        private NR12.Iso13857.Domain.TableData _t2;
        private ErrorProvider _errorProvider;
        private NR12.Iso13857.Domain.Tabela4Inversa _mapa14;
        /// <summary>
        /// Rows of the protection table, built once in the constructor in ascending opening order.
        /// CalcularProtecao relies on that order because it picks the last row whose required
        /// distance is met, which is the row with the widest opening.
        /// </summary>
        private List<FaixaProtecao> tabelaProtecao;
        /// <summary>
        /// Reentrance guard for CalcularProtecao. It is set at the start of a calculation and
        /// cleared in its finally block, so a nested call made while one is running returns at
        /// once. Every exit, including the early returns, releases it.
        /// </summary>
        private bool _calculando = false;

        // Propriedades para efeito de piscar do e_max
        private System.Windows.Forms.Timer _timerEMax;
        /// <summary>
        /// True while the blink timer should toggle label3's color. TimerEMax_Tick does nothing
        /// when this is false, even if the timer is still running.
        /// </summary>
        private bool _isEMaxBlinking = false;
        /// <summary>
        /// Phase of the blink: each tick flips it, with true showing red and false showing orange.
        /// IniciarPiscarEMax resets it to false, so the first tick turns the label red.
        /// </summary>
        private bool _eMaxBlinkState = false;
        /// <summary>
        /// Color label3 had right after InitializeComponent, captured by InicializarTimerEMax.
        /// </summary>
        private System.Drawing.Color _eMaxOriginalColor;

        // Propriedade para controlar regra da fenda < 65mm
        private bool _regraFenda65mmAplicada = false;

        private bool _destaqueAplicadoPorCopia;
        private bool _usuarioEditandoManual;
        private DevExpress.Utils.ToolTipController _tooltipControllerDistanciaD;
        private System.Windows.Forms.Panel _avisoFixoProtecao;

        // Controles
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabDistSeg;
        private System.Windows.Forms.TabPage tabPageSobreProtecao;
        private System.Windows.Forms.GroupBox gbModo;
        private System.Windows.Forms.RadioButton rbAberturaPorDistancia;
        private System.Windows.Forms.RadioButton rbSolveHh;
        private System.Windows.Forms.RadioButton rbSolveSh;
        private System.Windows.Forms.RadioButton rbSolveHps;
        private System.Windows.Forms.GroupBox gbCampos;
        private DevExpress.XtraEditors.SpinEdit nudSh;
        private DevExpress.XtraEditors.SpinEdit nudHps;
        private DevExpress.XtraEditors.SpinEdit nudHh;
        private System.Windows.Forms.Label labelSh;
        private System.Windows.Forms.Label labelHps;
        private System.Windows.Forms.Label labelHh;
        private System.Windows.Forms.Label lblTabela2;
        private System.Windows.Forms.Panel commandBar;
        private DevExpress.XtraEditors.SimpleButton btnCopiarMCProtecaoFixa;
        private DevExpress.XtraEditors.SimpleButton btnLimpar;
        private DevExpress.XtraEditors.MemoEdit memoCalculo_protecao_fixa;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private DevExpress.XtraEditors.SimpleButton btn_copia_grafico;
        private System.Windows.Forms.TabPage tabAberturaRegular;
        /// <summary>
        /// Receives the full calculation memo text that CalcularProtecao builds.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memo_fenda;
        private System.Windows.Forms.Label lblD;
        /// <summary>
        /// Safety distance in millimetres read by CalcularProtecao; a value of zero or less stops
        /// the calculation with a status message.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit nudDistanciaD;
        private System.Windows.Forms.Label lblTipo;
        /// <summary>
        /// Opening type. Its text is matched by substring in NormalizarTipoAbertura, so any item
        /// containing fenda, quadrado/quadrada or circular is accepted.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbAberturaTipo;
        private System.Windows.Forms.Label lblGrupo;
        private System.Windows.Forms.PictureBox picAberturaTipo;
        /// <summary>
        /// When checked for a slot, the 850 mm requirement of the row flagged TemNotaEspecial is
        /// lowered to 200 mm during the table scan.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkNotaAFenda;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Shows the selected row's maximum opening, or 0 when no row qualifies, and is the label
        /// the blink timer recolors.
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Shows the selected band as formatted by FormatarFaixa, or Não aplicável when no row
        /// qualifies.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows the protected body part of the selected row, or Nenhuma proteção.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Shows the selected row's image; cleared when no row qualifies.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.SimpleButton btn_limpar;
        private DevExpress.XtraEditors.SimpleButton btn_copiar;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuVideo;
        private DevExpress.XtraEditors.SimpleButton btn_copiarmc;
        private Gestao.Controls.PlotCotas plotCotas1;
        private DevExpress.XtraEditors.SimpleButton btnProtecaoFixa;

        public FormApp_nr12_dist_seg()
        {
            LogHelper.Debug("Construtor do FormApp_nr12_dist_seg chamado");
            try
            {
                // InitializeComponent must run first, because every later step touches controls it
                // creates. InicializarTimerEMax, for one, reads label3's color.
                InitializeComponent();
                LogHelper.Debug("InitializeComponent concluído");

                // Inicializar tabela de proteção do NR12
                InicializarTabelaProtecao();
                LogHelper.Debug("Tabela 4 da NR12 inicializada");

                // REGISTRO AUTOMÁTICO DE TELEMETRIA - WINDOW OPEN
                FormTelemetryManager.RegisterFormOpen("FormApp_nr12_dist_seg", "NR-12 Distâncias de Segurança");

                // The protection table is already filled here, so it exists before any of the
                // configuration steps below run.
                ConfigurarFormulario();
                LogHelper.Debug("ConfigurarFormulario concluído");

                // Configurar eventos (sempre chamar para ter o acordeão)
                ConfigurarEventos();
                LogHelper.Debug("ConfigurarEventos concluído");

                CarregarTabelas();
                LogHelper.Debug("CarregarTabelas concluído");

                ConfigurarTooltips();
                LogHelper.Debug("ConfigurarTooltips concluído");

                ConfigurarAtalhos();
                LogHelper.Debug("ConfigurarAtalhos concluído");

                ConfigurarNumericUpDownObjetivo();
                LogHelper.Debug("ConfigurarNumericUpDownObjetivo concluído");

                // The timer is created only after the controls exist, because it stores label3's
                // current color.
                InicializarTimerEMax();
                LogHelper.Debug("InicializarTimerEMax concluído");

                // Inicializar aba de abertura regular (botões + validação)
                CriarAbaAberturaRegular();
                LogHelper.Debug("CriarAbaAberturaRegular concluído");







                LogHelper.Info("✓ FormApp_nr12_dist_seg inicializado com sucesso");
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro na inicialização", ex);
                LogHelper.Error("❌ Erro ao inicializar FormApp_nr12_dist_seg", ex);
                // Any failure in the steps above is registered with telemetry and logged, then
                // rethrown with its original stack. Construction of the form therefore fails
                // instead of returning a partly set-up instance.
                throw;
            }
        }

        /// <summary>
        /// Inicializa o timer para efeito de piscar do e_max e mostrar medida da barreira
        /// </summary>
        private void InicializarTimerEMax()
        {
            try
            {
                // Inicializar timer
                _timerEMax = new System.Windows.Forms.Timer();
                // Each tick flips the color, so one full red/orange cycle takes one second.
                _timerEMax.Interval = 500; // Piscar a cada 500ms
                _timerEMax.Tick += TimerEMax_Tick;

                // Guardar cor original do label3
                if (label3 != null)
                {
                    _eMaxOriginalColor = label3.ForeColor;
                }

                LogHelper.Debug("Timer e_max inicializado com sucesso");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao inicializar timer e_max", ex);
            }
        }

        /// <summary>
        /// Evento do timer 
        /// </summary>
        private void TimerEMax_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks that arrive after PararPiscarEMax cleared the flag, or when label3 is
                // missing, leave the color alone.
                if (_isEMaxBlinking && label3 != null)
                { 
                    // Alternar entre vermelho e laranja para efeito mais intenso
                    _eMaxBlinkState = !_eMaxBlinkState;
                    label3.ForeColor = _eMaxBlinkState ? System.Drawing.Color.Red : System.Drawing.Color.Orange;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro no timer e_max", ex);
            }
        }

        /// <summary>
        /// Inicia o efeito de piscar do e_max por um tempo determinado
        /// </summary>
        /// <param name="duracaoSegundos">Duração do efeito em segundos (padrão: 10s)</param>
        private void IniciarPiscarEMax(int duracaoSegundos = 10)
        {
            try
            {
                // Without label3 there is nothing to blink, so neither timer is started.
                if (label3 == null) return;

                // Parar qualquer efeito anterior
                PararPiscarEMax();

                // Iniciar efeito
                _isEMaxBlinking = true;
                _eMaxBlinkState = false; // Começar com vermelho
                // _timerEMax must already exist from InicializarTimerEMax; this method only starts
                // it and never creates it.
                _timerEMax.Start();

                // Configurar para parar após a duração especificada
                System.Windows.Forms.Timer stopTimer = new System.Windows.Forms.Timer();
                // Converts the duration in seconds to milliseconds. The default 10 gives 10000 ms,
                // about twenty color changes at 500 ms each.
                stopTimer.Interval = duracaoSegundos * 1000;
                // This one-shot timer stops and disposes itself on its first tick, then ends the
                // blink. Each call to this method creates its own separate stop timer.
                stopTimer.Tick += (s, e) => 
                {
                    stopTimer.Stop();
                    stopTimer.Dispose();
                    PararPiscarEMax();
                };
                stopTimer.Start();

                LogHelper.Debug($"Efeito de piscar e_max iniciado por {duracaoSegundos} segundos");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao iniciar piscar e_max", ex);
            }
        }

        /// <summary>
        /// Para o efeito de piscar do e_max e aplica cor final
        /// </summary>
        private void PararPiscarEMax()
        {
            try
            {
                // The flag is cleared before the timer is stopped, so a tick already queued on the
                // UI thread finds it false and does not recolor the label afterwards.
                _isEMaxBlinking = false;
                _timerEMax.Stop();

                // The label ends dark blue rather than going back to _eMaxOriginalColor.
                if (label3 != null)
                {
                    // Aplicar cor azul escura após o piscar
                    label3.ForeColor = System.Drawing.Color.FromArgb(0, 51, 153); // #003399
                }

                LogHelper.Debug("Efeito de piscar e_max finalizado - cor azul escura aplicada");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao parar piscar e_max", ex);
            }
        }

        /// <summary>
        /// Inicializa a tabela de proteção conforme NR12 Tabela 4 - NBR ISO 13857:2021
        /// </summary>
        private void InicializarTabelaProtecao()
        {
            // Rows are listed by increasing opening size, and each row's AberturaMin equals the
            // previous row's AberturaMax. This gives the contiguous bands 0–4, 4–6, 6–8, 8–10,
            // 10–12, 12–20, 20–30, 30–40 and 40–120 mm. The three Distancia fields hold the
            // minimum distance in mm for slot, square and circular openings. Only the 20–30 mm row
            // is flagged TemNotaEspecial.
            tabelaProtecao = new List<FaixaProtecao>
            {
                // Ponta dos dedos
                new FaixaProtecao { ParteCorpo = "Ponta dos dedos", ImagemArquivo = "1 - ponta_dedos.jpg", AberturaMin = 0, AberturaMax = 4, DistanciaFenda = 2, DistanciaQuadrado = 2, DistanciaCircular = 2, TemNotaEspecial = false },
                new FaixaProtecao { ParteCorpo = "Ponta dos dedos", ImagemArquivo = "1 - ponta_dedos.jpg", AberturaMin = 4, AberturaMax = 6, DistanciaFenda = 10, DistanciaQuadrado = 5, DistanciaCircular = 5, TemNotaEspecial = false },
                
                // Dedo até a junta articular
                new FaixaProtecao { ParteCorpo = "Dedo até a junta articular", ImagemArquivo = "2 - dedo_ate_articular.jpg", AberturaMin = 6, AberturaMax = 8, DistanciaFenda = 20, DistanciaQuadrado = 15, DistanciaCircular = 5, TemNotaEspecial = false },
                new FaixaProtecao { ParteCorpo = "Dedo até a junta articular", ImagemArquivo = "2 - dedo_ate_articular.jpg", AberturaMin = 8, AberturaMax = 10, DistanciaFenda = 80, DistanciaQuadrado = 25, DistanciaCircular = 20, TemNotaEspecial = false },
                
                // Mão
                new FaixaProtecao { ParteCorpo = "Mão", ImagemArquivo = "3 - mao.jpg", AberturaMin = 10, AberturaMax = 12, DistanciaFenda = 100, DistanciaQuadrado = 80, DistanciaCircular = 80, TemNotaEspecial = false },
                new FaixaProtecao { ParteCorpo = "Mão", ImagemArquivo = "3 - mao.jpg", AberturaMin = 12, AberturaMax = 20, DistanciaFenda = 120, DistanciaQuadrado = 120, DistanciaCircular = 120, TemNotaEspecial = false },
                new FaixaProtecao { ParteCorpo = "Mão", ImagemArquivo = "3 - mao.jpg", AberturaMin = 20, AberturaMax = 30, DistanciaFenda = 850, DistanciaQuadrado = 120, DistanciaCircular = 120, TemNotaEspecial = true }, // NOTA: Regra especial para fenda < 65mm, consultar NBR ISO 13857:2021
                
                // Braço até a junção com o ombro
                new FaixaProtecao { ParteCorpo = "Braço até a junção com o ombro", ImagemArquivo = "4 - braco.jpg", AberturaMin = 30, AberturaMax = 40, DistanciaFenda = 850, DistanciaQuadrado = 200, DistanciaCircular = 120, TemNotaEspecial = false },
                new FaixaProtecao { ParteCorpo = "Braço até a junção com o ombro", ImagemArquivo = "4 - braco.jpg", AberturaMin = 40, AberturaMax = 120, DistanciaFenda = 850, DistanciaQuadrado = 850, DistanciaCircular = 850, TemNotaEspecial = false }
            };
            
            LogHelper.Info($"Tabela 4 da NR12 inicializada com {tabelaProtecao.Count} faixas de proteção");
        }



        /// <summary>
        /// Calcula a distância de proteção conforme NR12 Tabela 4
        /// </summary>
        private void CalcularProtecao()
        {
            // Reads the type and distance and scans the table twice: first to find the last
            // satisfying row, then to write a memo entry for each satisfying row. It then hands
            // the result to one of the two display methods and writes the memo. Example: Quadrado
            // at 130 mm meets the first seven rows (2 up to 120 mm) but not 200 or 850. The 20–30
            // mm Mão row is therefore selected, and label3 shows 30 mm.
            try
            {
                // Prevenir cálculos múltiplos simultâneos
                if (_calculando)
                {
                    LogHelper.Debug("Cálculo já em andamento, ignorando chamada duplicada");
                    return;
                }
                
                // Set before the control checks, so the finally block that resets it covers every
                // early return below.
                _calculando = true;

                // Verificar se os controles foram inicializados
                if (nudDistanciaD == null || cmbAberturaTipo == null)
                {
                    AtualizarStatus("Erro de inicialização", "Controles não foram inicializados corretamente");
                    return;
                }

                // Se não há nada selecionado, tentar selecionar o primeiro item automaticamente
                if (cmbAberturaTipo.SelectedIndex < 0 && cmbAberturaTipo.Properties.Items.Count > 0)
                {
                    // With no selection and a non-empty list, the first item is chosen so the
                    // calculation can still proceed. This assignment may raise the combo's change
                    // events while the guard is set.
                    cmbAberturaTipo.SelectedIndex = 0;
                    LogHelper.Debug("Tipo de abertura não estava selecionado - selecionando automaticamente o primeiro item");
                }

                // Obter valor do texto OU do item selecionado
                string tipoAbertura = (cmbAberturaTipo.Text ?? "").Trim();
                
                // Se o Text estiver vazio, tentar obter do SelectedItem
                if (string.IsNullOrEmpty(tipoAbertura))
                {
                    // Usar SelectedIndex para obter o item da coleção
                    if (cmbAberturaTipo.SelectedIndex >= 0 && cmbAberturaTipo.SelectedIndex < cmbAberturaTipo.Properties.Items.Count)
                    {
                        // Text can be empty while an index is selected, so the item at that index
                        // is used instead. A null ToString result becomes an empty string.
                        tipoAbertura = cmbAberturaTipo.Properties.Items[cmbAberturaTipo.SelectedIndex].ToString()?.Trim() ?? "";
                    }
                    
                    if (string.IsNullOrEmpty(tipoAbertura))
                    {
                        AtualizarStatus("Tipo de abertura não selecionado", "Selecione o tipo de abertura antes de calcular");
                        return;
                    }
                }

                // SpinEdit.Value is decimal; it is converted to double, the type used for every
                // comparison with the table distances below.
                double distanciaD = (double)nudDistanciaD.Value;
                
                // Validar entrada
                if (distanciaD <= 0)
                {
                    AtualizarStatus("Distância inválida", "A distância deve ser maior que zero");
                    return;
                }

                // Normalizar tipo de abertura para buscar na tabela
                string tipoNormalizado = NormalizarTipoAbertura(tipoAbertura);
                // Null comes back when the text contains none of the three known keywords, and the
                // calculation stops here.
                if (string.IsNullOrEmpty(tipoNormalizado))
                {
                    AtualizarStatus("Tipo de abertura inválido", "Selecione Fenda, Quadrado ou Circular");
                    return;
                }

                // Verificar regra especial da fenda < 65mm
                bool aplicarRegraFenda65mm = false;
                // _regraFenda65mmAplicada only drives the memo notes. It follows the checkbox only
                // when the box is visible, and is false for any non-slot type.
                if (tipoNormalizado == "Fenda")
                {
                    // Verificar se o checkbox especial está marcado 
                    if (chkNotaAFenda != null && chkNotaAFenda.Visible)
                    {
                        aplicarRegraFenda65mm = chkNotaAFenda.Checked;
                        _regraFenda65mmAplicada = aplicarRegraFenda65mm;
                        LogHelper.Info($"🔧 REGRA ESPECIAL: Checkbox do usuário - Fenda < 65mm {(aplicarRegraFenda65mm ? "MARCADO" : "DESMARCADO")}");
                    }
                    else
                    {
                        // Com o checkbox oculto o comprimento da fenda não foi informado, então a
                        // regra da fenda < 65mm não se aplica.
                        _regraFenda65mmAplicada = false;
                    }
                }
                else
                {
                    _regraFenda65mmAplicada = false;
                }

                // Buscar faixa adequada
                FaixaProtecao faixaEncontrada = null;
                // The memo is built in one StringBuilder. The header and inputs are added here and
                // one entry per satisfying row in the second loop. The display method then appends
                // the result section before memo_fenda receives the text.
                System.Text.StringBuilder memoriaCalculo = new System.Text.StringBuilder();
                
                // Iniciar memória de cálculo
                memoriaCalculo.AppendLine("═══════════════════════════════════════════════");
                memoriaCalculo.AppendLine("MEMÓRIA DE CÁLCULO - PROTEÇÃO NBR ISO 13857:2021");
                memoriaCalculo.AppendLine("═══════════════════════════════════════════════");
                memoriaCalculo.AppendLine();
                memoriaCalculo.AppendLine($"PARÂMETROS DE ENTRADA:");
                memoriaCalculo.AppendLine($"- Tipo de abertura: {tipoAbertura}");
                memoriaCalculo.AppendLine($"- Distância de segurança (Sr): {distanciaD} mm");
                
                // This note reflects the field just set from a visible checkbox; a hidden box does
                // not add it.
                if (_regraFenda65mmAplicada)
                {
                    memoriaCalculo.AppendLine($"- REGRA ESPECIAL APLICADA: Fenda < 65mm (distância reduzida para ≥200mm)");
                }
                
                memoriaCalculo.AppendLine();
                memoriaCalculo.AppendLine($"ANÁLISE CONFORME TABELA 4 - NBR ISO 13857:2021:");
                memoriaCalculo.AppendLine();
                memoriaCalculo.AppendLine("Verificando proteção para cada parte do corpo:");
                memoriaCalculo.AppendLine();
                
                // Counts only rows that meet the distance, which are the only rows written to the
                // memo.
                int contadorTestado = 1;

                // Primeiro, fazer camada de verificação para encontrar a melhor faixa (última faixa que atende)
                FaixaProtecao faixaMinimaEncontrada = null;
                
                // First pass: overwriting faixaMinimaEncontrada on each satisfying row leaves the
                // last one, which by table order is the widest opening still protected. Example:
                // Fenda at 200 mm with the checkbox checked meets 2, 10, 20, 80, 100, 120 and the
                // reduced 200 of the 20–30 mm row. It misses the 850 of the two later rows, so the
                // 20–30 mm Mão row wins. Unchecked, the 850 stays and the 12–20 mm row wins.
                foreach (var faixa in tabelaProtecao)
                {
                    double distanciaRequerida = ObterDistanciaRequerida(faixa, tipoNormalizado);
                    
                    // Aplicar regra especial da fenda < 65mm
                    if (faixa.TemNotaEspecial && tipoNormalizado == "Fenda" && distanciaRequerida == 850)
                    {
                        // Verificar se a regra deve ser aplicada
                        if (aplicarRegraFenda65mm || (chkNotaAFenda != null && chkNotaAFenda.Checked))
                        {
                            // The reduction needs the flagged row, a slot, and the unreduced 850.
                            // It then applies when either the local flag or the checkbox's Checked
                            // state is true, the latter even if the box is hidden.
                            distanciaRequerida = 200; // Regra da NBR ISO 13857:2021
                            LogHelper.Debug($"🔧 REGRA APLICADA: Distância reduzida de 850mm para 200mm (fenda < 65mm)");
                        }
                    }
                    
                    // Se a distância conhecida é suficiente para esta faixa, é candidato
                    if (distanciaD >= distanciaRequerida)
                    {
                        faixaMinimaEncontrada = faixa;
                        // Continuar avaliando todas faixas possíveis
                    }
                }

                // Agora exibir resultado detalhado
                foreach (var faixa in tabelaProtecao)
                {
                    // Second pass repeats the same distance logic, including the 200 mm reduction,
                    // so the printed figures match those used to choose the row. Both passes must
                    // change together.
                    double distanciaRequerida = ObterDistanciaRequerida(faixa, tipoNormalizado);
                    
                    // Aplicar regra especial da fenda < 65mm
                    if (faixa.TemNotaEspecial && tipoNormalizado == "Fenda" && distanciaRequerida == 850)
                    {
                        // Verificar se a regra deve ser aplicada
                        if (aplicarRegraFenda65mm || (chkNotaAFenda != null && chkNotaAFenda.Checked))
                        {
                            distanciaRequerida = 200; // Regra da NBR ISO 13857:2021
                            LogHelper.Debug($"🔧 REGRA APLICADA: Distância reduzida de 850mm para 200mm (fenda < 65mm)");
                        }
                    }
                    
                    // Rows that are not met are not written to the memo at all.
                    if (distanciaD >= distanciaRequerida)
                    {
                        string status = "✓ ATENDE";
                        string simbolo = "✓";
                        
                        // Se for a faixa selecionada, marcar como destaque
                        if (faixa == faixaMinimaEncontrada)
                        {
                            status = "✓ ATENDE (SELECIONADA)";
                            // faixaEncontrada is set only here, so it stays null when no row was
                            // met, and the no-protection path runs. Reference comparison works
                            // because both passes iterate the same list objects.
                            faixaEncontrada = faixa;
                        }
                        
                        memoriaCalculo.AppendLine($"{contadorTestado}. {faixa.ParteCorpo.ToUpper()}");
                        memoriaCalculo.AppendLine($"   {simbolo} Faixa: {FormatarFaixa(faixa.AberturaMin, faixa.AberturaMax)}");
                        memoriaCalculo.AppendLine($"     - Distância mínima: {distanciaRequerida} mm");
                        memoriaCalculo.AppendLine($"     - Distância informada: {distanciaD} mm");
                        // Margin over the requirement, e.g. 130 − 120 = 10 mm in the Quadrado
                        // example.
                        double sobra = distanciaD - distanciaRequerida;
                        memoriaCalculo.AppendLine($"     - Status: {status} (sobra de {sobra} mm)");
                        memoriaCalculo.AppendLine();
                        
                        contadorTestado++;
                    }
                }

                // Atualizar interface com resultados
                if (faixaEncontrada != null)
                {
                    // Both display methods append the final section to the same builder, so they
                    // must run before the memo text is assigned below.
                    ExibirResultadoProtecao(faixaEncontrada, memoriaCalculo, tipoAbertura, distanciaD);
                }
                else
                {
                    ExibirResultadoSemProtecao(memoriaCalculo, tipoAbertura, distanciaD);
                }

                // FINALIZAÇÃO DA MEMÓRIA DE CÁLCULO
                if (memo_fenda != null)
                {
                    // Definir texto
                    memo_fenda.Text = memoriaCalculo.ToString();
                    
                    // Aplicar fonte tamanho 9 regular mantendo a família atual
                    memo_fenda.Font = new System.Drawing.Font(memo_fenda.Font.FontFamily, 9f, System.Drawing.FontStyle.Regular);
                    memo_fenda.ForeColor = System.Drawing.SystemColors.WindowText;
                }

                // Log do cálculo final
                LogHelper.Info($"Cálculo de proteção NR12 concluído: tipo={tipoAbertura}, distância={distanciaD}mm, faixa={faixaEncontrada?.ParteCorpo ?? "Nenhuma"}");
            }
            catch (Exception ex)
            {
                // Exceptions are reported to telemetry and the status bar and logged, but not
                // rethrown; the finally block still clears the guard.
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao calcular proteção NR12", ex);
                AtualizarStatus("Erro no cálculo", ex.Message);
                LogHelper.Error("Erro ao calcular proteção NR12", ex);
            }
            finally
            {
                _calculando = false;
            }
        }

        /// <summary>
        /// Normaliza o tipo de abertura para corresponder aos valores da tabela
        /// </summary>
        private string NormalizarTipoAbertura(string tipo)
        {
            // Null or empty input yields null, which CalcularProtecao treats as an invalid type.
            if (string.IsNullOrEmpty(tipo)) return null;
            
            string tipoLower = tipo.ToLower().Trim();
            
            // Checks run in this order on the lowercased text, so a text containing both fenda and
            // circular maps to Fenda. Quadrada covers the feminine form, e.g. "Abertura quadrada"
            // gives Quadrado.
            if (tipoLower.Contains("fenda")) return "Fenda";
            if (tipoLower.Contains("quadrado") || tipoLower.Contains("quadrada")) return "Quadrado";
            if (tipoLower.Contains("circular")) return "Circular";
            
            return null;
        }

        /// <summary>
        /// Obtém a distância requerida para um tipo de abertura em uma faixa
        /// </summary>
        private double ObterDistanciaRequerida(FaixaProtecao faixa, string tipo)
        {
            // The tipo must be one of the three names NormalizarTipoAbertura returns. Any other
            // string yields 0, which every positive distance would meet.
            switch (tipo)
            {
                                    case "Fenda":
                        return faixa.DistanciaFenda;
                case "Quadrado":
                    return faixa.DistanciaQuadrado;
                case "Circular":
                    return faixa.DistanciaCircular;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Formata a faixa de abertura para exibição
        /// </summary>
        private string FormatarFaixa(double min, double max)
        {
            // A zero lower bound prints only the upper limit; otherwise it prints an open lower
            // and a closed upper bound. For example, 0 and 4 give "e ≤ 4 mm", while 4 and 6 give
            // "4 < e ≤ 6 mm".
            if (min == 0)
                return $"e ≤ {max} mm";
            else
                return $"{min} < e ≤ {max} mm";
        }


        /// <summary>
        /// Exibe o resultado quando uma proteção adequada é encontrada
        /// </summary>
        private void ExibirResultadoProtecao(FaixaProtecao faixa, System.Text.StringBuilder memoriaCalculo, string tipo, double distancia)
        {
            // Atualizar labels com resultado
            if (label1 != null)
            {
                // Each label is updated only when present, so a missing control is skipped rather
                // than raising an error.
                label1.Text = FormatarFaixa(faixa.AberturaMin, faixa.AberturaMax);
            }

            if (label3 != null)
            {
                // label3 receives the band's upper limit, the largest opening allowed at this
                // distance, and then blinks for 10 seconds.
                label3.Text = $"{faixa.AberturaMax} mm"; // Seguindo seu padrão existente
                
                // 🔥 INICIAR EFEITO DE PISCAR
                IniciarPiscarEMax(10);
            }

            if (label5 != null)
            {
                label5.Text = faixa.ParteCorpo; // Mostrar parte do corpo protegida
            }

            // Carregar imagem na PictureBox principal (pictureBox1)
            CarregarImagemProtecao(faixa.ImagemArquivo);

            // Atualizar status
            AtualizarStatus($"Proteção adequada: {faixa.ParteCorpo}", 
                          $"Abertura máxima: {faixa.AberturaMax} mm");

            // Complementar memória de cálculo com resultado
            memoriaCalculo.AppendLine("═══════════════════════════════════════════════");
            memoriaCalculo.AppendLine("RESULTADO FINAL:");
            memoriaCalculo.AppendLine("═══════════════════════════════════════════════");
            memoriaCalculo.AppendLine();
            memoriaCalculo.AppendLine($"✓ PROTEÇÃO ADEQUADA IDENTIFICADA");
            memoriaCalculo.AppendLine();
            memoriaCalculo.AppendLine($"Faixa de abertura: {FormatarFaixa(faixa.AberturaMin, faixa.AberturaMax)}");
            memoriaCalculo.AppendLine($"Abertura máxima permitida (e): {faixa.AberturaMax} mm");
            memoriaCalculo.AppendLine($"Parte do corpo protegida: {faixa.ParteCorpo}");
            memoriaCalculo.AppendLine();
            memoriaCalculo.AppendLine($"Com a distância de segurança de {distancia} mm e abertura");
            memoriaCalculo.AppendLine($"tipo {tipo}, é possível proteger até a {faixa.ParteCorpo.ToUpper()} com");
            memoriaCalculo.AppendLine($"aberturas de até {faixa.AberturaMax} mm.");
            memoriaCalculo.AppendLine();
            memoriaCalculo.AppendLine($"RECOMENDAÇÕES:");
            memoriaCalculo.AppendLine($"- Abertura máxima: {faixa.AberturaMax} mm");
            memoriaCalculo.AppendLine($"- Qualquer abertura acima deste valor comprometerá");
            memoriaCalculo.AppendLine($"  a proteção da {faixa.ParteCorpo.ToLower()}");
            memoriaCalculo.AppendLine($"- Para proteger partes maiores, seria necessário");
            memoriaCalculo.AppendLine($"  aumentar a distância de segurança");
            
            // The slot note appears only when the visible checkbox was checked for this
            // calculation, as recorded in _regraFenda65mmAplicada.
            if (_regraFenda65mmAplicada)
            {
                memoriaCalculo.AppendLine();
                memoriaCalculo.AppendLine($"NOTA ESPECIAL - REGRA DA FENDA < 65mm:");
                memoriaCalculo.AppendLine($"Conforme NBR ISO 13857:2021, quando o comprimento da");
                memoriaCalculo.AppendLine($"abertura tipo fenda for < 65mm, o polegar limitará");
                memoriaCalculo.AppendLine($"acesso e a distância de segurança pode ser reduzida");
                memoriaCalculo.AppendLine($"para ≥200mm ao invés dos 850mm padrão.");
                memoriaCalculo.AppendLine($"Esta regra foi aplicada automaticamente neste cálculo.");
            }
            
            memoriaCalculo.AppendLine();
            // The closing separator ends the memo; CalcularProtecao writes the builder to
            // memo_fenda after this returns.
            memoriaCalculo.AppendLine("═══════════════════════════════════════════════");
        }

        /// <summary>
        /// Exibe o resultado quando nenhuma proteção adequada é encontrada
        /// </summary>
        private void ExibirResultadoSemProtecao(System.Text.StringBuilder memoriaCalculo, string tipo, double distancia)
        {
            // Atualizar labels
            if (label1 != null)
            {
                // The no-protection path resets the three result labels and clears the picture, so
                // no values from an earlier successful calculation stay visible.
                label1.Text = "Não aplicável";
            }

            if (label3 != null)
            {
                // This path neither starts nor stops the blink, so a blink started by an earlier
                // calculation keeps running until its own stop timer fires.
                label3.Text = "0"; // Seguindo seu padrão existente
            }

            if (label5 != null)
            {
                label5.Text = "Nenhuma proteção"; // Indicar que não há proteção adequada
            }

            // Limpar imagem quando não há proteção adequada
            if (pictureBox1 != null)
            {
                pictureBox1.Image = null;
            }

            // Atualizar status
            AtualizarStatus("Proteção inadequada", "Distância insuficiente para qualquer faixa");

            // Complementar memória de cálculo com resultado negativo
            memoriaCalculo.AppendLine("═══════════════════════════════════════════════");
            memoriaCalculo.AppendLine("RESULTADO FINAL:");
            memoriaCalculo.AppendLine("═══════════════════════════════════════════════");
            memoriaCalculo.AppendLine();
            memoriaCalculo.AppendLine($"✗ PROTEÇÃO INADEQUADA");
            memoriaCalculo.AppendLine();
            memoriaCalculo.AppendLine($"Com a distância de segurança de {distancia} mm e abertura");
            memoriaCalculo.AppendLine($"tipo {tipo}, não é possível garantir proteção adequada");
            memoriaCalculo.AppendLine($"para nenhuma parte do corpo.");
            memoriaCalculo.AppendLine();
            memoriaCalculo.AppendLine($"RECOMENDAÇÕES:");
            memoriaCalculo.AppendLine($"- Aumente a distância de segurança");
            memoriaCalculo.AppendLine($"- Reduza o tamanho da abertura");
            memoriaCalculo.AppendLine($"- Considere medidas de proteção adicionais");
            memoriaCalculo.AppendLine();
            memoriaCalculo.AppendLine("═══════════════════════════════════════════════");
        }
    }
}
