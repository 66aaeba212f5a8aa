using System;
using System.IO;

namespace Gestao.Services
{
    /// <summary>
    /// Configurações para integração com Google Sheets
    /// </summary>
    public static class GoogleSheetsConfig
    {
        /// <summary>
        /// URL do Google Apps Script Web App
        /// </summary>
        public static string WebAppUrl => 
            GetConfigValue("GOOGLE_SHEETS_WEBAPP_URL", "https://script.google.com/macros/s/YOUR_SCRIPT_ID/exec");

        /// <summary>
        /// ID da planilha do Google Sheets
        /// </summary>
        public static string SpreadsheetId => 
            GetConfigValue("GOOGLE_SHEETS_ID", "YOUR_SPREADSHEET_ID");

        /// <summary>
        /// Nome da aba da planilha
        /// </summary>
        public static string SheetName => 
            GetConfigValue("GOOGLE_SHEETS_SHEET_NAME", "Ativações");

        /// <summary>
        /// Habilitar/desabilitar o registro automático
        /// </summary>
        public static bool Habilitado => 
            string.Equals(GetConfigValue("GOOGLE_SHEETS_ENABLED", "true"), "true", StringComparison.OrdinalIgnoreCase);

        private static string GetConfigValue(string key, string defaultValue)
        {
            try
            {
                // Tentar ler do arquivo de configuração primeiro
                var configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "google_sheets.config");
                
                if (File.Exists(configPath))
                {
                    var lines = File.ReadAllLines(configPath);
                    foreach (var line in lines)
                    {
                        if (line.StartsWith(key + "="))
                        {
                            return line.Substring(key.Length + 1).Trim();
                        }
                    }
                }

                // Se não encontrar no arquivo, tentar variáveis de ambiente
                var envValue = Environment.GetEnvironmentVariable(key);
                if (!string.IsNullOrEmpty(envValue))
                {
                    return envValue;
                }

                // Retornar valor padrão
                return defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Cria o arquivo de configuração padrão se não existir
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

                var configPath = Path.Combine(configDir, "google_sheets.config");
                if (!File.Exists(configPath))
                {
                    var conteudoPadrao = @"# Configuração do Google Sheets
# Substitua os valores abaixo pelos seus dados reais

# URL do Google Apps Script Web App
GOOGLE_SHEETS_WEBAPP_URL=https://script.google.com/macros/s/YOUR_SCRIPT_ID/exec

# ID da planilha do Google Sheets
GOOGLE_SHEETS_ID=YOUR_SPREADSHEET_ID

# Nome da aba da planilha
GOOGLE_SHEETS_SHEET_NAME=Ativações

# Habilitar/desabilitar registro automático (true/false)
GOOGLE_SHEETS_ENABLED=true
";
                    File.WriteAllText(configPath, conteudoPadrao);
                }
            }
            catch (Exception)
            {
                // Ignorar erros ao criar arquivo de configuração
            }
        }
    }
}
