/*
 * Handles the main form's navigation wiring and its startup update check. Menu clicks and external
 * requests go to NavigationManager, and teardown detaches the history controllers, the ribbon,
 * both panels and TabComponentManager in a fixed order. CheckForUpdatesAsync waits, queries
 * UpdateManager and posts ShowUpdateNotification to the UI thread. The user's choice goes to
 * HandleUpdateMessageBoxResponse, and Yes runs DownloadAndInstallUpdateHD. That step downloads the
 * package while relaying ProgressoChanged to a wait form, asks again, syncs data through
 * _syncService, starts the installer and calls Application.Exit.
 */
using System;
using System.Windows.Forms;
using Gestao.Data.Repositories;
using Gestao.Services;
using Gestao.Utilities;
using Gestao.Modules.Settings;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using Gestao.Services.ActionHistory;
using Gestao.Services.ActionHistory.Providers;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.View.apps_nr12;
using Gestao.View.cdg.export;
using Gestao.Services.Cdg.SetoresMigration;
using DevExpress.XtraBars.Navigation;
using Gestao.View.configuracao;
using Gestao.View.cdg;
using System.Threading.Tasks;
using Gestao.Data.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Gestao.ArquitetoVirtual;
using Gestao.Logging;
using Gestao.Licensing;
using System.Text.Json;
using System.Net.Http;
using System.Diagnostics;

namespace Gestao
{
    public partial class FormPrincipal : RibbonForm
    {
        #region ===== HISTORY TRACKING =====
        /// <summary>
        /// Teardown runs in a fixed order. First the ribbon page label and the external update
        /// callback are detached. Then the history tabs controller is shut down and the ribbon is
        /// removed from UpdateManager. Next both panels are disconnected, and only then is
        /// TabComponentManager asked to disconnect everything. Every member here is dereferenced
        /// directly, so each must be non-null when this runs.
        /// </summary>
        private async Task DisconnectAllPanelsAsync()
        {
            // Desconectar label da ribbon
            NavigationHistoryUIController.Instance.UnregisterPageLabel(label20_Page);
            _historyTabsController.UnregisterExternalUpdate(Update_label_history_tabs_on_ribbonPageGroup);

            // Desconectar do ribbon
            _historyTabsController.Shutdown();
            // The key is a plain literal, so it has to stay identical to the key used when the
            // ribbon was registered with UpdateManager.
            UpdateManager.Instance.UnregisterComponent("FormPrincipal_Ribbon");

            // Desconectar panels primeiro
            mdiNavigationPanelTop.Disconnect();
            fluentToolDock.Disconnect();

            // Desconectar component manager
            await TabComponentManager.Instance.DisconnectAllAsync();
        }
        /// <summary>
        /// Runs the same sequence as DisconnectAllPanelsAsync, but uses null-conditional calls for
        /// Shutdown and the two panels and checks TabComponentManager.Instance before awaiting it.
        /// It ends with a debug log line. The first two calls still dereference label20_Page's
        /// controller and _historyTabsController directly, so _historyTabsController must be
        /// non-null on entry.
        /// </summary>
        private async Task DisconnectAllPanelsAsyncObs()
        {
            // Desconectar label da ribbon
            NavigationHistoryUIController.Instance.UnregisterPageLabel(label20_Page);
            _historyTabsController.UnregisterExternalUpdate(Update_label_history_tabs_on_ribbonPageGroup);

            // Desconectar do ribbon
            _historyTabsController?.Shutdown();
            UpdateManager.Instance.UnregisterComponent("FormPrincipal_Ribbon");

            // Desconectar panels primeiro
            mdiNavigationPanelTop?.Disconnect();
            fluentToolDock?.Disconnect();

            // Desconectar component manager
            if (TabComponentManager.Instance != null)
                await TabComponentManager.Instance.DisconnectAllAsync();

            Gestao.Logging.LogHelper.Debug("[DEBUG-FormPrincipal] DisconnectAllPanelsAsync finalizado");
        }

        #endregion //FIM HISTORY TAB CONTROL

        #region ===== SISTEMA DE NAVEGAÇÃO =====
        /// <summary>
        /// Menu items carry their navigation id in Tag. A null Item, a missing Tag or a non-string
        /// Tag fails the pattern match, and the click is ignored.
        /// </summary>
        private void OnNavigationMenuItemClick(object? sender, ItemClickEventArgs e)
        {
            if (e.Item?.Tag is string menuItemId)
            {
                NavigationManager.Instance.NavigateTo(menuItemId);
            }
        }

