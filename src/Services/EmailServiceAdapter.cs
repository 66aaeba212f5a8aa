/*
 * Exposes the static EmailService through the IEmailService interface so callers can depend on an
 * instance. Each method passes its arguments unchanged to the static member of the same name and
 * returns that result.
 */
using System;
using System.Threading.Tasks;
using Gestao.Services.Abstractions;

namespace Gestao.Services
{
    /// <summary>
    /// Adapter para usar EmailService através de IEmailService, mantendo compatibilidade estática
    /// </summary>
    public class EmailServiceAdapter : IEmailService
    {
        public Task<EmailResult> SendBugReportAsync(BugReportData reportData, IProgress<string> progress = null)
        {
            return EmailService.SendBugReportAsync(reportData, progress);
        }

        public Task<EmailResult> TestConnectionAsync()
        {
            return EmailService.TestConnectionAsync();
        }

        public void UpdateConfiguration(EmailConfigData config)
        {
            // The configuration lives in the static service, so a change made through any adapter
            // is seen by every other adapter and by direct static callers.
            EmailService.UpdateConfiguration(config);
        }

        public EmailConfigData GetCurrentConfiguration()
        {
            return EmailService.GetCurrentConfiguration();
        }
    }
}
