using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Gestao.Logging;
using Gestao.Licensing.V2;

namespace Gestao.Licensing
{
    /// <summary>
    /// Serviço de licenciamento V2 - Valida chaves via license-service Supabase.
    /// API Key enviada no header X-API-Key.
    /// </summary>
    public static class LicenseService
    {
        private const string BaseUrl = "https://licensing-v2.example/functions/v1";
        private const string HeartbeatBaseUrl = "https://licensing-legacy.example/functions/v1";
        private const string ValidateBaseUrl = "https://licensing-legacy.example/functions/v1";
        private const string ApiKeyHeader = "X-API-Key";

        private static readonly object _apiKeyLock = new object();
        private static string? _apiKey;

        /// <summary>
        /// Retorna a API key (LicensingConfig.LicenseApiKey), carregada uma única vez.
        /// </summary>
        public static string ApiKey
        {
            get
            {
                // This is a double-checked lazy load: the fast path skips the lock once a value is
                // set, and the second check stops two threads from both loading.
                if (_apiKey != null) return _apiKey;
                lock (_apiKeyLock)
                {
                    if (_apiKey == null)
                        _apiKey = LicensingConfig.LicenseApiKey;
                }
                return _apiKey!;
            }
            // The setter bypasses the lock; a value set here wins over the config value from then
            // on.
            set => _apiKey = value;
        }

        public class ActivationResult
        {
            public bool Success { get; set; }
            public string? Message { get; set; }
        }

        private static readonly object _cacheLock = new object();
        private static ValidationResult? _cachedValidation;

        private static System.Timers.Timer? _heartbeatTimer;
        private static string? _heartbeatLicenseKey;
        private static int _loadKeyFailureLogged; // não repete o warning se o arquivo continuar ilegível
        private static int _loadFeaturesFailureLogged;

        /// <summary>
        /// Diretório local onde ficam a chave de licença e o cache offline de features.
        /// </summary>
        public static string LicenseStorageDirectory => System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gestao");

        /// <summary>
        /// Caminho do arquivo que persiste a chave de licença ATIVA (sobrevive a reinicios do sistema,
        /// nao depende de estado em memoria, sessao, cache em memoria ou arquivo temporario).
        /// Armazena protegido pelo proprio SO (DPAPI - ProtectedData), armazenamento local.
        /// </summary>
        public static string LicenseKeyFilePath => System.IO.Path.Combine(LicenseStorageDirectory, "license.key");

        /// <summary>
        /// Cache offline do acesso legítimo (allowed_features + expires_at), gravado junto com a chave.
        /// Mesmo padrão DPAPI da license.key (vinculado a esta máquina/usuário). Usado para liberar o acesso
        /// quando a validação online (license-validate) falha por indisponibilidade temporária
        /// com a chave legitimamente ativa.
        /// </summary>
        public static string LicenseFeaturesFilePath => System.IO.Path.Combine(LicenseStorageDirectory, "license_features.dat");

        /// <summary>
        /// ID da máquina usado nas chamadas às Edge Functions.
        /// </summary>
        public static string GetHardwareId()
        {
            // The same id is sent with activation, validation, heartbeats and events, so the
            // server can tie them to one machine.
            return StableHardwareId.Current();
        }

