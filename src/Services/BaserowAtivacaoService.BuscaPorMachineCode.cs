/*
 * Looks up an activation record by machine code in a Baserow table over HTTP and maps the matching
 * row into an AtivacaoBaserow. It relies on the class's _baseUrl, _tableId and _httpClient fields.
 * It first asks the server for rows whose field_8080 equals the code. If that succeeds with no
 * rows, it runs a broad text search and re-checks each hit against field_8080 itself. Not found,
 * an HTTP failure and any exception all end in null, so a caller cannot tell them apart.
 */
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using Gestao.Utils;

namespace Gestao.Services
{
    public partial class BaserowAtivacaoService : IDisposable
    {
        public async Task<AtivacaoBaserow?> BuscarAtivacaoPorMachineCodeAsync(string machineCode)
        {
            try
            {
                // Uri.EscapeDataString keeps characters such as spaces, & or = in the machine code
                // from breaking the query string. The filtered field is the same one later read
                // into MachineCode.
                string buscarAtivacaoUrl = $"{_baseUrl}/api/database/rows/table/{_tableId}/?filter__field_8080__equal={Uri.EscapeDataString(machineCode)}";
                BaserowLogger.Info($"🔍 Buscando ativação para machine code (busca específica): {machineCode}", "BUSCA");
                BaserowLogger.Info($"🔍 URL: {buscarAtivacaoUrl}", "BUSCA");

                var response = await _httpClient.GetAsync(buscarAtivacaoUrl);
                BaserowLogger.Info($"🔍 Status da resposta (busca específica): {response.StatusCode}", "BUSCA");

                if (response.IsSuccessStatusCode)
                {
                    string content = await response.Content.ReadAsStringAsync();
                    // Math.Min keeps Substring from throwing when the body is shorter than 500
                    // characters. For a 120-character body, the whole body is logged with "..."
                    // appended.
                    BaserowLogger.Info($"📊 Resposta da busca específica: {content.Substring(0, Math.Min(500, content.Length))}...", "BUSCA");

                    // Parsing to dynamic means each property access below is resolved at run time.
                    // A body without the expected shape surfaces as an exception, which the catch
                    // turns into null.
                    var result = JsonConvert.DeserializeObject<dynamic>(content);

                    // Only the first row is used, even if the server returns several rows with the
                    // same machine code.
                    if (result.results != null && result.results.Count > 0)
                    {
                        BaserowLogger.Info($"✅ Ativação encontrada! ID: {result.results[0].id}", "BUSCA");

                        // The (int) cast on id throws if the value is not numeric. Each
                        // ?.ToString() gives null for a field that is absent or null.
                        return new AtivacaoBaserow
                        {
                            Id = (int)result.results[0].id,
                            NomeCompleto = result.results[0].field_8031?.ToString(),
                            WhatsApp = result.results[0].field_8032?.ToString(),
                            Email = result.results[0].field_8033?.ToString(),
                            ModuloAtivado = result.results[0].field_8072?.ToString(),
                            FeatureName = result.results[0].field_8073?.ToString(),
                            DataAtivacao = result.results[0].field_8074?.ToString(),
                            IpAddress = result.results[0].field_8075?.ToString(),
                            LicenseCode = result.results[0].field_8076?.ToString(),
                            SistemaOperacional = result.results[0].field_8077?.ToString(),
                            VersaoAplicacao = result.results[0].field_8078?.ToString(),
                            Status = result.results[0].field_8079?.ToString(),
                            MachineCode = result.results[0].field_8080?.ToString()
                        };
                    }
                    else
                    {
                        BaserowLogger.Info($"ℹ\uFE0F Nenhum resultado encontrado na busca específica para machine code: {machineCode}", "BUSCA");

                        // Fallback: tentar busca genérica
                        BaserowLogger.Info($"🔍 Tentando busca genérica como fallback...", "BUSCA");
                        // The search parameter is a general text search, so it can return rows
                        // that match in other columns or only partly. That is why the loop below
                        // compares field_8080 exactly.
                        string fallbackUrl = $"{_baseUrl}/api/database/rows/table/{_tableId}/?search={Uri.EscapeDataString(machineCode)}";
                        var fallbackResponse = await _httpClient.GetAsync(fallbackUrl);

                        // A failed fallback request is not logged as an error. Control falls
                        // through to the "not found" messages.
                        if (fallbackResponse.IsSuccessStatusCode)
                        {
                            string fallbackContent = await fallbackResponse.Content.ReadAsStringAsync();
                            var fallbackResult = JsonConvert.DeserializeObject<dynamic>(fallbackContent);

                            if (fallbackResult.results != null && fallbackResult.results.Count > 0)
                            {
                                // Filtrar manualmente pelos resultados
                                foreach (var item in fallbackResult.results)
                                {
                                    // The comparison is an exact, case-sensitive string match, and
                                    // the first matching row is returned. A code that differs only
                                    // in letter case is therefore not found.
                                    if (item.field_8080?.ToString() == machineCode)
                                    {
                                        BaserowLogger.Info($"✅ Ativação encontrada na busca genérica! ID: {item.id}", "BUSCA");

                                        return new AtivacaoBaserow
                                        {
                                            Id = (int)item.id,
                                            NomeCompleto = item.field_8031?.ToString(),
                                            WhatsApp = item.field_8032?.ToString(),
                                            Email = item.field_8033?.ToString(),
                                            ModuloAtivado = item.field_8072?.ToString(),
                                            FeatureName = item.field_8073?.ToString(),
                                            DataAtivacao = item.field_8074?.ToString(),
                                            IpAddress = item.field_8075?.ToString(),
                                            LicenseCode = item.field_8076?.ToString(),
                                            SistemaOperacional = item.field_8077?.ToString(),
                                            VersaoAplicacao = item.field_8078?.ToString(),
                                            Status = item.field_8079?.ToString(),
                                            MachineCode = item.field_8080?.ToString()
                                        };
                                    }
                                }
                            }
                        }

                        // Also reached when the fallback request fails or returns no rows.
                        BaserowLogger.Info($"ℹ\uFE0F Nenhum resultado encontrado na busca genérica também", "BUSCA");
                    }
                }
                else
                {
                    // The error body is logged, and execution then continues to the generic "not
                    // found" log and the null return.
                    string errorContent = await response.Content.ReadAsStringAsync();
                    BaserowLogger.Error($"❌ Erro HTTP {response.StatusCode} na busca específica: {errorContent}", null, "BUSCA");
                }

                BaserowLogger.Info("ℹ\uFE0F Ativação não encontrada (primeira instalação ou máquina nova)", "BUSCA");
                return null;
            }
            catch (Exception ex)
            {
                // Network, parsing and casting failures all end here and return null instead of
                // propagating.
                BaserowLogger.Error("❌ Erro ao buscar ativação: " + ex.Message, ex, "BUSCA");
                BaserowLogger.Error("❌ StackTrace: " + ex.StackTrace, null, "BUSCA");
                return null;
            }
        }
    }
}
