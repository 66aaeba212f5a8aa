using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_dist_seg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Mostra aviso fixo no canto superior direito do formulário (não flutuante)
        /// </summary>
        private void MostrarAvisoProtecaoAdicional()
        {
            // The checks run in a fixed order: the tab, then the HPS range, then whether a panel
            // already exists. Any exit before the panel code removes the warning, so it shows only
            // on the protection tab with HPS above 0 and below 1400.
            try
            {
                // Verificar se a aba selecionada é a sobre proteção
                if (tabDistSeg != null && tabDistSeg.SelectedTab != tabPageSobreProtecao)
                {
                    // A null tabDistSeg skips this check, so the warning then depends only on HPS.
                    RemoverAvisoProtecaoAdicional();
                    return;
                }
                
                // Verifica condições para o aviso
                var valorHPS = nudHps.Value;
                
                // Remove aviso se HPS for 0
                if (valorHPS <= 0)
                {
                    // HPS at 0 is treated as not yet filled in, not as a guard below 1400, so no
                    // warning shows.
                    RemoverAvisoProtecaoAdicional();
                    return;
                }
                
                // Mostra aviso apenas se HPS < 1400
                if (valorHPS >= 1400)
                {
                    // The limit is exclusive. 1400 exactly removes the warning and 1399 shows it,
                    // which matches the "menor que 1.400 mm" text in the panel.
                    RemoverAvisoProtecaoAdicional();
                    return;
                }
                
                // Se o aviso já está exibido, apenas traz para frente
                if (_avisoFixoProtecao != null && this.Controls.Contains(_avisoFixoProtecao))
                {
                    // Calling this again while the panel is on the form only raises it. It is not
                    // rebuilt, so its position stays where it was first placed even if the form
                    // was resized.
                    _avisoFixoProtecao.BringToFront();
                    return;
                }
                
                // Remove aviso anterior se existir
                if (_avisoFixoProtecao != null)
                {
                    // This reaches here only when the field still points to a panel that is no
                    // longer in Controls. It is disposed before the field is replaced, so the old
                    // handle is released.
                    this.Controls.Remove(_avisoFixoProtecao);
                    _avisoFixoProtecao.Dispose();
                }
                
                // Cria o painel do aviso
                _avisoFixoProtecao = new Panel
                {
                    Size = new Size(350, 60),
                    Location = new Point(this.Width - 360, 80), // Canto superior direito
                    BackColor = Color.FromArgb(255, 193, 7), // Amarelo alerta
                    ForeColor = Color.Black,
                    Font = new Font("Segoe UI", 8, FontStyle.Bold),
                    BorderStyle = BorderStyle.FixedSingle,
                    Name = "AvisoFixoProtecao"
                };
                
                // Ícone de alerta
                var lblIcone = new Label
                {
                    Text = "⚠",
                    Font = new Font("Segoe UI", 14, FontStyle.Bold),
                    Location = new Point(8, 8),
                    Size = new Size(25, 25),
                    TextAlign = ContentAlignment.MiddleCenter,
                    ForeColor = Color.Red,
                    Name = "lblIconeAviso"
                };
                
                // Texto principal do aviso
                var lblTexto = new Label
                {
                    Text = "Avaliar medidas de proteções adicionais (HPS)",
                    Location = new Point(40, 8),
                    Size = new Size(280, 18),
                    TextAlign = ContentAlignment.MiddleLeft,
                    ForeColor = Color.Black,
                    Font = new Font("Segoe UI", 8, FontStyle.Bold),
                    Name = "lblTextoPrincipal"
                };
                
                // Texto adicional com detalhes
                var lblCondicao = new Label
                {
                    Text = "Devido a ser menor que 1.400 mm",
                    Location = new Point(40, 28),
                    Size = new Size(280, 18),
                    TextAlign = ContentAlignment.MiddleLeft,
                    ForeColor = Color.FromArgb(139, 69, 19), // Marrom para melhor contraste
                    Font = new Font("Segoe UI", 7, FontStyle.Italic),
                    Name = "lblCondicao"
                };
                
                // Botão para fechar o aviso
                var btnFechar = new Button
                {
                    Text = "×",
                    Size = new Size(20, 20),
                    Location = new Point(325, 5),
                    BackColor = Color.Transparent,
                    ForeColor = Color.Black,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("Segoe UI", 10, FontStyle.Bold),
                    Name = "btnFecharAviso"
                };
                // The panel's X comes from the form width when the panel is created, 10 px in from
                // the right edge. For example, a width of 1000 gives X = 640, and the 350 px panel
                // ends at 990.
                btnFechar.FlatAppearance.BorderSize = 0;
                // Closing sets the field to null, so the next call builds a new panel. The user
                // can dismiss the warning, but it comes back on the next call while HPS stays
                // below 1400.
                btnFechar.Click += (s, e) =>
                {
                    // This check guards against a click after OnFormClosed has already disposed
                    // the panel and cleared the field.
                    if (_avisoFixoProtecao != null)
                    {
                        this.Controls.Remove(_avisoFixoProtecao);
                        _avisoFixoProtecao.Dispose();
                        _avisoFixoProtecao = null;
                    }
                };
                
                // Adiciona controles ao painel
                _avisoFixoProtecao.Controls.Add(lblIcone);
                // The children are added before the panel goes on the form, so it appears once,
                // fully built.
                _avisoFixoProtecao.Controls.Add(lblTexto);
                _avisoFixoProtecao.Controls.Add(lblCondicao);
                _avisoFixoProtecao.Controls.Add(btnFechar);
                
                // Adiciona ao formulário
                this.Controls.Add(_avisoFixoProtecao);
                // BringToFront keeps the panel above controls from the designer that overlap the
                // top right area.
                _avisoFixoProtecao.BringToFront();
            }
            catch (Exception)
            {
                // Em caso de erro, exibe o aviso como toast
                MostrarToast("⚠ Avaliar medidas de proteções adicionais (HPS)", Color.Orange);
            }
        }
        
        /// <summary>
        /// The help text is static. It claims Ctrl+C, Ctrl+P, Ctrl+L and F1 shortcuts and automatic
        /// recalculation, so keep it in step with the handlers that provide them.
        /// </summary>
        private void MostrarAjuda()
        {
            var ajuda = new System.Text.StringBuilder();
            ajuda.AppendLine("=== AJUDA - NBR ISO 13857 ===");
            ajuda.AppendLine();
            ajuda.AppendLine("CÁLCULO AUTOMÁTICO:");
            ajuda.AppendLine("  O cálculo é realizado automaticamente ao preencher");
            ajuda.AppendLine("  os campos necessários. Não é necessário pressionar");
            ajuda.AppendLine("  nenhum botão para calcular.");
            ajuda.AppendLine();
            ajuda.AppendLine("ATALHOS:");
            ajuda.AppendLine("  Ctrl+C: Copiar resultado");
            ajuda.AppendLine("  Ctrl+P: Gerar relatório");
            ajuda.AppendLine("  Ctrl+L: Limpar campos");
            ajuda.AppendLine("  F1: Mostrar esta ajuda");
            ajuda.AppendLine();
            ajuda.AppendLine("MODOS DE CÁLCULO:");
            ajuda.AppendLine("  HH + SH → HPS: Calcular altura mínima da proteção");
            ajuda.AppendLine("  HH + HPS → SH: Calcular distância horizontal mínima");
            ajuda.AppendLine("  HPS + SH → HH: Calcular altura máxima da zona de perigo");
            ajuda.AppendLine();
            ajuda.AppendLine("TABELA:");
            ajuda.AppendLine("  Tabela 2: Lesões graves ou alta probabilidade (sempre utilizada)");
            
            MessageBox.Show(ajuda.ToString(), "Ajuda - NBR ISO 13857", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void menuVideo_Click(object sender, EventArgs e)
        {
            // Any failure opening the video is swallowed, so a missing player or link never
            // interrupts the form.
            try
            {
                Gestao.Utilities.VideoManager.OpenVideo("distancia de seguranca nr12", "video_url");
            }
            catch
            {
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Telemetry runs first. If it throws, the panel and timer below are not cleaned up
            // here, but base.OnFormClosed still runs in finally.
            try
            {
                Gestao.Utilities.FormTelemetryManager.RegisterFormClose("FormApp_nr12_dist_seg", "");
                
                // Limpar controles flutuantes
                if (_avisoFixoProtecao != null)
                {
                    // The panel and _timerEMax are disposed and set to null so that late events
                    // which check the fields for null find nothing to act on.
                    this.Controls.Remove(_avisoFixoProtecao);
                    _avisoFixoProtecao.Dispose();
                    _avisoFixoProtecao = null;
                }
                
                if (_timerEMax != null)
                {
                    _timerEMax.Stop();
                    _timerEMax.Dispose();
                    _timerEMax = null;
                }
            }
            catch (Exception ex)
            {
                Gestao.Utilities.FormTelemetryManager.RegisterFormError("FormApp_nr12_dist_seg", "Erro ao fechar formulário", ex);
            }
            finally
            {
                // This is in finally so the base close handling and its FormClosed event always
                // run, even when the cleanup throws.
                base.OnFormClosed(e);
            }
        }

        private void ConfigurarNumericUpDownObjetivo()
        {
            // This sets which of nudHh, nudHps and nudSh is the result field. Exactly one is
            // read-only and disabled, shown grey on light background with a bold dark blue font.
            // The other two stay editable in a regular black font.
            try
            {
                // Configurar baseado no combobox de resolução
                // IMPORTANTE: Nunca travar os campos de entrada (nudHh, nudHps, nudSh)
                // O campo que está sendo CALCULADO (objetivo) é travado
                
                // Primeiro, garantir que todos os campos de entrada estejam desbloqueados
                // e com fonte normal ANTES de travar o campo objetivo
                if (nudHh != null)
                {
                    // All three are unlocked first so a field locked under the previous mode never
                    // stays locked when the mode changes.
                    nudHh.Properties.ReadOnly = false;
                    nudHh.Enabled = true;
                }
                if (nudHps != null)
                {
                    nudHps.Properties.ReadOnly = false;
                    nudHps.Enabled = true;
                }
                if (nudSh != null)
                {
                    nudSh.Properties.ReadOnly = false;
                    nudSh.Enabled = true;
                }
                
                // Agora configurar o campo objetivo (o que será calculado)
                if (rbSolveHps != null && rbSolveHps.Checked)
                {
                    // Calculando HPS: bloquear APENAS HPS (campo calculado)
                    // HPS mostra o valor calculado (altura) - NÃO usa fonte vermelha
                    if (nudHps != null)
                    {
                        // rbSolveHps is checked first, then rbSolveSh, then rbSolveHh. If more
                        // than one were checked, the earlier one in this order would win.
                        nudHps.Properties.ReadOnly = true;
                        nudHps.Enabled = false;
                        nudHps.BackColor = Color.FromArgb(240, 240, 240); // Cinza claro indica campo calculado
                        // NÃO usar fonte vermelha em HPS - mostra o valor calculado
                        nudHps.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139); // Azul royal (cor padrão)
                        // The ?? falls back to the system default font when the appearance has no
                        // font, so the new Font always has a base.
                        nudHps.Properties.Appearance.Font = new Font(nudHps.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Bold);
                        nudHps.Properties.Appearance.Options.UseForeColor = true;
                    }
                    // Garantir que os outros campos de entrada estejam editáveis com fonte normal
                    if (nudHh != null)
                    {
                        nudHh.Properties.ReadOnly = false;
                        nudHh.Enabled = true;
                        nudHh.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (Hh)
                        nudHh.Properties.Appearance.ForeColor = Color.Black;
                        nudHh.Properties.Appearance.Font = new Font(nudHh.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        // UseForeColor false makes the editor ignore the black set above and use
                        // the skin's text color.
                        nudHh.Properties.Appearance.Options.UseForeColor = false;
                    }
                    if (nudSh != null)
                    {
                        nudSh.Properties.ReadOnly = false;
                        nudSh.Enabled = true;
                        nudSh.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (Sh)
                        nudSh.Properties.Appearance.ForeColor = Color.Black;
                        nudSh.Properties.Appearance.Font = new Font(nudSh.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        nudSh.Properties.Appearance.Options.UseForeColor = false;
                    }
                    Gestao.Logging.LogHelper.Debug("Modo HPS selecionado - nudHps desabilitado (objetivo)", "ConfigurarNumericUpDownObjetivo", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4116);
                }
                else if (rbSolveSh != null && rbSolveSh.Checked)
                {
                    // Calculando SH: bloquear APENAS SH (campo calculado)
                    // SH mostra o valor calculado (distância) - usa fonte azul royal
                    if (nudSh != null)
                    {
                        nudSh.Properties.ReadOnly = true;
                        nudSh.Enabled = false;
                        nudSh.BackColor = Color.FromArgb(240, 240, 240); // Cinza claro indica campo calculado
                        // SH mostra o valor calculado - usa azul royal
                        nudSh.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139); // Azul royal
                        nudSh.Properties.Appearance.Font = new Font(nudSh.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Bold);
                        nudSh.Properties.Appearance.Options.UseForeColor = true;
                    }
                    // Garantir que os outros campos de entrada estejam editáveis com fonte normal
                    if (nudHh != null)
                    {
                        nudHh.Properties.ReadOnly = false;
                        nudHh.Enabled = true;
                        nudHh.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (Hh)
                        nudHh.Properties.Appearance.ForeColor = Color.Black;
                        nudHh.Properties.Appearance.Font = new Font(nudHh.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        nudHh.Properties.Appearance.Options.UseForeColor = false;
                    }
                    if (nudHps != null)
                    {
                        nudHps.Properties.ReadOnly = false;
                        nudHps.Enabled = true;
                        nudHps.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (HPS)
                        nudHps.Properties.Appearance.ForeColor = Color.Black;
                        nudHps.Properties.Appearance.Font = new Font(nudHps.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        nudHps.Properties.Appearance.Options.UseForeColor = false;
                    }
                    Gestao.Logging.LogHelper.Debug("Modo SH selecionado - nudSh desabilitado (objetivo)", "ConfigurarNumericUpDownObjetivo", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4150);
                }
                else if (rbSolveHh != null && rbSolveHh.Checked)
                {
                    // Calculando HH: bloquear APENAS HH (campo calculado)
                    // HH mostra o valor calculado (altura) - usa fonte azul royal
                    if (nudHh != null)
                    {
                        nudHh.Properties.ReadOnly = true;
                        nudHh.Enabled = false;
                        nudHh.BackColor = Color.FromArgb(240, 240, 240); // Cinza claro indica campo calculado
                        // HH mostra o valor calculado - usa azul royal
                        nudHh.Properties.Appearance.ForeColor = Color.FromArgb(0, 0, 139); // Azul royal
                        nudHh.Properties.Appearance.Font = new Font(nudHh.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Bold);
                        nudHh.Properties.Appearance.Options.UseForeColor = true;
                    }
                    // Garantir que os outros campos de entrada estejam editáveis com fonte normal
                    if (nudHps != null)
                    {
                        nudHps.Properties.ReadOnly = false;
                        nudHps.Enabled = true;
                        nudHps.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (HPS)
                        nudHps.Properties.Appearance.ForeColor = Color.Black;
                        nudHps.Properties.Appearance.Font = new Font(nudHps.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        nudHps.Properties.Appearance.Options.UseForeColor = false;
                    }
                    if (nudSh != null)
                    {
                        nudSh.Properties.ReadOnly = false;
                        nudSh.Enabled = true;
                        nudSh.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (Sh)
                        nudSh.Properties.Appearance.ForeColor = Color.Black;
                        nudSh.Properties.Appearance.Font = new Font(nudSh.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        nudSh.Properties.Appearance.Options.UseForeColor = false;
                    }
                    Gestao.Logging.LogHelper.Debug("Modo HH selecionado - nudHh desabilitado (objetivo)", "ConfigurarNumericUpDownObjetivo", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4184);
                }
                else
                {
                    // Nenhum modo selecionado: todos editáveis
                    if (nudHh != null)
                    {
                        // With no mode chosen, no field is locked, and nothing is marked as a
                        // result.
                        nudHh.Properties.ReadOnly = false;
                        nudHh.Enabled = true;
                        nudHh.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (Hh)
                        nudHh.Properties.Appearance.ForeColor = Color.Black;
                        nudHh.Properties.Appearance.Font = new Font(nudHh.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        nudHh.Properties.Appearance.Options.UseForeColor = false;
                    }
                    if (nudHps != null)
                    {
                        nudHps.Properties.ReadOnly = false;
                        nudHps.Enabled = true;
                        nudHps.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (HPS)
                        nudHps.Properties.Appearance.ForeColor = Color.Black;
                        nudHps.Properties.Appearance.Font = new Font(nudHps.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        nudHps.Properties.Appearance.Options.UseForeColor = false;
                    }
                    if (nudSh != null)
                    {
                        nudSh.Properties.ReadOnly = false;
                        nudSh.Enabled = true;
                        nudSh.BackColor = Color.White;
                        // NÃO usar fonte vermelha em campos de entrada (Sh)
                        nudSh.Properties.Appearance.ForeColor = Color.Black;
                        nudSh.Properties.Appearance.Font = new Font(nudSh.Properties.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, FontStyle.Regular);
                        nudSh.Properties.Appearance.Options.UseForeColor = false;
                    }
                    Gestao.Logging.LogHelper.Debug("Nenhum modo selecionado - todos os campos editáveis", "ConfigurarNumericUpDownObjetivo", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4216);
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao configurar NumericUpDown objetivo", ex, "ConfigurarNumericUpDownObjetivo", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4221);
            }
        }


        /// <summary>
        /// Atualiza o status na barra inferior
        /// </summary>
        private void AtualizarStatus(string mensagem, string detalhes = "")
        {
            try
            {
                // A status strip with no items gets one label, so Items[0] is always valid below.
                if (statusStrip1 != null)
                {
                    if (statusStrip1.Items.Count == 0)
                        statusStrip1.Items.Add(new ToolStripStatusLabel());
                    
                    statusStrip1.Items[0].Text = mensagem;
                }

                // An empty detalhes leaves statusStrip2 untouched, so the previous detail text
                // stays on screen. Pass a non-empty string to replace it.
                if (statusStrip2 != null && !string.IsNullOrEmpty(detalhes))
                {
                    if (statusStrip2.Items.Count == 0)
                        statusStrip2.Items.Add(new ToolStripStatusLabel());
                    
                    statusStrip2.Items[0].Text = detalhes;
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao atualizar status", ex, "AtualizarStatus", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4253);
            }
        }

        /// <summary>
        /// Atualiza o status da regra da Nota A no checkbox
        /// </summary>
        private void AtualizarStatusNotaA(bool aplicada)
        {
            try
            {
                // The checkbox is used only as an indicator. It is visible only while it is
                // checked, so clearing it also hides it.
                if (chkNotaAFenda != null)
                {
                    chkNotaAFenda.Checked = aplicada;
                    chkNotaAFenda.Visible = aplicada;
                }
                
                // The flag is set even when chkNotaAFenda is null, so the rule state does not
                // depend on the control existing.
                _regraFenda65mmAplicada = aplicada;
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao atualizar status Nota A", ex, "AtualizarStatusNotaA", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4274);
            }
        }

        /// <summary>
        /// Função helper para adicionar controles de forma segura sem conflitos de overload
        /// </summary>
        private Control EnsureLbl(Control control) => control;

        /// <summary>
        /// Exibe o resultado do cálculo na interface
        /// </summary>
        private void ExibirResultado(NR12.Iso13857.Domain.SolveResult res)
        {
            try
            {
                // A null result is reported in the status bar instead of throwing.
                if (res == null)
                {
                    AtualizarStatus("Erro no cálculo", "Resultado nulo");
                    return;
                }

                // Status simplificado
                string status = "";
                // Any status other than Ok or Aviso is reported as an error.
                if (res.Status == NR12.Iso13857.Domain.SolveStatus.Ok)
                {
                    status = "Cálculo realizado com sucesso";
                }
                else if (res.Status == NR12.Iso13857.Domain.SolveStatus.Aviso)
                {
                    status = "Cálculo realizado com avisos";
                }
                else
                {
                    status = "Erro no cálculo";
                }

                // Mensagens simplificadas
                string detalhes = string.Join(" | ", res.Mensagens);

                // Status and details are written in one call so the two strips change together.
                AtualizarStatus(status, detalhes);
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao exibir resultado", ex, "ExibirResultado", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4321);
            }
        }

        /// <summary>
        /// Destaca temporariamente um campo do resultado com cor de fundo
        /// </summary>
        private void DestacarCampoResultado(DevExpress.XtraEditors.SpinEdit nud)
        {
            try
            {
                // A null editor does nothing, and no timer is created.
                if (nud != null)
                {
                    // Salvar cor do texto atual
                    var corTextoAtual = nud.Properties.Appearance.ForeColor;
                    // The colors are read now so the tick can restore them after other code has
                    // changed them.
                    var usarCorTexto = nud.Properties.Appearance.Options.UseForeColor;

                    // Cor de destaque
                    nud.Properties.Appearance.BackColor = Color.LightGreen;
                    nud.Properties.Appearance.Options.UseBackColor = true;

                    // Timer para restaurar cor original
                    var timer = new System.Windows.Forms.Timer();
                    timer.Interval = 3000; // 3 segundos
                    timer.Tick += (s, e) =>
                    {
                        // Restaurar cor de fundo baseada no estado readonly
                        if (nud.Enabled)
                        {
                            // The background is chosen from Enabled when the timer fires, not when
                            // the highlight started. A field that changed mode in the meantime
                            // gets the color of its new state: white when editable, grey 240 when
                            // it is the result field.
                            nud.Properties.Appearance.BackColor = Color.White;
                        }
                        else
                        {
                            nud.Properties.Appearance.BackColor = Color.FromArgb(240, 240, 240);
                        }
                        nud.Properties.Appearance.Options.UseBackColor = true;

                        // Restaurar cor do texto para a cor original
                        if (usarCorTexto)
                        {
                            // The text color is put back only if it was in use before. Otherwise
                            // the text color is left as it is at tick time.
                            nud.Properties.Appearance.ForeColor = corTextoAtual;
                            nud.Properties.Appearance.Options.UseForeColor = true;
                        }
                        // The timer stops and disposes itself on its first tick, so the highlight
                        // runs once for 3 s.
                        timer.Stop();
                        timer.Dispose();
                    };
                    timer.Start();
                }
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao destacar campo resultado", ex, "DestacarCampoResultado", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4374);
            }
        }

        /// <summary>
        /// Limpa todos os campos da aba "Abertura Regular"
        /// </summary>
        private void LimparCamposAberturaRegular()
        {
            try
            {
                // This only resets the opening inputs. HH, HPS and SH are not touched.
                Gestao.Logging.LogHelper.Debug("Limpando campos da aba Abertura Regular", "LimparCamposAberturaRegular", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4385);

                // Limpar distância d
                if (nudDistanciaD != null)
                {
                    // DevExpress SpinEdit não tem método Clear() - usar Value = 0
                    nudDistanciaD.Value = 0;
                }

                // Limpar combobox do tipo de abertura
                if (cmbAberturaTipo != null)
                {
                    // DevExpress ComboBoxEdit não tem método Clear() - usar SelectedIndex = -1
                    cmbAberturaTipo.SelectedIndex = -1;
                    // SelectedIndex -1 removes the selection, but the editor can still hold typed
                    // text. Clearing Text as well leaves the box empty.
                    cmbAberturaTipo.Text = "";
                }

                // Limpar memo da fenda
                if (memo_fenda != null)
                {
                    // DevExpress MemoEdit não tem método Clear() - usar Text = ""
                    memo_fenda.Text = "";
                }

                // Limpar checkbox da Nota A
                if (chkNotaAFenda != null)
                {
                    // Only Checked is cleared here. The checkbox keeps its current Visible state,
                    // unlike AtualizarStatusNotaA, which ties the two together.
                    chkNotaAFenda.Checked = false;
                }

                // Limpar imagem do tipo de abertura
                if (picAberturaTipo != null)
                {
                    // The picture is hidden as well as cleared, so an empty frame is not shown
                    // until a new opening type is chosen.
                    picAberturaTipo.Visible = false;
                    picAberturaTipo.Image = null;
                }

                // Limpar labels de memória de cálculo e exemplos
                if (label1 != null)
                {
                    // label1, label3 and label5 hold the calculation memory and examples. Emptying
                    // them keeps old results from appearing next to new inputs.
                    label1.Text = "";
                }
                if (label3 != null)
                {
                    label3.Text = "";
                }
                if (label5 != null)
                {
                    label5.Text = "";
                }

                // Limpar imagem dos exemplos
                if (pictureBox1 != null)
                {
                    // Only the image is cleared. pictureBox1 stays visible.
                    pictureBox1.Image = null;
                }

                // Reset da flag da regra da fenda
                _regraFenda65mmAplicada = false;

                // Atualizar status
                AtualizarStatus("Campos da Abertura Regular limpos", "Pronto para novo cálculo");

                // The success log is written only when every step above completes without
                // throwing.
                Gestao.Logging.LogHelper.Info("Campos da aba Abertura Regular limpos com sucesso", "LimparCamposAberturaRegular", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4416);
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Error("Erro ao limpar campos da aba Abertura Regular", ex, "LimparCamposAberturaRegular", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\View\\apps_nr12\\FormApp_nr12_dist_seg.cs", 4420);
            }
        }
    }
}
