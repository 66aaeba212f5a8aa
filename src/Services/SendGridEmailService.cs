/*
 * Sends bug and feedback reports, and a connection test, as email through the SendGrid client,
 * using the sender, recipient and API key from EmailService.GetCurrentConfiguration.
 * SendBugReportAsync builds an HTML body with CreateEmailTemplate and a plain-text body with
 * CreatePlainTextContent from the same BugReportData, then sends both in one message. That message
 * has reply-to set to the reporting user, plus categories and X- headers for sorting. The badge
 * class and heading text come from GetReportTypeClass and GetReportTypeDisplay. Both public
 * methods turn missing configuration, non-success HTTP status and any exception into an
 * EmailResult with Success false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using SendGrid;
using SendGrid.Helpers.Mail;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço de envio de emails via SendGrid
    /// </summary>
    public static class SendGridEmailService
    {
        /// <summary>
        /// Display names paired with the configured FromEmail and ToEmail addresses in both the bug
        /// report and the connection test.
        /// </summary>
        private const string FROM_NAME = "Sistema de Gestão - Nortec Projetos";
        private const string TO_NAME = "Equipe de Suporte Nortec Projetos";

        /// <summary>
        /// Envia relatório de bug/feedback via SendGrid
        /// </summary>
        public static async Task<EmailResult> SendBugReportAsync(
            BugReportData reportData, 
            IProgress<string> progress = null)
        {
            // Everything, including building the bodies from reportData, runs inside this try, so
            // a null reportData or null ReportType ends as a failed EmailResult rather than an
            // exception to the caller.
            try
            {
                // A null configuration or a blank API key returns early, before any client is
                // created or any network call is made; unlike TestConnectionAsync, no "SG." prefix
                // check is done here.
                var config = EmailService.GetCurrentConfiguration();
                if (config == null || string.IsNullOrWhiteSpace(config.SendGridApiKey))
                {
                    return new EmailResult
                    {
                        Success = false,
                        ErrorMessage = "API Key do SendGrid não configurada"
                    };
                }

                // Progress is optional; each Report call is skipped when no IProgress was passed.
                progress?.Report("Preparando email via SendGrid...");

                // Criar cliente SendGrid
                var client = new SendGridClient(config.SendGridApiKey);

                // Criar email
                var from = new EmailAddress(config.FromEmail, FROM_NAME);
                var to = new EmailAddress(config.ToEmail, TO_NAME);
                
                // The subject carries the raw report type in brackets, e.g. type "Bug" and subject
                // "Falha ao salvar" give "[Bug] Falha ao salvar".
                var subject = $"[{reportData.ReportType}] {reportData.Subject}";
                
                // Template HTML profissional
                var htmlContent = CreateEmailTemplate(reportData);
                
                // Both an HTML and a plain-text body are set, so mail clients that do not render
                // HTML still get the full report.
                var msg = new SendGridMessage
                {
                    From = from,
                    Subject = subject,
                    HtmlContent = htmlContent,
                    PlainTextContent = CreatePlainTextContent(reportData)
                };
                
                msg.AddTo(to);
                // Reply-to is the reporting user's address, so a support reply goes straight to
                // the user; the "Como Responder" panel in the HTML body depends on this.
                msg.ReplyTo = new EmailAddress(reportData.UserEmail);
                
                // Adicionar tags para categorização
                msg.AddCategories(new List<string> { "bug-report", "user-feedback" });
                // These custom headers repeat the type, user email and timestamp in
                // machine-readable form; the timestamp uses ISO-like yyyy-MM-dd order here, while
                // the bodies use dd/MM/yyyy.
                msg.AddHeader("X-Report-Type", reportData.ReportType);
                msg.AddHeader("X-User-Email", reportData.UserEmail);
                msg.AddHeader("X-Timestamp", reportData.Timestamp.ToString("yyyy-MM-dd HH:mm:ss"));

                progress?.Report("Enviando email via SendGrid...");

                // Enviar email
                var response = await client.SendEmailAsync(msg);

                // Only a 2xx status counts as success; any other status falls to the else branch,
                // which reads the response body into the error text.
                if (response.IsSuccessStatusCode)
                {
                    progress?.Report("Email enviado com sucesso via SendGrid!");
                    
                    return new EmailResult
                    {
                        Success = true,
                        Message = "Relatório enviado com sucesso via SendGrid",
                        ResponseData = $"Status: {response.StatusCode}, MessageId: {response.Headers.GetValues("X-Message-Id")?.FirstOrDefault() ?? "N/A"}"
                    };
                }
                else
                {
                    // The service's response body is appended to the error so rejection reasons
                    // reach the caller.
                    var body = await response.Body.ReadAsStringAsync();
                    return new EmailResult
                    {
                        Success = false,
                        ErrorMessage = $"Erro SendGrid: {response.StatusCode} - {body}"
                    };
                }
            }
            catch (Exception ex)
            {
                // Network, serialization and other runtime errors end here and are reported only
                // through ErrorMessage.
                return new EmailResult
                {
                    Success = false,
                    ErrorMessage = $"Erro ao enviar email via SendGrid: {ex.Message}"
                };
            }
        }

        /// <summary>
        /// Cria template HTML profissional para o email
        /// </summary>
        private static string CreateEmailTemplate(BugReportData reportData)
        {
            // The page is built line by line with inline CSS in the head; the badge-* classes
            // defined below must match the values GetReportTypeClass can return.
            var html = new StringBuilder();
            
            html.AppendLine("<!DOCTYPE html>");
            html.AppendLine("<html lang='pt-BR'>");
            html.AppendLine("<head>");
            html.AppendLine("<meta charset='UTF-8'>");
            html.AppendLine("<meta name='viewport' content='width=device-width, initial-scale=1.0'>");
            html.AppendLine("<title>Relatório de Bug - Sistema de Gestão</title>");
            html.AppendLine("<style>");
            html.AppendLine("body { font-family: 'Segoe UI', Tahoma, Geneva, Verdana, sans-serif; line-height: 1.6; color: #333; margin: 0; padding: 0; background-color: #f4f4f4; }");
            html.AppendLine(".container { max-width: 600px; margin: 0 auto; background-color: #ffffff; box-shadow: 0 0 10px rgba(0,0,0,0.1); }");
            html.AppendLine(".header { background: linear-gradient(135deg, #667eea 0%, #764ba2 100%); color: white; padding: 30px; text-align: center; }");
            html.AppendLine(".header h1 { margin: 0; font-size: 24px; font-weight: 300; }");
            html.AppendLine(".content { padding: 30px; }");
            html.AppendLine(".info-card { background-color: #f8f9fa; border-left: 4px solid #007bff; padding: 20px; margin: 20px 0; border-radius: 0 5px 5px 0; }");
            html.AppendLine(".info-card h3 { margin-top: 0; color: #007bff; }");
            html.AppendLine(".description-box { background-color: #ffffff; border: 1px solid #e9ecef; padding: 20px; margin: 20px 0; border-radius: 5px; }");
            html.AppendLine(".system-info { background-color: #f8f9fa; border: 1px solid #dee2e6; padding: 15px; margin: 20px 0; border-radius: 5px; font-family: 'Courier New', monospace; font-size: 12px; overflow-x: auto; }");
            html.AppendLine(".footer { background-color: #6c757d; color: white; padding: 20px; text-align: center; font-size: 14px; }");
            html.AppendLine(".badge { display: inline-block; padding: 4px 8px; border-radius: 3px; font-size: 12px; font-weight: bold; }");
            html.AppendLine(".badge-bug { background-color: #dc3545; color: white; }");
            html.AppendLine(".badge-suggestion { background-color: #28a745; color: white; }");
            html.AppendLine(".badge-question { background-color: #17a2b8; color: white; }");
            html.AppendLine(".badge-improvement { background-color: #ffc107; color: black; }");
            html.AppendLine(".badge-other { background-color: #6c757d; color: white; }");
            html.AppendLine("</style>");
            html.AppendLine("</head>");
            html.AppendLine("<body>");
            html.AppendLine("<div class='container'>");
            
            // Header
            html.AppendLine("<div class='header'>");
            // The heading text comes from GetReportTypeDisplay, which returns only fixed strings,
            // so it is inserted without HTML encoding.
            html.AppendLine($"<h1>🐛 Relatório de {GetReportTypeDisplay(reportData.ReportType)}</h1>");
            html.AppendLine("</div>");
            
            // Content
            html.AppendLine("<div class='content'>");
            
            // Info Card
            html.AppendLine("<div class='info-card'>");
            html.AppendLine("<h3>📋 Informações do Relatório</h3>");
            // The badge class and the visible label come from the same ReportType, e.g. "Bug"
            // gives class "badge badge-bug" and the encoded label "Bug".
            html.AppendLine($"<p><strong>Tipo:</strong> <span class='badge badge-{GetReportTypeClass(reportData.ReportType)}'>{WebUtility.HtmlEncode(reportData.ReportType)}</span></p>");
            html.AppendLine($"<p><strong>Assunto:</strong> {WebUtility.HtmlEncode(reportData.Subject)}</p>");
            html.AppendLine($"<p><strong>Enviado por:</strong> {WebUtility.HtmlEncode(reportData.UserEmail)}</p>");
            html.AppendLine($"<p><strong>Data/Hora:</strong> {reportData.Timestamp:dd/MM/yyyy HH:mm:ss}</p>");
            html.AppendLine("</div>");
            
            // Description
            html.AppendLine("<div class='description-box'>");
            html.AppendLine("<h3>📝 Descrição Detalhada</h3>");
            // Encoding runs before newlines become <br>; in the other order the inserted <br> tags
            // would themselves be encoded and appear as text.
            html.AppendLine($"<p>{WebUtility.HtmlEncode(reportData.Description).Replace("\n", "<br>")}</p>");
            html.AppendLine("</div>");
            
            // System Info
            html.AppendLine("<div class='system-info'>");
            html.AppendLine("<h3>💻 Informações do Sistema</h3>");
            // SystemInfo goes inside <pre> so its line breaks and spacing are kept without any
            // <br> replacement.
            html.AppendLine($"<pre>{WebUtility.HtmlEncode(reportData.SystemInfo)}</pre>");
            html.AppendLine("</div>");
            
            // Action Panel
            html.AppendLine("<div class='info-card'>");
            html.AppendLine("<h3>📧 Como Responder</h3>");
            html.AppendLine("<p>Para responder a este relatório, basta responder este email. O usuário receberá sua resposta diretamente.</p>");
            html.AppendLine("<p><strong>Dica:</strong> Use o email de resposta para manter o contexto da conversa.</p>");
            html.AppendLine("</div>");
            
            html.AppendLine("</div>");
            
            // Footer
            html.AppendLine("<div class='footer'>");
            html.AppendLine("<p>Sistema de Gestão - Relatórios de Bug</p>");
            // This footer time is when the email was built, which can differ from
            // reportData.Timestamp shown in the info card.
            html.AppendLine($"<p>Enviado em {DateTime.Now:dd/MM/yyyy HH:mm:ss}</p>");
            html.AppendLine("</div>");
            
            html.AppendLine("</div>");
            html.AppendLine("</body>");
            html.AppendLine("</html>");
            
            return html.ToString();
        }

        /// <summary>
        /// Cria versão texto simples do email
        /// </summary>
        private static string CreatePlainTextContent(BugReportData reportData)
        {
            var text = new StringBuilder();
            
            // ToUpper and Length are called directly on ReportType, so a null type throws here and
            // the caller reports the exception as a failed send.
            text.AppendLine($"RELATÓRIO DE {reportData.ReportType.ToUpper()}");
            // The underline is the type length plus 21 characters long, e.g. type "Bug" gives 24
            // '=' signs.
            text.AppendLine("=" + new string('=', reportData.ReportType.Length + 20));
            text.AppendLine();
            text.AppendLine($"Assunto: {reportData.Subject}");
            text.AppendLine($"Enviado por: {reportData.UserEmail}");
            text.AppendLine($"Data/Hora: {reportData.Timestamp:dd/MM/yyyy HH:mm:ss}");
            text.AppendLine();
            text.AppendLine("DESCRIÇÃO:");
            // Section underlines have fixed lengths: 21 dashes here and 31 for the system section.
            text.AppendLine("-" + new string('-', 20));
            text.AppendLine(reportData.Description);
            text.AppendLine();
            text.AppendLine("INFORMAÇÕES DO SISTEMA:");
            text.AppendLine("-" + new string('-', 30));
            text.AppendLine(reportData.SystemInfo);
            text.AppendLine();
            text.AppendLine("Para responder, basta responder este email.");
            
            return text.ToString();
        }

        /// <summary>
        /// Retorna classe CSS para o tipo de relatório
        /// </summary>
        private static string GetReportTypeClass(string reportType)
        {
            // Matching is case-insensitive and the first hit wins, e.g. "Sugestão de melhoria"
            // gives "suggestion" because that check comes before "melhoria".
            var type = reportType.ToLower();
            if (type.Contains("bug")) return "bug";
            if (type.Contains("sugestão")) return "suggestion";
            if (type.Contains("dúvida")) return "question";
            if (type.Contains("melhoria")) return "improvement";
            return "other";
        }

        /// <summary>
        /// Retorna texto de exibição para o tipo de relatório
        /// </summary>
        private static string GetReportTypeDisplay(string reportType)
        {
            // Unlike GetReportTypeClass, these checks are case-sensitive, so "bug" gives the
            // heading "Relatório" while its badge class is still "bug".
            var type = reportType;
            if (type.Contains("Bug")) return "Bug/Erro";
            if (type.Contains("Sugestão")) return "Sugestão";
            if (type.Contains("Dúvida")) return "Dúvida";
            if (type.Contains("Melhoria")) return "Melhoria";
            return "Relatório";
        }

        /// <summary>
        /// Testa a conexão com SendGrid
        /// </summary>
        public static async Task<EmailResult> TestConnectionAsync()
        {
            try
            {
                var config = EmailService.GetCurrentConfiguration();
                if (config == null || string.IsNullOrWhiteSpace(config.SendGridApiKey))
                {
                    return new EmailResult
                    {
                        Success = false,
                        ErrorMessage = "API Key do SendGrid não configurada"
                    };
                }

                // Validar formato da API Key
                if (!config.SendGridApiKey.StartsWith("SG."))
                {
                    return new EmailResult
                    {
                        Success = false,
                        ErrorMessage = "API Key do SendGrid inválida (deve começar com 'SG.')"
                    };
                }

                // The test sends a real email to the configured ToEmail, so a success means a
                // message was actually accepted for delivery.
                var client = new SendGridClient(config.SendGridApiKey);
                
                // Criar email de teste
                var from = new EmailAddress(config.FromEmail, FROM_NAME);
                var to = new EmailAddress(config.ToEmail, TO_NAME);
                
                var msg = new SendGridMessage
                {
                    From = from,
                    Subject = "Teste de Conexão SendGrid - Sistema de Gestão",
                    PlainTextContent = "Este é um email de teste para verificar a conexão com SendGrid.",
                    HtmlContent = "<p>Este é um email de teste para verificar a conexão com SendGrid.</p>"
                };
                
                msg.AddTo(to);
                // A separate "test-connection" category keeps test messages apart from the
                // bug-report categories.
                msg.AddCategories(new List<string> { "test-connection" });

                // Enviar email de teste
                var response = await client.SendEmailAsync(msg);

                if (response.IsSuccessStatusCode)
                {
                    return new EmailResult
                    {
                        Success = true,
                        Message = "Conexão com SendGrid OK - Email de teste enviado"
                    };
                }
                else
                {
                    var body = await response.Body.ReadAsStringAsync();
                    return new EmailResult
                    {
                        Success = false,
                        ErrorMessage = $"Erro na conexão SendGrid: {response.StatusCode} - {body}"
                    };
                }
            }
            catch (Exception ex)
            {
                return new EmailResult
                {
                    Success = false,
                    ErrorMessage = $"Erro ao testar conexão SendGrid: {ex.Message}"
                };
            }
        }
    }
}
