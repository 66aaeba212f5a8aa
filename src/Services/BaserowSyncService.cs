/*
 * Pushes license activations, blocked update attempts and renewals to Baserow tables through its
 * REST rows API, one request per row. The constructor decides once whether sync is enabled; when
 * it is not, no HttpClient is built and every public method returns at once. Activation fills in
 * the IP, then posts a licenses row and an activations row. Renewal posts a renewals row, then
 * searches the licenses table by key and patches the first match. Exceptions are caught inside the
 * public methods, so callers never see sync failures, and HTTP error statuses are not turned into
 * exceptions.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Gestao.Models;
using Gestao.Utilities;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço para sincronizar dados de ativação de licenças com Baserow
    /// </summary>
    public class BaserowSyncService
    {
        /// <summary>
        /// Built only when sync is enabled and stays null otherwise, so every use of it sits behind
        /// an _enabled check in a public method.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly AppConfiguration _config;
        /// <summary>
        /// Fixed at construction; a null config or a null Baserow section counts as disabled.
        /// </summary>
        private readonly bool _enabled;

        public BaserowSyncService(AppConfiguration config)
        {
            _config = config;
            _enabled = _config?.Baserow?.Enabled ?? false;
            
            if (!_enabled)
                return;
            
            // Row URLs below begin with '/', so under standard URI resolution they replace any
            // path in ApiUrl rather than append to it. The timeout applies to each request.
            _httpClient = new HttpClient
            {
                BaseAddress = new Uri(_config.Baserow.ApiUrl),
                Timeout = TimeSpan.FromSeconds(_config.Baserow.TimeoutSeconds)
            };
            
            // Configurar headers
            _httpClient.DefaultRequestHeaders.Add("Authorization", $"Token {_config.Baserow.ApiToken}");
            _httpClient.DefaultRequestHeaders.Add("User-Agent", "EngGestao/1.0.15");
            // The Token scheme set above is how Baserow authenticates API tokens. Accept asks for
            // JSON, which UpdateLicenseUpdatesUntilAsync parses.
            _httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
        }

        /// <summary>
        /// Registrar ativação/uso de licença
        /// </summary>
        public async Task RegistrarAtivacaoAsync(LicenseActivationInfo info)
        {
            // Returns before touching info or the null HttpClient.
            if (!_enabled)
                return;
                
            try
            {
                // Obter IP externo se não tiver
                if (string.IsNullOrEmpty(info.EnderecoIP) || info.EnderecoIP == "127.0.0.1")
                {
                    // Only an empty or loopback address is replaced. The result is written back
                    // into the caller's info object, so the caller sees the new IP and both rows
                    // below send it.
                    info.EnderecoIP = await NetworkUtils.GetExternalIpAsync();
                }

                // UpsertLicenseAsync swallows its own errors, so the activation row is still sent
                // after a failed license post. A throw from the IP lookup or the activation post
                // lands in the catch below.
                await UpsertLicenseAsync(info);
                await AddActivationRecordAsync(info);
            }
            catch (Exception)
            {
                // Silencioso
            }
        }

        /// <summary>
        /// Registrar tentativa bloqueada
        /// </summary>
        public async Task RegistrarTentativaBloqueadaAsync(BlockedUpdateAttempt attempt)
        {
            if (!_enabled)
                return;
                
            try
            {
                // user_field_names=true makes Baserow match JSON keys to column names, so the
                // anonymous property names below must equal the column names exactly.
                var url = $"/database/rows/table/{_config.Baserow.BlockedUpdatesTableId}/?user_field_names=true";
                
                // TentativaEm holds only the local date in yyyy-MM-dd form, so attempts made on
                // the same day carry the same value.
                var data = new
                {
                    LicenseKey = attempt.ChaveLicenca,
                    TentativaEm = DateTime.Now.ToString("yyyy-MM-dd"),
                    VersaoTentada = attempt.VersaoTentada,
                    TipoAtualizacao = attempt.TipoAtualizacao,
                    Motivo = attempt.Motivo,
                    DiasExpirado = attempt.DiasExpirado
                };
                
                var json = JsonSerializer.Serialize(data);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                
                // The response is not read. Only network or timeout failures throw and reach the
                // catch.
                await _httpClient.PostAsync(url, content);
            }
            catch
            {
                // Silencioso
            }
        }

        /// <summary>
        /// Registrar renovação de licença
        /// </summary>
        public async Task RegistrarRenovacaoAsync(LicenseRenewal renewal)
        {
            if (!_enabled)
                return;
                
            try
            {
                var url = $"/database/rows/table/{_config.Baserow.RenewalsTableId}/?user_field_names=true";
                
                // Each date is sent as yyyy-MM-dd with its time part dropped.
                var data = new
                {
                    LicenseKey = renewal.ChaveLicenca,
                    DataRenovacao = DateTime.Now.ToString("yyyy-MM-dd"),
                    PeriodoAnterior = renewal.PeriodoAnterior.ToString("yyyy-MM-dd"),
                    NovoPeriodo = renewal.NovoPeriodo.ToString("yyyy-MM-dd"),
                    ValorPago = renewal.ValorPago,
                    Desconto = renewal.Desconto
                };
                
                var json = JsonSerializer.Serialize(data);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                
                // An error status here does not stop the license update. A thrown exception skips
                // it, so the renewal is recorded but AtualizacoesAte keeps its old value.
                await _httpClient.PostAsync(url, content);
                
                // Atualizar licença com nova data
                await UpdateLicenseUpdatesUntilAsync(renewal.ChaveLicenca, renewal.NovoPeriodo);
            }
            catch
            {
                // Silencioso
            }
        }

        // Métodos auxiliares
        private async Task UpsertLicenseAsync(LicenseActivationInfo info)
        {
            try
            {
                // Null text fields become empty strings, Standard or Desconhecido, so every column
                // gets a value. The external and internal IP columns fall back to EnderecoIP when
                // their own values are null. DateTime.MaxValue marks unlimited updates and is
                // written as a fixed far-future string instead of being formatted.
                var data = new
                {
                    LicenseKey = info.ChaveLicenca,
                    NomeCliente = info.NomeCliente ?? "",
                    Email = info.EmailCliente ?? "",
                    TipoLicenca = info.TipoLicenca ?? "Standard",
                    DataCompra = info.DataCompra.ToString("yyyy-MM-dd"),
                    AtualizacoesAte = info.DataLimiteAtualizacoes == DateTime.MaxValue 
                        ? "9999-12-31" 
                        : info.DataLimiteAtualizacoes.ToString("yyyy-MM-dd"),
                    VersaoApp = info.VersaoApp ?? "",
                    UltimaMaquina = info.NomeMaquina ?? "",
                    UltimoIP = info.EnderecoIP ?? "Desconhecido",
                    UltimoIP_Externo = info.IPExterno ?? info.EnderecoIP ?? "Desconhecido",
                    UltimoIP_Interno = info.EnderecoIPInterno ?? info.EnderecoIP ?? "Desconhecido",
                    UltimoMAC = info.MACAddress ?? "Desconhecido"
                };

                var json = JsonSerializer.Serialize(data);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                
                // Baserow: criar nova linha
                // Usar user_field_names=true para enviar FieldName em vez de field_XXXX
                var url = $"/database/rows/table/{_config.Baserow.LicensesTableId}/?user_field_names=true";
                // Always creates a new row. Nothing looks up an existing row for the key, so each
                // activation of one license adds another licenses row.
                var response = await _httpClient.PostAsync(url, content);
                
                if (response.IsSuccessStatusCode)
                {
                    var responseBody = await response.Content.ReadAsStringAsync();
                    // Linha criada com sucesso
                }
                else
                {
                    // Erro ao criar linha
                    var errorBody = await response.Content.ReadAsStringAsync();
                    // Falha silenciosa - não bloquear app
                }
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException;
                // Falha silenciosa - não bloquear app
            }
        }

        private async Task AddActivationRecordAsync(LicenseActivationInfo info)
        {
            // No try here, so exceptions propagate to the catch in RegistrarAtivacaoAsync.
            var url = $"/database/rows/table/{_config.Baserow.ActivationsTableId}/?user_field_names=true";
            
            // Sucesso is sent as true in every case. SistemaOperacional comes from the machine
            // running this code, not from info.
            var data = new
            {
                LicenseKey = info.ChaveLicenca,
                DataAtivacao = DateTime.Now.ToString("yyyy-MM-dd"),
                IP = info.EnderecoIP,
                NomeMaquina = info.NomeMaquina,
                VersaoApp = info.VersaoApp,
                SistemaOperacional = Environment.OSVersion.VersionString,
                Sucesso = true
            };
            
            var json = JsonSerializer.Serialize(data);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            
            await _httpClient.PostAsync(url, content);
        }

        /// <summary>
        /// Called only from RegistrarRenovacaoAsync, whose catch absorbs any exception thrown here.
        /// </summary>
        private async Task UpdateLicenseUpdatesUntilAsync(string licenseKey, DateTime newDate)
        {
            // Buscar linha pela chave
            var searchUrl = $"/database/rows/table/{_config.Baserow.LicensesTableId}/?user_field_names=true&search={Uri.EscapeDataString(licenseKey)}";
            // The key is escaped so reserved characters survive the query string. The status code
            // is not checked, so an error body is parsed the same way as a result.
            var searchResponse = await _httpClient.GetAsync(searchUrl);
            var searchJson = await searchResponse.Content.ReadAsStringAsync();
            
            // System.Text.Json matches property names case-sensitively by default, so the
            // lowercase results and id members must match Baserow's JSON keys. A body that is not
            // valid JSON throws JsonException.
            var searchResult = JsonSerializer.Deserialize<BaserowSearchResult>(searchJson);
            
            // No matching row means no update and no error.
            if (searchResult?.results != null && searchResult.results.Count > 0)
            {
                var rowId = searchResult.results[0].id;
                
                // Atualizar linha
                var updateUrl = $"/database/rows/table/{_config.Baserow.LicensesTableId}/{rowId}/?user_field_names=true";
                
                var updateData = new
                {
                    AtualizacoesAte = newDate.ToString("yyyy-MM-dd")
                };
                
                var json = JsonSerializer.Serialize(updateData);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                
                // PATCH sends only AtualizacoesAte, so the row's other columns keep their values.
                await _httpClient.PatchAsync(updateUrl, content);
            }
        }
    }
}