        /// <summary>
        /// Requests raised outside the ribbon let the sender decide through AddToHistory whether
        /// the navigation is recorded. Menu clicks above rely on NavigateTo's default instead.
        /// </summary>
        private void OnExternalNavigation(object? sender, FormNavigationEventArgs e)
        {
            // Navegar usando o NavigationManager
            NavigationManager.Instance.NavigateTo(
                e.MenuItemId,
                addToHistory: e.AddToHistory
            );
        }
        #endregion //FIM SISTEMA DE NAVEGAÇÃO
        #region ===== GERENCIAMENTO DOS MODULOS EM ABAS =====
        /// <summary>
        /// Abre um módulo em nova aba (chamado pelo NavigationManager)
        /// </summary>
        public void OpenModuleInNewTab(string moduleName, object moduleInstance)
        {
            // Abre em nova aba usando o sistema de tabs existente
            _tabManager.OpenOrSwitchTab(moduleName, moduleInstance);
        }

        #endregion //FIM GERENCIAMENTO DOS MODULOS EM ABAS
        #region ===== SISTEMA NAVEGACAO MERGE

        /// <summary>
        /// The pair of the fluent form container and the tab navigation frame is placed on
        /// EnableExternalTabSyncQueue before EnableExternalTabSyncdos is called. That way the queue
        /// already holds this form's pair when that call runs.
        /// </summary>
        private void ConectarSistemaNavegacao()
        {
            AppLogger.Debug("Conectando sistema de navegação", "Inicialização");

            NavigationManager.Instance.EnableExternalTabSyncQueue.Enqueue((_fluentDesignFormContainer3, _fluentNavigationFrame_tabs));
            NavigationManager.Instance.EnableExternalTabSyncdos();

            AppLogger.Info("Sistema de navegação conectado com sucesso", "Inicialização");
        }

        #endregion //FIM SISTEMA NAVEGACAO MERGE

