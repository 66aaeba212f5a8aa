using System;
using System.Threading.Tasks;
using Gestao.Licensing;
using Gestao.Services;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço para registrar última entrada no Baserow
    /// </summary>
    public static class UltimaEntradaService
    {
        private static readonly string LOG_CATEGORY = "ULTIMA_ENTRADA";
        
        /// <summary>
        /// Registra última entrada no Baserow usando apenas Machine Code
        /// Não depende de OAuth, Authorization Code ou qualquer tipo de autenticação
        /// </summary>
        public static async Task<bool> RegistrarUltimaEntradaAsync()
        {
            try
            {
                // Every exit path returns false except a confirmed update, so callers cannot tell
                // a skip from a failure.
                UltimaEntradaLogger.Info("🕐 INICIANDO REGISTRO DE ÚLTIMA ENTRADA", LOG_CATEGORY);
                
                // Obter Machine Code
                var machineCode = LicensingManager.GetMachineCodeString();
                // With no machine code there is no row key to update, so the remote call is never
                // made.
                if (string.IsNullOrEmpty(machineCode))
                {
                    UltimaEntradaLogger.Info("⚠️ Machine Code não disponível - pulando registro", LOG_CATEGORY);
                    return false;
                }
                
                UltimaEntradaLogger.Info($"Machine Code: {machineCode}", LOG_CATEGORY);
                
                // Verificar se há licença ativa localmente (opcional, mas garante que não é um acesso inválido)
                var isValidLocal = LicensingManager.IsValid(out var localError);
                if (!isValidLocal)
                {
                    UltimaEntradaLogger.Info("ℹ️ Nenhuma licença ativa localmente - pulando registro", LOG_CATEGORY);
                    return false;
                }
                
                // Criar serviço com API Token direta
                var baserowService = new BaserowAtivacaoService(
                    BaserowConfig.BaseUrl,
                    BaserowConfig.ApiToken,
                    BaserowConfig.TableId
                );
                
                // Registrar última entrada (não usa OAuth, apenas Machine Code)
                var success = await baserowService.AtualizarUltimaEntradaAsync(machineCode);
                
                if (success)
                {
                    UltimaEntradaLogger.Success("✅ ÚLTIMA ENTRADA REGISTRADA COM SUCESSO!", LOG_CATEGORY);
                    return true;
                }
                else
                {
                    UltimaEntradaLogger.Error("❌ FALHA AO REGISTRAR ÚLTIMA ENTRADA", null, LOG_CATEGORY);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their stack and turned into false, so this never
                // throws to the caller.
                UltimaEntradaLogger.Error($"❌ Erro ao registrar última entrada: {ex.Message}", ex, LOG_CATEGORY);
                return false;
            }
        }
    }
    
    /// <summary>
    /// Logger para registro de última entrada no Baserow
    /// </summary>
    public static class UltimaEntradaLogger
    {
        /// <summary>
        /// These wrappers fix the default category so call sites can omit it, and they forward to
        /// BaserowLogger.
        /// </summary>
        public static void Info(string message, string category = "ULTIMA_ENTRADA")
        {
            BaserowLogger.Info(message, category);
        }
        
        public static void Success(string message, string category = "ULTIMA_ENTRADA")
        {
            BaserowLogger.Success(message, category);
        }
        
        public static void Error(string message, Exception? ex = null, string category = "ULTIMA_ENTRADA")
        {
            BaserowLogger.Error(message, ex, category);
        }
    }
}
