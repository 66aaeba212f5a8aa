/*
 * Checks whether this machine's license has been marked as returned in a remote Baserow table. If
 * so, it deletes the locally stored license, warns the user and shuts the application down. The
 * check runs in order: connectivity, then machine code, then local license validity, then the
 * remote status query, and only a status exactly equal to DEVOLUCAO triggers removal.
 * DevolucaoLogger sends every message to BaserowLogger under the DEVOLUCAO category.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gestao.Licensing;
using Newtonsoft.Json;

namespace Gestao.Services
{
    /// <summary>
    /// Logger específico para DevolucaoService que garante persistência
    /// </summary>
    public static class DevolucaoLogger
    {
        public static void Info(string message, string category = "DEVOLUCAO")
        {
            BaserowLogger.Info(message, category);
        }
        
        public static void Warning(string message, string category = "DEVOLUCAO")
        {
            // Warnings go through the same Info call and are told apart only by the prefixed
            // symbol.
            BaserowLogger.Info($"⚠️ {message}", category);
        }
        
        public static void Error(string message, Exception? ex = null, string category = "DEVOLUCAO")
        {
            BaserowLogger.Error(message, ex, category);
        }
        
        public static void Success(string message, string category = "DEVOLUCAO")
        {
            BaserowLogger.Success(message, category);
        }
    }
    /// <summary>
    /// Serviço responsável por verificar e processar desativações remotas de chaves
    /// </summary>
    public static class DevolucaoService
    {
        private static readonly string LOG_CATEGORY = "DEVOLUCAO";

        /// <summary>
        /// Verifica se esta máquina tem uma chave desativada remotamente
        /// </summary>
        public static async Task<bool> VerificarDevolucaoAsync()
        {
            // Returns true only when the license was removed and shutdown was attempted. Every
            // other path, including any exception, returns false, so the application keeps
            // running.
            try
            {
                DevolucaoLogger.Info("🔍 INICIANDO VERIFICAÇÃO DE DEVOLUÇÃO", LOG_CATEGORY);

                // Verifica conectividade
                if (!await ConectividadeHelper.VerificarConectividadeAsync())
                {
                    DevolucaoLogger.Warning("⚠️ SEM CONECTIVIDADE - MODO OFFLINE", LOG_CATEGORY);
                    // When offline, the result comes entirely from the offline check instead of
                    // the remote query.
                    return await ConectividadeHelper.VerificarModoOfflineAsync();
                }

                // Obtém o machine code atual
                var hardwareId = LicensingManager.GetMachineCodeString();
                // Without a machine code there is no key for the remote lookup, so access is
                // allowed.
                if (string.IsNullOrEmpty(hardwareId))
                {
                    DevolucaoLogger.Info("⚠️ Machine Code não disponível - pulando verificação", LOG_CATEGORY);
                    return false;
                }

                DevolucaoLogger.Info($"Machine Code: {hardwareId}", LOG_CATEGORY);

                // Verifica se existe uma licença ativa para esta máquina
                string fail;
                // The failure reason written to fail is not used. A machine with no valid local
                // license has nothing to revoke.
                if (!LicensingManager.IsValid(out fail))
                {
                    DevolucaoLogger.Info("ℹ️ Nenhuma licença ativa localmente - pulando verificação", LOG_CATEGORY);
                    return false;
                }

                // Verifica o status da licença no Baserow
                var baserowService = new BaserowAtivacaoService(BaserowConfig.BaseUrl, BaserowConfig.ApiToken, BaserowConfig.TableId);
                // A new service is built on every call from the static configuration values.
                var status = await baserowService.VerificarStatusLicencaAsync(hardwareId);

                DevolucaoLogger.Info($"📊 Status da licença: {status}", LOG_CATEGORY);

                // The comparison is exact and case-sensitive. For example, "devolucao" or a null
                // status takes the allow path.
                if (status == "DEVOLUCAO")
                {
                    DevolucaoLogger.Warning("🚨 DEVOLUÇÃO ATIVA DETECTADA! Desativando licença...", LOG_CATEGORY);
                    
                    // Remove a licença armazenada
                    LicensingManager.RemoveStoredLicense();
                    DevolucaoLogger.Success("✅ Licença desativada com sucesso", LOG_CATEGORY);
                    
                    // Mostra mensagem para o usuário
                    MostrarMensagemDevolucao();
                    
                    return true;
                }

                // Licença válida - permite acesso
                DevolucaoLogger.Info($"✅ STATUS '{status}' - Licença válida, permitindo acesso", LOG_CATEGORY);
                return false;
            }
            catch (Exception ex)
            {
                DevolucaoLogger.Error($"❌ Erro ao verificar devolução: {ex.Message}", ex, LOG_CATEGORY);
                return false;
            }
        }

        /// <summary>
        /// Mostra mensagem informando que a chave foi devolvida
        /// </summary>
        private static void MostrarMensagemDevolucao()
        {
            try
            {
                // MessageBox.Show blocks until the user clicks OK, so the method returns true only
                // after the dialog is dismissed.
                MessageBox.Show(
                    "🚨 LICENÇA DEVOLVIDA!\n\n" +
                    "Sua licença foi devolvida e o reembolso foi processado.\n\n" +
                    "O aplicativo será fechado automaticamente.\n\n" +
                    "Para continuar usando, entre em contato conosco para adquirir uma nova licença.",
                    "Licença Devolvida",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                // Aguarda um pouco e fecha o aplicativo
                Task.Delay(3000).ContinueWith(_ => 
                {
                    // Runs on a thread-pool thread three seconds after the dialog closes.
                    // Application.Exit asks the message loops to end, then Environment.Exit(0)
                    // ends the process with exit code 0.
                    Application.Exit();
                    Environment.Exit(0);
                });
            }
            catch (Exception ex)
            {
                // If Show throws, the delayed exit is never scheduled, so the application stays
                // open even though the caller still receives true.
                DevolucaoLogger.Error($"❌ Erro ao mostrar mensagem de devolução: {ex.Message}", ex, LOG_CATEGORY);
            }
        }

        /// <summary>
        /// Mostra mensagem informando que a chave foi desativada
        /// </summary>
        private static void MostrarMensagemDesativacao()
        {
            try
            {
                // Uses the same blocking dialog and delayed exit as the returned-license message,
                // with different wording.
                MessageBox.Show(
                    "⚠️ LICENÇA DESATIVADA!\n\n" +
                    "Sua licença foi desativada remotamente.\n\n" +
                    "O aplicativo será fechado automaticamente.\n\n" +
                    "Para continuar usando, entre em contato conosco para reativar sua licença.",
                    "Licença Desativada",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                // Aguarda um pouco e fecha o aplicativo
                Task.Delay(3000).ContinueWith(_ => 
                {
                    Application.Exit();
                    Environment.Exit(0);
                });
            }
            catch (Exception ex)
            {
                // As with the other message, an exception here skips the scheduled shutdown and is
                // only logged.
                DevolucaoLogger.Error($"❌ Erro ao mostrar mensagem de desativação: {ex.Message}", ex, LOG_CATEGORY);
            }
        }
    }
}
