/*
 * Static holder for one DevExpress AlertControl that announces a new application version in a
 * bottom-right popup. Initialize must run first; until then ShowUpdateNotification only logs a
 * warning. A click opens FormUpdateManager modally, then calls HideNotification.
 * PostponeNotification suppresses ShowUpdateNotification for 24 hours through two static fields
 * that ShouldShow checks and clears once the time has passed. Every public method catches and logs
 * its own exceptions.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NLog;
using Gestao.View.configuracao;
using Gestao.Services;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;

namespace Gestao.Components
{
    /// <summary>
    /// Sistema de notificações usando DevExpress Alerter
    /// </summary>
    public static class UpdateNotificationPanel
    {
        #region Campos
        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Shared by all callers; it is null before Initialize and again after Dispose.
        /// </summary>
        private static AlertControl _alertControl;
        /// <summary>
        /// Postponement state lives only in these static fields, so it does not survive a restart.
        /// _postponedUntil matters only while _isPostponed is true.
        /// </summary>
        private static bool _isPostponed = false;
        private static DateTime _postponedUntil = DateTime.MinValue;
        #endregion

        #region Inicialização
        /// <summary>
        /// Inicializa o sistema de notificações DevExpress
        /// </summary>
        public static void Initialize(Form parentForm)
        {
            // Creates the shared AlertControl and wires the click handler. If this fails before
            // the assignment, _alertControl stays null and ShowUpdateNotification will only log a
            // warning.
            try
            {
                // Criar AlertControl para notificações
                _alertControl = new AlertControl();
                _alertControl.AutoFormDelay = 60000; // 60 segundos
                _alertControl.ShowCloseButton = true;
                _alertControl.ShowPinButton = true;
                
                // Configurar para aparecer no canto inferior direito
                _alertControl.FormLocation = AlertFormLocation.BottomRight;
                
                // Capturar cliques na notificação
                _alertControl.AlertClick += AlertControl_AlertClick;
                
                _logger.Info("✅ UpdateNotificationPanel inicializado com Alerter (dentro da aplicação)");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao inicializar Alerter: {ex.Message}");
            }
        }
        #endregion

        #region Exibição de Notificações
        /// <summary>
        /// Exibe notificação de nova versão disponível
        /// </summary>
        public static void ShowUpdateNotification(VersionInfo versionInfo)
        {
            try
            {
                // Guard order: a missing AlertControl is checked first, then the postponement
                // window. Both just log and return, so callers cannot tell a shown popup from a
                // skipped one. A null versionInfo throws inside the try and is only logged.
                if (_alertControl == null)
                {
                    _logger.Warn("⚠️ Alerter não inicializado");
                    return;
                }

                if (!ShouldShow())
                {
                    _logger.Info("⏰ Notificação adiada, não mostrando");
                    return;
                }

                // Criar informações do alerter
                var alertInfo = new AlertInfo(
                    "🔄 Nova Versão Disponível",
                    $"Versão {versionInfo.Version} está disponível e será aplicada ao reiniciar.\n\nClique para abrir o gerenciador de atualizações."
                );

                // Definir ícone personalizado
                alertInfo.Image = CreateBellIcon();

                // Debug das propriedades
                _logger.Info($"🔔 ANTES de mostrar notificação - AlertControl: {_alertControl != null}");
                // These diagnostic lines read the settings fixed in Initialize and have no effect
                // on display.
                _logger.Info($"🔔 ANTES de mostrar notificação - AutoFormDelay: {_alertControl.AutoFormDelay}");
                _logger.Info($"🔔 ANTES de mostrar notificação - ShowCloseButton: {_alertControl.ShowCloseButton}");
                _logger.Info($"🔔 ANTES de mostrar notificação - ShowPinButton: {_alertControl.ShowPinButton}");
                
                // Mostrar notificação
                _alertControl.Show(null, alertInfo);
                _logger.Info($"🔔 DEPOIS de mostrar notificação - versão: {versionInfo.Version}");
                _logger.Info($"🔔 Notificação Alerter mostrada para versão: {versionInfo.Version}");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao mostrar notificação Alerter: {ex.Message}");
            }
        }

        /// <summary>
        /// Esconde a notificação
        /// </summary>
        public static void HideNotification()
        {
            try
            {
                // Only logs: nothing here closes an open alert window. The click handler and
                // PostponeNotification call it for that logging.
                _logger.Info("👁️ HideNotification CHAMADO - Iniciando processo de esconder notificação");
                
                if (_alertControl != null)
                {
                    _logger.Info("👁️ HideNotification - AlertControl existe, tentando esconder...");
                    // Alerter não tem método explícito de ocultar, mas pode ser fechado automaticamente
                    _logger.Info("👁️ HideNotification - Notificação Alerter escondida (automático)");
                }
                else
                {
                    _logger.Warn("👁️ HideNotification - AlertControl é null!");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao esconder notificação Alerter: {ex.Message}");
            }
        }
        #endregion

        #region Métodos Auxiliares
        /// <summary>
        /// Verifica se deve mostrar a notificação
        /// </summary>
        private static bool ShouldShow()
        {
            // Verificar se foi adiado
            if (_isPostponed && _postponedUntil > DateTime.Now)
            {
                // Still inside the window, so suppress. Example: postponed at 10:00, a call at
                // 20:00 finds _postponedUntil at 10:00 the next day and returns false.
                return false;
            }

            // Verificar se passou do tempo de adiamento
            if (_isPostponed && _postponedUntil <= DateTime.Now)
            {
                // Once the window has passed the flag is reset. The old _postponedUntil is left in
                // place but ignored while _isPostponed is false.
                _isPostponed = false;
            }

            return true;
        }

        /// <summary>
        /// Cria ícone de sino para a notificação
        /// </summary>
        private static Image CreateBellIcon()
        {
            // Draws a 32x32 bitmap: a filled circle inset 4 px and 24 px across, its 3 px outline,
            // and a short vertical line from (16,4) to (16,8). A new bitmap is made on every
            // notification.
            var bitmap = new Bitmap(32, 32);
            
            using (var g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                
                // Fundo amarelo
                using (var brush = new SolidBrush(Color.FromArgb(255, 193, 7)))
                {
                    g.FillEllipse(brush, 4, 4, 24, 24);
                }
                
                // Borda e base do sino
                using (var pen = new Pen(Color.FromArgb(200, 150, 0), 3))
                {
                    g.DrawEllipse(pen, 4, 4, 24, 24);
                    g.DrawLine(pen, 16, 4, 16, 8);
                }
            }
            
            return bitmap;
        }

        /// <summary>
        /// Evento de clique na notificação Alerter
        /// </summary>
        private static void AlertControl_AlertClick(object sender, AlertClickEventArgs e)
        {
            try
            {
                _logger.Info("🔔 CLIQUE DETECTADO - Notificação Alerter clicada");
                _logger.Info($"🔔 CLIQUE DETECTADO - Sender: {sender?.GetType().Name}");
                _logger.Info($"🔔 CLIQUE DETECTADO - EventArgs: {e?.GetType().Name}");
                
                // Abrir gerenciador de atualizações
                _logger.Info("🔔 CLIQUE DETECTADO - Abrindo gerenciador de atualizações...");
                // ShowDialog inside OpenUpdateManager blocks until the manager closes, so
                // HideNotification runs only afterwards.
                OpenUpdateManager();
                
                // Esconder notificação
                _logger.Info("🔔 CLIQUE DETECTADO - Escondendo notificação...");
                HideNotification();
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao processar clique na notificação: {ex.Message}");
            }
        }

        /// <summary>
        /// Abre o gerenciador de atualizações
        /// </summary>
        private static void OpenUpdateManager()
        {
            try
            {
                // A new form for each click, shown modally; the log line after ShowDialog is
                // written only once the dialog closes.
                var formUpdateManager = new FormUpdateManager();
                formUpdateManager.ShowDialog();
                _logger.Info("🚀 Gerenciador de atualizações aberto");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao abrir gerenciador de atualizações: {ex.Message}");
            }
        }
        #endregion

        #region Métodos Públicos Adicionais
        /// <summary>
        /// Adia a notificação por 24 horas
        /// </summary>
        public static void PostponeNotification()
        {
            try
            {
                // Calling again moves the deadline to 24 hours after the latest call, in local
                // time compared against DateTime.Now.
                _isPostponed = true;
                _postponedUntil = DateTime.Now.AddHours(24);
                HideNotification();
                
                _logger.Info($"⏰ Notificação adiada até: {_postponedUntil:dd/MM/yyyy HH:mm}");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao adiar notificação: {ex.Message}");
            }
        }

        /// <summary>
        /// Força o reposicionamento da notificação
        /// </summary>
        public static void ForceRepositionNotification(Form parentForm)
        {
            // No repositioning is done here; the method only writes a log entry.
            try
            {
                // Alerter se posiciona automaticamente, não precisa de reposicionamento manual
                _logger.Info("🔄 Notificação Alerter reposicionada (automático)");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao reposicionar notificação Alerter: {ex.Message}");
            }
        }

        /// <summary>
        /// Remove o sistema de notificações
        /// </summary>
        public static void Dispose()
        {
            try
            {
                // Unsubscribes before disposing and then nulls the field, so a later
                // ShowUpdateNotification logs the not-initialized warning and Initialize can build
                // a fresh control. The postponement fields are not reset, so an active
                // postponement carries over.
                if (_alertControl != null)
                {
                    _alertControl.AlertClick -= AlertControl_AlertClick;
                    _alertControl.Dispose();
                    _alertControl = null;
                }
                
                _logger.Info("🧹 UpdateNotificationPanel Alerter limpo");
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro ao limpar recursos Alerter: {ex.Message}");
            }
        }
        #endregion
    }
}
