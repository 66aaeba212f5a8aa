/*
 * Connects the main window's ribbon buttons to child windows and a report preview. It also drives
 * the status bar, a remote license-revocation watch and usage telemetry. Most button handlers
 * either pass the window type to a shared form helper or reuse an already open form of that type
 * before creating a new MDI child. ConfigurarStatusBar fills the database, network and machine
 * panels once, then starts a 30-second UI timer that keeps re-reading the external IP and the
 * database file; AtualizarStatusBar lets other forms rerun that whole sequence. The revocation
 * watch runs on a thread-pool timer, so it sends every UI effect back through BeginInvoke, and
 * FormClosing stops both timers.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraBars.Ribbon;
using System.IO.Compression;
using Gestao.Relatorios.Utils;
using Gestao.TelemetryInfra;
using Gestao.Logging;

namespace Gestao
{
    public partial class FormPrincipal : RibbonForm
    {
        /// <summary>
        /// Opens the window through the shared helper, passing this form and a readable label; the
        /// other one-line handlers below follow the same shape.
        /// </summary>
        private void btn_termo_abertura_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.apps_nr13.FormNr13_termo_abertura>(this, "termo de abertura NR-13");
        }

        private void btn_conversor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.apps_nr13.FormNr13_conversor>(this, "conversor de unidades NR-13");
        }

        private void btn_imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Caminho do relatório: Relatorios\nr13\livro_registro.repx
                string caminhoRelatorio = ReportHelper.ResolveRepxPath(Path.Combine("Relatorios", "nr13", "livro_registro.repx"));
                // The report helper turns the relative Relatorios\nr13 path into the path checked
                // here. When the file is absent, the user sees the localized warning followed by
                // the full path that was tried, and no preview is attempted.
                if (!File.Exists(caminhoRelatorio))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        Gestao.Utilities.LanguageManager.GetString("ArquivoNaoEncontradoImpressao") + Environment.NewLine + caminhoRelatorio,
                        "Arquivo não encontrado",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                // O menu "Imprimir relatório" mostra o relatório na tela (Preview).
                ReportHelper.MostrarPreviewRepx(caminhoRelatorio);
            }
            catch (Exception ex)
            {
                // Any failure while resolving or previewing ends here: the localized prefix is
                // followed on a new line by the raw exception text.
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Gestao.Utilities.LanguageManager.GetString("ErroImprimirRelatorio") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btn_volumes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.apps_nr13.FormNr13_volumes>(this, "volumes NR-13");
        }

        private void btn_flanges_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Single-instance check: the first open form of this exact type is reused, so a
                // second click brings the existing window forward instead of creating another
                // copy.
                var existente = System.Windows.Forms.Application.OpenForms.OfType<Gestao.View.apps_nr13.FormNr13_flanges>().FirstOrDefault();
                if (existente != null)
                {
                    existente.BringToFront();
                    existente.Focus();
                    return;
                }
                // Reached only when no instance is open; the new window becomes an MDI child of
                // this main form, which therefore has to be an MDI container for the MdiParent
                // assignment to succeed.
                var form = new Gestao.View.apps_nr13.FormNr13_flanges();
                form.MdiParent = this;
                form.WindowState = FormWindowState.Normal;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
            }
            catch (Exception ex)
            {
                // Errors from the lookup, the constructor or Show are reported with the localized
                // prefix and the exception text, and the main window stays usable.
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormFlanges") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btn_capa_livro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Same reuse-or-create pattern as the flanges handler, keyed on the book-cover
                // form type.
                var existente = System.Windows.Forms.Application.OpenForms.OfType<Gestao.View.apps_nr13.FormNr13_capa_livro>().FirstOrDefault();
                if (existente != null)
                {
                    existente.BringToFront();
                    existente.Focus();
                    return;
                }
                var form = new Gestao.View.apps_nr13.FormNr13_capa_livro();
                form.MdiParent = this;
                form.WindowState = FormWindowState.Normal;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormCapaLivro") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btn_end_insumos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Same reuse-or-create pattern, keyed on the supplies form type, with its own
                // localized error key.
                var existente = System.Windows.Forms.Application.OpenForms.OfType<Gestao.View.ends.FormEnd_insumos>().FirstOrDefault();
                if (existente != null)
                {
                    existente.BringToFront();
                    existente.Focus();
                    return;
                }
                var form = new Gestao.View.ends.FormEnd_insumos();
                form.MdiParent = this;
                form.WindowState = FormWindowState.Normal;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormInsumos") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btn_end_padrao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.ends.FormEnd_padrao>(this, "padrão END");
        }

        private void btn_end_calibracao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.ends.FormEnd_calibracao>(this, "calibração END");
        }

        private void btn_liquido_penetrante_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.ends.FormEnd_liquido_penetrante>(this, "líquido penetrante END");
        }

        private void btn_particulas_magneticas_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.ends.FormEnd_particulas_magneticas>(this, "partículas magnéticas END");
        }

        private void btn_us_me_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.ends.FormEnd_us_me>(this, "US-ME END");
        }

        private void btnCliente_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.FormClientes>(this, "clientes");
        }

        private void btnProfissionais_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gestao.Utils.FormularioUtils.AbrirFormulario<Gestao.View.FormProfissionais>(this, "profissionais");
        }

        private void btnContratos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Same reuse-or-create pattern for the contracts window.
                var existente = System.Windows.Forms.Application.OpenForms.OfType<Gestao.View.FormContratos>().FirstOrDefault();
                if (existente != null)
                {
                    existente.BringToFront();
                    existente.Focus();
                    return;
                }
                var form = new Gestao.View.FormContratos();
                form.MdiParent = this;
                form.WindowState = FormWindowState.Normal;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Gestao.Utilities.LanguageManager.GetString("ErroAbrirFormContratos") + Environment.NewLine + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btnChatGPT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // This handler uses if/else instead of an early return and shows no error dialog:
                // any exception is swallowed, so a failure to open the browser window leaves no
                // visible trace.
                var existente = System.Windows.Forms.Application.OpenForms.OfType<Gestao.View.IA.FormBrowserIA_Minimo>().FirstOrDefault();
                if (existente != null)
                {
                    existente.BringToFront();
                    existente.Focus();
                }
                else
                {
                    var browserForm = new Gestao.View.IA.FormBrowserIA_Minimo();
                    browserForm.MdiParent = this;
                    browserForm.WindowState = FormWindowState.Normal;
                    browserForm.StartPosition = FormStartPosition.CenterScreen;
                    browserForm.Show();
                }
            }
            catch (Exception)
            {
                // Silenciar logs de diagnóstico em produção
            }
        }


        /// <summary>
        /// The bank, IP and computer-name methods each catch their own errors, so one failing panel
        /// does not stop the next. The timer starts last, after the first fill, so its first
        /// refresh comes 30 seconds later.
        /// </summary>
        private void ConfigurarStatusBar()
        {
            try
            {
                // Configurar painel do banco de dados
                ConfigurarPainelBanco();

                // Configurar informações do sistema
                ConfigurarInformacoesVersao();

                // Configurar painéis de rede
                ConfigurarPainelIpLocal();
                // This call is async void. It returns at its first await, so the steps after it
                // run before the external IP is known, and exceptions raised after that await are
                // handled inside it, not by the catch below.
                ConfigurarPainelIpExterno();
                ConfigurarPainelNomeComputador();


                // Configurar timer para atualização automática
                InicializarTimerStatusBar();

                // Logged only after the timer has been started, so this line marks a complete
                // setup.
                LogHelper.Info("StatusBar profissional configurada com sucesso");
            }
            catch (Exception ex)
            {
                // Reached only when a step lets an exception escape; the bank label then shows the
                // generic error text in red, replacing whatever ConfigurarPainelBanco wrote.
                LogHelper.Error("Erro ao configurar StatusBar profissional", ex);
                statusLabelBanco.Text = Gestao.Utilities.Translations.StatusBancoErroObterInfo;
                statusLabelBanco.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Rebuilt from scratch on every timer tick: the label text is reassigned before the
        /// coloured marker is prepended, so markers never pile up across refreshes.
        /// </summary>
        private void ConfigurarPainelBanco()
        {
            try
            {
                // Obter informações do banco de dados configurado
                string caminhoBanco = Gestao.Models.MeuDbContext.GetDatabasePath();
                // For a path such as C:\dados\gestao.db this yields the name gestao for the bank
                // label and the directory C:\dados for the location label.
                string apenasNome = System.IO.Path.GetFileNameWithoutExtension(caminhoBanco);
                string diretorioBanco = System.IO.Path.GetDirectoryName(caminhoBanco);

                statusLabelBanco.Text = Gestao.Utilities.Translations.StatusBanco + " " + apenasNome;
                statusLabelLocalizacao.Text = Gestao.Utilities.Translations.StatusLocalizacao + " " + diretorioBanco;

                // Verificar se o banco existe e configurar cores apropriadas
                if (System.IO.File.Exists(caminhoBanco))
                {
                    // Green only means the database file exists on disk; no connection is opened
                    // here.
                    statusLabelBanco.ForeColor = System.Drawing.Color.Green; // Encontrado - Verde
                    statusLabelLocalizacao.ForeColor = System.Drawing.Color.Green;
                    // Adicionar ícone de status conectado
                    statusLabelBanco.Text = "🟢 " + statusLabelBanco.Text;
                    
                    // Verificar ícone SVG conectado
                    CarregarIconeStatusBanco(true);
                }
                else
                {
                    // Missing file: both labels turn red and the not-found suffix goes after the
                    // database name, so the name stays visible.
                    statusLabelBanco.ForeColor = System.Drawing.Color.Red; // Erro - Vermelho
                    statusLabelLocalizacao.ForeColor = System.Drawing.Color.Red;
                    // Adicionar ícone de status desconectado
                    statusLabelBanco.Text = "🔴 " + statusLabelBanco.Text + " " + Gestao.Utilities.Translations.StatusBancoNaoEncontrado;
                    
                    // Verificar ícone SVG desconectado
                    CarregarIconeStatusBanco(false);
                }
            }
            catch (Exception ex)
            {
                // If the path lookup throws, the location label keeps its previous text and only
                // the bank label switches to the error text.
                LogHelper.Error("Erro ao configurar painel do banco", ex);
                statusLabelBanco.Text = Gestao.Utilities.Translations.StatusBancoErro;
                statusLabelBanco.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void ConfigurarPainelIpLocal()
        {
            try
            {
                // ObterIpLocal returns null both when no address qualifies and when enumeration
                // fails, so the gray unavailable text covers both; the red branch is reached only
                // if something else here throws.
                string ipLocal = ObterIpLocal();
                if (!string.IsNullOrEmpty(ipLocal))
                {
                    statusLabelIpLocal.Text = Gestao.Utilities.Translations.StatusIpLocal + " " + ipLocal;
                    statusLabelIpLocal.ForeColor = System.Drawing.Color.DarkBlue;
                }
                else
                {
                    statusLabelIpLocal.Text = Gestao.Utilities.Translations.StatusIpLocalIndisponivel;
                    statusLabelIpLocal.ForeColor = System.Drawing.Color.Gray;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao obter IP local", ex);
                statusLabelIpLocal.Text = Gestao.Utilities.Translations.StatusIpLocalErro;
                statusLabelIpLocal.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Called once at setup and again on every timer tick. When started on the UI thread, the
        /// code after the await resumes there, which is what allows the direct label writes below.
        /// </summary>
        private async void ConfigurarPainelIpExterno()
        {
            try
            {
                string ipExterno = await ObterIpExternoAsync();
                if (!string.IsNullOrEmpty(ipExterno))
                {
                    statusLabelIpExterno.Text = Gestao.Utilities.Translations.StatusIpExterno + " " + ipExterno;
                    statusLabelIpExterno.ForeColor = System.Drawing.Color.DarkGreen;
                    statusLabelIpExterno.Visible = true;
                    statusLabelSeparator3.Visible = true;
                }
                else
                {
                    // With no address, the label and its separator are hidden together, so the bar
                    // has no empty slot. A later successful tick makes both visible again.
                    statusLabelIpExterno.Visible = false;
                    statusLabelSeparator3.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Failure is treated like no answer: logged and the panel hidden, never shown as
                // an error text.
                LogHelper.Error("Erro ao obter IP externo", ex);
                statusLabelIpExterno.Visible = false;
                statusLabelSeparator3.Visible = false;
            }
        }

        private void ConfigurarPainelNomeComputador()
        {
            try
            {
                // Read once during setup; the refresh timer does not touch this panel or the local
                // IP.
                string nomeComputador = Environment.MachineName;
                statusLabelNomeComputador.Text = Gestao.Utilities.Translations.StatusPC + " " + nomeComputador;
                statusLabelNomeComputador.ForeColor = System.Drawing.Color.DarkSlateGray;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao obter nome do computador", ex);
                statusLabelNomeComputador.Text = Gestao.Utilities.Translations.StatusPCErro;
                statusLabelNomeComputador.ForeColor = System.Drawing.Color.Red;
            }
        }



        private void InicializarTimerStatusBar()
        {
            // Evitar timers duplicados quando a StatusBar é reconfigurada
            timerStatusBar?.Stop();
            timerStatusBar?.Dispose();

            // A Windows Forms timer raises Tick on the UI thread, so this handler writes labels
            // directly without BeginInvoke, unlike the revocation watch below.
            timerStatusBar = new System.Windows.Forms.Timer();
            // 30000 ms gives one refresh every 30 seconds; each refresh may spend up to several
            // seconds on external IP requests.
            timerStatusBar.Interval = 30000; // 30 segundos
            timerStatusBar.Tick += (s, e) =>
            {
                try
                {
                    // Only the external IP and the database panel are refreshed per tick. The
                    // local IP, computer name and version information keep their first values
                    // until AtualizarStatusBar runs again.
                    ConfigurarPainelIpExterno(); // Atualizar IP externo
                    ConfigurarPainelBanco(); // Atualizar status do banco
                }
                catch (Exception ex)
                {
                    // This catch sees only synchronous failures; once ConfigurarPainelIpExterno
                    // reaches its await, later errors stay inside that method's own handler.
                    LogHelper.Error("Erro na atualização automática da StatusBar", ex);
                }
            };
            timerStatusBar.Start();
        }

        /// <summary>
        /// Método público para ser chamado por outros formulários quando precisarem atualizar a StatusBar
        /// </summary>
        public void AtualizarStatusBar()
        {
            // Reruns the full setup, including replacing the refresh timer, so any caller gets
            // fresh values for every panel.
            ConfigurarStatusBar();
        }

        private void FormPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Telemetria de encerramento: não deve impedir o fechamento
                Gestao.Licensing.LicenseService.TrackUsage("app_close");

                // Limpar timers para evitar memory leaks
                timerStatusBar?.Stop();
                // Disposing releases the Windows Forms timer so no Tick reaches the form after it
                // closes.
                timerStatusBar?.Dispose();

                // Parar vigilância de revogação antes do Dispose do form (evita callback tardio).
                _vigilanciaRevogacaoTimer?.Stop();
                _vigilanciaRevogacaoTimer?.Dispose();
                // Nulling the field turns later ?.Stop() calls into no-ops, such as the one in a
                // shutdown still queued by EncerrarPorRevogacao.
                _vigilanciaRevogacaoTimer = null;

                LogHelper.Info("FormPrincipal sendo fechado - recursos limpos");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao limpar recursos no FormClosing", ex);
            }
        }

        /// <summary>
        /// Vigilância de REVOGAÇÃO REMOTA (V2). A cada 5 min executa o heartbeat silencioso e:
        ///  - Pending/Expired/Invalid → mostra a mensagem e ENCERRA o app (revogação sancionada);
        ///  - Valid → atualiza o estado global do V2 (V2State) com as features atuais e
        ///    reaplica as restrições.
        /// Falha de rede/servidor: NÃO desativa (segue validando offline pela licença em cache).
        /// Reentrância: pula o tick se o anterior ainda estiver rodando. Timer parado no FormClosing.
        /// </summary>
        private void IniciarVigilanciaRevogacaoV2()
        {
            try
            {
                // A single client is created per watch start and reused by every tick.
                _vigilanciaLicenseClient = new Gestao.Licensing.V2.LicenseClient();

                // System.Timers.Timer raises Elapsed on a thread-pool thread, and AutoReset keeps
                // it firing every interval instead of once.
                _vigilanciaRevogacaoTimer = new System.Timers.Timer(Gestao.Licensing.V2.LicenseV2Config.HeartbeatIntervalMs)
                {
                    AutoReset = true
                };
                _vigilanciaRevogacaoTimer.Elapsed += async (s, e) =>
                {
                    // The flag moves from 0 to 1 atomically. If it was already 1, this tick exits
                    // without touching it; once it is set, every path through the try below ends
                    // in the finally that clears it.
                    if (System.Threading.Interlocked.CompareExchange(ref _vigilanciaTickEmAndamento, 1, 0) != 0)
                        return; // já há uma verificação em curso

                    try
                    {
                        string key = Gestao.Licensing.LicenseService.LoadStoredKey();
                        if (string.IsNullOrWhiteSpace(key)) return; // sem licença → nada a vigiar

                        // ConfigureAwait(false) keeps everything after this line off the UI
                        // thread, which is why both UI effects below go through BeginInvoke.
                        var status = await _vigilanciaLicenseClient.CheckAsync(key).ConfigureAwait(false);
                        // A null status is treated as no answer, and nothing changes.
                        if (status == null) return;

                        // States not named in this switch fall through with no action, the same
                        // outcome as Revoked.
                        switch (status.State)
                        {
                            case Gestao.Licensing.V2.LicenseState.Pending:
                            case Gestao.Licensing.V2.LicenseState.Expired:
                            case Gestao.Licensing.V2.LicenseState.Invalid:
                                LogHelper.Warning($"[LICENÇA] Revogação remota detectada ({status.State}): {status.Message}. Encerrando app.");
                                // Pending is handled like Expired and Invalid. The shutdown itself
                                // is queued on the UI thread by EncerrarPorRevogacao, so this tick
                                // finishes right away.
                                EncerrarPorRevogacao(status.Message);
                                break;

                            case Gestao.Licensing.V2.LicenseState.Valid:
                                // Features may be null when the response carries no info; the
                                // value is stored as-is before the UI thread reapplies the license
                                // restrictions.
                                Gestao.Licensing.V2.LicenseV2State.Set(status.Info?.Features, true);
                                // BeginInvoke throws if the form's window handle no longer exists;
                                // swallowing that lets the tick still reach the finally and clear
                                // its flag.
                                try { this.BeginInvoke(new Action(() => AplicarRestricoesLicenca())); } catch { }
                                break;
                            // Revoked (resposta legada): ignorado.
                            case Gestao.Licensing.V2.LicenseState.Revoked:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Falha de rede/servidor: NÃO desativa — segue com a licença em cache.
                        LogHelper.Debug("[LICENÇA] Tick da vigilância de revogação falhou (ignorado): " + ex.Message);
                    }
                    finally
                    {
                        // Reset after success, early return or exception alike, so the next
                        // interval can run a check.
                        System.Threading.Interlocked.Exchange(ref _vigilanciaTickEmAndamento, 0);
                    }
                };
                _vigilanciaRevogacaoTimer.Start();

                // The interval is logged in whole minutes by integer division: 300000 ms shows 5,
                // and 90000 ms shows 1.
                LogHelper.Info($"🛡️ Vigilância de revogação remota (V2) iniciada ({Gestao.Licensing.V2.LicenseV2Config.HeartbeatIntervalMs / 60000} min).");
            }
            catch (Exception ex)
            {
                // Setup failures are only logged; the app keeps running, without the watch if the
                // timer never started.
                LogHelper.Error("Erro ao iniciar vigilância de revogação", ex);
            }
        }

        /// <summary>Mostra o motivo da revogação e encerra o aplicativo.</summary>
        private void EncerrarPorRevogacao(string motivo)
        {
            try
            {
                // Called from the thread-pool tick, so the dialog and the exit are queued onto the
                // UI thread; BeginInvoke returns at once and the caller does not wait for the
                // user.
                this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        // The dialog is modal, so the exit below happens only after the user
                        // closes it; a failure to show it is swallowed and does not prevent the
                        // exit.
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            "Este dispositivo foi desativado remotamente.\n\n" + motivo + "\n\nO aplicativo será encerrado. Contate o suporte.",
                            "Licença desativada",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                    catch { }
                    // Stopping the watch before Application.Exit keeps further ticks from queueing
                    // more shutdown requests while the forms close.
                    try { _vigilanciaRevogacaoTimer?.Stop(); } catch { }
                    Application.Exit();
                }));
            }
            catch
            {
                // If queuing onto the UI thread fails, the app exits directly from the calling
                // thread, without showing the reason.
                try { Application.Exit(); } catch { }
            }
        }

        /// <summary>
        /// Registra telemetria de uso ao abrir módulos pelo Ribbon.
        /// Mantém o dashboard útil (módulo mais usado / último acesso) sem impactar UX.
        /// Seguro: best-effort (falha não atrapalha o app).
        /// </summary>
        private void AtivarTelemetriaDeUso()
        {
            try
            {
                // The flag makes repeated calls harmless: the click handler is attached at most
                // once, so each click is counted once.
                if (_telemetriaUsoAtiva) return;
                // Without the ribbon nothing is attached and the flag stays false, so a later call
                // can still turn tracking on.
                if (ribbonControl1 == null) return;

                _telemetriaUsoAtiva = true;
                // The handler reports any ribbon item click that carries a caption or a name; it
                // does not check what the item does.
                ribbonControl1.ItemClick += (s, e) =>
                {
                    try
                    {
                        // Só módulos abrem janela; isso já captura "estou usando o sistema"
                        string nomeModulo = e?.Item?.Caption;
                        // The caption is preferred and the item name is the fallback; an item with
                        // neither is not reported.
                        if (string.IsNullOrWhiteSpace(nomeModulo))
                            nomeModulo = e?.Item?.Name;

                        if (string.IsNullOrWhiteSpace(nomeModulo)) return;

                        // Normalizar (remover & de acelerador, se existir)
                        nomeModulo = nomeModulo.Replace("&", "").Trim();

                        // After the accelerator marker is removed, a caption like "&Clientes" is
                        // sent as "Clientes". Tracking errors are swallowed, so a click never
                        // fails because of telemetry.
                        Gestao.Licensing.LicenseService.TrackUsage("module_access", nomeModulo);
                    }
                    catch { }
                };
            }
            catch (Exception ex)
            {
                LogHelper.Error("Falha ao ativar telemetria de uso (ignorada)", ex);
            }
        }

        /// <summary>
        /// Método para testar o sistema de telemetria Application Insights
        /// </summary>
        public void TestarSistemaTelemetria()
        {
            try
            {
                // Each step adds a line to this list, which becomes the body of the final dialog.
                // The NLog checks write their details to the console, and only a fixed
                // confirmation line is added here.
                var resultado = new System.Collections.Generic.List<string>();
                
                // 0. Diagnóstico NLog primeiro
                resultado.Add("=== DIAGNÓSTICO NLOG ===");
                NLogDiagnostico.TestarCarregamentoConfig();
                NLogDiagnostico.TestarNLogProgramatico();
                resultado.Add("✅ Diagnóstico NLog executado - verifique console");
                
                // 0.1. Testar LogHelper também
                LogHelper.Info("Teste de LogHelper - Info");
                LogHelper.Warning("Teste de LogHelper - Warning");
                // Error-level entry written without an exception object, purely as a test record.
                LogHelper.Error("Teste de LogHelper - Error");
                resultado.Add("✅ LogHelper testado");
                
                // 0.5. Testar Monitor Global
                resultado.Add("=== MONITORAMENTO GLOBAL ===");
                // The monitor's counts are only displayed, not checked against anything.
                var estatisticas = GlobalFormMonitor.ObterEstatisticas();
                resultado.Add($"📊 Formulários monitorados: {estatisticas["TotalFormularios"]}");
                resultado.Add($"📊 Eventos registrados: {estatisticas["TotalEventos"]}");
                resultado.Add($"📊 Monitoramento ativo: {estatisticas["MonitoramentoAtivo"]}");
                
                // 1. Teste de status da telemetria
                var isEnabled = Telemetry.IsEnabled;
                resultado.Add($"✅ Telemetria habilitada: {isEnabled}");
                
                // 2. Teste de SelfTest
                var selfTestOk = Telemetry.SelfTest();
                // A failed self-test is only reported as FALHOU in the summary; the remaining
                // steps still run.
                resultado.Add($"✅ Self-test: {(selfTestOk ? "SUCESSO" : "FALHOU")}");
                
                // 3. Teste de rastreamento de feature (usando TrackFeature customizada)
                Telemetry.TrackFeature("teste_telemetria_manual", new System.Collections.Generic.Dictionary<string, string>
                {
                    ["teste"] = "manual",
                    ["timestamp"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["usuario"] = Environment.UserName
                });
                // The feature event also carries a manual tag, the local time formatted to the
                // second, and the current Windows user name.
                resultado.Add("✅ Feature rastreada: teste_telemetria_manual");
                
                // 4. Teste de abertura de formulário
                Telemetry.TrackFormOpen("FormPrincipal_TesteTelemetria");
                resultado.Add("✅ Formulário rastreado: FormPrincipal_TesteTelemetria");
                // This line is added unconditionally; no test step runs behind it.
                resultado.Add("✅ Teste FormApp_nr12_dist_seg desabilitado (não abre mais automaticamente)");
                
                // 5. Teste de rastreamento de erro
                try
                {
                    // The exception is thrown and caught on purpose, so TrackError receives a real
                    // object with a stack trace; it never leaves this method.
                    throw new Exception("Erro de teste para telemetria - não é um erro real");
                }
                catch (Exception erroTeste)
                {
                    Telemetry.TrackError(erroTeste, "teste_telemetria_manual");
                    resultado.Add("✅ Erro rastreado: teste_telemetria_manual");
                }
                
                // All result lines are joined with newlines into one information dialog, which
                // also points to the console, the per-user log folder and the telemetry dashboard.
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "🧪 TESTE COMPLETO DE TELEMETRIA E LOGS\n\n" + 
                    string.Join("\n", resultado) +
                    "\n\n📊 Verifique:\n" +
                    "• Console para diagnóstico detalhado do NLog\n" +
                    "• %APPDATA%\\Gestao\\logs\\ para arquivos de log\n" +
                    "• Dashboard do Application Insights para telemetria",
                    Gestao.Utilities.LanguageManager.GetString("TituloTesteCompleto", "Teste Completo"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                    
                LogHelper.Info("Teste completo executado com sucesso");
            }
            catch (Exception ex)
            {
                // Any step that throws skips the rest: this error dialog replaces the summary, and
                // results gathered so far are not shown.
                LogHelper.Error("Erro durante teste completo", ex);

                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Gestao.Utilities.LanguageManager.GetString("ErroNoTeste", "Erro no teste:") + " " + ex.Message, 
                    "Erro",
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Obtém o endereço IP local da máquina
        /// </summary>
        private string ObterIpLocal()
        {
            try
            {
                // Returns the first IPv4 unicast address on the first interface that is up and not
                // loopback, in the order the system lists interfaces; IPv6 addresses are skipped.
                var interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (var ni in interfaces)
                {
                    if (ni.OperationalStatus == OperationalStatus.Up && 
                        ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        var ipProps = ni.GetIPProperties();
                        foreach (var ip in ipProps.UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork &&
                                !IPAddress.IsLoopback(ip.Address))
                            {
                                return ip.Address.ToString();
                            }
                        }
                    }
                }
                // Null means no qualifying address was found; the caller shows the same
                // unavailable text as on an error.
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao obter IP local", ex);
                return null;
            }
        }

        /// <summary>
        /// Obtém o endereço IP externo (público) da máquina
        /// </summary>
        private async Task<string> ObterIpExternoAsync()
        {
            try
            {
                // A new client is created per call and disposed at the end. Its 3-second timeout
                // applies to each request, so trying all three services takes at most about nine
                // seconds.
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(3); // Timeout menor para testes rápidos
                    
                    var servicos = new[]
                    {
                        "https://api.ipify.org",
                        "https://ipinfo.io/ip",
                        "https://icanhazip.com"
                    };

                    // Services are tried in order and the first valid answer wins; any exception,
                    // including a timeout, simply moves on to the next one.
                    foreach (var servico in servicos)
                    {
                        try
                        {
                            var response = await httpClient.GetStringAsync(servico);
                            // Trimming removes surrounding whitespace such as a trailing newline.
                            // TryParse accepts both IPv4 and IPv6 text, so either form can be
                            // returned.
                            string ip = response.Trim();
                            
                            // A body that is not an address, such as an HTML error page, is
                            // ignored and the next service is tried.
                            if (IPAddress.TryParse(ip, out _))
                            {
                                return ip;
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }

                    // Null after all three services fail; ConfigurarPainelIpExterno then hides the
                    // panel.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // This outer catch covers failures outside the per-service loop, such as creating
                // or configuring the client.
                LogHelper.Error("Erro ao obter IP externo", ex);
                return null;
            }
        }




        /// <summary>
        /// Verifica o ícone SVG para status do banco (conectado/desconectado)
        /// </summary>
        /// <param name="conectado">True se conectado, False se desconectado</param>
        private void CarregarIconeStatusBanco(bool conectado)
        {
            try
            {
                // The icon path is built in an icones folder under the application's base
                // directory, using bd_conectado.svg or bd_desconectado.svg depending on the flag;
                // any exception is swallowed so status bar setup continues.
                string diretorioIcones = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icones");
                string nomeArquivo = conectado ? "bd_conectado.svg" : "bd_desconectado.svg";
                string caminhoIcone = System.IO.Path.Combine(diretorioIcones, nomeArquivo);

                // Verificar se o arquivo existe
                System.IO.File.Exists(caminhoIcone);
            }
            catch (Exception)
            {
            }
        }
    }
}
