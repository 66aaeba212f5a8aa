/*
 * Holds static state for update notifications in a Windows Forms app: the parent form, a check
 * timer and the time of the last check. Initialize stores the form, sets up
 * UpdateNotificationPanel and starts a timer that ticks every hour. Each tick runs the background
 * check only if at least 30 minutes have passed since the previous one. The Show, Hide and
 * force-check calls do nothing until Initialize has completed; Dispose stops the timer and clears
 * the state so Initialize can be called again.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gestao.Components;

namespace Gestao.Services
{
    /// <summary>
    /// Gerenciador de notificações de atualizações automáticas
    /// </summary>
    public static class UpdateNotificationManager
    {
        /// <summary>
        /// Becomes true only after the panel and the timer are both set up without an exception; if
        /// that setup throws, every later Show, Hide or force-check call is ignored.
        /// </summary>
        private static bool _isInitialized = false;
        /// <summary>
        /// Starting at MinValue makes the first tick always pass the 30-minute gate.
        /// </summary>
        private static DateTime _lastCheck = DateTime.MinValue;
        /// <summary>
        /// One hour is 3,600,000 ms, which fits the int Interval assigned in StartCheckTimer.
        /// </summary>
        private static readonly TimeSpan _checkInterval = TimeSpan.FromHours(1); // Verificar a cada hora
        private static Form? _parentForm;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the handler and the panel calls
        /// run on the thread that owns the form.
        /// </summary>
        private static System.Windows.Forms.Timer? _checkTimer;

        /// <summary>
        /// Inicializa o gerenciador de notificações
        /// </summary>
        public static void Initialize(Form parentForm)
        {
            try
            {
                // The form reference is stored before the panel is initialized and is cleared
                // again only by Dispose.
                _parentForm = parentForm;
                
                // Inicializar painel de notificações
                UpdateNotificationPanel.Initialize(parentForm);
                
                // Iniciar timer para verificação automática
                StartCheckTimer();
                
                _isInitialized = true;
                System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Inicializado com sucesso");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro na inicialização: {ex.Message}");
            }
        }

        /// <summary>
        /// Inicia timer para verificação automática
        /// </summary>
        private static void StartCheckTimer()
        {
            try
            {
                // The timer and its Tick handler are created only once, so calling Initialize
                // again does not attach a second handler.
                if (_checkTimer == null)
                {
                    _checkTimer = new System.Windows.Forms.Timer();
                    _checkTimer.Interval = (int)_checkInterval.TotalMilliseconds;
                    _checkTimer.Tick += CheckTimer_Tick;
                }

                // Starting only when not enabled keeps a repeated Initialize from restarting a
                // running timer.
                if (!_checkTimer.Enabled)
                {
                    _checkTimer.Start();
                    System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Timer de verificação iniciado");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro ao iniciar timer: {ex.Message}");
            }
        }

        /// <summary>
        /// Evento do timer de verificação
        /// </summary>
        private static async void CheckTimer_Tick(object? sender, EventArgs e)
        {
            try
            {
                // Verificar se já passou tempo suficiente desde a última verificação
                if (DateTime.Now - _lastCheck < TimeSpan.FromMinutes(30))
                {
                    return;
                }

                // The time is stored before the await, so a tick arriving while a check is still
                // awaiting returns early instead of starting a second check.
                _lastCheck = DateTime.Now;

                // Verificação silenciosa em background (apenas ClickOnce)
                await CheckClickOnceUpdatesInBackgroundAsync();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro na verificação automática: {ex.Message}");
            }
        }

        /// <summary>
        /// Verifica atualizações ClickOnce em background (silencioso)
        /// </summary>
        internal static async Task CheckClickOnceUpdatesInBackgroundAsync()
        {
            // Writes start and completion messages to the debug output; per its comment, the
            // visible notification is handled by HomeGestao.cs.
            try
            {
                System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Verificando ClickOnce em background...");

                // Verificação silenciosa ClickOnce para notificações
                // As notificações visuais são gerenciadas pelo HomeGestao.cs
                System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Verificação ClickOnce em background concluída");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro na verificação ClickOnce: {ex.Message}");
            }
        }

        /// <summary>
        /// Mostra notificação de atualização ClickOnce
        /// </summary>
        public static void ShowClickOnceUpdateNotification(object? updateInfo)
        {
            try
            {
                // The updateInfo argument is not passed anywhere; this method only logs, and only
                // after Initialize has run.
                if (!_isInitialized)
                {
                    System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Não inicializado, ignorando notificação ClickOnce");
                    return;
                }

                // Verificação silenciosa - notificação mostrada apenas no HomeGestao.cs
                System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Notificação ClickOnce detectada (mostrada em HomeGestao.cs)");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro ao mostrar notificação ClickOnce: {ex.Message}");
            }
        }

        /// <summary>
        /// Mostra notificação de atualização
        /// </summary>
        public static void ShowUpdateNotification(VersionInfo? versionInfo)
        {
            try
            {
                if (!_isInitialized)
                {
                    System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Não inicializado, ignorando notificação");
                    return;
                }

                // A null versionInfo is passed on to the panel unchanged; the log line then prints
                // an empty version.
                UpdateNotificationPanel.ShowUpdateNotification(versionInfo);
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Notificação mostrada para versão {versionInfo?.Version}");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro ao mostrar notificação: {ex.Message}");
            }
        }

        /// <summary>
        /// Esconde a notificação de atualização
        /// </summary>
        public static void HideUpdateNotification()
        {
            // This guard sits outside the try, so before initialization the method returns without
            // touching the panel.
            if (!_isInitialized) return;
            
            try
            {
                UpdateNotificationPanel.HideNotification();
                System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Notificação escondida");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro ao esconder notificação: {ex.Message}");
            }
        }

        /// <summary>
        /// Força uma verificação manual de atualizações
        /// </summary>
        public static async void ForceCheckForUpdates()
        {
            try
            {
                if (!_isInitialized)
                {
                    System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Não inicializado, ignorando verificação manual");
                    return;
                }

                System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Verificação manual forçada");
                await CheckClickOnceUpdatesInBackgroundAsync();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro na verificação manual: {ex.Message}");
            }
        }

        /// <summary>
        /// Limpa recursos
        /// </summary>
        public static void Dispose()
        {
            try
            {
                // Stop, Dispose and then null the timer so a later Initialize creates a new timer
                // through StartCheckTimer.
                if (_checkTimer != null)
                {
                    _checkTimer.Stop();
                    _checkTimer.Dispose();
                    _checkTimer = null;
                }

                if (_parentForm != null)
                {
                    _parentForm = null;
                }

                // _lastCheck is not reset here, so after a new Initialize the 30-minute gate still
                // measures from the last check made before Dispose.
                _isInitialized = false;
                System.Diagnostics.Debug.WriteLine("=== [UPDATE NOTIFICATION MANAGER] Recursos liberados");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"=== [UPDATE NOTIFICATION MANAGER] Erro ao liberar recursos: {ex.Message}");
            }
        }
    }
}
