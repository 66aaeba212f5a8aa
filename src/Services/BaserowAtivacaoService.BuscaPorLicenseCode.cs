/*
 * Looks up an activation record in a Baserow table by license code and maps the first matching row
 * into an AtivacaoBaserow. It uses the class's shared _httpClient, _baseUrl and _tableId, and gets
 * rows through the table's search query. A not-found row, an HTTP error and any exception all
 * return null.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Gestao.Services
{
    public partial class BaserowAtivacaoService : IDisposable
    {
        public async Task<AtivacaoBaserow> BuscarAtivacaoPorLicenseCodeAsync(string licenseCode)
        {
            try
            {
                string url = $"{_baseUrl}/api/database/rows/table/{_tableId}/?search={licenseCode}";
                // Only the first 20 characters are logged; a 12-character code is logged whole. A
                // null licenseCode throws here and the catch turns it into null.
                BaserowLogger.Info($"🔍 Buscando ativação para license code: {licenseCode.Substring(0, Math.Min(20, licenseCode.Length))}...", "BUSCA_LICENSE_CODE");

                HttpResponseMessage response = await _httpClient.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = await response.Content.ReadAsStringAsync();
                    dynamic result = JsonConvert.DeserializeObject(jsonResponse);

                    // A missing or empty results array counts as not found and falls through to
                    // the shared null return.
                    if (result.results != null && result.results.Count > 0)
                    {
                        // Only the first returned row is used, even when the search returns
                        // several.
                        var ativacaoData = result.results[0];
                        BaserowLogger.Info($"✅ Ativação encontrada para License Code! ID: {ativacaoData.id}", "BUSCA_LICENSE_CODE");

                        // The casts on dynamic values throw if the data doesn't fit, for example a
                        // missing id. The catch block then turns that into null.
                        return new AtivacaoBaserow
                        {
                            Id = (int)ativacaoData.id,
                            NomeCompleto = (string)ativacaoData.field_8031,
                            WhatsApp = (string)ativacaoData.field_8032,
                            Email = (string)ativacaoData.field_8033,
                            ModuloAtivado = (string)ativacaoData.field_8072,
                            FeatureName = (string)ativacaoData.field_8073,
                            DataAtivacao = (string)ativacaoData.field_8074,
                            IpAddress = (string)ativacaoData.field_8075,
                            LicenseCode = (string)ativacaoData.field_8076,
                            SistemaOperacional = (string)ativacaoData.field_8077,
                            VersaoAplicacao = (string)ativacaoData.field_8078,
                            Status = (string)ativacaoData.field_8079,
                            MachineCode = (string)ativacaoData.field_8080
                        };
                    }
                    else
                    {
                        BaserowLogger.Info("✅ Nenhum registro encontrado para license code (nova instalação)", "BUSCA_LICENSE_CODE");
                    }
                }
                else
                {
                    // The error body is read only so it can be logged.
                    string errorResponse = await response.Content.ReadAsStringAsync();
                    BaserowLogger.Error($"❌ Erro HTTP {response.StatusCode}: {errorResponse}", null, "BUSCA_LICENSE_CODE");
                }

                // This line runs after both the empty-result branch and the HTTP-error branch.
                BaserowLogger.Info("✅ Ativação não encontrada para este License Code", "BUSCA_LICENSE_CODE");
                return null;
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ Erro ao buscar ativação por License Code: {ex.Message}", ex, "BUSCA_LICENSE_CODE");
                return null;
            }
        }
    }
}
