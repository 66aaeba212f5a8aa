/*
 * Checks whether a fixed remote host answers and evaluates an offline license cache file kept in
 * the license directory. VerificarModoOfflineAsync first requires a locally valid license, then
 * reads the cache's UltimaSincronizacao timestamp to count the days since the last sync. Past 30
 * days it calls TentarRenovacaoAutomaticaAsync, which rewrites that same file with the current
 * time, so the count restarts. Every path of VerificarModoOfflineAsync returns false; the paths
 * differ only in what they log and whether the cache gets rewritten.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.IO;
using System.Text.Json;
using Gestao.Licensing;

namespace Gestao.Services
{
    public static class ConectividadeHelper
    {
        /// <summary>
        /// Verifica conectividade com a internet
        /// </summary>
        /// <returns>True se há conectividade, False caso contrário</returns>
        public static async Task<bool> VerificarConectividadeAsync()
        {
            // Any failure lands in the catch and reads as disconnected, including DNS errors, no
            // network, or the 5-second timeout surfacing as a cancellation exception.
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // Timeout de 5s
                    client.Timeout = TimeSpan.FromSeconds(5);
                    // Tentar acessar o servidor real
                    var response = await client.GetAsync("https://baserow.rentetec.com");
                    // Only a 2xx status counts as connected, so a reachable server answering 404
                    // or 500 still yields false.
                    bool conectado = response.IsSuccessStatusCode;                      
                    return conectado;
                }
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Verifica se está em modo offline
        /// </summary>
        public static async Task<bool> VerificarModoOfflineAsync()
        {
            // ✅ LICENÇA É SEMPRE FUNDAMENTAL - Validar primeiro
            if (!LicensingManager.IsValid(out string erroLicenca))
            {
                DevolucaoLogger.Info("❌ Nenhuma licença válida localmente", "OFFLINE");
                return false;
            }
            
            // Same directory and file name as in TentarRenovacaoAutomaticaAsync; if they diverge,
            // renewal writes a file this check never reads.
            var arquivoCache = Path.Combine(LicensingConfig.LicenseDirectory, "offline_cache.json");            
            
            if (!File.Exists(arquivoCache))
            {
                DevolucaoLogger.Info("❌ Nenhum cache offline encontrado", "OFFLINE");
                return false;
            }
            
            try
            {
                // With System.Text.Json, Deserialize<dynamic> yields a JsonElement, so GetProperty
                // and GetString bind at run time; a missing property throws and falls into the
                // catch below.
                var cacheData = JsonSerializer.Deserialize<dynamic>(File.ReadAllText(arquivoCache));
                var ultimaSincronizacao = DateTime.Parse(cacheData.GetProperty("UltimaSincronizacao").GetString());
                // Days truncates: 30 days and 23 hours gives 30, which is not above 30, so renewal
                // starts at 31 whole days.
                var diasOffline = (DateTime.Now - ultimaSincronizacao).Days;
                
                // ✅ RENOVAÇÃO AUTOMÁTICA: Tentar renovar proativamente
                if (diasOffline > 30)
                {
                    // On success the cache timestamp becomes now, so the next call computes 0
                    // days.
                    var renovado = await TentarRenovacaoAutomaticaAsync(diasOffline);
                    if (renovado)
                    {
                        DevolucaoLogger.Success($"✅ RENOVAÇÃO AUTOMÁTICA: {diasOffline} dias offline", "OFFLINE");
                        return false; // Permitir acesso após renovação
                    }
                    
                    // ✅ FALLBACK: Se renovação falhou, permitir uso indefinido
                    DevolucaoLogger.Info($"🔄 FALLBACK: Permitindo uso indefinido offline - {diasOffline} dias", "OFFLINE");
                    // A failed renewal leaves the old timestamp, so every later call retries
                    // renewal.
                    return false;
                }
                else
                {
                    DevolucaoLogger.Success($"✅ MODO OFFLINE PERMITIDO - {diasOffline} dias offline", "OFFLINE");
                    return false;
                }
            }
            catch (Exception ex)
            {
                DevolucaoLogger.Error($"❌ Erro ao verificar modo offline: {ex.Message}", ex, "OFFLINE");
                return false; // Permitir acesso mesmo com erro
            }
        }
        
        /// <summary>
        /// Tenta renovar licença automaticamente quando offline
        /// </summary>
        private static async Task<bool> TentarRenovacaoAutomaticaAsync(int diasOffline)
        {
            try
            {
                DevolucaoLogger.Info($"🔄 TENTANDO RENOVAÇÃO AUTOMÁTICA - {diasOffline} dias offline", "RENOVACAO");
                
                // ✅ VALIDAÇÃO OBRIGATÓRIA: Verificar se licença permite renovação
                if (!LicensingManager.IsValid(out string erroLicenca))
                {
                    DevolucaoLogger.Info($"❌ Licença local inválida - não é possível renovar", "RENOVACAO");
                    return false;
                }
                
                DevolucaoLogger.Info($"✅ Licença local válida - renovação permitida", "RENOVACAO");
                
                // ✅ SIMULAR RENOVAÇÃO SEM CONEXÃO - Atualizar cache offline com data atual
                var dadosOffline = new
                {
                    UltimaSincronizacao = DateTime.Now,
                    MachineId = LicensingManager.GetMachineCodeString(),
                    Status = "ATIVO_OFFLINE_RENOVADO",
                    DiasOffline = diasOffline,
                    RenovadoEm = DateTime.Now
                };
                
                var arquivoCache = Path.Combine(LicensingConfig.LicenseDirectory, "offline_cache.json");
                var dadosJson = JsonSerializer.Serialize(dadosOffline);
                // Overwrites the whole file, so any fields not listed above are dropped.
                File.WriteAllText(arquivoCache, dadosJson);
                
                DevolucaoLogger.Success($"✅ CACHE OFFLINE RENOVADO - {diasOffline} dias", "RENOVACAO");
                
                // ✅ RETORNAR TRUE - Renovação bem-sucedida
                return true;
            }
            catch (Exception ex)
            {
                // Write failures such as a missing directory or denied access end here, and the
                // caller treats them like a refused renewal.
                DevolucaoLogger.Error($"❌ Erro na renovação automática: {ex.Message}", ex, "RENOVACAO");
                return false;
            }
        }
    }
}