        /// <summary>
        /// Lê a chave de licença ATIVA persistida localmente (protegida por DPAPI - vinculada a esta
        /// maquina/usuario do Windows). Retorna null se nao houver arquivo ou se nao conseguir descriptografar.
        /// </summary>
        public static string? LoadStoredKey()
        {
            try
            {
                string filePath = LicenseKeyFilePath;
                if (!System.IO.File.Exists(filePath))
                    return null;

                byte[] protectedData = System.IO.File.ReadAllBytes(filePath);
                if (protectedData == null || protectedData.Length == 0)
                    return null;

                // DPAPI with CurrentUser scope only decrypts for the Windows user on the machine
                // that wrote the file. A copied or foreign file throws here and ends as null,
                // which forces reactivation.
                byte[] plain = ProtectedData.Unprotect(protectedData, null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(plain).Trim();
            }
            catch (Exception ex)
            {
                // Interlocked.Exchange returns the previous flag. Only the first unreadable-key
                // failure in the process is logged as a warning; later ones drop to debug, so a
                // file that stays broken does not flood the log.
                if (System.Threading.Interlocked.Exchange(ref _loadKeyFailureLogged, 1) == 0)
                    LogHelper.Warning($"[LICENÇA] Chave local ilegível (DPAPI?) - será exigida reativação: {ex.Message}");
                else
                    LogHelper.Debug($"[LICENÇA] Chave local ilegível: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Persiste a chave de licença ativa protegida por DPAPI.
        /// </summary>
        public static void SaveStoredKey(string licenseKey)
        {
            // An empty or blank key is ignored and any existing file stays untouched.
            if (string.IsNullOrWhiteSpace(licenseKey))
                return;

            System.IO.Directory.CreateDirectory(LicenseStorageDirectory);
            // The key is trimmed on save and again on load, so both sides compare the same text.
            byte[] plain = Encoding.UTF8.GetBytes(licenseKey.Trim());
            byte[] protectedData = ProtectedData.Protect(plain, null, DataProtectionScope.CurrentUser);
            System.IO.File.WriteAllBytes(LicenseKeyFilePath, protectedData);
        }

        /// <summary>
        /// Remove a chave de licença persistida localmente (RESET - desvincula a licença desta maquina,
        /// forcando nova ativacao na proxima abertura).
        /// </summary>
        public static void RemoveStoredKey()
        {
            try
            {
                // The timer is stopped first so no heartbeat fires with a key that is being
                // removed.
                StopHeartbeatTimer();
                string filePath = LicenseKeyFilePath;
                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);
                string featuresPath = LicenseFeaturesFilePath;
                if (System.IO.File.Exists(featuresPath))
                    System.IO.File.Delete(featuresPath);
                // Clearing the cache after deleting the files means that, after a reset, nothing
                // grants access until a new validation or activation succeeds.
                lock (_cacheLock)
                {
                    _cachedValidation = null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Warning($"[LICENÇA] Falha ao remover chave/features armazenadas: {ex.Message}");
            }
        }

        /// <summary>
        /// Persiste as features vigentes (vêm da resposta de uma validação online bem sucedida) - base do grace
        /// offline quando o license-validate falha por indisponibilidade temporária com a chave ativa.
        /// </summary>
        public static void SaveAllowedFeatures(List<string> allowedFeatures, DateTime? expiresAt)
        {
            try
            {
                System.IO.Directory.CreateDirectory(LicenseStorageDirectory);
                // The "O" (round-trip) format keeps the DateTimeKind, so LoadAllowedFeatures can
                // parse it back exactly.
                var payload = new { allowed_features = allowedFeatures ?? new List<string>(), expires_at = expiresAt?.ToString("O") };
                string json = JsonSerializer.Serialize(payload);
                byte[] protectedData = ProtectedData.Protect(Encoding.UTF8.GetBytes(json), null, DataProtectionScope.CurrentUser);
                System.IO.File.WriteAllBytes(LicenseFeaturesFilePath, protectedData);
            }
            catch (Exception ex)
            {
                LogHelper.Warning($"[LICENÇA] Falha ao salvar cache offline de features (grace offline degradado): {ex.Message}");
            }
        }

        /// <summary>
        /// Lê o cache offline gravado por SaveAllowedFeatures e popula o cache interno mesmo sem internet.
        /// Retorna true se leu com sucesso (arquivo presente, decifrável por ESTA máquina/usuário, não expirado).
        /// </summary>
        public static bool LoadAllowedFeatures()
        {
            try
            {
                string filePath = LicenseFeaturesFilePath;
                if (!System.IO.File.Exists(filePath))
                    return false;

                byte[] protectedData = System.IO.File.ReadAllBytes(filePath);
                if (protectedData == null || protectedData.Length == 0)
                    return false;

                byte[] plain = ProtectedData.Unprotect(protectedData, null, DataProtectionScope.CurrentUser);
                var root = JsonDocument.Parse(Encoding.UTF8.GetString(plain)).RootElement;

                var features = new List<string>();
                if (root.TryGetProperty("allowed_features", out var fe) && fe.ValueKind == JsonValueKind.Array)
                    foreach (var x in fe.EnumerateArray())
                        if (x.ValueKind == JsonValueKind.String)
                            features.Add(x.GetString() ?? "");

                DateTime? expiresAt = null;
                // RoundtripKind matches the "O" format written by SaveAllowedFeatures. For
                // example, "2025-01-31T00:00:00.0000000Z" comes back as UTC, so the comparison
                // below does not shift by the local offset.
                if (root.TryGetProperty("expires_at", out var ee) && ee.ValueKind == JsonValueKind.String &&
                    DateTime.TryParse(ee.GetString(), null, System.Globalization.DateTimeStyles.RoundtripKind, out var parsed))
                    expiresAt = parsed;

                // A missing or unparseable expires_at skips this check. Features saved by
                // ValidateLicenseAsync are written with a null expiry, so that cache is never
                // refused by date. A past date refuses offline access and leaves the in-memory
                // cache as it was.
                if (expiresAt.HasValue && expiresAt.Value.ToUniversalTime() < DateTime.UtcNow)
                    return false; // Cache expirado - não dá acesso offline indefinido.

                lock (_cacheLock)
                {
                    // The "Offline" message is how callers can tell this result came from disk
                    // rather than a live validation.
                    _cachedValidation = new ValidationResult { Valid = true, Message = "Offline", AllowedFeatures = features };
                }
                return true;
            }
            catch (Exception ex)
            {
                // This flag is separate from the key flag, so each file's first failure still
                // produces its own warning.
                if (System.Threading.Interlocked.Exchange(ref _loadFeaturesFailureLogged, 1) == 0)
                    LogHelper.Warning($"[LICENÇA] Cache offline de features ilegível (DPAPI?): {ex.Message}");
                else
                    LogHelper.Debug($"[LICENÇA] Cache offline de features ilegível: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Consulta o status de uma ativação: chave + IdHardwareLocal + código de ativação.
        /// </summary>
        public static async Task<ActivationResult> VerifyActivationAsync(string licenseKey, string hardwareId, string activationCode)
        {
            // A blank hardware id falls back to this machine's id.
            string hwId = !string.IsNullOrWhiteSpace(hardwareId) ? hardwareId.Trim() : GetHardwareId();
            string key = (licenseKey ?? "").Trim();
            string code = (activationCode ?? "").Trim();

            if (string.IsNullOrWhiteSpace(code) && string.IsNullOrWhiteSpace(key))
                return new ActivationResult { Success = false, Message = "Informe o código de ativação." };

            // When only one of key or code is given, the same value goes into both license_key and
            // activation_code, so the server always receives both fields.
            var body = new
            {
                license_key = string.IsNullOrWhiteSpace(key) ? code : key,
                hardware_id = hwId,
                activation_code = string.IsNullOrWhiteSpace(code) ? key : code
            };
            string json = JsonSerializer.Serialize(body);
            using var content = new StringContent(json, Encoding.UTF8, "application/json");

            try
            {
                using var client = CreateClient();
                var response = await client.PostAsync(VerifyActivationUrl, content).ConfigureAwait(false);
                string responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // A non-success status returns the response body as the message, so the server's
                // own error text reaches the user.
                if (!response.IsSuccessStatusCode)
                    return new ActivationResult { Success = false, Message = responseBody ?? $"HTTP {(int)response.StatusCode}" };

                var doc = System.Text.Json.JsonDocument.Parse(responseBody);
                var root = doc.RootElement;
                // GetBoolean throws if "valid" is present but not a boolean. The catch below then
                // turns the response into a failed result.
                bool valid = (root.TryGetProperty("valid", out var v) && v.GetBoolean());
                string? msg = root.TryGetProperty("message", out var m) ? m.GetString() : (valid ? "Ativação verificada." : "Ativação inválida.");

                // Persiste a chave que esteve ativa - fonte de verdade local.
                if (valid)
                    SaveStoredKey(!string.IsNullOrWhiteSpace(key) ? key : code);

                return new ActivationResult { Success = valid, Message = msg };
            }
            catch (Exception ex)
            {
                return new ActivationResult { Success = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Ativa acesso usando o Código de Ativação.
        /// </summary>
        public static async Task<ActivationResult> ActivateLicenseAsync(string activationCode)
        {
            if (string.IsNullOrWhiteSpace(activationCode))
                return new ActivationResult { Success = false, Message = "Código de ativação não informado." };

            string hwId = GetHardwareId();
            string code = activationCode.Trim();

            var body = new
            {
                license_key = code,
                hardware_id = hwId,
                activation_code = code
            };
            string json = JsonSerializer.Serialize(body);
            using var content = new StringContent(json, Encoding.UTF8, "application/json");

            try
            {
                using var client = CreateClient();
                var response = await client.PostAsync(VerifyActivationUrl, content).ConfigureAwait(false);
                string responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                    return new ActivationResult { Success = false, Message = responseBody ?? $"HTTP {(int)response.StatusCode}" };

                var doc = System.Text.Json.JsonDocument.Parse(responseBody);
                var root = doc.RootElement;
                bool success = (root.TryGetProperty("success", out var v) && v.GetBoolean());
                string? msg = root.TryGetProperty("message", out var m) ? m.GetString() : (success ? "Ativado." : "Falha na ativação.");
                return new ActivationResult { Success = success, Message = msg };
            }
            catch (Exception ex)
            {
                return new ActivationResult { Success = false, Message = ex.Message };
            }
        }

        private const string VerifyActivationUrl = "https://licensing-v2.example/functions/v1/license-verify-activation";

        /// <summary>
        /// Valida a chave de licença.
        /// </summary>
        public static async Task<ValidationResult> ValidateLicenseAsync(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
                return new ValidationResult { Valid = false, Message = "Chave não informada." };

            var body = new { license_key = licenseKey.Trim(), hardware_id = GetHardwareId() };
            string json = JsonSerializer.Serialize(body);
            using var content = new StringContent(json, Encoding.UTF8, "application/json");

            try
            {
                using var client = CreateClient();
                var response = await client.PostAsync($"{ValidateBaseUrl}/license-validate", content).ConfigureAwait(false);
                string responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // This result is not cached and does not touch the offline features file.
                if (!response.IsSuccessStatusCode)
                    return new ValidationResult { Valid = false, Message = responseBody ?? $"HTTP {(int)response.StatusCode}" };

                var doc = System.Text.Json.JsonDocument.Parse(responseBody);
                var root = doc.RootElement;
                bool valid = (root.TryGetProperty("valid", out var v) && v.GetBoolean());

                var features = new List<string>();
                if (root.TryGetProperty("allowed_features", out var feEl) && feEl.ValueKind == System.Text.Json.JsonValueKind.Array)
                    foreach (var x in feEl.EnumerateArray())
                        if (x.ValueKind == System.Text.Json.JsonValueKind.String)
                            features.Add(x.GetString());

                string? msg = root.TryGetProperty("message", out var m) ? m.GetString() : (valid ? "Válida" : "Inválida");
                LogHelper.Info($"[LICENÇA] license-validate resposta: valid={valid}, message={msg ?? "(null)"}");

                var result = new ValidationResult { Valid = valid, Message = msg, AllowedFeatures = features };
                // Any parsed response replaces the cache, including valid=false. A non-success
                // status or an exception returns earlier and leaves the previous cached result in
                // place.
                lock (_cacheLock) { _cachedValidation = result; }
                if (valid)
                {
                    // The expiry is saved as null here, so this offline cache has no date limit;
                    // only RemoveStoredKey or a later save replaces it.
                    try { SaveAllowedFeatures(features, null); }
                    catch (Exception ex) { LogHelper.Warning($"[LICENÇA] Falha ao persistir features após validação: {ex.Message}"); }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Error("[LICENÇA] license-validate exceção (rede/servidor?)", ex);
                // An empty feature list here means no access. The earlier cached result is kept
                // for callers that fall back to it.
                return new ValidationResult { Valid = false, Message = ex.Message, AllowedFeatures = new List<string>() };
            }
        }

        /// <summary>
        /// Envia sinal de vida - functions/v1/license-heartbeat.
        /// Falha silenciosa (não bloqueia o app).
        /// </summary>
        public static async Task SendHeartbeatAsync(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
                return;

            var body = new { license_key = licenseKey.Trim(), hardware_id = GetHardwareId() };
            string json = JsonSerializer.Serialize(body);
            using var content = new StringContent(json, Encoding.UTF8, "application/json");

            try
            {
                using var client = CreateClient();
                // The response status is ignored. Only transport failures and timeouts reach the
                // catch, and they are swallowed.
                await client.PostAsync($"{HeartbeatBaseUrl}/license-heartbeat", content).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogHelper.Debug($"[LICENÇA] Heartbeat falhou (ignorado): {ex.Message}");
            }
        }

        /// <summary>
        /// Envia um evento de telemetria (event_type) para o license-heartbeat.
        /// Falha silenciosa - nao bloqueia o app.
        /// </summary>
        /// <param name="eventType">Tipo do evento (ex.: APP_OPEN).</param>
        /// <param name="moduleAccessed">Módulo acessado. Opcional.</param>
        public static async Task SendUsageEventAsync(string eventType, string? moduleAccessed = null)
        {
            // Usa a chave do heartbeat; se nao houver, a chave configurada.
            string? key = _heartbeatLicenseKey;
            // The running heartbeat's key is preferred. When no timer is active, the configured
            // key is used; with neither, no event is sent.
            if (string.IsNullOrWhiteSpace(key)) key = LicensingConfig.LicenseKey;
            if (string.IsNullOrWhiteSpace(key)) return;

            var body = new { license_key = key.Trim(), hardware_id = GetHardwareId(), event_type = eventType, module_accessed = moduleAccessed };
            string json = JsonSerializer.Serialize(body);
            using var content = new StringContent(json, Encoding.UTF8, "application/json");

            try
            {
                using var client = CreateClient();
                await client.PostAsync($"{HeartbeatBaseUrl}/license-heartbeat", content).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogHelper.Debug($"[LICENÇA] Telemetria '{eventType}' falhou (ignorado): {ex.Message}");
            }
        }

        /// <summary>
        /// Wrapper fire-and-forget para registrar telemetria sem travar a UI.
        /// </summary>
        public static void TrackUsage(string eventType, string? moduleAccessed = null)
        {
            // The task is discarded on purpose. Network failures are caught inside
            // SendUsageEventAsync, so nothing is awaited or rethrown here.
            _ = SendUsageEventAsync(eventType, moduleAccessed);
        }

        /// <summary>
        /// Inicia timer que envia heartbeat a cada 5 minutos.
        /// </summary>
        public static void StartHeartbeatTimer(string licenseKey)
        {
            // Calling this again replaces any running timer, so only one heartbeat loop exists at
            // a time.
            StopHeartbeatTimer();
            if (string.IsNullOrWhiteSpace(licenseKey))
                return;

            _heartbeatLicenseKey = licenseKey;
            // 5 * 60 * 1000 = 300000 ms. The first heartbeat is sent only after the first
            // interval, not at start.
            _heartbeatTimer = new System.Timers.Timer(5 * 60 * 1000); // 5 minutos
            _heartbeatTimer.AutoReset = true;
            // Elapsed runs on a thread-pool thread. The key is re-read on each tick, so
            // StopHeartbeatTimer clearing it suppresses a tick already in flight.
            // SendHeartbeatAsync catches its own errors, so this async handler does not throw.
            _heartbeatTimer.Elapsed += async (_, __) =>
            {
                if (!string.IsNullOrEmpty(_heartbeatLicenseKey))
                    await SendHeartbeatAsync(_heartbeatLicenseKey).ConfigureAwait(false);
            };
            _heartbeatTimer.Start();
        }

        public static void StopHeartbeatTimer()
        {
            // The null-conditional calls make stopping safe when no timer was ever started.
            _heartbeatTimer?.Stop();
            _heartbeatTimer?.Dispose();
            _heartbeatTimer = null;
            _heartbeatLicenseKey = null;
        }

        /// <summary>Última resposta da validação (online ou offline).</summary>
        public static ValidationResult? GetCachedValidation()
        {
            lock (_cacheLock)
                return _cachedValidation;
        }

        /// <summary>Define a validação em cache.</summary>
        public static void SetCachedValidation(ValidationResult? result)
        {
            lock (_cacheLock)
                _cachedValidation = result;
        }

        private static HttpClient CreateClient()
        {
            // A new client is made per call with a 15 s limit. A timeout surfaces as an exception
            // that each caller catches and reports as a failure.
            var client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
            client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json");
            // LicensingConfig.LicenseApiKey never returns null, so an unset key yields "" and no
            // X-API-Key header is added.
            string key = LicensingConfig.LicenseApiKey ?? ApiKey;
            if (!string.IsNullOrEmpty(key))
                client.DefaultRequestHeaders.TryAddWithoutValidation(ApiKeyHeader, key);
            return client;
        }

        public class ValidationResult
        {
            public bool Valid { get; set; }
            public string? Message { get; set; }
            public List<string> AllowedFeatures { get; set; } = new List<string>();
        }
    }
}
