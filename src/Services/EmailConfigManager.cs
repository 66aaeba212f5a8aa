using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Gestao.Services
{
    /// <summary>
    /// Dados simples de configuração de email
    /// </summary>
    public class EmailConfigData
    {
        /// <summary>
        /// Método de envio de email
        /// </summary>
        public EmailMethod EmailMethod { get; set; }
        
        /// <summary>
        /// Servidor SMTP
        /// </summary>
        public string SmtpHost { get; set; } = "smtp.sendgrid.net";
        
        /// <summary>
        /// Porta SMTP
        /// </summary>
        public int SmtpPort { get; set; } = 587;
        
        /// <summary>
        /// Usuário SMTP
        /// </summary>
        public string SmtpUsername { get; set; } = "apikey";
        
        /// <summary>
        /// Senha SMTP
        /// </summary>
        public string SmtpPassword { get; set; } = "";
        
        /// <summary>
        /// Email remetente
        /// </summary>
        public string FromEmail { get; set; } = "noreply@rentetec.com";
        
        /// <summary>
        /// Email destinatário
        /// </summary>
        public string ToEmail { get; set; } = "suporte@rentetec.com";
        
        /// <summary>
        /// API Key do SendGrid
        /// </summary>
        public string SendGridApiKey { get; set; } = "";
        
        /// <summary>
        /// Usar SSL
        /// </summary>
        public bool UseSsl { get; set; } = true;
        
        /// <summary>
        /// Última modificação
        /// </summary>
        public DateTime LastModified { get; set; } = DateTime.Now;
        
        /// <summary>
        /// Versão da configuração
        /// </summary>
        public string Version { get; set; } = "1.0";
        
        /// <summary>
        /// Verifica se a configuração é válida
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrWhiteSpace(FromEmail) || string.IsNullOrWhiteSpace(ToEmail))
                return false;
                
            // Validação baseada no método de envio
            if (EmailMethod == EmailMethod.SendGrid)
            {
                return !string.IsNullOrWhiteSpace(SendGridApiKey);
            }
            else if (EmailMethod == EmailMethod.Smtp)
            {
                return !string.IsNullOrWhiteSpace(SmtpHost) 
                    && SmtpPort > 0 
                    && !string.IsNullOrWhiteSpace(SmtpUsername)
                    && !string.IsNullOrWhiteSpace(SmtpPassword);
            }
            
            return false;
        }
        
        /// <summary>
        /// Obtém descrição da configuração
        /// </summary>
        public string GetDescription()
        {
            if (EmailMethod == EmailMethod.SendGrid)
            {
                return $"SendGrid - {FromEmail} → {ToEmail}";
            }
            else
            {
                return $"SMTP - {SmtpHost}:{SmtpPort} - {FromEmail} → {ToEmail}";
            }
        }
    }

    /// <summary>
    /// Gerenciador simples de configuração de email
    /// </summary>
    public static class EmailConfigManager
    {
        private static readonly string ConfigFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "RenteTec", "Gestao", "email_config.json");

        /// <summary>
        /// Carrega configuração do arquivo
        /// </summary>
        public static EmailConfigData LoadConfiguration()
        {
            try
            {
                if (!File.Exists(ConfigFilePath))
                {
                    // Retornar configuração padrão
                    return CreateDefaultConfiguration();
                }

                var json = File.ReadAllText(ConfigFilePath);
                var config = JsonConvert.DeserializeObject<EmailConfigData>(json);
                if (config != null)
                {
                    config.SmtpPassword = UnprotectSecret(config.SmtpPassword);
                    config.SendGridApiKey = UnprotectSecret(config.SendGridApiKey);
                }
                return config ?? CreateDefaultConfiguration();
            }
            catch (Exception ex)
            {                
                return CreateDefaultConfiguration();
            }
        }

        /// <summary>
        /// Salva configuração no arquivo
        /// </summary>
        public static void SaveConfiguration(EmailConfigData config)
        {
            try
            {
                // Criar diretório se não existir
                var directory = Path.GetDirectoryName(ConfigFilePath);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory!);
                }

                // Atualizar timestamp
                config.LastModified = DateTime.Now;

                // Salvar como JSON (segredos protegidos com DPAPI do usuário atual)
                var stored = JsonConvert.DeserializeObject<EmailConfigData>(JsonConvert.SerializeObject(config))!;
                stored.SmtpPassword = ProtectSecret(stored.SmtpPassword);
                stored.SendGridApiKey = ProtectSecret(stored.SendGridApiKey);
                var json = JsonConvert.SerializeObject(stored, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(ConfigFilePath, json);                
            }
            catch (Exception ex)
            {                
                throw new InvalidOperationException($"Erro ao salvar configuração: {ex.Message}", ex);
            }
        }

        private static string ProtectSecret(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        private static string UnprotectSecret(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            try
            {
                var data = ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return value;
            }
            catch (CryptographicException)
            {
                return value;
            }
        }

        /// <summary>
        /// Cria configuração padrão da empresa
        /// </summary>
        private static EmailConfigData CreateDefaultConfiguration()
        {
            return new EmailConfigData
            {
                EmailMethod = EmailMethod.SendGrid, // Usar SendGrid por padrão
                SmtpHost = "smtp.gmail.com",
                SmtpPort = 587,
                SmtpUsername = "noreply@rentetec.com", // Email padrão para relatórios automáticos
                SmtpPassword = "",
                FromEmail = "noreply@rentetec.com",
                ToEmail = "suporte@rentetec.com",
                SendGridApiKey = "", // API Key do SendGrid
                UseSsl = true,
                LastModified = DateTime.Now,
                Version = "1.0"
            };
        }

        /// <summary>
        /// Verifica se existe configuração salva
        /// </summary>
        public static bool HasConfiguration()
        {
            return File.Exists(ConfigFilePath);
        }

        /// <summary>
        /// Remove configuração
        /// </summary>
        public static void DeleteConfiguration()
        {
            try
            {
                if (File.Exists(ConfigFilePath))
                {
                    File.Delete(ConfigFilePath);                    
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Obtém caminho do arquivo de configuração
        /// </summary>
        public static string GetConfigFilePath()
        {
            return ConfigFilePath;
        }
        
        /// <summary>
        /// Verifica se configuração do sistema é válida
        /// </summary>
        public static bool IsCurrentConfigurationValid()
        {
            try
            {
                var config = LoadConfiguration();
                return config.IsValid();
            }
            catch
            {
                return false;
            }
        }
    }
}
