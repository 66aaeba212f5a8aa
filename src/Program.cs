/*
 * Boots the desktop application. With the --hwid-diag switch it prints a hardware fingerprint
 * report and exits. Otherwise Main sets up WinForms, language, logging, global exception handlers
 * and telemetry, and ends other running instances. It then builds the dependency-injection
 * container from appsettings.json, runs startup checks under a 10-second cap, decides the license
 * status and runs FormPrincipal. The license outcome reaches FormPrincipal only through
 * ExigirAtivacaoNoBoot, while license keys reach other code through static LicensingConfig fields.
 * Past the diagnostic check, a finally block writes closing statistics and shuts NLog down.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors;
using Gestao.Services;
using Gestao.Utilities;
using NLog;
using Microsoft.Extensions.DependencyInjection;
using Gestao.Logging;
using Gestao.Models;
using Gestao.View.apps_nr12;

namespace Gestao
{
    internal static class Program
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "AttachConsole", SetLastError = true)]
        private static extern bool AttachConsole(int dwProcessId);

        // 🎯 Instância dos serviços para dependency injection (thread-safe)
        /// <summary>
        /// Obtém a instância de um serviço registrado na dependency injection
        /// </summary>
        public static IServiceProvider ServiceProvider { get; private set; }

        /// <summary>
        /// WinForms needs a single-threaded apartment for its UI, clipboard and common dialogs. The
        /// startup log line records the apartment state to confirm it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Modo diagnóstico HWID: "Gestao.exe --hwid-diag".
            // Coleta a fingerprint dos componentes, imprime no console (se houver) e
            // encerra SEM subir WinForms/splash. Necessário porque o binário é WinExe
            // (sem stdout); AttachConsole reanexa à janela do cmd/powershell que chamou.
            if (Environment.GetCommandLineArgs().Any(a => string.Equals(a, "--hwid-diag", StringComparison.OrdinalIgnoreCase)))
            {
                // The return value is ignored and any exception is discarded, so the report is
                // still built even when there is no parent console to attach to.
                try { AttachConsole(-1); } catch { }
                Console.WriteLine(Gestao.Licensing.V2.StableHardwareId.WriteDiagnosticReport("linha de comando --hwid-diag"));
                Console.WriteLine("Relatório acumulado em: " + Gestao.Licensing.V2.StableHardwareId.DiagnosticFilePath);
                // This returns before the try block, so the diagnostic mode skips logging setup,
                // the closing banner and the NLog shutdown in finally.
                return;
            }

            try
            {
                // Configurações necessárias para o funcionamento da aplicação
                Application.EnableVisualStyles();
                // Must run before any window is created; WinForms throws InvalidOperationException
                // once the first window exists.
                Application.SetCompatibleTextRenderingDefault(false);

                // Garante contexto de sincronização para UI
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

                // Aplica o idioma pt-BR
                LanguageManager.AplicarIdioma("pt-BR");
                Translations.Inicializar(); // 🌐 Inicializa mapeamentos invertidos para tradução de banco de dados

                // CORREÇÃO CRÍTICA: Garantir que NLog está configurado e funcionando
                NLog.LogManager.ThrowExceptions = false; // Não lançar exceções de logging

                // ═══════════════════════════════════════════════════════════════════
                // INICIALIZAR LOGGING NA ORDEM CORRETA
                // ═══════════════════════════════════════════════════════════════════

                LogHelper.VerificarEAcessosLog();

                // 1️⃣ Limpar logs antigos
                LogCleaner.LimparTodosOsLogsAutomaticamente();

                // 4️⃣ Confirmações de inicialização
                LogHelper.Info($"🔍 [MAIN] Thread ID: {Thread.CurrentThread.ManagedThreadId}, STA: {Thread.CurrentThread.GetApartmentState()}");
                LogHelper.Info("🚀 Aplicação iniciando... [MODO RELEASE]");

                // 5️⃣ Log de informações do sistema
                LogHelper.LogInformacoesDoSistema();

                // 6️⃣ Verificar se NLog está configurado
                LogHelper.Info($"📋 NLog configurado - Arquivo: {(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NLog.config")) ? "✅ Encontrado" : "❌ Não encontrado")}");
                // Counts targets from the loaded NLog configuration. A missing configuration
                // reports 0 instead of throwing.
                LogHelper.Info($"📋 NLog Targets ativos: {LogManager.Configuration?.AllTargets?.Count ?? 0}");

                // 7️⃣ Iniciar monitoramento de forms abertos
                GlobalFormMonitor.IniciarMonitoramento();

                // ✅ Logs claramente marcados para cada execução
                LogHelper.Info("████████████████████████████████████████");
                LogHelper.Info("███   APLICAÇÃO INICIANDO   ███");
                LogHelper.Info("████████████████████████████████████████");
                LogHelper.LogInformacoesDoSistema();


                // Sistema de tratamento de exceções globais
                Application.ThreadException += (s, e) =>
                {
                    // Handling Application.ThreadException keeps the process alive after a
                    // UI-thread exception: the user gets this dialog and the application keeps
                    // running.
                    LogHelper.Fatal("⚠️⚠️⚠️ EXCEÇÃO NÃO TRATADA (UI Thread) ⚠️⚠️⚠️", e.Exception);
                    // Usage tracking is wrapped so that a failure inside the handler cannot raise
                    // a second exception.
                    try { Licensing.LicenseService.TrackUsage("error", e.Exception?.Message); } catch { }

                    XtraMessageBox.Show(
                        $"Ocorreu um erro inesperado no sistema.\n\n" +
                        $"📝 O erro foi registrado nos logs.\n" +
                        $"📧 Por favor, exporte os logs e envie para o suporte.\n\n" +
                        $"Detalhes técnicos:\n{e.Exception.Message}",
                        "❌ Erro Crítico",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                };

                AppDomain.CurrentDomain.UnhandledException += (s, e) =>
                {
                    // ExceptionObject is not guaranteed to be an Exception, so ex may be null.
                    // This handler only logs and tracks; it cannot stop the process from ending
                    // when IsTerminating is true.
                    var ex = e.ExceptionObject as Exception;
                    LogHelper.Fatal("⚠️⚠️⚠️ EXCEÇÃO NÃO TRATADA (AppDomain) ⚠️⚠️⚠️", ex);
                    try { Licensing.LicenseService.TrackUsage("error", ex?.Message); } catch { }
                    LogHelper.Info($"Terminando: {e.IsTerminating}");
                };

                // Inicializar logger
                AppLogger.Initialize("Gestao");

                // Tentar fechar instâncias anteriores antes de iniciar
                KillExistingInstances();

                LogHelper.Info("✓ Configurações de aplicação definidas");

                // Criar e executar a applicação
                LogHelper.Info("▶️ Iniciando interface gráfica...");

                // Telemetria de uso (Application Insights) — registra app_start e
                // monitora o fim da sessão. Desativável via LicenseSettings.TelemetryOptOut.
                Gestao.TelemetryInfra.Telemetry.Start();
                // Telemetry ends on ApplicationExit, which also fires when
                // DownloadAndInstallUpdateHD calls Application.Exit before installing.
                Application.ApplicationExit += (_, _) => Gestao.TelemetryInfra.Telemetry.End();

                // The timing scope covers DI setup, startup checks, the license decision and the
                // whole Application.Run loop. It is disposed only when the main form's message
                // loop ends.
                using (LogHelper.MedirTempo("Sessão da aplicação"))
                {
                    // Configurar serviços
                    var services = new ServiceCollection();
                    // Registered unconditionally, so IEmailService resolves even when no
                    // configuration file is found.
                    services.AddSingleton<Gestao.Services.Abstractions.IEmailService, Gestao.Services.EmailServiceAdapter>();

                    // Carregar configuração via JSON e registrar serviços no DI se possível
                    var config = TryLoadConfiguration();
                    // Without a configuration, BaserowSyncService and LicencaService are left out
                    // of the container, and the LicensingConfig assignments below are skipped.
                    if (config != null)
                    {
                        services.AddSingleton(config);
                        services.AddSingleton<BaserowSyncService>();

                        // Registrar LicencaService que depende de AppConfiguration
                        services.AddSingleton<LicencaService>();

                        // Propagar API key p/ DTOSCompletos (SHA256 do arquivo .db + header x-license-api-key)
                        string apiKey = config.LicenseSettings?.LicenseApiKey ?? "";
                        // A missing LicenseSettings section or key falls back to an empty string,
                        // so LicensingConfig does not receive null from here.
                        Gestao.Licensing.LicensingConfig.LicenseApiKey = apiKey;
                        Gestao.Licensing.LicensingConfig.LicenseKey = config.LicenseSettings?.LicenseKey ?? "";

                        if (string.IsNullOrEmpty(apiKey))
                        {
                            LogHelper.Warning("⚠️ LicenseSettings.LicenseApiKey está vazia no appsettings.json - ativação pode falhar com 'Missing API key'");
                        }
                        else
                        {
                            // Only the key length is logged, never its value.
                            LogHelper.Info($"✅ LicenseApiKey carregada (tamanho={apiKey.Length}) - ativação REST habilitada");
                        }
                        LogHelper.Info("✅ LicencaService registrado na DI");
                    }
                    else
                    {
                        LogHelper.Warning("❌ Configuração não carregada (appsettings.json não encontrado na pasta do .exe) - LicencaService não registrado");
                    }

                    // Construir ServiceProvider com os serviços
                    LogHelper.Info("▶️ Construindo ServiceProvider...");
                    // Every registration must come before this call, because changes made to
                    // services after the provider is built are not seen by it.
                    ServiceProvider = services.BuildServiceProvider();
                    LogHelper.Info("✅ ServiceProvider construído com sucesso");

                    // Executar inicializações da aplicação
                    LogHelper.Info("▶️ Executando inicializações (splash screen desabilitada)...");
                    // Main never calls Show on this window. It is created only to run its
                    // initialization checks and is disposed right after.
                    var initializationWindow = new Gestao.View.configuracao.AppSplashScreen();

                    // Executar a inicialização de forma síncrona para evitar problemas de thread
                    var initTask = initializationWindow.PerformInitializationChecksAsync();

                    // Aguardar com timeout (evita travamento da UI)
                    var startTime = DateTime.Now;
                    var timeout = TimeSpan.FromSeconds(10);

                    // Continuations of PerformInitializationChecksAsync that captured the
                    // WindowsFormsSynchronizationContext installed above are posted as messages to
                    // this thread. DoEvents is what lets them run. Each pass sleeps 50 ms, giving
                    // about 200 passes before the 10-second limit.
                    while (!initTask.IsCompleted && (DateTime.Now - startTime) < timeout)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }

                    // Only a task still running after the limit counts as a timeout. Main then
                    // carries on without waiting any further.
                    if (!initTask.IsCompleted && (DateTime.Now - startTime) >= timeout)
                    {
                        LogHelper.Warning("⚠️ Timeout nas inicializações");
                    }
                    else
                    {
                        LogHelper.Debug("✅ Inicializações concluídas com sucesso");
                    }

                    initializationWindow.Dispose();
                    LogHelper.Info("✅ Inicializações concluídas");

                    // ====== [LICENÇA V2] Validação no boot por produto ======
                    // Ex.: "NR12" -> X-Product-Key / license.keys / licenses-v2.json
                    Gestao.Licensing.V2.StableHardwareId.WriteDiagnosticReportIfEnabled();
                    // Starts as Invalid, so any path that leaves it unchanged ends with activation
                    // required on boot.
                    var licencaResultado = Gestao.View.configuracao.FormSplashVerificacaoLicenca.ResultadoVerificacao.Invalid;

                    if (Gestao.Licensing.V2.LicenseV2Config.Enabled)
                    {
                        try
                        {
                            // The V2 client reads its key from LicenseV2Config. It is copied here
                            // from LicensingConfig, which was filled only when appsettings.json
                            // loaded.
                            Gestao.Licensing.V2.LicenseV2Config.ApiKey = Gestao.Licensing.LicensingConfig.LicenseApiKey;
                            var licenseClient = new Gestao.Licensing.V2.LicenseClient();
                            // Validation runs synchronously on the UI thread before any main form
                            // exists. Main blocks here until it completes.
                            var licStatus = licenseClient.ValidateOnStartupAsync().GetAwaiter().GetResult();
                            LogHelper.Info($"[LICENÇA V2] Estado: {licStatus.State} - {licStatus.Message}");
                            // The feature set and the CanUseApp flag are stored globally before
                            // the result is mapped. A null Current passes null features.
                            Gestao.Licensing.V2.LicenseV2State.Set(licenseClient.Current?.Features, licStatus.CanUseApp);
                            licencaResultado = licStatus.CanUseApp
                                ? Gestao.View.configuracao.FormSplashVerificacaoLicenca.ResultadoVerificacao.Valid
                                : Gestao.View.configuracao.FormSplashVerificacaoLicenca.ResultadoVerificacao.Invalid;
                        }
                        catch (Exception licEx)
                        {
                            LogHelper.Error("[LICENÇA V2] Falha na verificação de inicialização - bloqueando (fail-closed).", licEx);
                            licencaResultado = Gestao.View.configuracao.FormSplashVerificacaoLicenca.ResultadoVerificacao.Invalid;
                        }
                    }
                    else
                    {
                        // With V2 disabled, the legacy dialog decides, and its Resultado after
                        // ShowDialog returns becomes the outcome.
                        using (var splash = new Gestao.View.configuracao.FormSplashVerificacaoLicenca())
                        {
                            splash.ShowDialog();
                            licencaResultado = splash.Resultado;
                        }
                    }
                    // ====== [FIM LICENÇA V2] ======

                    // Apenas sinaliza o formulário principal para, ao exibir, envolver a central de ativação.
                    // A central é mostrada DENTRO do próprio sistema.
                    LogHelper.Info($"🔍 [MAIN] Criando FormPrincipal - Thread ID: {Thread.CurrentThread.ManagedThreadId}, STA: {Thread.CurrentThread.GetApartmentState()}");
                    // ExigirAtivacaoNoBoot is true only for Invalid. Any other
                    // ResultadoVerificacao value lets the form open without forcing activation.
                    var frmPrincipal = new FormPrincipal
                    {
                        ExigirAtivacaoNoBoot =
                            licencaResultado == Gestao.View.configuracao.FormSplashVerificacaoLicenca.ResultadoVerificacao.Invalid
                    };
                    Gestao.TelemetryInfra.Telemetry.TrackFormOpen(frmPrincipal.GetType().Name);
                    // This blocks until the main form closes or Application.Exit is called. The
                    // using scope and the finally block run afterwards.
                    Application.Run(frmPrincipal);
                }
            }
            catch (Exception ex)
            {
                // Catches startup failures and also exceptions that escape Application.Run. The
                // log folder in the message is plain text shown to the user and is not expanded.
                LogHelper.Fatal("💥 ERRO FATAL NA INICIALIZAÇÃO 💥", ex);

                // Mostrar erro para o usuário
                MessageBox.Show(
                    $"Erro fatal ao iniciar a aplicação:\n\n{ex.Message}\n\n" +
                    $"Consulte os logs em:\n" +
                    $"%AppData%\\Gestao\\logs\\",
                    "Erro Fatal",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            finally
            {
                // ✅ Logs de encerramento claramente marcados
                LogHelper.Info("████████████████████████████████████████");
                LogHelper.Info("███   APLICAÇÃO ENCERRANDO   ███");
                LogHelper.Info("████████████████████████████████████████");

                // ✨ Estatísticas finais
                var (total, erros, avisos) = LogHelper.ObterEstatisticas();
                // The counts come from LogHelper's own tallies. LogManager.Shutdown then flushes
                // and closes the NLog targets, so NLog output written after it is lost.
                LogHelper.Info($"📊 Estatísticas da sessão: {total} logs, {erros} erros, {avisos} avisos");

                // Flush de logs para garantir gravação
                LogManager.Shutdown();
            }
        }

        /// <summary>
        /// Tenta carregar a configuração da aplicação a partir de vários caminhos possíveis.
        /// </summary>
        private static AppConfiguration? TryLoadConfiguration()
        {
            try
            {
                // The search order is BaseDirectory\Licensing, then
                // BaseDirectory\Gestao\Licensing, then BaseDirectory itself; the first file that
                // exists wins.
                string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Licensing", "appsettings.json");
                if (!File.Exists(configPath))
                {
                    configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gestao", "Licensing", "appsettings.json");
                }
                if (!File.Exists(configPath))
                {
                    configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.json");
                }

                if (!File.Exists(configPath))
                    return null;

                LogHelper.Info($"📂 Config carregada de: {configPath}");

                string json = File.ReadAllText(configPath);
                // A read or JSON error returns null through the catch, and a file holding the JSON
                // literal null also deserializes to null. Main treats all of these as no
                // configuration.
                return System.Text.Json.JsonSerializer.Deserialize<AppConfiguration>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region Método: KillExistingInstances
        /// <summary>
        /// Fecha instâncias anteriores da aplicação que possam estar rodando
        /// </summary>
        private static void KillExistingInstances()
        {
            try
            {
                LogHelper.Debug("Verificando instâncias existentes da aplicação...");

                // Processes are matched by the name Gestao alone, so every other process with that
                // name visible here is ended. The current process is skipped by comparing Id.
                var current = System.Diagnostics.Process.GetCurrentProcess();
                var processes = System.Diagnostics.Process.GetProcessesByName("Gestao");

                int found = 0, killed = 0;
                foreach (var process in processes)
                {
                    found++;
                    if (process.Id != current.Id)
                    {
                        try
                        {
                            LogHelper.Debug($"Matando processo existente: PID {process.Id}");
                            process.Kill();
                            // Waits up to 5000 ms per process. The counter is incremented whether
                            // or not the process actually exited in that time, and a failing Kill
                            // is logged while the loop moves on.
                            process.WaitForExit(5000);
                            killed++;
                            LogHelper.Debug($"✓ Processo {process.Id} finalizado");
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Warning($"Erro ao matar processo {process.Id}: {ex.Message}");
                        }
                    }
                }

                if (killed > 0)
                {
                    LogHelper.Info($"✓ {killed} instância(s) anterior(es) finalizada(s)");
                }
                else
                {
                    LogHelper.Debug("Nenhuma instância anterior encontrada");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Warning($"Erro ao verificar processos existentes: {ex.Message}");
            }
        }
        #endregion Método: KillExistingInstances

        /// <summary>
        /// MÉTODO TEMPORÁRIO: Teste de implementação do FormApp_nr12_cortina_luz
        /// Para executar este teste, chame este método no lugar do Application.Run(new FormPrincipal())
        /// </summary>
        public static void TestarCortinaLuz()
        {
            // ShowDialog blocks until the form closes, and the using block disposes it. Exceptions
            // from construction or display are logged and shown to the user instead of
            // propagating.
            try
            {
                LogHelper.Info("🧪 Iniciando teste do FormApp_nr12_cortina_luz");

                // Criar e exibir o formulário diretamente
                using (var frmTeste = new FormApp_nr12_cortina_luz())
                {
                    LogHelper.Info("✅ FormApp_nr12_cortina_luz criado com sucesso");
                    LogHelper.Info("📋 Formulário configurado com:");
                    LogHelper.Info("   • 3 cenários: Vertical, Horizontal, Inclinada");
                    LogHelper.Info("   • Cálculo automático de tempos");
                    LogHelper.Info("   • Validação de feixes verticais");
                    LogHelper.Info("   • Seleção automática de K");
                    LogHelper.Info("   • Valores de exemplo pré-carregados");

                    frmTeste.ShowDialog();

                    LogHelper.Info("✅ Teste do FormApp_nr12_cortina_luz concluído");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro no teste do FormApp_nr12_cortina_luz", ex);
                MessageBox.Show($"Erro no teste: {ex.Message}", "Erro",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exibe os avisos de inicialização ao usuário
        /// </summary>
        private static void ShowInitializationErrors(List<string> errorMessages)
        {
            // A null list throws on Count, and an empty list shows nothing. Otherwise the messages
            // are joined one per line between a fixed header and footer.
            if (errorMessages.Count > 0)
            {
                MessageBox.Show(
                    $"Foram encontrados os seguintes problemas durante a inicialização:\n\n" +
                    $"{string.Join("\n", errorMessages)}" +
                    $"\n\nA aplicação pode não funcionar corretamente.",
                    "Avisos de Inicialização",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }
        }
    }

    /// <summary>
    /// Teste simples do NLog para verificar se está funcionando
    /// </summary>
    public static class TesteNLogSimples
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public static void ExecutarTesteSimples()
        {
            // Writes one entry at each of four levels, flushes, waits one second, then looks for
            // the current day's file under %AppData%\Gestao\logs. The file name follows the
            // log-yyyy-MM-dd.txt pattern. That path is fixed here and has to match where the NLog
            // configuration writes.
            try
            {
                // Teste direto do NLog
                logger.Debug("🧪 TESTE SIMPLES: Log Debug funcionando");
                logger.Info("🧪 TESTE SIMPLES: Log Info funcionando");
                logger.Warn("🧪 TESTE SIMPLES: Log Warning funcionando");
                logger.Error("🧪 TESTE SIMPLES: Log Error funcionando");

                // Forçar flush
                NLog.LogManager.Flush();

                // Verificar se arquivo foi criado
                System.Threading.Thread.Sleep(1000); // Aguarda um pouco

                string logDir = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                    "Gestao", "logs"
                );

                string arquivoLog = System.IO.Path.Combine(logDir, $"log-{DateTime.Now:yyyy-MM-dd}.txt");

                if (System.IO.File.Exists(arquivoLog))
                {
                    string conteudo = System.IO.File.ReadAllText(arquivoLog);
                    // Results go only to Console. In a WinExe they are visible only when a console
                    // is attached, as the --hwid-diag path does with AttachConsole.
                    Console.WriteLine($"✅ Arquivo NLog encontrado: {arquivoLog}");
                    Console.WriteLine($"📊 Tamanho: {conteudo.Length} caracteres");

                    // All four messages share the same marker, so any one of them satisfies the
                    // check. A Debug entry filtered out by the configuration does not make it
                    // fail.
                    if (conteudo.Contains("TESTE SIMPLES"))
                    {
                        Console.WriteLine("✅ NLog está funcionando corretamente!");
                    }
                    else
                    {
                        Console.WriteLine("❌ NLog não está escrevendo os logs de teste");
                    }
                }
                else
                {
                    Console.WriteLine($"❌ Arquivo NLog não encontrado: {arquivoLog}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"❌ ERRO NO TESTE: {ex.Message}");
            }
        }
    }
}
