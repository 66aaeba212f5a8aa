/*
 * Resolves the settings for the remote table integration and checks whether they are usable. Every
 * property read calls GetConfigValue, which looks first in Config/baserow.config under the
 * application base directory, then in an environment variable of the same name, and then falls
 * back to a built-in placeholder. Nothing is cached, so the file is reread and each lookup step is
 * logged on every access. CriarConfiguracaoPadrao writes a template holding those same
 * placeholders, and ValidarConfiguracao rejects them, so a fresh install reports an invalid
 * configuration until the values are edited.
 */
using System;
using System.IO;
using System.Linq;

namespace Gestao.Services
{
    public static class BaserowConfig
    {
        // Configurações do Baserow - Carregadas de arquivo de configuração
        public static string BaseUrl => GetConfigValue("BASEROW_URL", "https://your-baserow-instance.com");
        public static string ApiToken => GetConfigValue("BASEROW_API_TOKEN", "YOUR_API_TOKEN");
        public static string TableId => GetConfigValue("BASEROW_TABLE_ID", "YOUR_TABLE_ID");
        /// <summary>
        /// Only ToLower is applied before comparing, so "True" or "TRUE" enable it, while "yes",
        /// "1" or an empty file value disable it; with no file entry and no variable, the default
        /// "true" enables it.
        /// </summary>
        public static bool Habilitado => GetConfigValue("BASEROW_ENABLED", "true").ToLower() == "true";
        
        /// <summary>
        /// Hides only the API token in log output by replacing a non-empty value with "***"; other
        /// keys, and an empty token, pass through unchanged.
        /// </summary>
        private static string Mascarar(string key, string value)
        {
            return key == "BASEROW_API_TOKEN" && !string.IsNullOrEmpty(value) ? "***" : value;
        }
        
