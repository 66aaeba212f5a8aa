using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Text.Json;
using Gestao.Services.Abstractions;
using SendGrid;
using SendGrid.Helpers.Mail;

namespace Gestao.Services
{
/// <summary>
/// Métodos de envio de email
/// </summary>
public enum EmailMethod
{
/// <summary>
/// SendGrid API (HTTPS, porta 443) - Recomendado
/// </summary>
SendGrid,
/// <summary>
/// SMTP tradicional (requer portas 587/465/25)
/// </summary>
Smtp
}
}