        #region ===== VERIFICAÇÃO DE ATUALIZAÇÕES =====
        /// <summary>
        /// Verifica se há atualizações disponíveis e exibe previsão e changelog
        /// </summary>
        private async Task CheckForUpdatesAsync()
        {
            // The loop body runs exactly once, with i equal to 0. It wraps the manifest check,
            // which completes before the VS Code check in the second block begins.
            for (int i = 0; i < 1; i++)
            {
                // Aguarda um pouco para a UI carregar completamente
                await Task.Delay(2000);

                Gestao.Logging.LogHelper.Info("🔄 [FormPrincipal.CheckForUpdatesAsync] Verificando atualizações...");

                // A notification is shown only when hasUpdate is true and latest is non-null. A
                // true flag paired with a null manifest falls into the up-to-date branch.
                var (hasUpdate, latest, message) = await Gestao.Services.UpdateManager.Instance.CheckForUpdatesAsync();

                Gestao.Logging.LogHelper.Info($"📋 [FormPrincipal.CheckForUpdatesAsync] Resultado: hasUpdate={hasUpdate}, latest={latest?.Version ?? "null"}");

                if (hasUpdate && latest != null)
                {
                    Gestao.Logging.LogHelper.Info($"✅ [FormPrincipal.CheckForUpdatesAsync] Atualização encontrada: {latest.Version}");
                    Gestao.Logging.LogHelper.Info($"🚀 [FormPrincipal.CheckForUpdatesAsync] Exibindo notificação na thread da UI...");

                    // Captura os valores para evitar problemas de closure
                    var cachedResult = (latest, message);

                    // Usa BeginInvoke para garantir execução na thread da UI
                    this.BeginInvoke( (MethodInvoker)delegate
                    {
                        // Any exception thrown while showing or handling the notification is
                        // discarded here, so it never reaches Application.ThreadException or its
                        // error dialog.
                        try
                        {
                            Gestao.Logging.LogHelper.Info($"🔧 [FormPrincipal.CheckForUpdatesAsync] Método anônimo executado na thread da UI");
                            ShowUpdateNotification(cachedResult);
                        }
                        catch (Exception)
                        {
                        }
                    });

                    // BeginInvoke only queues the delegate. This log line and the VS Code check
                    // below can therefore run before the user has answered the dialog.
                    Gestao.Logging.LogHelper.Info($"✅ [FormPrincipal.CheckForUpdatesAsync] Invoke agendado na thread da UI");
                }
                else
                {
                    Gestao.Logging.LogHelper.Info("ℹ️ [FormPrincipal.CheckForUpdatesAsync] Aplicação está atualizada.");
                }
            }
            // This is a second single-pass block. After another 2000 ms it asks UpdateManager to
            // verify, install or update VS Code and only logs the boolean outcome, without showing
            // anything to the user. The call starts at least 4 seconds after CheckForUpdatesAsync
            // begins.
            for (int i = 0; i < 1; i++)
            {
                await Task.Delay(2000);

                var ok = await Gestao.Services.UpdateManager.Instance.VerificarInstalarAtualizarVscode();
                if (ok)
                {
                    Gestao.Logging.LogHelper.Info("🔄 [FormPrincipal.CheckForUpdatesAsync] VSCode verificado, instalado/atualizado com sucesso.");
                }
                else {
                    Gestao.Logging.LogHelper.Info("⚠️ [FormPrincipal.CheckForUpdatesAsync] VSCode não foi instalado/atualizado.");
                }
            }
        }
        /// <summary>
        /// Exibe notificação sobre atualização disponível com detalhes
        /// </summary>
        private void ShowUpdateNotification((Services.UpdateManifest? latest, string message) updateData)
        {
            try
            {
                Gestao.Logging.LogHelper.Info($"💬 [FormPrincipal.ShowUpdateNotification] INICIANDO exibição de notificação");

                // latest is forced non-null with the ! operator because CheckForUpdatesAsync posts
                // this call only after testing latest != null.
                var updateMessage = UpdateManager.Instance.GenerateUpdateMessage(updateData.latest!);

                var fullMessage = $"🎉 Uma nova versão está disponível!\n\n" +
                                 $"Versão atual: {Updater.Version.AppVersion}\n" +
                                 $"Versão disponível: {updateData.latest!.Version}\n\n" +
                                 $"💡 {updateData.message}\n\n" +
                                 "📔 Deseja instalar a atualização agora?";

                // The three buttons map to the branches in HandleUpdateMessageBoxResponse: Yes
                // installs now, No postpones, Cancel skips this version. Closing the box with the
                // title-bar X also returns Cancel. DefaultDesktopOnly shows the box on the active
                // desktop, and no owner window is passed.
                Gestao.Logging.LogHelper.Info($"🚀 [FormPrincipal.ShowUpdateNotification] Mostrando MessageBox...");

                // Mostra MessageBox e captura a resposta
                var result = MessageBox.Show(
                    fullMessage,
                    "✨ Atualização Disponível",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly
                );

                Gestao.Logging.LogHelper.Info($"✅ [FormPrincipal.ShowUpdateNotification] MessageBox fechada com resultado: {result}");

                // Processa a resposta do usuário
                HandleUpdateMessageBoxResponse(result);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Processa a resposta do usuário ao MessageBox de atualização
        /// </summary>
        private async void HandleUpdateMessageBoxResponse(DialogResult result)
        {
            // This method is async void, so ShowUpdateNotification gets control back at the first
            // await in the Yes branch. From then on, this surrounding catch is what keeps an
            // exception from the install path from being rethrown on the UI synchronization
            // context.
            try
            {
                Gestao.Logging.LogHelper.Info($"🔄 [FormPrincipal.HandleUpdateMessageBoxResponse] Usuário selecionou opção: {result}");

                switch (result)
                {
                    case DialogResult.Yes:
                        Gestao.Logging.LogHelper.Info($"✅ [FormPrincipal.HandleUpdateMessageBoxResponse] Usuario escolheu: Instalar Atualização Agora");
                        await DownloadAndInstallUpdateHD();
                        break;

                    case DialogResult.No:
                        Gestao.Logging.LogHelper.Info($"⏭️ [FormPrincipal.HandleUpdateMessageBoxResponse] Usuario escolheu: Adiar (tentar na inicialização)");
                        // The postponement is recorded through UpdateManager before the reminder
                        // box appears, so it is stored even if the user closes the reminder
                        // abruptly.
                        UpdateManager.Instance.RegistrarAdiamento();
                        var updateReminder = $"✨ Lembrete de Atualização\n\n" +
                                           "A atualização será apresentada novamente na próxima.";
                        MessageBox.Show(updateReminder, "Lembrete Agendado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case DialogResult.Cancel:
                        Gestao.Logging.LogHelper.Info($"♻️ [FormPrincipal.HandleUpdateMessageBoxResponse] Usuario escolheu: Pular Esta Versão");
                        var updateSkip = $"✅ Versão Pulada\n\n" +
                                        "Você não será lembrado sobre esta atualização novamente.\n" +
                                        "A próxima atualização será apresentada normalmente.";
                        MessageBox.Show(updateSkip, "Versão Pulada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    default:
                        Gestao.Logging.LogHelper.Info($"⚠️ [FormPrincipal.HandleUpdateMessageBoxResponse] Resposta desconhecida: {result}");
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Efetua download e inicia a instalação da atualização com tratamento de erros robusto
        /// </summary>
        private async Task DownloadAndInstallUpdateHD()
        {
            // There are two catch layers. The inner one handles failures after the wait form
            // exists and closes that form. The outer one catches anything earlier, such as a
            // failing manifest query, and shows a critical-error box.
            try
            {
                // The manifest is fetched again instead of reusing the one shown in the
                // notification. The download therefore targets whatever CheckForUpdatesAsync
                // reports at this moment.
                Gestao.Logging.LogHelper.Info("🚀 [FormPrincipal.DownloadAndInstallUpdate] INICIANDO processo de atualização");
                AppLogger.Info("🚀 [FormPrincipal.DownloadAndInstallUpdate] INICIANDO processo de atualização", "Atualização");

                // 1️⃣ Obter informações e validar manifesto
                var (hasUpdate, latest, _) = await UpdateManager.Instance.CheckForUpdatesAsync();

                Gestao.Logging.LogHelper.Info($"📋 [FormPrincipal.DownloadAndInstallUpdate] Manifesto verificado: hasUpdate={hasUpdate}");
                AppLogger.Info($"📋 [FormPrincipal.DownloadAndInstallUpdate] Manifesto verificado: hasUpdate={hasUpdate}", "Atualização");

                // No update or a null manifest ends the flow with log entries only. The user, who
                // just chose to install, sees no dialog in this case.
                if (!hasUpdate || latest == null)
                {
                    Gestao.Logging.LogHelper.Info("⚠️ [FormPrincipal.DownloadAndInstallUpdate] Nenhuma atualização disponível");
                    AppLogger.Warn("⚠️ [FormPrincipal.DownloadAndInstallUpdate] Nenhuma atualização disponível", "Atualização");
                    return;
                }

                Gestao.Logging.LogHelper.Info($"📦 [FormPrincipal.DownloadAndInstallUpdate] Atualização encontrada: v{latest.Version}");
                AppLogger.Info($"📦 [FormPrincipal.DownloadAndInstallUpdate] Atualização encontrada: v{latest.Version}", "Atualização");
                // Hash and URL are logged so that a failed download or a hash mismatch can be
                // traced back to the exact manifest entry.
                Gestao.Logging.LogHelper.Info($"   Hash SHA256: {latest.HashSha256}");
                AppLogger.Info($"   Hash SHA256: {latest.HashSha256}", "Atualização");
                Gestao.Logging.LogHelper.Info($"   URL: {latest.DownloadUrl}");
                AppLogger.Info($"   URL: {latest.DownloadUrl}", "Atualização");

                // Criar PleaseWaitForm
                var pleaseWaitForm = new Gestao.UI.Shared.PleaseWaitForm("Preparando atualização...");
                pleaseWaitForm.Show();
                pleaseWaitForm.BringToFront();
                // DoEvents pumps pending messages so the freshly shown wait form can paint before
                // the awaited download begins.
                Application.DoEvents();

                try
                {
                    // 2️⃣ Download com barra de progresso sincronizada
                    pleaseWaitForm.UpdateMessage("💾 Baixando atualização...");
                    Gestao.Logging.LogHelper.Info($"💾 [FormPrincipal.DownloadAndInstallUpdate] Baixando atualização v{latest.Version}");
                    AppLogger.Info($"💾 [FormPrincipal.DownloadAndInstallUpdate] Baixando atualização v{latest.Version}", "Atualização");

                    // Subscribir ao evento de progresso de download
                    var downloadProgressHandler = new Action<long, long, int>((bytesRead, totalBytes, progressPercent) =>
                    {
                        // Atualizar PleaseWaitForm na thread da UI de forma segura
                        this.Invoke(new Action(() =>
                        {
                            // The progress event may be raised off the UI thread, so the update is
                            // marshalled with Invoke, which blocks the raising thread until the UI
                            // runs it. The IsDisposed check makes progress that arrives after the
                            // form was closed below do nothing.
                            if (!pleaseWaitForm.IsDisposed)
                            {
                                pleaseWaitForm.ReportProgress(progressPercent);
                                Gestao.Logging.LogHelper.Debug($"📥 Download: {progressPercent}% ({bytesRead:N0} / {totalBytes:N0} bytes)");
                                AppLogger.Debug($"📥 Download: {progressPercent}% ({bytesRead:N0} / {totalBytes:N0} bytes)", "Atualização");
                            }
                        }));
                    });

                    // The handler receives (bytesRead, totalBytes, percent). Only percent drives
                    // the wait form; the byte counts go to the debug logs.
                    UpdateManager.Instance.ProgressoChanged += downloadProgressHandler;

                    try
                    {
                        // Baixar arquivo MSI com validação SHA256
                        string msiPath = await UpdateManager.Instance.DownloadUpdateAsync(latest);

                        // An empty path or a path to a missing file counts as a failed download.
                        // The message mentions both the hash and connectivity because this method
                        // cannot tell which one failed.
                        if (string.IsNullOrEmpty(msiPath) || !System.IO.File.Exists(msiPath))
                        {
                            Gestao.Logging.LogHelper.Info("❌ [FormPrincipal.DownloadAndInstallUpdate] Falha ao baixar ou caminho inválido");
                            AppLogger.Error("❌ [FormPrincipal.DownloadAndInstallUpdate] Falha ao baixar ou caminho inválido", null, "Atualização");
                            // The form is closed and disposed before the error box. Any later
                            // progress callback then hits the IsDisposed check.
                            pleaseWaitForm.Close();
                            pleaseWaitForm.Dispose();
                            MessageBox.Show(
                                $"❌ Erro ao baixar a atualização:\n\n" +
                                $"Hash ou conectividade com o servidor falhou.\n\n" +
                                $"Tente:\n" +
                                $"• Verifique sua conexão de internet\n" +
                                $"• Tente novamente mais tarde\n" +
                                $"• Contate o suporte se persistir",
                                "❌ Erro de Download",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                            );
                            return;
                        }

                        Gestao.Logging.LogHelper.Info($"✅ [FormPrincipal.DownloadAndInstallUpdate] Download concluído: {msiPath}");
                        AppLogger.Info($"✅ [FormPrincipal.DownloadAndInstallUpdate] Download concluído: {msiPath}", "Atualização");

                        // Fechar PleaseWaitForm após download bem-sucedido
                        pleaseWaitForm.Close();
                        // The size in the next prompt uses integer division and is truncated. For
                        // example, 52,428,799 bytes becomes 51,199 KB and then 49 MB.
                        pleaseWaitForm.Dispose();

                        // 3️⃣ Confirmar com usuário antes de instalar
                        var installResult = MessageBox.Show(
                            $"✅ Download concluído!\n\n" +
                            $"Versão: v{latest.Version}\n" +
                            $"Tamanho: {new FileInfo(msiPath).Length / 1024 / 1024} MB\n\n" +
                            $"Deseja instalar agora?\n" +
                            $"(A aplicação será fechada para prosseguir com a instalação)",
                            "📦 Instalar Atualização?",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1
                        );

                        // Any answer other than Yes returns without installing and leaves the
                        // downloaded file in place. The wait form is already disposed at this
                        // point.
                        if (installResult != DialogResult.Yes)
                        {
                            Gestao.Logging.LogHelper.Info("⏸️ [FormPrincipal.DownloadAndInstallUpdate] Instalação adiada pelo usuário");
                            AppLogger.Info("⏸️ [FormPrincipal.DownloadAndInstallUpdate] Instalação adiada pelo usuário", "Atualização");
                            return;
                        }

                        // 4️⃣ Sincronizar dados finais (sem bloquear se houver erro)
                        try
                        {
                            Gestao.Logging.LogHelper.Info("🔄 [FormPrincipal.DownloadAndInstallUpdate] Sincronizando dados antes de fechar...");
                            AppLogger.Info("🔄 [FormPrincipal.DownloadAndInstallUpdate] Sincronizando dados antes de fechar...", "Atualização");
                            // The sync is awaited before the installer starts, so it has finished
                            // or failed before the application is closed.
                            await _syncService.SyncAllTablesAsync();
                        }
                        catch (Exception syncEx)
                        {
                            Gestao.Logging.LogHelper.Info($"⚠️ [FormPrincipal.DownloadAndInstallUpdate] Aviso na sincronização (continuando): {syncEx.Message}");
                            AppLogger.Error($"⚠️ [FormPrincipal.DownloadAndInstallUpdate] Aviso na sincronização (continuando): {syncEx.Message}", syncEx, "Atualização"
                            );
                        }

                        // 5️⃣ Iniciar instalador em background
                        Gestao.Logging.LogHelper.Info($"🚀 [FormPrincipal.DownloadAndInstallUpdate] Iniciando instalador: {msiPath}");
                        AppLogger.Info($"🚀 [FormPrincipal.DownloadAndInstallUpdate] Iniciando instalador: {msiPath}", "Atualização");

                        // ExecutarInstalador reports failure with false. The package path is then
                        // shown so the user can run it by hand, and the application stays open.
                        if (!UpdateManager.Instance.ExecutarInstalador(msiPath))
                        {
                            Gestao.Logging.LogHelper.Info("❌ [FormPrincipal.DownloadAndInstallUpdate] Falha ao iniciar instalador");
                            AppLogger.Error("❌ [FormPrincipal.DownloadAndInstallUpdate] Falha ao iniciar instalador", null, "Atualização");
                            MessageBox.Show(
                                $"❌ Erro ao iniciar a instalação:\n\n" +
                                $"Tente executar manualmente:\n" +
                                $"{msiPath}",
                                "❌ Erro na Instalação",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                            );
                            return;
                        }

                        Gestao.Logging.LogHelper.Info("✅ [FormPrincipal.DownloadAndInstallUpdate] Instalador iniciado com sucesso");
                        AppLogger.Info("✅ [FormPrincipal.DownloadAndInstallUpdate] Instalador iniciado com sucesso", "Atualização");

                        // 6️⃣ Fechar aplicação para permitir instalação
                        Gestao.Logging.LogHelper.Info("👋 [FormPrincipal.DownloadAndInstallUpdate] Fechando aplicação para instalação...");
                        AppLogger.Info("👋 [FormPrincipal.DownloadAndInstallUpdate] Fechando aplicação para instalação...", "Atualização");

                        System.Threading.Thread.Sleep(500); // Pequeno delay para garantir que o processo foi iniciado
                        // Application.Exit raises ApplicationExit, where Program ends the
                        // telemetry session, and then closes all open forms.
                        Application.Exit();
                    }
                    finally
                    {
                        // This runs on every exit from the inner try, including the early returns
                        // and exceptions. ProgressoChanged therefore keeps no handler that
                        // captures this wait form after the method leaves.
                        UpdateManager.Instance.ProgressoChanged -= downloadProgressHandler;
                    }
                }
                catch (Exception innerEx)
                {
                    // Catches any exception thrown after the wait form was created, such as from
                    // the download, the prompts or the installer start. It closes the form and
                    // shows the message.
                    Gestao.Logging.LogHelper.Info($"❌ [download dentro do bloco] ERRO: {innerEx.Message}");
                    AppLogger.Error($"❌ [download dentro do bloco] ERRO: {innerEx.Message}", innerEx, "Atualização");

                    pleaseWaitForm.Close();
                    pleaseWaitForm.Dispose();

                    MessageBox.Show(
                        $"❌ Erro ao processar atualização:\n\n{innerEx.Message}",
                        "❌ Erro na Atualização",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                }
            }
            catch (Exception ex)
            {
                // Reached for failures before the wait form exists, chiefly the manifest query,
                // and for exceptions thrown inside the inner catch itself.
                Gestao.Logging.LogHelper.Info($"❌ [DownloadAndInstallUpdate] ERRO CRÍTICO: {ex.Message}");
                AppLogger.Error($"❌ [DownloadAndInstallUpdate] ERRO CRÍTICO: {ex.Message}", ex, "Atualização");

                MessageBox.Show(
                    $"❌ Erro crítico ao atualizar:\n\n{ex.Message}",
                    "❌ Erro Crítico",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        #endregion //FIM VERIFICAÇÃO DE ATUALIZAÇÕES
    }
}