        /// <summary>
        /// Lookup order is file, then environment, then default; any exception while reading is
        /// logged and the default is returned instead.
        /// </summary>
        private static string GetConfigValue(string key, string defaultValue)
        {
            try
            {
                // Tentar ler do arquivo de configuração
                var configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "baserow.config");
                BaserowLogger.Info($"🔍 Procurando arquivo: {configPath}", "DEBUG_CONFIG");
                BaserowLogger.Info($"🔍 Arquivo existe: {File.Exists(configPath)}", "DEBUG_CONFIG");
                
                if (File.Exists(configPath))
                {
                    var lines = File.ReadAllLines(configPath);
                    BaserowLogger.Info($"🔍 Linhas no arquivo: {lines.Length}", "DEBUG_CONFIG");
                    
                    foreach (var line in lines)
                    {
                        BaserowLogger.Info($"🔍 Linha: '{(line.StartsWith("BASEROW_API_TOKEN=") ? "BASEROW_API_TOKEN=***" : line)}'", "DEBUG_CONFIG");
                        // Matching is exact and case-sensitive at the start of the line, so
                        // leading spaces, "#" comment lines or "baserow_url=" never match; the
                        // first matching line wins over later duplicates.
                        if (line.StartsWith($"{key}="))
                        {
                            // Skips the key and the "=" and trims the rest, so "BASEROW_TABLE_ID=
                            // 42 " yields "42"; a bare "BASEROW_TABLE_ID=" returns an empty string
                            // here rather than falling through to the environment or the default.
                            var value = line.Substring(key.Length + 1).Trim();
                            BaserowLogger.Info($"🔍 Valor encontrado para {key}: '{Mascarar(key, value)}'", "DEBUG_CONFIG");
                            return value;
                        }
                    }
                    BaserowLogger.Info($"🔍 Chave '{key}' não encontrada no arquivo", "DEBUG_CONFIG");
                }
                
                // Tentar ler de variáveis de ambiente
                var envValue = Environment.GetEnvironmentVariable(key);
                // An environment variable that is set but empty is treated as absent, so the
                // default is used.
                if (!string.IsNullOrEmpty(envValue))
                {
                    BaserowLogger.Info($"🔍 Valor da variável de ambiente para {key}: '{Mascarar(key, envValue)}'", "DEBUG_CONFIG");
                    return envValue;
                }
                
                BaserowLogger.Info($"🔍 Usando valor padrão para {key}: '{defaultValue}'", "DEBUG_CONFIG");
                return defaultValue;
                
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"🔍 Erro ao ler configuração {key}: {ex.Message}", ex, "DEBUG_CONFIG");
                return defaultValue;
            }
        }
        
        /// <summary>
        /// Creates the Config directory and the template only when they are missing, so an existing
        /// file is never overwritten; any I/O failure is swallowed and the caller gets no signal.
        /// </summary>
        public static void CriarConfiguracaoPadrao()
        {
            try
            {
                var configDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
                if (!Directory.Exists(configDir))
                {
                    Directory.CreateDirectory(configDir);
                }
                
                var configFile = Path.Combine(configDir, "baserow.config");
                if (!File.Exists(configFile))
                {
                    // The template values match the property defaults, and each setting line
                    // starts directly with key= so that GetConfigValue can match it.
                    var configContent = "# Configuração do Baserow para Registro de Ativações\r\n" +
                                        "# Substitua os valores abaixo pelos seus dados reais\r\n" +
                                        "\r\n" +
                                        "# URL do seu Baserow (ex: https://your-baserow.com)\r\n" +
                                        "BASEROW_URL=https://your-baserow-instance.com\r\n" +
                                        "\r\n" +
                                        "# Token de API do Baserow (obtenha em Settings > API)\r\n" +
                                        "BASEROW_API_TOKEN=YOUR_API_TOKEN\r\n" +
                                        "\r\n" +
                                        "# ID da tabela de ativações (obtenha na URL da tabela)\r\n" +
                                        "BASEROW_TABLE_ID=YOUR_TABLE_ID\r\n" +
                                        "\r\n" +
                                        "# Habilitar/desabilitar registro automático (true/false)\r\n" +
                                        "BASEROW_ENABLED=true\r\n";
                    File.WriteAllText(configFile, configContent);
                }
            }
            catch (Exception)
            {
                // Falha silenciosa
            }
        }
        
        /// <summary>
        /// Returns true only when all nine checks pass; each check is logged, the failed ones are
        /// listed together afterwards, and any exception yields false.
        /// </summary>
        public static bool ValidarConfiguracao()
        {
            try
            {
                // Each property is read once into a local, because every property access rereads
                // the file and logs the lookup again.
                var baseUrl = BaseUrl;
                var apiToken = ApiToken;
                var tableId = TableId;
                BaserowLogger.Info("═══════════════════════════════════════════════════════════", "VALIDACAO_CONFIG");
                BaserowLogger.Info("🔍 INICIANDO VALIDAÇÃO DA CONFIGURAÇÃO DO BASEROW", "VALIDACAO_CONFIG");
                BaserowLogger.Info($"📋 BaseUrl: '{baseUrl}' (Length: {baseUrl?.Length ?? 0})", "VALIDACAO_CONFIG");
                // Logs at most the first ten characters of the token; Math.Min keeps Substring in
                // range for shorter tokens, so a 4-character token is logged in full.
                BaserowLogger.Info($"📋 ApiToken: '{apiToken?.Substring(0, Math.Min(10, apiToken?.Length ?? 0))}...' (Length: {apiToken?.Length ?? 0})", "VALIDACAO_CONFIG");
                BaserowLogger.Info($"📋 TableId: '{tableId}' (Length: {tableId?.Length ?? 0})", "VALIDACAO_CONFIG");
                
                var condicoes = new[]
                {
                    ("BaseUrl não vazio", !string.IsNullOrEmpty(baseUrl)),
                    ("ApiToken não vazio", !string.IsNullOrEmpty(apiToken)),
                    ("TableId não vazio", !string.IsNullOrEmpty(tableId)),
                    ("BaseUrl não contém 'your-baserow'", baseUrl?.Contains("your-baserow") == false),
                    ("ApiToken não contém 'YOUR_API_TOKEN'", apiToken?.Contains("YOUR_API_TOKEN") == false),
                    ("TableId não contém 'YOUR_TABLE_ID'", tableId?.Contains("YOUR_TABLE_ID") == false),
                    ("BaseUrl começa com 'https://'", baseUrl?.StartsWith("https://") == true),
                    ("ApiToken tem mais de 10 caracteres", (apiToken?.Length ?? 0) > 10),
                    ("TableId tem mais de 0 caracteres", (tableId?.Length ?? 0) > 0)
                };
                
                foreach (var condicao in condicoes)
                {
                    var status = condicao.Item2 ? "✅" : "❌";
                    BaserowLogger.Info($"{status} {condicao.Item1}: {condicao.Item2}", "VALIDACAO_CONFIG");
                }
                
                var resultado = condicoes.All(c => c.Item2);
                
                BaserowLogger.Info("═══════════════════════════════════════════════════════════", "VALIDACAO_CONFIG");
                BaserowLogger.Info($"🎯 RESULTADO FINAL: {(resultado ? "✅ CONFIGURAÇÃO VÁLIDA" : "❌ CONFIGURAÇÃO INVÁLIDA")}", "VALIDACAO_CONFIG");
                BaserowLogger.Info("═══════════════════════════════════════════════════════════", "VALIDACAO_CONFIG");
                
                if (!resultado)
                {
                    var falhas = condicoes.Where(c => !c.Item2).Select(c => c.Item1).ToList();
                    BaserowLogger.Error($"❌ Condições que falharam: {string.Join(", ", falhas)}", null, "VALIDACAO_CONFIG");
                }
                
                return resultado;
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ Erro ao validar configuração: {ex.Message}", ex, "VALIDACAO_CONFIG");
                BaserowLogger.Error($"❌ StackTrace: {ex.StackTrace}", null, "VALIDACAO_CONFIG");
                return false;
            }
        }

    }
}
