/*
 * Sends bug reports by email, holding one shared mail configuration in a static field that every
 * method reads. The static constructor loads that configuration once. LoadConfiguration can reload
 * it and UpdateConfiguration can replace it while the program runs. SendBugReportAsync and
 * TestConnectionAsync first check the configuration, then try SendGrid when it is the chosen
 * method, and use SMTP when SendGrid is not chosen or does not succeed. Outcomes come back as
 * EmailResult values rather than exceptions, and BugReportData carries the report fields into the
 * HTML body built by CreateEmailBody.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;

namespace Gestao.Services
{
    public static class EmailService
    {
        /// <summary>
        /// Set by the static constructor, LoadConfiguration or UpdateConfiguration. The send and
        /// test methods read it field by field on each access, not from a local copy.
        /// </summary>
        private static EmailConfigData _currentConfig;

        /// <summary>
        /// Runs once, before the first member of EmailService is used, so the field is populated
        /// before any send or test.
        /// </summary>
        static EmailService()
        {
            LoadConfiguration();
        }

        public static void LoadConfiguration()
        {
            try
            {
                // Any exception from the manager is swallowed below, leaving a freshly constructed
                // EmailConfigData instead of null. The send and test methods then use IsValid to
                // decide whether it is usable.
                _currentConfig = EmailConfigManager.LoadConfiguration();
            }
            catch (Exception)
            {
                _currentConfig = new EmailConfigData();
            }
        }

        public static void UpdateConfiguration(EmailConfigData config)
        {
            // A null argument throws at once and the previous configuration stays in place, so
            // this path never sets the field to null.
            _currentConfig = config ?? throw new ArgumentNullException(nameof(config));
        }

        public static EmailConfigData GetCurrentConfiguration()
        {
            // Returns the held instance itself, so changes the caller makes to it affect later
            // sends and tests.
            return _currentConfig;
        }

        /// <summary>
        /// The flow has four outcomes. An invalid configuration stops early. With SendGrid chosen,
        /// a successful SendGrid result is returned unchanged. A failed or throwing SendGrid
        /// attempt only reports progress and continues to SMTP. Progress may be null, hence the ?.
        /// calls.
        /// </summary>
        public static async Task<EmailResult> SendBugReportAsync(
            BugReportData reportData, 
            IProgress<string> progress = null)
        {
            // Null is checked before IsValid, so a missing configuration gets the same failure
            // message as an invalid one instead of a NullReferenceException.
            if (_currentConfig == null || !_currentConfig.IsValid())
            {
                return new EmailResult
                {
                    Success = false,
                    ErrorMessage = "Configuração de email inválida. Configure o email primeiro."
                };
            }

            // Tentar SendGrid primeiro se configurado
            if (_currentConfig.EmailMethod == EmailMethod.SendGrid)
            {
                try
                {
                    progress?.Report("Tentando enviar via SendGrid...");
                    var sendGridResult = await SendGridEmailService.SendBugReportAsync(reportData, progress);
                    
                    if (sendGridResult.Success)
                    {
                        return sendGridResult;
                    }
                    else
                    {
                        // Falling out of the if block here, rather than returning, is what sends
                        // the same report again through SMTP below.
                        progress?.Report($"SendGrid falhou: {sendGridResult.ErrorMessage}. Tentando SMTP...");
                    }
                }
                catch (Exception ex)
                {
                    // SendGrid exceptions also become only a progress message, so the SMTP attempt
                    // runs whether SendGrid returned failure or threw.
                    progress?.Report($"Erro no SendGrid: {ex.Message}. Tentando SMTP...");
                }
            }

            // Fallback para SMTP ou método principal SMTP
            try
            {
                // The subject is ReportType in brackets followed by Subject. For example,
                // ReportType "Bug" and Subject "Tela trava" give "[Bug] Tela trava". The body is
                // the HTML from CreateEmailBody.
                progress?.Report("Preparando email via SMTP...");

                // Configurar o email
                var mailMessage = new MailMessage
                {
                    From = new MailAddress(_currentConfig.FromEmail, "Sistema de Gestão - Relatório de Bug"),
                    Subject = $"[{reportData.ReportType}] {reportData.Subject}",
                    Body = CreateEmailBody(reportData),
                    IsBodyHtml = true,
                    Priority = MailPriority.Normal
                };

                mailMessage.To.Add(_currentConfig.ToEmail);
                // Reply-To is the reporter's address, so answering the message goes to the user,
                // as the body text promises. A null or malformed UserEmail throws here and ends in
                // the catch below as a failed result.
                mailMessage.ReplyToList.Add(reportData.UserEmail);

                // Configurar o cliente SMTP
                progress?.Report("Conectando ao servidor SMTP...");
                
                // A new client is created and disposed for each send. SSL and credentials come
                // from the configuration, and default credentials are turned off so only the
                // configured username and password are offered.
                using (var smtpClient = new SmtpClient(_currentConfig.SmtpHost, _currentConfig.SmtpPort))
                {
                    smtpClient.EnableSsl = _currentConfig.UseSsl;
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(
                        _currentConfig.SmtpUsername, 
                        _currentConfig.SmtpPassword
                    );

                    // Configurar timeout
                    smtpClient.Timeout = 30000; // 30 segundos

                    // Enviar o email
                    progress?.Report("Enviando email via SMTP...");
                    // Completes only after the server accepts the message. Any SMTP, network or
                    // address error raised here lands in the catch and is returned with its
                    // message.
                    await smtpClient.SendMailAsync(mailMessage);

                    progress?.Report("Email enviado com sucesso via SMTP!");

                    return new EmailResult
                    {
                        Success = true,
                        Message = "Relatório enviado com sucesso via SMTP"
                    };
                }
            }
            catch (Exception ex)
            {
                // This catch also covers failures while building the message, such as a null
                // Description in CreateEmailBody or an invalid FromEmail, so the caller always
                // gets a result object.
                return new EmailResult
                {
                    Success = false,
                    ErrorMessage = $"Erro ao enviar email: {ex.Message}"
                };
            }
        }

        /// <summary>
        /// Builds a complete HTML document with inline CSS classes. It contains a header with type,
        /// subject, sender and timestamp, then the description, the system information and reply
        /// instructions.
        /// </summary>
        private static string CreateEmailBody(BugReportData reportData)
        {
            var body = new StringBuilder();
            
            body.AppendLine("<html>");
            body.AppendLine("<head>");
            body.AppendLine("<style>");
            body.AppendLine("body { font-family: Arial, sans-serif; line-height: 1.6; color: #333; }");
            body.AppendLine(".header { background-color: #f4f4f4; padding: 20px; border-radius: 5px; margin-bottom: 20px; }");
            body.AppendLine(".content { padding: 20px; }");
            body.AppendLine(".info-box { background-color: #e8f4f8; padding: 15px; border-left: 4px solid #2196F3; margin: 10px 0; }");
            body.AppendLine(".description { background-color: #f9f9f9; padding: 15px; border-radius: 5px; margin: 10px 0; }");
            body.AppendLine(".system-info { background-color: #f0f0f0; padding: 15px; border-radius: 5px; margin: 10px 0; font-family: monospace; font-size: 12px; }");
            body.AppendLine("</style>");
            body.AppendLine("</head>");
            body.AppendLine("<body>");
            
            body.AppendLine("<div class='header'>");
            body.AppendLine($"<h2>🐛 Relatório de {reportData.ReportType}</h2>");
            body.AppendLine($"<p><strong>Assunto:</strong> {reportData.Subject}</p>");
            body.AppendLine($"<p><strong>Enviado por:</strong> {reportData.UserEmail}</p>");
            // The timestamp is written as day/month/year followed by 24-hour time with seconds.
            body.AppendLine($"<p><strong>Data/Hora:</strong> {reportData.Timestamp:dd/MM/yyyy HH:mm:ss}</p>");
            body.AppendLine("</div>");
            
            body.AppendLine("<div class='content'>");
            body.AppendLine("<h3>📝 Descrição:</h3>");
            body.AppendLine("<div class='description'>");
            // Only "\n" is replaced, so "a\nb" becomes "a<br>b", while a "\r\n" pair keeps its
            // "\r" before the <br>. A null Description throws here.
            body.AppendLine($"<p>{reportData.Description.Replace("\n", "<br>")}</p>");
            body.AppendLine("</div>");
            
            body.AppendLine("<h3>💻 Informações do Sistema:</h3>");
            body.AppendLine("<div class='system-info'>");
            // Inside pre, SystemInfo keeps its own line breaks and spacing, so no <br> replacement
            // is needed.
            body.AppendLine($"<pre>{reportData.SystemInfo}</pre>");
            body.AppendLine("</div>");
            
            body.AppendLine("<div class='info-box'>");
            body.AppendLine("<h4>📧 Como responder:</h4>");
            body.AppendLine("<p>Para responder a este relatório, basta responder este email. O usuário receberá sua resposta diretamente.</p>");
            body.AppendLine("</div>");
            
            body.AppendLine("</div>");
            body.AppendLine("</body>");
            body.AppendLine("</html>");
            
            return body.ToString();
        }

        /// <summary>
        /// Runs the same configuration check as SendBugReportAsync. With SendGrid chosen, a
        /// successful SendGrid test returns at once, and an exception returns a failure without
        /// trying SMTP. An unsuccessful SendGrid result that did not throw falls through to the
        /// SMTP test below.
        /// </summary>
        public static async Task<EmailResult> TestConnectionAsync()
        {
            if (_currentConfig == null || !_currentConfig.IsValid())
            {
                return new EmailResult
                {
                    Success = false,
                    ErrorMessage = "Configuração de email inválida. Configure o email primeiro."
                };
            }

            // Testar SendGrid primeiro
            if (_currentConfig.EmailMethod == EmailMethod.SendGrid)
            {
                try
                {
                    var sendGridResult = await SendGridEmailService.TestConnectionAsync();
                    if (sendGridResult.Success)
                    {
                        return new EmailResult
                        {
                            Success = true,
                            Message = "Conexão com SendGrid OK"
                        };
                    }
                }
                catch (Exception ex)
                {
                    return new EmailResult
                    {
                        Success = false,
                        ErrorMessage = $"Erro no SendGrid: {ex.Message}"
                    };
                }
            }

            // Testar SMTP
            try
            {
                using (var smtpClient = new SmtpClient(_currentConfig.SmtpHost, _currentConfig.SmtpPort))
                {
                    smtpClient.EnableSsl = _currentConfig.UseSsl;
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(
                        _currentConfig.SmtpUsername, 
                        _currentConfig.SmtpPassword
                    );
                    // The following line sends a real plain-text message from FromEmail to
                    // ToEmail. Success therefore means the server accepted an actual mail, not
                    // only that a connection opened.
                    smtpClient.Timeout = 10000; // 10 segundos para teste

                    // Tentar conectar
                    await smtpClient.SendMailAsync(new MailMessage(_currentConfig.FromEmail, _currentConfig.ToEmail, "Teste de conexão SMTP", "Teste de conexão SMTP"));

                    return new EmailResult
                    {
                        Success = true,
                        Message = "Conexão com servidor SMTP OK"
                    };
                }
            }
            catch (Exception ex)
            {
                return new EmailResult
                {
                    Success = false,
                    ErrorMessage = $"Erro na conexão SMTP: {ex.Message}"
                };
            }
        }
    }

    /// <summary>
    /// Input for SendBugReportAsync. Every string ends up in the subject or the HTML body, and the
    /// header shows Timestamp rather than the send time.
    /// </summary>
    public class BugReportData
    {
        public string UserEmail { get; set; }
        public string ReportType { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string SystemInfo { get; set; }
        public DateTime Timestamp { get; set; }
    }

    /// <summary>
    /// In this file, Success true comes with Message and Success false comes with ErrorMessage. No
    /// method here sets ResponseData.
    /// </summary>
    public class EmailResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string ErrorMessage { get; set; }
        public string ResponseData { get; set; }
    }
}
