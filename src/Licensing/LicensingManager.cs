/*
 * Answers the application's licensing questions: whether the license is valid, which features it
 * grants, and how a new key is activated. Each query checks its sources in a fixed order: the
 * verified V2 state first, then the stored key, then the cached validation (reloaded through
 * LoadAllowedFeatures when empty), and only then a server call. Server calls are LicenseService
 * async methods that run on the thread pool while the caller blocks on the result. Feature names
 * from the server are mapped to internal names through FeatureToApiNames. LicensingManagerHelpers
 * adds masking, hashing, input checks and a process-wide in-memory feature-state map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Gestao.Licensing.V2;

namespace Gestao.Licensing
{
    /// <summary>
    /// Licenciamento: REST API usando LicenseService.
    /// </summary>
    internal static class LicensingManager
    {
        /// <summary>
        /// No exception escapes. On failure statusText holds "NoLicense", the cached or server
        /// message ("Invalid" when that message is null), or the exception message.
        /// </summary>
        public static bool IsValid(out string statusText)
        {
            statusText = "Unknown";
            try
            {
                // Licenca V2 ja verificada: confia diretamente.
                if (LicenseV2State.Verified) { statusText = "Valid"; return true; }

                // Without a stored key nothing else is consulted, even if cached validation data
                // is still present.
                var key = LicenseService.LoadStoredKey();
                if (string.IsNullOrWhiteSpace(key))
                {
                    statusText = "NoLicense";
                    return false;
                }
                var cached = LicenseService.GetCachedValidation();
                // Cache vazio: tenta restaurar do disco antes de validar no servidor.
                if (cached == null && LicenseService.LoadAllowedFeatures())
                    cached = LicenseService.GetCachedValidation();
                // A cached result, valid or not, is final, so no network call is made while the
                // cache is populated.
                if (cached != null)
                {
                    statusText = cached.Valid ? "Valid" : (cached.Message ?? "Invalid");
                    return cached.Valid;
                }
                // Task.Run keeps the async method's continuations off the caller's synchronization
                // context, so blocking on GetResult from the UI thread cannot wait on itself.
                // GetResult rethrows the original exception, which the catch below turns into the
                // status text.
                var result = Task.Run(() => LicenseService.ValidateLicenseAsync(key)).GetAwaiter().GetResult();
                statusText = result.Valid ? "Valid" : (result.Message ?? "Invalid");
                return result.Valid;
            }
            catch (Exception ex)
            {
                statusText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds a short, non-reversible identifier of the stored key. It returns "" with
        /// "NoLicense" when no key is stored, and "" with "Unknown" on any error.
        /// </summary>
        public static string GetLicenseFingerprint(out string statusText)
        {
            statusText = "Unknown";
            try
            {
                var key = LicenseService.LoadStoredKey();
                if (string.IsNullOrWhiteSpace(key))
                {
                    statusText = "NoLicense";
                    return "";
                }
                using (var sha = SHA256.Create())
                {
                    var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                    statusText = "Valid";
                    // SHA-256 gives 32 bytes, which BitConverter writes as 95 characters such as
                    // "AB-CD-...". Removing the dashes leaves 64 hex digits. Math.Min(16, 64) is
                    // 16, so the result is the first 16 lowercase hex digits.
                    return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant().Substring(0, Math.Min(16, 64));
                }
            }
            catch { return ""; }
        }

        /// <summary>
        /// The machine code shown to users is the hardware id from LicenseService.
        /// </summary>
        public static string GetMachineCodeString() => LicenseService.GetHardwareId();

        /// <summary>
        /// GetLicenseInfo fills only Status, MachineCode, Fingerprint, FilePath, ActivationDateUtc
        /// and LicenseServiceUrl. The day, runtime, execution and installation counters stay null
        /// here.
        /// </summary>
        internal sealed class LicenseInfo
        {
            public string Status { get; set; }
            public string MachineCode { get; set; }
            public string Fingerprint { get; set; }
            public string FilePath { get; set; }
            public DateTime? ActivationDateUtc { get; set; }
            public DateTime? ExpirationDateUtc { get; set; }
            public string LicenseServiceUrl { get; set; }
            public int? MaxDays { get; set; }
            public int? DaysUsed { get; set; }
            public int? DaysRemaining { get; set; }
            public int? MaxRuntimeMinutes { get; set; }
            public int? RuntimeUsedMinutes { get; set; }
            public int? MaxExecutions { get; set; }
            public int? ExecutionsUsed { get; set; }
            public int? MaxInstallations { get; set; }
            public int? InstallationsUsed { get; set; }
        }

        /// <summary>
        /// Status first takes the fingerprint status, which is "Valid" whenever a key is stored. It
        /// is replaced by IsValid's text only when IsValid returns true.
        /// </summary>
        public static LicenseInfo GetLicenseInfo()
        {
            var info = new LicenseInfo();
            try
            {
                info.MachineCode = LicenseService.GetHardwareId();
                info.FilePath = LicenseService.LicenseKeyFilePath;
                info.LicenseServiceUrl = "https://license-service.example/functions/v1";
                // The activation date is the key file's creation time on disk, not a date from the
                // server, and it stays null when the file is absent.
                if (System.IO.File.Exists(info.FilePath))
                    info.ActivationDateUtc = System.IO.File.GetCreationTimeUtc(info.FilePath);
                info.Fingerprint = GetLicenseFingerprint(out var fingerprintStatus);
                info.Status = fingerprintStatus;
                if (IsValid(out var statusText))
                    info.Status = statusText;
            }
            catch { }
            // On an exception the fields set so far are returned, and the rest remain null.
            return info;
        }

        /// <summary>
        /// Activates and stores license using REST API. Returns true if valid and activated.
        /// </summary>
        public static bool SaveLicenseCode(string licenseKey, out string error)
        {
            // The steps run in a required order: activate on the server, persist the key,
            // validate, and start the heartbeat. A failure at any step returns false with a
            // user-facing message in error.
            error = "";
            try
            {
                // A null key is treated as empty, and the trimmed key is used for every later
                // call.
                var key = (licenseKey ?? "").Trim();
                if (string.IsNullOrWhiteSpace(key))
                {
                    error = "Chave de licença não informada.";
                    return false;
                }
                var activation = Task.Run(() => LicenseService.ActivateLicenseAsync(key)).GetAwaiter().GetResult();
                if (!activation.Success)
                {
                    error = activation.Message ?? "Falha na ativação.";
                    return false;
                }
                // The key is written only after activation succeeds. A later validation failure
                // still leaves it stored.
                LicenseService.SaveStoredKey(key);
                var validation = Task.Run(() => LicenseService.ValidateLicenseAsync(key)).GetAwaiter().GetResult();
                if (!validation.Valid)
                {
                    error = "Licença ativada mas validação falhou: " + (validation.Message ?? "Inválida");
                    return false;
                }
                // The heartbeat starts only once validation confirms the key.
                LicenseService.StartHeartbeatTimer(key);
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Obtém a lista de features atualmente ativas (permitidas pela licença no servidor).
        /// </summary>
        public static List<string> GetCurrentlyActiveFeatures()
        {
            // Returns internal feature names without duplicates, in the order they first appear.
            // The list is empty when there is no key, when the cache is missing or invalid, or on
            // an error, which is logged.
            var activeFeatures = new List<string>();
            try
            {
                // Licenca V2 verificada: usa as features do estado V2, normalizadas para o nome interno.
                if (LicenseV2State.Verified)
                {
                    foreach (var apiName in LicenseV2State.Features)
                    {
                        var internalName = ResolveFeatureName(apiName);
                        // Contains compares case-sensitively. Mapped names always come back as the
                        // canonical dictionary key, but unmapped names pass through as sent, so
                        // "abc" and "ABC" would both be kept.
                        if (!string.IsNullOrEmpty(internalName) && !activeFeatures.Contains(internalName))
                            activeFeatures.Add(internalName);
                    }
                    return activeFeatures;
                }

                var key = LicenseService.LoadStoredKey();
                if (string.IsNullOrWhiteSpace(key))
                    return activeFeatures;

                var cached = LicenseService.GetCachedValidation();
                // Unlike IsValid, this never calls the server. If the reload leaves the cache
                // empty, the list stays empty.
                if (cached == null) LicenseService.LoadAllowedFeatures();
                cached = LicenseService.GetCachedValidation();
                // Comparing with "== true" treats a null cache the same as an invalid one.
                if (cached?.Valid == true && cached.AllowedFeatures != null)
                {
                    foreach (var apiName in cached.AllowedFeatures)
                    {
                        var internalName = ResolveFeatureName(apiName);
                        if (!string.IsNullOrEmpty(internalName) && !activeFeatures.Contains(internalName))
                            activeFeatures.Add(internalName);
                    }
                }
            }
            catch (Exception ex)
            {
                LicensingLogger.Error("Erro ao obter features ativas", ex, "GET_ACTIVE_FEATURES");
            }

            return activeFeatures;
        }

        /// <summary>
        /// Maps each internal feature name to every spelling the server may send, including the
        /// internal name itself. Key lookups ignore case. For example, "modulo_app_nr12" and
        /// "app_nr12" both resolve to "Feature8".
        /// </summary>
        private static readonly Dictionary<string, string[]> FeatureToApiNames = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Feature1", new[] { "Feature1", "inicial" } },
            { "Feature2", new[] { "Feature2", "grd" } },
            { "Feature3", new[] { "Feature3", "pmoc" } },
            { "Feature8", new[] { "Feature8", "app_nr12", "modulo_app_nr12" } },
            { "Feature9", new[] { "Feature9", "app_nr13", "modulo_app_nr13" } },
            { "Feature11", new[] { "Feature11", "ends" } },
            { "Feature12", new[] { "Feature12", "distancia_nr12", "distancia_seg", "distancias" } },
            { "Feature13", new[] { "Feature13", "iso13855" } },
        };

        /// <summary>
        /// Scans every entry, and the first one with a matching alias (trimmed, case-insensitive)
        /// wins. Unknown names are returned trimmed, and blank names return null, which callers
        /// skip.
        /// </summary>
        private static string ResolveFeatureName(string apiName)
        {
            if (string.IsNullOrWhiteSpace(apiName)) return null;
            foreach (var kv in FeatureToApiNames)
            {
                if (kv.Value.Any(s => string.Equals(s, apiName.Trim(), StringComparison.OrdinalIgnoreCase)))
                    return kv.Key;
            }
            return apiName.Trim();
        }

        /// <summary>
        /// Verifica se uma feature está presente na licença atual (permitida pelo servidor).
        /// </summary>
        public static bool IsFeaturePresentInLicense(string featureName)
        {
            // featureName is looked up as an internal name. For example, "feature12" finds the
            // Feature12 entry, so an allowed "distancias" returns true. Names not in the table
            // must match an allowed feature directly, ignoring case.
            if (string.IsNullOrWhiteSpace(featureName)) return false;
            // Licenca V2 verificada e a fonte de verdade.
            if (LicenseV2State.Verified) return LicenseV2State.HasFeature(featureName);
            var key = LicenseService.LoadStoredKey();
            if (string.IsNullOrWhiteSpace(key)) return false;
            var cached = LicenseService.GetCachedValidation();
            if (cached == null) LicenseService.LoadAllowedFeatures();
            cached = LicenseService.GetCachedValidation();
            // Without a valid cached result the feature counts as absent, and no server check is
            // attempted.
            if (cached?.Valid != true || cached.AllowedFeatures == null)
            {
                return false;
            }

            if (FeatureToApiNames.TryGetValue(featureName, out var possibleNames))
            {
                // The server names are compared untrimmed here, unlike in ResolveFeatureName.
                return cached.AllowedFeatures.Any(a => possibleNames.Any(p => string.Equals(p, a, StringComparison.OrdinalIgnoreCase)));
            }
            return cached.AllowedFeatures.Any(a => string.Equals(a, featureName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A stored key that fails IsValid is reported as "NoLicense", the same as having no key.
        /// </summary>
        public static string GetLicenseStatusInfo()
        {
            try
            {
                var features = GetCurrentlyActiveFeatures();
                string status;
                if (!string.IsNullOrWhiteSpace(LicenseService.LoadStoredKey()) && IsValid(out var statusText))
                    status = statusText;
                else
                    status = "NoLicense";

                // The "last check" time is the time of this call, not of the last server
                // validation.
                return $"\n📊 STATUS DA LICENÇA (REST):\n\n🔑 Status: {status}\n📋 Features Ativas: {string.Join(", ", features)}\n📁 Arquivo: {LicenseService.LicenseKeyFilePath}\n📅 Última Verificação: {DateTime.Now:dd/MM/yyyy HH:mm:ss}\n";
            }
            catch (Exception ex)
            {
                return "Erro ao obter status: " + ex.Message;
            }
        }

        /// <summary>
        /// Returns true if a key loads or if any of the three license files exists, even when that
        /// file yields no key. Errors yield false.
        /// </summary>
        public static bool HasStoredLicenseData()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(LicenseService.LoadStoredKey()))
                    return true;
                if (System.IO.File.Exists(LicenseService.LicenseKeyFilePath))
                    return true;
                if (System.IO.File.Exists(LicenseService.LicenseFeaturesFilePath))
                    return true;
                if (System.IO.File.Exists(LicensingConfig.LicenseFilePath))
                    return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Removes the key through LicenseService and then the legacy license file. Errors are
        /// logged, not thrown, and the success entry is logged only when both steps finish.
        /// </summary>
        public static void RemoveStoredLicense()
        {
            LicensingLogger.Deactivation("Iniciando remoção da licença armazenada", "REMOVE_STORED");
            try
            {
                LicenseService.RemoveStoredKey();
                var legacyPath = LicensingConfig.LicenseFilePath;
                if (System.IO.File.Exists(legacyPath))
                {
                    System.IO.File.Delete(legacyPath);
                    LicensingLogger.FileOperation("DELETE_FILE", legacyPath, true, "Arquivo de licença antigo removido");
                }
                LicensingLogger.Deactivation("Licença armazenada removida com sucesso", "REMOVE_STORED");
            }
            catch (Exception ex)
            {
                LicensingLogger.Error("Erro ao remover licença armazenada", ex, "REMOVE_STORED_ERROR");
            }
        }

        public static string GetFeatureActivationExplanation()
        {
            return "Sistema de licença REST: as features são definidas pelo servidor (allowed_features). Use a tela de ativação para inserir uma chave que inclua os módulos desejados.";
        }

        /// <summary>
        /// Always calls the server with the given key, bypassing the stored key and the cache. The
        /// features are listed with their raw server names, not mapped to internal names.
        /// </summary>
        public static string DebugFeatureDetection(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey)) return "Chave não informada.";
            try
            {
                var result = Task.Run(() => LicenseService.ValidateLicenseAsync(licenseKey.Trim())).GetAwaiter().GetResult();
                var features = result.AllowedFeatures != null ? string.Join(", ", result.AllowedFeatures) : "nenhuma";
                return $"Valid: {result.Valid}\nMessage: {result.Message}\nAllowedFeatures: {features}";
            }
            catch (Exception ex)
            {
                return "Erro: " + ex.Message;
            }
        }

        /// <summary>
        /// Same output as DebugFeatureDetection.
        /// </summary>
        public static string AnalyzeLicenseCode(string licenseKey) => DebugFeatureDetection(licenseKey);

        /// <summary>
        /// Ativa uma feature: valida a chave no servidor e, se permitida, ativa o serviço de licença com ela.
        /// featureName é ignorado na API atual; a chave determina as features.
        /// </summary>
        public static bool ActivateFeature(string featureName, string licenseCode, out string error)
        {
            error = "";
            return SaveLicenseCode(licenseCode, out error);
        }
    }

    internal static class LicensingManagerHelpers
    {
        public static readonly object SaveLicenseLock = new object();
        /// <summary>
        /// A thread-safe, process-wide map of feature flags, kept apart from the license data. Its
        /// keys use the default comparer, so they are case-sensitive.
        /// </summary>
        public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, bool> FeatureStates = new();

        /// <summary>
        /// Keeps the first visibleChars characters and stars the rest, with at most 20 stars. For
        /// example, "ABCDEFGH" becomes "ABCD****". Input no longer than visibleChars is fully
        /// starred, and null or empty input gives "[EMPTY]".
        /// </summary>
        public static string MaskSensitiveData(string data, int visibleChars = 4)
        {
            if (string.IsNullOrEmpty(data)) return "[EMPTY]";
            if (data.Length <= visibleChars) return new string('*', data.Length);
            var maskCount = Math.Min(20, data.Length - visibleChars);
            return data.Substring(0, visibleChars) + new string('*', maskCount);
        }

        /// <summary>
        /// Returns the first 8 of the 44 Base64 characters of a SHA-256 hash, so equal inputs can
        /// be matched in logs without writing them out.
        /// </summary>
        public static string HashSensitiveData(string data)
        {
            if (string.IsNullOrEmpty(data)) return "[EMPTY]";
            try
            {
                using var sha = SHA256.Create();
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(data));
                var hashString = Convert.ToBase64String(hash);
                return hashString.Substring(0, Math.Min(8, hashString.Length));
            }
            catch (Exception ex)
            {
                LicensingLogger.Error("Erro ao criar hash: " + ex.Message, ex, "HASH_ERROR");
                return "[HASH_ERROR]";
            }
        }

        /// <summary>
        /// Runs three checks in order: not blank, at least 50 characters, and valid Base64. Each
        /// failure logs a CRITICAL_SECURITY error and then throws InvalidOperationException. The
        /// length check applies to the encoded text, before decoding.
        /// </summary>
        public static void ValidateValidationKey(string validationKey)
        {
            if (string.IsNullOrWhiteSpace(validationKey))
            {
                LicensingLogger.Error("VALIDATION KEY AUSENTE - Sistema de licenciamento comprometido!", null, "CRITICAL_SECURITY");
                throw new InvalidOperationException("VALIDATION KEY AUSENTE - Sistema de licenciamento comprometido!");
            }
            if (validationKey.Length < 50)
            {
                LicensingLogger.Error("VALIDATION KEY muito curta - Possível configuração incorreta!", null, "CRITICAL_SECURITY");
                throw new InvalidOperationException("VALIDATION KEY muito curta - Possível configuração incorreta!");
            }
            try
            {
                Convert.FromBase64String(validationKey);
            }
            catch
            {
                LicensingLogger.Error("VALIDATION KEY em formato inválido!", null, "CRITICAL_SECURITY");
                throw new InvalidOperationException("VALIDATION KEY em formato inválido!");
            }
        }

        public static void SetFeatureState(string featureName, bool isEnabled)
        {
            if (string.IsNullOrWhiteSpace(featureName)) return;
            // The last call wins, and every call is logged, even when the value does not change.
            FeatureStates.AddOrUpdate(featureName, isEnabled, (key, oldValue) => isEnabled);
            LicensingLogger.Info($"Feature '{featureName}' {(isEnabled ? "habilitada" : "desabilitada")}", "FEATURE_STATE");
        }

        public static bool GetFeatureState(string featureName)
        {
            if (string.IsNullOrWhiteSpace(featureName)) return false;
            // Unknown or blank names read as disabled.
            return FeatureStates.TryGetValue(featureName, out bool state) && state;
        }

        /// <summary>
        /// Wraps InputValidator. On success error is null rather than empty, and each failure is
        /// also logged.
        /// </summary>
        public static bool ValidateLicenseInput(string licenseCode, out string error)
        {
            var (isValid, validationError) = InputValidator.ValidateLicenseCode(licenseCode);
            if (!isValid)
            {
                error = validationError;
                LicensingLogger.Error("Validação de input falhou: " + error, null, "VALIDATION_ERROR");
                return false;
            }
            error = null;
            return true;
        }

        /// <summary>
        /// Same contract as ValidateLicenseInput, applied to feature names.
        /// </summary>
        public static bool ValidateFeatureInput(string featureName, out string error)
        {
            var (isValid, validationError) = InputValidator.ValidateFeatureName(featureName);
            if (!isValid)
            {
                error = validationError;
                LicensingLogger.Error("Validação de feature falhou: " + error, null, "VALIDATION_ERROR");
                return false;
            }
            error = null;
            return true;
        }
    }
}
