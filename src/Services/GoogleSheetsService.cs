/*
 * Posts activation records as JSON to a Google Apps Script web app and can ping that web app to
 * see whether it answers. Each instance owns one HttpClient, used for the posts and for the
 * public-IP lookup, and releases it through Dispose. RegistrarAtivacaoAsync maps an AtivacaoData
 * into the request body and adds a timestamp, the public IP, the OS version and the assembly
 * version. It counts as success only when the script's JSON reply says so, and every failure
 * becomes false rather than an exception.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço para registrar dados da planilha para Google Sheets
    /// </summary>
    public class GoogleSheetsService : IDisposable
    {
        private readonly string _webAppUrl;
        private readonly HttpClient _httpClient;
        private bool _disposed = false;

        /// <summary>
        /// The URL is stored as given. Nothing checks it until the first request, where a null or
        /// malformed URL throws and is turned into false.
        /// </summary>
        public GoogleSheetsService(string webAppUrl)
        {
            _webAppUrl = webAppUrl;
            _httpClient = new HttpClient();
        }

        /// <summary>
        /// Registra uma ativação na planilha do Google Sheets
        /// </summary>
        /// <param name="dados">Dados da ativação a ser registrada</param>
        /// <returns>True se o registro foi bem-sucedido</returns>
        public async Task<bool> RegistrarAtivacaoAsync(AtivacaoData dados)
        {
            // The IP lookup is awaited while the anonymous payload is built, so it finishes before
            // the post and uses the same client. A null dados throws while building the payload,
            // and the method returns false.
            try
            {
                // Preparar os dados para envio
                var payload = new
                {
                    action = "registrar_ativacao",
                    data = new
                    {
                        nomeCompleto = dados.NomeCompleto,
                        whatsapp = dados.WhatsApp,
                        email = dados.Email,
                        empresa = dados.Empresa,
                        cargo = dados.Cargo,
                        moduloAtivado = dados.ModuloAtivado,
                        funcionalidade = dados.FeatureName,
                        dataHoraAtivacao = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
                        machineCode = dados.MachineCode,
                        licenseCode = dados.LicenseCode,
                        ipComputador = await GetPublicIPAsync(),
                        versaoSO = Environment.OSVersion.ToString(),
                        versaoSistema = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    }
                };

                // Anonymous property names become JSON keys as written, giving
                // "action":"registrar_ativacao" and "data":{...}. FeatureName is sent under
                // "funcionalidade", and dataHoraAtivacao uses the local clock.
                var jsonContent = JsonConvert.SerializeObject(payload);
                var httpContent = new StringContent(jsonContent, Encoding.UTF8, "application/json");

                // Enviar para o Google Apps Script
                var response = await _httpClient.PostAsync(_webAppUrl, httpContent);

                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    // The reply is parsed as dynamic JSON. Only a "success" member equal to true
                    // counts, so a 2xx reply without that member, or with false, returns false.
                    var result = JsonConvert.DeserializeObject<dynamic>(responseContent);
                    
                    return result?.success == true;
                }

                // Non-2xx statuses end here without the body being read.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Obtém o IP público do computador
        /// </summary>
        /// <returns>IP público ou mensagem de erro</returns>
        private async Task<string> GetPublicIPAsync()
        {
            try
            {
                // The service answers with the caller's address as plain text. Any network failure
                // yields the "not available" text instead, so the activation is still posted.
                var response = await _httpClient.GetStringAsync("https://api.ipify.org");
                return response.Trim();
            }
            catch
            {
                return "Não disponível";
            }
        }

        /// <summary>
        /// Verifica se a URL do Google Sheets está acessível
        /// </summary>
        /// <returns>True se a URL está respondendo</returns>
        public async Task<bool> VerificarDisponibilidadeAsync()
        {
            try
            {
                // Only the HTTP status is checked. The reply body is ignored.
                var payload = new { action = "ping" };
                var jsonContent = JsonConvert.SerializeObject(payload);
                var httpContent = new StringContent(jsonContent, Encoding.UTF8, "application/json");

                var response = await _httpClient.PostAsync(_webAppUrl, httpContent);
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The client is released only when called from Dispose, and the flag makes repeated calls
        /// do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _httpClient?.Dispose();
                }
                _disposed = true;
            }
        }
    }

    /// <summary>
    /// Dados da ativação para registrar na planilha
    /// </summary>
    public class AtivacaoData
    {
        /// <summary>
        /// These properties are copied one-to-one into the payload's data object, and null values
        /// are serialized as JSON null.
        /// </summary>
        public string NomeCompleto { get; set; }
        public string WhatsApp { get; set; }
        public string Email { get; set; }
        public string Empresa { get; set; }
        public string Cargo { get; set; }
        public string ModuloAtivado { get; set; }
        public string FeatureName { get; set; }
        public string MachineCode { get; set; }
        public string LicenseCode { get; set; }
    }
}
