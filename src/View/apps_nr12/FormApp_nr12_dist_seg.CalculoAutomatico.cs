/*
 * Solves one unknown dimension (HH, HPS or SH) on the fixed-guard tab from the two values the user
 * enters, and keeps the radio buttons, numeric fields, calculation memo, status line and dimension
 * plot in step. The checked radio button picks the unknown. Switching it highlights the new
 * choice, zeroes all three fields, clears the memo and plot, and points the plot at the new
 * objective. Leaving a field queues TentarCalculoAutomaticoCompleto, which calls the HPS, SH or HH
 * solver only when _t2 is set and both inputs of the active mode are above zero. Each solver
 * clamps its result into its field, locks and restyles that field, then updates the status, memo,
 * result display and plot. Every method catches and logs its own exceptions, so a failure stops
 * that step partway and goes no further.
 */
using DevExpress.XtraEditors;
using Gestao.Controls;
using Gestao.Logging;
using Gestao.Utilities;
using NR12.Iso13857.Domain;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_dist_seg : XtraForm
    {
        // Métodos auxiliares
        private void LimparCamposProtecaoFixa()
        {
            // Resets the three inputs, then the memo, then the plot, and then re-applies the
            // objective from the checked radio button so the blank plot still marks the dimension
            // being solved.
            try
            {
                Gestao.Logging.LogHelper.Debug("Limpando campos da aba Proteção Fixa");

                // Zero values keep the auto-calculation paths idle, because each of them requires
                // its inputs to be above zero.
                if (nudHh != null) nudHh.Value = 0;
                if (nudHps != null) nudHps.Value = 0;
                if (nudSh != null) nudSh.Value = 0;

                if (memoCalculo_protecao_fixa != null) memoCalculo_protecao_fixa.Text = "";

                if (plotCotas1 != null)
                {
                    // The plot receives all-zero dimensions, a null sixth argument and false. Any
                    // blinking started by an earlier StartBlinkingObjective call is stopped
                    // separately.
                    plotCotas1.Atualizar(0, 0, 0, 0, 0, null, false);
                    plotCotas1.StopBlinking();

                    string variavelAtiva = "";
                    // The first checked button wins, in HPS, SH, HH order. If none is checked, the
                    // plot keeps its previous objective.
                    if (rbSolveHps != null && rbSolveHps.Checked) variavelAtiva = "HPS";
                    else if (rbSolveSh != null && rbSolveSh.Checked) variavelAtiva = "SH";
                    else if (rbSolveHh != null && rbSolveHh.Checked) variavelAtiva = "HH";

                    if (!string.IsNullOrEmpty(variavelAtiva))
                    {
                        plotCotas1.SetObjectiveVariable(variavelAtiva);
                    }
                }

                // These three calls run even when plotCotas1 is null, so the warning, objective
                // field and status are refreshed either way.
                MostrarAvisoProtecaoAdicional();
                ConfigurarNumericUpDownObjetivo();
                AtualizarStatus("Campos da Proteção Fixa limpos", "Pronto para novo cálculo");

                Gestao.Logging.LogHelper.Info("Campos da aba Proteção Fixa limpos com sucesso");
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the form can be left partly cleared.
                Gestao.Logging.LogHelper.Error("Erro ao limpar campos da aba Proteção Fixa", ex);
            }
        }

        private bool ValidarEntrada()
        {
            try
            {
                // Only checks that the three fields exist. Zero or any other value passes, so
                // callers that need positive inputs must check them separately.
                if (nudHh == null || nudHps == null || nudSh == null)
                {
                    AtualizarStatus("Erro de validação", "Controles não inicializados");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao validar entrada", ex);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the whole memo text for the HPS + SH → HH mode from the solver output,
        /// replacing whatever the memo held. It does nothing when the memo control is null.
        /// </summary>
        private void AtualizarMemoriaCalculoFaixas(Iso13857TableSolver.SolveHhFaixasOutput outp, int hh, int hps, int sh)
        {
            try
            {
                if (memoCalculo_protecao_fixa != null)
                {
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine("═══════════════════════════════════════════════");
                    sb.AppendLine("MEMÓRIA DE CÁLCULO - NBR ISO 13857");
                    sb.AppendLine("═══════════════════════════════════════════════");
                    sb.AppendLine();
                    // The timestamp is the local time at the moment the memo is built, not the
                    // time the solver ran.
                    sb.AppendLine($"Data/Hora: {DateTime.Now:dd/MM/yyyy HH:mm:ss}");
                    sb.AppendLine($"Modo: HPS + SH → HH mínimo");
                    sb.AppendLine();
                    sb.AppendLine("ENTRADA:");
                    sb.AppendLine($"  HPS informado: {hps} mm");
                    sb.AppendLine($"  SH informado: {sh} mm");
                    sb.AppendLine($"  HPS usado: {outp.HpsUsado} mm");
                    sb.AppendLine();
                    sb.AppendLine("RESULTADO:");
                    // With no suggested minimum, RESULTADO has no HH line. A zero minimum prints
                    // the same line plus a note: HhMinSugerido = 0 gives "≥ 0 mm" and the remark
                    // that the distance already prevents reach.
                    if (outp.HhMinSugerido.HasValue)
                    {
                        if (outp.HhMinSugerido.Value == 0)
                        {
                            sb.AppendLine($"  HH mínimo: ≥ {outp.HhMinSugerido.Value} mm");
                            sb.AppendLine("  (Valor zero indica que a distância já impede alcance)");
                        }
                        else
                        {
                            sb.AppendLine($"  HH mínimo: ≥ {outp.HhMinSugerido.Value} mm");
                        }
                    }
                    sb.AppendLine();
                    sb.AppendLine("Faixas de HH que atendem:");
                    // Lists every returned range in the solver's order. An empty list leaves only
                    // the heading.
                    foreach (var f in outp.Faixas)
                    {
                        sb.AppendLine($"  - {f.Min} a {f.Max} mm");
                    }
                    sb.AppendLine();
                    sb.AppendLine("INTERPRETAÇÃO:");
                    sb.AppendLine($"  Com HPS = {hps} mm e SH = {sh} mm,");
                    if (outp.HhMinSugerido.HasValue)
                    {
                        if (outp.HhMinSugerido.Value == 0)
                        {
                            sb.AppendLine($"  a altura mínima (HH) necessária é ≥ {outp.HhMinSugerido.Value} mm.");
                            sb.AppendLine("  (Valor zero indica que a distância já impede alcance)");
                        }
                        else
                        {
                            sb.AppendLine($"  a altura mínima (HH) necessária é ≥ {outp.HhMinSugerido.Value} mm (valor mínimo).");
                        }
                    }
                    sb.AppendLine();
                    sb.AppendLine("RECOMENDAÇÕES:");
                    if (outp.HhMinSugerido.HasValue)
                    {
                        sb.AppendLine($"  - Garantir que a altura (HH) seja de pelo menos {outp.HhMinSugerido.Value} mm (valor mínimo)");
                    }
                    sb.AppendLine();
                    // Observations are written only when the solver returned at least one message.
                    // A null list is tolerated here.
                    if (outp.Mensagens != null && outp.Mensagens.Count > 0)
                    {
                        sb.AppendLine("OBSERVAÇÕES:");
                        foreach (var msg in outp.Mensagens)
                        {
                            sb.AppendLine($"  - {msg}");
                        }
                        sb.AppendLine();
                    }
                    sb.AppendLine("═══════════════════════════════════════════════");
                    memoCalculo_protecao_fixa.Text = sb.ToString();
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao atualizar memória de cálculo faixas", ex);
            }
        }

        // ===== MÉTODOS =====

        private void btn_limpar_Click(object sender, EventArgs e)
        {
            try
            {
                // Telemetry is recorded before clearing, so the click is logged even if
                // LimparCamposAberturaRegular throws. That exception then goes to both telemetry
                // and the log.
                FormTelemetryManager.RegisterButtonClick("FormApp_nr12_dist_seg", "btn_limpar", "Limpar Campos Abertura Regular", "Limpar campos da aba Abertura Regular");
                LimparCamposAberturaRegular();
            }
            catch (Exception ex)
            {
                FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao limpar campos de Abertura Regular", ex);
                Gestao.Logging.LogHelper.Error("Erro ao limpar campos de Abertura Regular", ex);
            }
        }

        /// <summary>
        /// Runs both for the button being unchecked and for the one being checked. The highlight
        /// refresh happens on both calls, but the reset below runs only for the newly checked
        /// sender, so one switch resets once.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing every highlight before applying one leaves at most one button styled.
                RemoverDestaqueRadioButtons();
                DestacarRadioButtonSelecionado();

                if (sender is RadioButton rb && rb.Checked)
                {
                    FormTelemetryManager.RegisterControlChange("FormApp_nr12_dist_seg", rb.Name, "Mudança de Modo de Cálculo", "Modo selecionado: " + rb.Text);

                    // Resetar valores ao mudar o modo de cálculo
                    string variavelParaAtualizar = "";

                    // Same HPS, SH, HH priority as in the highlight and clear methods, so the plot
                    // objective matches the highlighted button.
                    if (rbSolveHps != null && rbSolveHps.Checked)
                    {
                        variavelParaAtualizar = "HPS";
                    }
                    else if (rbSolveSh != null && rbSolveSh.Checked)
                    {
                        variavelParaAtualizar = "SH";
                    }
                    else if (rbSolveHh != null && rbSolveHh.Checked)
                    {
                        variavelParaAtualizar = "HH";
                    }

                    if (plotCotas1 != null && !string.IsNullOrEmpty(variavelParaAtualizar))
                    {
                        plotCotas1.SetObjectiveVariable(variavelParaAtualizar);
                    }

                    // Resetar valores dos campos
                    if (nudHh != null) nudHh.Value = 0;
                    // Zeroing all three fields starts the new mode with no leftover inputs. No
                    // auto-calculation fires from these values, since every path requires inputs
                    // above zero.
                    if (nudHps != null) nudHps.Value = 0;
                    if (nudSh != null) nudSh.Value = 0;

                    // Limpar memória de cálculo e atualizar status
                    if (memoCalculo_protecao_fixa != null) memoCalculo_protecao_fixa.Text = "";
                    if (plotCotas1 != null)
                    {
                        plotCotas1.Atualizar(0, 0, 0, 0, 0, null, false);
                        plotCotas1.StopBlinking();
                    }

                    // The status is set before LimparResultado. The warning and objective-field
                    // setup come last, after the fields are already zero.
                    AtualizarStatus("Modo de cálculo alterado", "Valores resetados. Informe os valores necessários.");
                    LimparResultado();

                    MostrarAvisoProtecaoAdicional();
                    ConfigurarNumericUpDownObjetivo();
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao alterar RadioButton", ex);
            }
        }

        /// <summary>
        /// Highlights the first checked button in HPS, SH, HH order. Nothing is styled when none is
        /// checked.
        /// </summary>
        private void DestacarRadioButtonSelecionado()
        {
            try
            {
                if (rbSolveHps != null && rbSolveHps.Checked)
                {
                    DestacarRadioButton(rbSolveHps);
                }
                else if (rbSolveSh != null && rbSolveSh.Checked)
                {
                    DestacarRadioButton(rbSolveSh);
                }
                else if (rbSolveHh != null && rbSolveHh.Checked)
                {
                    DestacarRadioButton(rbSolveHh);
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao destacar RadioButton selecionado", ex);
            }
        }

        private void DestacarRadioButton(RadioButton rb)
        {
            try
            {
                if (rb == null) return;

                // Adicionar destaque visual ao RadioButton selecionado
                rb.BackColor = Color.FromArgb(173, 216, 230); // Azul claro claro
                rb.ForeColor = Color.FromArgb(0, 51, 102); // Azul escuro
                // The new Font is built from the current one with Bold as its only style, so any
                // other style on the button is replaced.
                rb.Font = new Font(rb.Font, FontStyle.Bold); // Fonte em negrito
                rb.Padding = new Padding(3); // Margem interna

                Gestao.Logging.LogHelper.Debug($"RadioButton destacado: {rb.Text}");
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao destacar RadioButton", ex);
            }
        }

        private void RemoverDestaqueRadioButtons()
        {
            try
            {
                // Remover destaque de todos os RadioButtons
                if (rbSolveHps != null)
                {
                    // Restores system colours, a Regular font and zero padding on each existing
                    // button whether or not it is checked. This undoes what DestacarRadioButton
                    // applies.
                    rbSolveHps.BackColor = SystemColors.Control;
                    rbSolveHps.ForeColor = SystemColors.ControlText;
                    rbSolveHps.Font = new Font(rbSolveHps.Font, FontStyle.Regular);
                    rbSolveHps.Padding = new Padding(0);
                }

                if (rbSolveSh != null)
                {
                    rbSolveSh.BackColor = SystemColors.Control;
                    rbSolveSh.ForeColor = SystemColors.ControlText;
                    rbSolveSh.Font = new Font(rbSolveSh.Font, FontStyle.Regular);
                    rbSolveSh.Padding = new Padding(0);
                }

                if (rbSolveHh != null)
                {
                    rbSolveHh.BackColor = SystemColors.Control;
                    rbSolveHh.ForeColor = SystemColors.ControlText;
                    rbSolveHh.Font = new Font(rbSolveHh.Font, FontStyle.Regular);
                    rbSolveHh.Padding = new Padding(0);
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao remover destaque dos RadioButtons", ex);
            }
        }

        /// <summary>
        /// Only SH mode recalculates on each HH change. In the other modes calculation goes through
        /// TentarCalculoAutomaticoCompleto instead.
        /// </summary>
        private void NudHh_ValueChanged_AutoCalc(object sender, EventArgs e)
        {
            try
            {
                // Se estiver no modo SH, recalcular automaticamente ao mudar HH
                if (rbSolveSh != null && rbSolveSh.Checked)
                {
                    TentarCalculoAutomatico();
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro no cálculo automático ao alterar HH", ex);
            }
        }

        /// <summary>
        /// Mirrors the HH handler: a HPS change triggers a recalculation only while SH is the
        /// unknown.
        /// </summary>
        private void NudHps_ValueChanged_AutoCalc(object sender, EventArgs e)
        {
            try
            {
                // Se estiver no modo SH, recalcular automaticamente ao mudar HPS
                if (rbSolveSh != null && rbSolveSh.Checked)
                {
                    TentarCalculoAutomatico();
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro no cálculo automático ao alterar HPS", ex);
            }
        }

        /// <summary>
        /// BeginInvoke queues the calculation on the form's message loop. It therefore runs after
        /// this Leave handler returns, not in the middle of the focus change.
        /// </summary>
        private void Nud_Leave_AutoCalc(object sender, EventArgs e)
        {
            try
            {
                // Calcular automaticamente quando campos são preenchidos
                BeginInvoke(new Action(() =>
                {
                    TentarCalculoAutomaticoCompleto();
                }));
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro no cálculo automático ao perder foco", ex);
            }
        }

        /// <summary>
        /// Needs both _t1 and _t2 set, unlike TentarCalculoAutomaticoCompleto, which checks only
        /// _t2. SH is computed only when HH and HPS are both above zero; for example, HH 1000 with
        /// HPS 0 does nothing.
        /// </summary>
        private void TentarCalculoAutomatico()
        {
            try
            {
                if (_t1 == null || _t2 == null) return;

                // Se estiver em modo SH, calcular automaticamente quando HH ou HPS forem alterados
                if (rbSolveSh != null && rbSolveSh.Checked && nudHh != null && nudHps != null &&
                    nudHh.Value > 0 && nudHps.Value > 0)
                {
                    CalcularSHAutomatico();
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao tentar cálculo automático", ex);
            }
        }

        /// <summary>
        /// Chooses the solver from the checked mode and runs it only when that mode's two inputs
        /// are above zero. For example, in HPS mode with HH 1400 and SH 0, nothing is calculated
        /// and the fields stay as they are.
        /// </summary>
        private void TentarCalculoAutomaticoCompleto()
        {
            try
            {
                if (_t2 == null) return;

                // HPS SOLVE - calcular automaticamente quando HH e SH estão preenchidos
                if (rbSolveHps != null && rbSolveHps.Checked)
                {
                    if (nudHh != null && nudSh != null &&
                        nudHh.Value > 0 && nudSh.Value > 0)
                    {
                        CalcularHPSAutomatico();
                    }
                }
                // SH SOLVE - calcular automaticamente quando HH e HPS estão preenchidos
                else if (rbSolveSh != null && rbSolveSh.Checked)
                {
                    if (nudHh != null && nudHps != null &&
                        nudHh.Value > 0 && nudHps.Value > 0)
                    {
                        CalcularSHAutomatico();
                    }
                }
                // HH SOLVE - calcular automaticamente quando HPS e SH estão preenchidos
                else if (rbSolveHh != null && rbSolveHh.Checked)
                {
                    if (nudHps != null && nudSh != null &&
                        nudHps.Value > 0 && nudSh.Value > 0)
                    {
                        CalcularHHAutomatico();
                    }
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao tentar cálculo automático completo", ex);
            }
        }

        /// <summary>
        /// Solves HPS from HH and SH through SolveHpsMin, writes it into the HPS field and locks
        /// that field. tableName only labels the memo.
        /// </summary>
        private void CalcularHPSAutomatico()
        {
            try
            {
                if (nudHh == null || nudSh == null) return;

                // Casting the decimal field values to int drops any fraction, so 1400.7 becomes
                // 1400.
                int hh = (int)nudHh.Value;
                int sh = (int)nudSh.Value;
                string tableName = "Tabela 2";

                // Calcula HPS automaticamente
                var result = Iso13857TableSolver.SolveHpsMin(_t2, hh, sh);

                // An HpsUsado of zero or less is handled like an error. The field is not
                // overwritten, and only the solver messages reach the status.
                if (result.Status != SolveStatus.Erro && result.HpsUsado > 0)
                {
                    // Preenche os valores calculados
                    if (nudHps != null)
                    {
                        // Clamping to the field's own MinValue and MaxValue keeps the assignment
                        // in range. With limits 0 and 2500, a result of 2700 shows as 2500, while
                        // the status, memo and plot still use 2700.
                        nudHps.Value = Math.Min(nudHps.Properties.MaxValue, Math.Max(nudHps.Properties.MinValue, result.HpsUsado));
                        DestacarCampoResultado(nudHps);
                        // The field is locked with both ReadOnly and Enabled and restyled bold
                        // dark blue on grey. The resets in this file set only Value and leave
                        // these properties to the methods they call.
                        nudHps.Properties.ReadOnly = true;
                        nudHps.Enabled = false;
                        nudHps.BackColor = Color.FromArgb(240, 240, 240);
                        nudHps.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139);
                        nudHps.Properties.Appearance.Font = new Font(nudHps.Properties.Appearance.Font ?? SystemFonts.DefaultFont, FontStyle.Bold);
                        nudHps.Properties.Appearance.Options.UseForeColor = true;
                    }

                    // Atualiza status
                    string p1Info = $"HPS calculado: {result.HpsUsado} mm";
                    // Solver messages become the status detail joined by " | ", so messages m1 and
                    // m2 give "m1 | m2".
                    string obsLimpa = string.Join(" | ", result.Mensagens);
                    AtualizarStatus(p1Info, obsLimpa);

                    // Atualiza memória de cálculo
                    AtualizarMemoriaCalculoHPS(result, hh, sh, tableName);

                    // Exibe resultado
                    ExibirResultado(result);

                    // Atualiza plot
                    if (plotCotas1 != null)
                    {
                        // The plot gets HH, the computed HPS and SH as drawn values, then the
                        // solver's used HH and HPS and SH again. The HPS dimension then blinks to
                        // show it was the one solved.
                        plotCotas1.Atualizar(hh, result.HpsUsado, sh, result.HhUsado, result.HpsUsado, sh, true);
                        plotCotas1.SetObjectiveVariable("HPS");
                        plotCotas1.StartBlinkingObjective("HPS", 10);
                    }

                    MostrarAvisoProtecaoAdicional();

                    Gestao.Logging.LogHelper.Info($"Cálculo automático de HPS concluído: HH={hh}mm, SH={sh}mm, HPS={result.HpsUsado}mm");
                }
                else
                {
                    // Mantém valores atuais e informa erro
                    string p1Info = "Erro no cálculo automático";
                    // On failure the field values, memo and plot are left untouched; only the
                    // status changes.
                    AtualizarStatus(p1Info, string.Join(" | ", result.Mensagens));
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao calcular HPS automaticamente", ex);
            }
        }

        /// <summary>
        /// Solves HH from HPS and SH as one or more ranges of admissible heights. The HH field is
        /// filled with the suggested minimum only when one above zero exists.
        /// </summary>
        private void CalcularHHAutomatico()
        {
            try
            {
                if (nudHps == null || nudSh == null) return;

                int hps = (int)nudHps.Value;
                int sh = (int)nudSh.Value;

                var faixasResult = Iso13857TableSolver.SolveHh_Faixas_ComNotas(_t2, hps, sh);
                
                // Success needs a non-error status and at least one range, so an empty range list
                // is reported like an error.
                if (faixasResult.Status != SolveStatus.Erro && faixasResult.Faixas != null && faixasResult.Faixas.Count > 0)
                {
                    // Preenche o campo HH com o mínimo sugerido
                    if (nudHh != null && faixasResult.HhMinSugerido != null && faixasResult.HhMinSugerido.Value > 0)
                    {
                        int hhMinArredondado = faixasResult.HhMinSugerido.Value;

                        nudHh.Value = Math.Min(nudHh.Properties.MaxValue, Math.Max(nudHh.Properties.MinValue, hhMinArredondado));
                        DestacarCampoResultado(nudHh);
                        nudHh.Properties.ReadOnly = true;
                        nudHh.Enabled = false;
                        nudHh.BackColor = Color.FromArgb(240, 240, 240);
                        nudHh.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139);
                        nudHh.Properties.Appearance.Font = new Font(nudHh.Properties.Appearance.Font ?? SystemFonts.DefaultFont, FontStyle.Bold);
                        nudHh.Properties.Appearance.Options.UseForeColor = true;
                    }

                    // Atualiza status
                    string faixasStr = string.Join(" | ",
                        faixasResult.Faixas.Select(f => $"{f.Min} a {f.Max} mm"));

                    string p1Info = $"HH possível: {faixasStr}";
                    // Ranges 0–500 and 900–2700 with minimum 900 give "HH possível: 0 a 500 mm |
                    // 900 a 2700 mm. HH mínimo sugerido: 900 mm".
                    if (faixasResult.HhMinSugerido != null) p1Info += $". HH mínimo sugerido: {faixasResult.HhMinSugerido} mm";

                    string obsLimpa = string.Join(" | ", faixasResult.Mensagens);
                    AtualizarStatus(p1Info, obsLimpa);

                    // Atualiza memória de cálculo
                    AtualizarMemoriaCalculoFaixas(faixasResult, 0, hps, sh);

                    // Atualiza plot
                    if (plotCotas1 != null)
                    {
                        // The range with the largest Max supplies the fallback height. With no
                        // positive minimum, ranges ending at 500 and 2700 plot HH at 2700. First
                        // cannot throw here, because this branch requires at least one range.
                        var firstFaixa = faixasResult.Faixas.OrderByDescending(f => f.Max).First();
                        int alturaArredondada = (faixasResult.HhMinSugerido != null && faixasResult.HhMinSugerido.Value > 0) ? faixasResult.HhMinSugerido.Value : firstFaixa.Max;
                        // The chosen height is passed as both the drawn and the used HH. The
                        // entered HPS is passed as drawn and the solver's HpsUsado as used.
                        plotCotas1.Atualizar(alturaArredondada, hps, sh, alturaArredondada, faixasResult.HpsUsado, sh, true);
                        plotCotas1.SetObjectiveVariable("HH");
                        plotCotas1.StartBlinkingObjective("HH", 10);
                    }

                    Gestao.Logging.LogHelper.Info($"Cálculo automático de HH concluído: HPS={hps}mm, SH={sh}mm");
                }
                else
                {
                    // Mantém valores atuais e informa erro
                    string p1Info = "Erro no cálculo automático";
                    AtualizarStatus(p1Info, string.Join(" | ", faixasResult.Mensagens));
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao calcular HH automaticamente", ex);
            }
        }

        /// <summary>
        /// Solves SH from HH and HPS through SolveShMin_ComNotas. Unlike the HH path, a failure
        /// here also rewrites the memo with the inputs and the solver messages.
        /// </summary>
        private void CalcularSHAutomatico()
        {
            try
            {
                if (nudHh == null || nudHps == null) return;

                int hh = (int)nudHh.Value;
                int hps = (int)nudHps.Value;
                string tableName = "Tabela 2";

                var result = Iso13857TableSolver.SolveShMin_ComNotas(_t2, hh, hps);

                // Success needs a non-error status and a value in ShUsado. A zero SH still counts
                // as a result here, unlike the HPS path, which rejects zero.
                if (result.Status != SolveStatus.Erro && result.ShUsado is not null)
                {
                    if (nudSh != null)
                    {
                        // Same clamping as for HPS: the field shows the value limited to its
                        // range, while the status, memo and plot use the unclamped ShUsado.
                        nudSh.Value = Math.Min(nudSh.Properties.MaxValue, Math.Max(nudSh.Properties.MinValue, result.ShUsado.Value));
                        DestacarCampoResultado(nudSh);
                        nudSh.Properties.ReadOnly = true;
                        nudSh.Enabled = false;
                        nudSh.BackColor = Color.FromArgb(240, 240, 240);
                        nudSh.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139);
                        nudSh.Properties.Appearance.Font = new Font(nudSh.Properties.Appearance.Font ?? SystemFonts.DefaultFont, FontStyle.Bold);
                        nudSh.Properties.Appearance.Options.UseForeColor = true;
                        AtualizarVisibilidadeBotaoProtecaoFixa();
                    }

                    string p1Info = $"SH calculado: {result.ShUsado.Value} mm";
                    string obsLimpa = string.Join(" | ", result.Mensagens);
                    AtualizarStatus(p1Info, obsLimpa);

                    // Atualiza memória de cálculo
                    AtualizarMemoriaCalculoSH(result, hh, hps, tableName);

                    // Exibe resultado formatado
                    ExibirResultado(result);

                    // Atualiza plot
                    if (plotCotas1 != null)
                    {
                        // ShUsado is passed twice, once unwrapped as the drawn SH and once as the
                        // nullable sixth argument.
                        plotCotas1.Atualizar(hh, hps, result.ShUsado.Value, result.HhUsado, result.HpsUsado, result.ShUsado, true);
                        plotCotas1.SetObjectiveVariable("SH");
                        plotCotas1.StartBlinkingObjective("SH", 10);
                    }

                    MostrarAvisoProtecaoAdicional();
                    AtualizarVisibilidadeBotaoProtecaoFixa();

                    Gestao.Logging.LogHelper.Info($"Cálculo automático de SH concluído: HH={hh}mm, HPS={hps}mm, SH={result.ShUsado.Value}mm");
                }
                else
                {
                    // Mantém valores atuais e informa erro
                    string p1Info = "Erro no cálculo automático";
                    AtualizarStatus(p1Info, string.Join(" | ", result.Mensagens));

                    // Atualiza memória de cálculo com erro
                    if (memoCalculo_protecao_fixa != null)
                    {
                        // The inputs are echoed so the memo shows which HH and HPS produced the
                        // error. The previous result text is replaced.
                        var sb = new System.Text.StringBuilder();
                        sb.AppendLine("═══════════════════════════════════════════════");
                        sb.AppendLine("MEMÓRIA DE CÁLCULO - NBR ISO 13857");
                        sb.AppendLine("═══════════════════════════════════════════════");
                        sb.AppendLine();
                        sb.AppendLine($"Data/Hora: {DateTime.Now:dd/MM/yyyy HH:mm:ss}");
                        sb.AppendLine("Modo: HH + HPS → SH mínimo");
                        sb.AppendLine($"Tabela: {tableName}");
                        sb.AppendLine();
                        sb.AppendLine("ENTRADA:");
                        sb.AppendLine($"  HH informado: {hh} mm");
                        sb.AppendLine($"  HPS informado: {hps} mm");
                        sb.AppendLine();
                        sb.AppendLine("RESULTADO:");
                        sb.AppendLine("  ✗ ERRO NO CÁLCULO");
                        sb.AppendLine();
                        sb.AppendLine("MENSAGENS:");
                        foreach (var msg in result.Mensagens)
                        {
                            sb.AppendLine($"  - {msg}");
                        }
                        memoCalculo_protecao_fixa.Text = sb.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao calcular SH automaticamente", ex);
            }
        }

    }
}
