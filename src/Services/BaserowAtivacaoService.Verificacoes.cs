/*
 * Checks license activations against rows of a Baserow table through its REST rows endpoint, using
 * the class's shared _httpClient, _baseUrl and _tableId. The limit check and the active-license
 * check each search rows by license code and count or look for rows whose field_8079 value is
 * "SIM". On errors the limit check leans toward allowing activation, while the active check leans
 * toward denying it. Two private helpers pick feature and module names from AtivacaoData with
 * fixed defaults. The Dispose pattern releases the shared HTTP client, so no request method here
 * should be called after disposal.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Management;

namespace Gestao.Services
{
    public partial class BaserowAtivacaoService : IDisposable
    {
        /// <summary>
        /// Verifica se ainda há ativações disponíveis para a chave (padrão: máximo 1 por chave)
        /// </summary>
        public async Task<bool> VerificarLimiteAtivacoesAsync(string licenseCode, int limiteMaximo = 1)
        {
            // Any exception, including network or JSON failures, makes this method return true, so
            // a failed lookup never blocks activation.
            try
            {
                // Baserow's search parameter returns rows whose text matches the code, and each
                // returned row is then checked by its field_8079 value.
                var url = $"{_baseUrl}/api/database/rows/table/{_tableId}/?search={licenseCode}";

                var response = await _httpClient.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    // Deserializing to dynamic lets the code read results and the field_* columns
                    // by name without a typed model.
                    var resultado = JsonConvert.DeserializeObject<dynamic>(json);

                    if (resultado.results != null)
                    {
                        int ativacoesEncontradas = 0;
                        var detalhes = new List<string>();

                        foreach (var record in resultado.results)
                        {
                            // Verificar se a licença está realmente ativa
                            string licenseEncontrada = record.field_8079?.ToString();

                            // Only the exact string "SIM" counts; null, other casing or any other
                            // value leaves the row out of the count and the log details.
                            if (licenseEncontrada == "SIM")
                            {
                                ativacoesEncontradas++;
                                string descricao = record.field_8080?.ToString() ?? "Desconhecido";
                                string dataAtivacao = record.field_8074?.ToString() ?? "Desconhecida";

                                detalhes.Add($"Máquina: {descricao} | Data: {dataAtivacao}");
                            }
                        }

                        BaserowLogger.Info($"📊 Ativações ativas encontradas: {ativacoesEncontradas}/{limiteMaximo}", "LIMITE");
                        if (detalhes.Count > 0)
                        {
                            BaserowLogger.Info($"🔍 Detalhes das ativações ativas:", "LIMITE");
                            foreach (var detalhe in detalhes)
                            {
                                BaserowLogger.Info($"  - {detalhe}", "LIMITE");
                            }
                        }

                        // With the default limit of 1, one "SIM" row gives 1 < 1, which is false
                        // and blocks activation, while zero rows gives true; a limit of 0 always
                        // returns false here.
                        return ativacoesEncontradas < limiteMaximo;
                    }
                }

                // Reached when the status is not a success or results is null, and it allows
                // activation.
                return true; // Se a consulta não trouxer resultados, permitir ativação (fallback)
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ Erro ao verificar limite: {ex.Message}", ex, "LIMITE");
                return true; // Em caso de erro, permitir ativação (fallback)
            }
        }

        /// <summary>
        /// Verifica se a licença está realmente SIM (ativa) - sempre busca dados frescos
        /// </summary>
        public async Task<bool> VerificarLicencaAtivaAsync(string licenseCode)
        {
            try
            {
                BaserowLogger.Info($"🔍 VERIFICANDO SE LICENÇA ESTÁ ATIVA", "VERIFICACAO");
                // Only the last four characters are kept for the log: "ABCD1234" becomes
                // "****1234", while null or codes of four characters or fewer log as "****".
                string licenseCodeMascarado = licenseCode != null && licenseCode.Length > 4
                    ? new string('*', licenseCode.Length - 4) + licenseCode.Substring(licenseCode.Length - 4)
                    : "****";
                BaserowLogger.Config($"License Code: {licenseCodeMascarado}", "VERIFICACAO");

                // 🔥 SEMPRE buscar dados frescos do servidor
                var url = $"{_baseUrl}/api/database/rows/table/{_tableId}/?search={licenseCode}";
                var response = await _httpClient.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    var resultado = JsonConvert.DeserializeObject<dynamic>(json);

                    if (resultado.results != null)
                    {
                        // Returns on the first "SIM" row found; unlike the limit check, a failed
                        // request, null results or an exception all yield false.
                        foreach (var record in resultado.results)
                        {
                            string license = record.field_8079?.ToString();

                            if (license == "SIM")
                            {
                                BaserowLogger.Info($"✅ LICENÇA ENCONTRADA COMO ATIVA", "VERIFICACAO");
                                return true;
                            }
                        }
                    }
                }

                BaserowLogger.Info($"❌ LICENÇA NÃO ENCONTRADA COMO ATIVA", "VERIFICACAO");
                return false;
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"❌ Erro ao verificar licença ativa: {ex.Message}", ex, "VERIFICACAO");
                return false;
            }
        }

        /// <summary>
        /// Obtém as features ativadas a partir dos dados de ativação
        /// </summary>
        private async Task<string> ObterFeaturesAtivadas(AtivacaoData dados)
        {
            try
            {
                BaserowLogger.Info($"🔍 ObterFeaturesAtivadas chamado", "FEATURES");
                BaserowLogger.Info($"   dados.FeatureName recebido: '{dados.FeatureName}'", "FEATURES");
                BaserowLogger.Info($"   dados.FeatureName length: {dados.FeatureName?.Length ?? 0}", "FEATURES");

                string features = dados.FeatureName;

                BaserowLogger.Info($"   Retornando feature final: '{features}'", "FEATURES");
                // A null or empty FeatureName falls back to "Feature8"; there is no await, so the
                // method completes synchronously.
                return !string.IsNullOrEmpty(features) ? features : "Feature8";
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"Erro ao obter features ativas: {ex.Message}", ex, "FEATURES");
                // In this path only null is replaced, so an empty FeatureName comes back as an
                // empty string rather than the default.
                return dados.FeatureName ?? "Feature8";
            }
        }

        /// <summary>
        /// Obtém os módulos ativados a partir dos dados de ativação
        /// </summary>
        private async Task<string> ObterModulosAtivados(AtivacaoData dados)
        {
            try
            {
                BaserowLogger.Info($"🔍 ObterModulosAtivados chamado", "MODULOS");
                BaserowLogger.Info($"   dados.ModuloAtivado recebido: '{dados.ModuloAtivado}'", "MODULOS");
                BaserowLogger.Info($"   dados.ModuloAtivado length: {dados.ModuloAtivado?.Length ?? 0}", "MODULOS");

                string modulos = dados.ModuloAtivado;

                BaserowLogger.Info($"   Retornando módulo final: '{modulos}'", "MODULOS");
                // A null or empty ModuloAtivado falls back to "Licença Geral".
                return !string.IsNullOrEmpty(modulos) ? modulos : "Licença Geral";
            }
            catch (Exception ex)
            {
                BaserowLogger.Error($"Erro ao obter módulos ativos: {ex.Message}", ex, "MODULOS");
                // As with features, only null gets the default here, and an empty string is
                // returned unchanged.
                return dados.ModuloAtivado ?? "Licença Geral";
            }
        }

        /// <summary>
        /// Lista as ativações mais recentes
        /// </summary>
        public async Task<List<AtivacaoBaserow>> ListarAtivacoesRecentesAsync()
        {
            try
            {
                // size=10 with order_by=-id asks for the ten rows with the highest ids, newest
                // first.
                var url = _baseUrl + "/api/database/rows/table/" + _tableId + "/?size=10&order_by=-id";
                var response = await _httpClient.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    var ativacoes = JsonConvert.DeserializeObject<BaserowResponse<AtivacaoBaserow>>(json);
                    // A body that deserializes to null, or has no Results, yields an empty list
                    // instead of null.
                    return ativacoes?.Results ?? new List<AtivacaoBaserow>();
                }
            }
            catch (Exception)
            {
            }

            // Exceptions and non-success responses are swallowed, so callers cannot tell a failure
            // from a table with no rows.
            return new List<AtivacaoBaserow>();
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is skipped because the managed client has already been released.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated Dispose calls do nothing after the first.
            if (!_disposed)
            {
                if (disposing)
                {
                    // The HTTP client is released only on an explicit Dispose; with disposing
                    // false, only the flag is set.
                    _httpClient?.Dispose();
                }
                _disposed = true;
            }
        }
    }
}
