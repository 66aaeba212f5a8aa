using System;
using System.Threading.Tasks;
using Gestao.Services.Abstractions;

namespace Gestao.Services.Abstractions
{
/// <summary>
/// Interface para serviço de envio de email/relatórios
/// Permite trocar implementação (SendGrid, SMTP, etc) sem alterar código cliente
/// </summary>
public interface IEmailService
{
/// <summary>
/// Envia relatório de bug por email
/// </summary>
Task<EmailResult> SendBugReportAsync(BugReportData reportData, IProgress<string> progress = null);

/// <summary>
/// Testa conexão com servidor de email
/// </summary>
Task<EmailResult> TestConnectionAsync();

/// <summary>
/// Atualiza configuração do serviço
/// </summary>
void UpdateConfiguration(EmailConfigData config);

/// <summary>
/// Obtém configuração atual
/// </summary>
EmailConfigData GetCurrentConfiguration();
}
}
