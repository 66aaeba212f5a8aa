/*
 * Runs a licence-return check every 30 minutes on a Windows Forms timer and publishes the outcome
 * through the VerificacaoConcluida event. IniciarVerificacaoPeriodica creates and starts the
 * timer, each Tick calls DevolucaoService.VerificarDevolucaoAsync, and PararVerificacaoPeriodica
 * stops and releases the timer. VerificacaoImediataAsync runs the same check on demand and returns
 * its result without raising the event. All logging goes through VerificacaoLogger, which forwards
 * to BaserowLogger under the VERIFICACAO_PERIODICA category.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gestao.Services;

namespace Gestao.Services
{
    public static class VerificacaoPeriodicaService
    {
        private static readonly string LOG_CATEGORY = "VERIFICACAO_PERIODICA";
        /// <summary>
        /// Null until IniciarVerificacaoPeriodica runs, and null again after
        /// PararVerificacaoPeriodica; the stop method's null check relies on this.
        /// </summary>
        private static System.Windows.Forms.Timer _timerVerificacao;
        /// <summary>
        /// Set while a tick's check is being awaited, so a tick that fires before the previous
        /// check finishes is skipped rather than overlapping it.
        /// </summary>
        private static bool _verificacaoEmAndamento = false;
        
        // Evento para notificar mudanças no status da licença
        public static event Action<string, bool> VerificacaoConcluida;
        
        public static void IniciarVerificacaoPeriodica()
        {
            try
            {
                VerificacaoLogger.Info("🔄 INICIANDO VERIFICAÇÃO PERIÓDICA DE LICENÇA", LOG_CATEGORY);
                
                _timerVerificacao = new System.Windows.Forms.Timer();
                // 1800000 ms = 30 × 60 × 1000, so the first check runs 30 minutes after start, not
                // immediately.
                _timerVerificacao.Interval = 1800000; // 30 minutos em ms
                _timerVerificacao.Tick += TimerVerificacao_Tick;
                _timerVerificacao.Start();
                
                VerificacaoLogger.Info("✅ Verificação periódica iniciada (intervalo: 30 minutos)", LOG_CATEGORY);
            }
            catch (Exception ex)
            {
                VerificacaoLogger.Error("❌ Erro ao iniciar verificação periódica: " + ex.Message, ex, LOG_CATEGORY);
            }
        }
        
        public static void PararVerificacaoPeriodica()
        {
            try
            {
                if (_timerVerificacao != null)
                {
                    _timerVerificacao.Stop();
                    _timerVerificacao.Dispose();
                    _timerVerificacao = null;
                    VerificacaoLogger.Info("⏹️ Verificação periódica parada", LOG_CATEGORY);
                }
            }
            catch (Exception ex)
            {
                VerificacaoLogger.Error("❌ Erro ao parar verificação periódica: " + ex.Message, ex, LOG_CATEGORY);
            }
        }
        
        /// <summary>
        /// The handler is async void because a Tick handler must return void, so every exception
        /// from the await has to be caught here. A Forms timer raises Tick on the UI thread and the
        /// await resumes there, so the flag is only read and written on that one thread.
        /// </summary>
        private static async void TimerVerificacao_Tick(object sender, EventArgs e)
        {
            if (_verificacaoEmAndamento)
            {
                VerificacaoLogger.Info("⏳ Verificação anterior ainda em andamento - pulando", LOG_CATEGORY);
                return;
            }
            
            _verificacaoEmAndamento = true;
            
            try
            {
                VerificacaoLogger.Info("🔍 EXECUTANDO VERIFICAÇÃO PERIÓDICA", LOG_CATEGORY);
                
                // Verificar devolução
                bool devolucaoDetectada = await DevolucaoService.VerificarDevolucaoAsync();
                
                if (devolucaoDetectada)
                {
                    VerificacaoLogger.Warning("🚨 DEVOLUÇÃO DETECTADA NA VERIFICAÇÃO PERIÓDICA!", LOG_CATEGORY);
                    // Subscribers receive the display text and false. The return skips the
                    // valid-licence event below, and the finally still clears the flag.
                    VerificacaoConcluida?.Invoke("🚫 Devolvida", false);
                    return;
                }
                
                // Se não foi devolvida, a licença está verificada
                VerificacaoLogger.Info("✅ Licença válida na verificação periódica", LOG_CATEGORY);
                VerificacaoConcluida?.Invoke("✅ Verificada", true);
            }
            catch (Exception ex)
            {
                // On failure no event is raised, so subscribers keep whatever status they last
                // received.
                VerificacaoLogger.Error("❌ Erro na verificação periódica: " + ex.Message, ex, LOG_CATEGORY);
            }
            finally
            {
                _verificacaoEmAndamento = false;
            }
        }
        
        /// <summary>
        /// Executa uma verificação imediata (para testes)
        /// </summary>
        public static async Task<bool> VerificacaoImediataAsync()
        {
            try
            {
                VerificacaoLogger.Info("🔍 EXECUTANDO VERIFICAÇÃO IMEDIATA", LOG_CATEGORY);
                
                bool devolucaoDetectada = await DevolucaoService.VerificarDevolucaoAsync();
                
                if (devolucaoDetectada)
                {
                    VerificacaoLogger.Warning("🚨 DEVOLUÇÃO DETECTADA NA VERIFICAÇÃO IMEDIATA!", LOG_CATEGORY);
                }
                else
                {
                    VerificacaoLogger.Info("✅ Licença válida na verificação imediata", LOG_CATEGORY);
                }
                
                // True means a return was detected. False covers both a valid licence and an
                // exception in the catch below, so a caller cannot tell those two cases apart from
                // the result.
                return devolucaoDetectada;
            }
            catch (Exception ex)
            {
                VerificacaoLogger.Error("❌ Erro na verificação imediata: " + ex.Message, ex, LOG_CATEGORY);
                return false;
            }
        }
    }
    
    /// <summary>
    /// Logger específico para verificação periódica (usa Baserow)
    /// </summary>
    public static class VerificacaoLogger
    {
        public static void Info(string message, string category = "VERIFICACAO_PERIODICA")
        {
            BaserowLogger.Info(message, category);
        }
        
        public static void Warning(string message, string category = "VERIFICACAO_PERIODICA")
        {
            // Warnings go to BaserowLogger.Info with a warning prefix rather than to a separate
            // level.
            BaserowLogger.Info("⚠️ " + message, category);
        }
        
        public static void Error(string message, Exception ex = null, string category = "VERIFICACAO_PERIODICA")
        {
            BaserowLogger.Error(message, ex, category);
        }
        
        public static void Success(string message, string category = "VERIFICACAO_PERIODICA")
        {
            BaserowLogger.Success(message, category);
        }
    }
}
