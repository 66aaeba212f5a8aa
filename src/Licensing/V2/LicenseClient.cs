/*
 * Drives the V2 license lifecycle against an HTTP license service: activation, releasing the
 * machine, startup validation and online checks. Each of these posts JSON through PostAsync and
 * turns the reply into an ActivationResult or LicenseStatus. Signed tokens from the server pass
 * through ParseAndVerify (format, signature, hardware id) before LicenseTokenStore persists them,
 * and the verified payload becomes the LicenseInfo held in _current. SetCurrent writes _current
 * and _currentValid together under _gate, so Current and IsFeatureEnabled see a consistent pair.
 * Startup prefers the stored token and falls back to CheckAsync, which also pins a hardware id and
 * flags identity changes through StableHardwareId.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Gestao.Licensing;
using Gestao.Logging;

namespace Gestao.Licensing.V2
{
    /// <summary>
    /// Cliente de licenciamento V2: ativação por código + client token Ed25519 + grace (spec v2.2).
    /// </summary>
    public sealed class LicenseClient : ILicenseClient
    {
        private readonly ILicenseTokenVerifier _verifier;
        private readonly HttpClient _http;
        private LicenseInfo _current;
        /// <summary>
        /// Info can be kept but marked invalid. For example, revoked or expired tokens still expose
        /// their LicenseInfo through Current, while IsFeatureEnabled returns false.
        /// </summary>
        private bool _currentValid;
        /// <summary>
        /// Counts consecutive revalidations past the grace window that failed for lack of network.
        /// It lives on the instance, so it accumulates across calls on the same client. A verified
        /// server answer or an offline start inside grace resets it to zero.
        /// </summary>
        private int _consecutiveOfflineFailures;
        private readonly object _gate = new object();

        public LicenseClient(ILicenseTokenVerifier verifier = null, HttpClient httpClient = null)
        {
            _verifier = verifier ?? new Ed25519TokenVerifier();
            // A supplied HttpClient keeps its own timeout; only the client created here takes
            // LicenseV2Config.HttpTimeout.
            _http = httpClient ?? new HttpClient { Timeout = LicenseV2Config.HttpTimeout };
        }

        public LicenseInfo Current
        {
            // Returns the last info even when it was marked invalid. Use IsFeatureEnabled or the
            // returned status to know whether it may be used.
            get { lock (_gate) return _current; }
        }

        /// <summary>Verifica se uma feature está habilitada na licença ativa (servidor + flag geral).</summary>
        public bool IsFeatureEnabled(string featureName)
        {
            if (string.IsNullOrWhiteSpace(featureName)) return false;
            lock (_gate)
            {
                // Nothing is enabled while the license is absent or flagged invalid. Feature names
                // match case-insensitively.
                if (!_currentValid || _current == null) return false;
                return _current.Features.Any(f => string.Equals(f, featureName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>Ativa pela chave + código de ativação gerados no painel.</summary>
        public async Task<ActivationResult> ActivateAsync(string licenseKey, string activationCode, CancellationToken ct = default)
        {
            // Checks run cheapest first, so a missing configuration or empty input fails before
            // the hardware id is read or any request is sent.
            if (!LicenseV2Config.IsConfigured)
                return Fail("Licenciamento V2 não configurado (BaseUrl/chave pública ausentes).");
            if (string.IsNullOrWhiteSpace(licenseKey))
                return Fail("Informe a chave de licença.");
            if (string.IsNullOrWhiteSpace(activationCode))
                return Fail("Informe o código de ativação.");

            // The returned token must carry this same hardware id, because ParseAndVerify compares
            // the payload against it.
            string hwid = LicenseService.GetHardwareId();
            if (hwid == null) return Fail("Não foi possível identificar o hardware desta máquina.");

            var body = new
            {
                license_key = licenseKey.Trim(),
                hardware_id = hwid,
                activation_code = activationCode.Trim()
            };

            try
            {
                // Non-success HTTP replies come back as ok=false with the server's error text when
                // there is one. Timeouts and other exceptions fall through to the catch.
                var (ok, json, err) = await PostAsync("license-verify-activation", body, ct).ConfigureAwait(false);
                if (!ok) return Fail(err ?? "Falha na ativação.");

                string rawToken = ExtractToken(json);
                if (string.IsNullOrWhiteSpace(rawToken))
                    return Fail("Servidor não retornou token assinado (verifique o secret de assinatura no servidor).");
                if (!ParseAndVerify(rawToken, hwid, out var token, out var verifyErr))
                    return Fail(verifyErr ?? "Token de ativação inválido.");

                // The token is stored only after verification, so a bad reply here does not
                // overwrite a previously saved token.
                LicenseTokenStore.Save(token!.Raw);
                var info = ToInfo(token.Payload);
                SetCurrent(info, valid: true);
                LogHelper.Info($"[LICENÇA V2] Ativação concluída para {info.MaskedKey}.");
                return new ActivationResult { Success = true, Message = "Licença ativada.", Info = info };
            }
            catch (Exception ex)
            {
                // Any exception, including cancellation through ct, becomes a generic failure. No
                // state has changed at that point, because Save and SetCurrent run after the
                // awaited request.
                LogHelper.Error("[LICENÇA V2] Erro na ativação.", ex);
                return Fail("Erro de comunicação com o servidor de licença.");
            }
        }

        /// <summary>
        /// Libera a máquina atual do slot da licença (status → unregistered), para que a mesma chave
        /// possa ser ativada em outro computador. Útil em trocas de hardware / reinstalação limpa.
        /// </summary>
        public async Task<(bool ok, string message)> DeactivateCurrentMachineAsync(CancellationToken ct = default)
        {
            if (!LicenseV2Config.IsConfigured)
                return (false, "Licenciamento V2 não configurado.");

            string raw = LicenseTokenStore.Load();
            // Without a readable stored token there is no license key to send, so the method stops
            // before any request.
            if (string.IsNullOrWhiteSpace(raw) || !SignedLicenseToken.TryParse(raw, out var tok))
                return (false, "Nenhuma licença ativa nesta máquina para liberar.");

            string hwid = LicenseService.GetHardwareId();
            if (hwid == null) return (false, "Não foi possível identificar o hardware desta máquina.");

            try
            {
                var (ok, json, err) = await PostAsync("license-deactivate", new
                {
                    license_key = tok.Payload.LicenseKey,
                    hardware_id = hwid
                }, ct).ConfigureAwait(false);

                if (!ok)
                    return (false, err ?? "Falha ao liberar a máquina.");

                // The local token and in-memory state are cleared only after the server confirms,
                // so a failed request leaves the machine activated locally.
                LicenseTokenStore.Clear();
                SetCurrent(null, valid: false);
                // Example: a 20-character key logs its first 8 characters followed by ****; a
                // shorter key is logged whole before ****.
                LogHelper.Info($"[LICENÇA V2] Máquina liberada para {tok.Payload.LicenseKey?.Substring(0, Math.Min(8, tok.Payload.LicenseKey.Length))}****.");
                return (true, "Máquina liberada com sucesso. A licença já pode ser ativada em outro computador.");
            }
            catch (Exception ex)
            {
                LogHelper.Error("[LICENÇA V2] Erro ao liberar máquina.", ex);
                return (false, "Erro de comunicação com o servidor de licença.");
            }
        }

        /// <summary>Startup: usa token salvo quando válido; senão consulta servidor.</summary>
        public async Task<LicenseStatus> ValidateOnStartupAsync(CancellationToken ct = default)
        {
            if (!LicenseV2Config.IsConfigured)
            {
                SetCurrent(null, valid: false);
                return new LicenseStatus { State = LicenseState.NotConfigured, Message = "Licenciamento V2 não configurado." };
            }

            string saved = LicenseTokenStore.Load();
            // With no stored token, startup falls back to a full server check using the key from
            // LicensingConfig.
            if (string.IsNullOrWhiteSpace(saved))
                return await CheckAsync(LicensingConfig.LicenseKey, ct).ConfigureAwait(false);

            string hwid = LicenseService.GetHardwareId();
            if (hwid == null)
            {
                SetCurrent(null, valid: false);
                return new LicenseStatus { State = LicenseState.Invalid, Message = "Não foi possível identificar o hardware." };
            }

            // A token failing shape, signature or hardware match marks the state invalid, but the
            // file itself is left on disk.
            if (!ParseAndVerify(saved, hwid, out var token, out var parseErr) || token == null)
            {
                SetCurrent(null, valid: false);
                return new LicenseStatus { State = LicenseState.Invalid, Message = parseErr ?? "Token inválido." };
            }

            var p = token.Payload;
            var info = ToInfo(p);
            var now = DateTime.UtcNow;

            // Non-active and expired tokens are deleted locally, but their info is kept with
            // valid=false so callers can still show why.
            if (!string.Equals(p.Status, "active", StringComparison.OrdinalIgnoreCase))
            {
                LicenseTokenStore.Clear();
                SetCurrent(info, valid: false);
                return new LicenseStatus { State = LicenseState.Revoked, Message = $"Licença {p.Status}.", Info = info };
            }

            // A null ExpiresAtUtc means no expiry, so only the status and server checks can end
            // such a license.
            if (p.ExpiresAtUtc.HasValue && p.ExpiresAtUtc.Value < now)
            {
                LicenseTokenStore.Clear();
                SetCurrent(info, valid: false);
                return new LicenseStatus { State = LicenseState.Expired, Message = "Licença expirada.", Info = info };
            }

            // Inside the grace window the server is still asked first. Only a network failure
            // (BlockedNeedsOnline) is overridden to Valid from the token; any other answer,
            // including Pending or Invalid, is returned as is. Example: gexp one day ahead and no
            // connection gives Valid with the grace offline message.
            if (now < p.GraceExpiresAtUtc)
            {
                var online = await CheckAsync(p.LicenseKey, ct).ConfigureAwait(false);
                if (online.State == LicenseState.BlockedNeedsOnline)
                {
                    _consecutiveOfflineFailures = 0;
                    SetCurrent(info, valid: true);
                    return new LicenseStatus { State = LicenseState.Valid, Message = "Licença válida (grace offline).", Info = info };
                }
                return online;
            }

            // Past grace, a network failure is tolerated while the counter stays below
            // MaxOfflineRevalidationFailures. With the default 3, the first and second failures
            // return Valid and the third returns BlockedNeedsOnline.
            var revalidated = await CheckAsync(p.LicenseKey, ct).ConfigureAwait(false);
            if (revalidated.State == LicenseState.Valid)
                return revalidated;

            if (revalidated.State == LicenseState.BlockedNeedsOnline)
            {
                _consecutiveOfflineFailures++;
                LogHelper.Warning($"[LICENÇA V2] Falha de rede na revalidação ({_consecutiveOfflineFailures}/{LicenseV2Config.MaxOfflineRevalidationFailures}).");
                if (_consecutiveOfflineFailures < LicenseV2Config.MaxOfflineRevalidationFailures)
                {
                    SetCurrent(info, valid: true);
                    return new LicenseStatus { State = LicenseState.Valid, Message = "Licença válida (offline temporário).", Info = info };
                }
                SetCurrent(info, valid: false);
                return new LicenseStatus { State = LicenseState.BlockedNeedsOnline, Message = "Não foi possível confirmar a licença online. Conecte-se à internet.", Info = info };
            }

            // Pending, Invalid and similar server verdicts pass through unchanged.
            return revalidated;
        }

        /// <summary>Valida via servidor sem precisar do token (2 pontas).</summary>
        public async Task<LicenseStatus> CheckAsync(string? licenseKey, CancellationToken ct = default)
        {
            if (!LicenseV2Config.IsConfigured)
            {
                SetCurrent(null, valid: false);
                return new LicenseStatus { State = LicenseState.NotConfigured, Message = "Licenciamento V2 não configurado." };
            }

            // The first request uses StableHardwareId.Current(). The id may be replaced below, and
            // the final hwid is the one recorded or compared for identity tracking.
            string hwid = StableHardwareId.Current();
            var statusPrincipal = await CheckComHardwareIdAsync(licenseKey, hwid, ct).ConfigureAwait(false);

            // Until an id is pinned, the first decisive answer chooses it. Valid pins the id just
            // accepted. Pending pins the id computed from stable sources and, if it differs, asks
            // the server again with it, so later steps use that value.
            if (!StableHardwareId.IsPinned)
            {
                if (statusPrincipal.State == LicenseState.Valid)
                {
                    StableHardwareId.Pin(hwid, "algoritmo legado validado pelo servidor");
                }
                else if (statusPrincipal.State == LicenseState.Pending)
                {
                    string estavel = StableHardwareId.ComputeStable();
                    if (estavel != null)
                    {
                        StableHardwareId.Pin(estavel, "algoritmo legado não liberado; fixado ID de fontes estáveis");
                        // The comparison ignores case, so an id differing only in letter case is
                        // not rechecked.
                        if (!string.Equals(estavel, hwid, StringComparison.OrdinalIgnoreCase))
                        {
                            LogHelper.Info($"[LICENÇA V2] Revalidando com a identificação estável {StableHardwareId.Curto(estavel)}.");
                            statusPrincipal = await CheckComHardwareIdAsync(licenseKey, estavel, ct).ConfigureAwait(false);
                            hwid = estavel;
                        }
                    }
                }
            }

            // Detecta troca de identidade quando este terminal contradiz o HWID já validado antes.
            if (statusPrincipal.State == LicenseState.Valid)
            {
                StableHardwareId.RecordValidated(hwid);
                StableHardwareId.IdentityChangeDetected = false;
            }
            else if (statusPrincipal.State == LicenseState.Pending)
            {
                // Pending for an id different from the last validated one means the server sees
                // this machine as new. The status is marked IdentityChanged instead of a first
                // registration. With no earlier validated id, Pending keeps the plain registration
                // message.
                string validadoAntes = StableHardwareId.LastValidatedHardwareId;
                if (!string.IsNullOrEmpty(validadoAntes) &&
                    !string.Equals(validadoAntes, hwid, StringComparison.OrdinalIgnoreCase))
                {
                    statusPrincipal.IdentityChanged = true;
                    statusPrincipal.Message =
                        "A identificação deste computador mudou. A licença continua paga — " +
                        "contate o suporte para revincular o dispositivo.";
                    StableHardwareId.IdentityChangeDetected = true;
                    LogHelper.Warning(
                        $"[LICENÇA V2] Identificação alterada nesta máquina: já validada como " +
                        $"{StableHardwareId.Curto(validadoAntes!)}, agora apresentando " +
                        $"{StableHardwareId.Curto(hwid)}.");
                }
            }

            return statusPrincipal;
        }

        private async Task<LicenseStatus> CheckComHardwareIdAsync(string? licenseKey, string hwid, CancellationToken ct)
        {
            // Besides key and hardware id, the request reports the machine name, OS version and
            // assembly version; a null key is sent as an empty string.
            var body = new
            {
                license_key = (licenseKey ?? "").Trim(),
                hardware_id = hwid,
                machine_name = Environment.MachineName,
                os_version = Environment.OSVersion.VersionString,
                app_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? ""
            };

            try
            {
                var (ok, json, err) = await PostAsync("license-check", body, ct).ConfigureAwait(false);
                // The status is read whether or not ok is true. A body that is not JSON yields
                // null and ends in the Invalid branch below.
                string status = ExtractField(json, "status");

                if (string.Equals(status, "active", StringComparison.OrdinalIgnoreCase))
                {
                    // An active answer is reported Invalid unless its token verifies against the
                    // same hwid used in the request. Valid from this method therefore comes only
                    // with a stored, verified token.
                    string rawToken = ExtractToken(json);
                    if (string.IsNullOrEmpty(rawToken) ||
                        !ParseAndVerify(rawToken, hwid, out var token, out _) || token == null)
                    {
                        SetCurrent(null, valid: false);
                        return new LicenseStatus { State = LicenseState.Invalid, Message = "Token de licença inválido." };
                    }
                    LicenseTokenStore.Save(token.Raw);
                    _consecutiveOfflineFailures = 0;
                    var info = ToInfo(token.Payload);
                    SetCurrent(info, valid: true);
                    LogHelper.Info($"[LICENÇA V2] Dispositivo liberado ({info.MaskedKey}).");
                    return new LicenseStatus { State = LicenseState.Valid, Message = "Licença liberada.", Info = info };
                }

                if (string.Equals(status, "pending", StringComparison.OrdinalIgnoreCase))
                {
                    // Pending removes any saved token, so the next startup goes to the server
                    // instead of trusting the old one.
                    LicenseTokenStore.Clear();
                    SetCurrent(null, valid: false);
                    return new LicenseStatus { State = LicenseState.Pending, Message = "Dispositivo registrado. Aguardando liberação no painel." };
                }

                if (ok)
                {
                    // Limpa o token só em resposta bem-sucedida do servidor; erro de rede
                    // jamais apaga a licença local.
                    LicenseTokenStore.Clear();
                }

                SetCurrent(null, valid: false);
                // Message preference: the server's message field, then the error text from
                // PostAsync, then a fixed text.
                string msg = ExtractField(json, "message") ?? err ?? "Não foi possível verificar a licença.";
                return new LicenseStatus { State = LicenseState.Invalid, Message = msg };
            }
            catch (Exception ex)
            {
                // Exceptions, chiefly network failures and timeouts, map to BlockedNeedsOnline,
                // which ValidateOnStartupAsync treats as an offline condition rather than a
                // verdict. The saved token is kept.
                LogHelper.Error("[LICENÇA V2] Erro no license-check.", ex);
                SetCurrent(null, valid: false);
                return new LicenseStatus { State = LicenseState.BlockedNeedsOnline, Message = "Sem conexão para verificar a liberação." };
            }
        }

        /// <summary>
        /// Runs three checks in order and reports the first failure: token shape, signature through
        /// _verifier, then a case-insensitive hardware id match. On a signature or hardware
        /// failure, token is set even though false is returned.
        /// </summary>
        private bool ParseAndVerify(string raw, string expectedHwid, out SignedLicenseToken? token, out string? error)
        {
            error = null;
            if (!SignedLicenseToken.TryParse(raw, out token) || token == null)
            {
                error = "Formato de token inválido.";
                return false;
            }
            if (!_verifier.Verify(token))
            {
                error = "Assinatura do token inválida.";
                return false;
            }
            if (!string.Equals(token.Payload.HardwareId, expectedHwid, StringComparison.OrdinalIgnoreCase))
            {
                error = "Licença ativada em outra máquina.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Features are copied into a new array, so later changes to the payload list do not reach
        /// LicenseInfo; a null list becomes empty.
        /// </summary>
        private static LicenseInfo ToInfo(LicenseTokenPayload p) => new LicenseInfo
        {
            LicenseKey = p.LicenseKey,
            CustomerId = p.CustomerId,
            Features = p.Features?.ToArray() ?? Array.Empty<string>(),
            HardwareId = p.HardwareId,
            ExpiresAtUtc = p.ExpiresAtUtc,
            GraceUntilUtc = p.GraceExpiresAtUtc,
            IssuedAtUtc = p.IssuedAtUtc,
            Status = p.Status
        };

        /// <summary>
        /// Both fields change under one lock, so no reader sees new info paired with the old
        /// validity flag.
        /// </summary>
        private void SetCurrent(LicenseInfo? info, bool valid)
        {
            lock (_gate)
            {
                _current = info;
                _currentValid = valid;
            }
        }

        private static ActivationResult Fail(string message) => new ActivationResult { Success = false, Message = message };

        private async Task<(bool ok, string json, string? err)> PostAsync(string function, object body, CancellationToken ct)
        {
            // Example: a BaseUrl ending in / and the function license-check give
            // BaseUrl/license-check with a single slash.
            string url = LicenseV2Config.BaseUrl.TrimEnd('/') + "/" + function;
            string json = JsonSerializer.Serialize(body);

            using var content = new StringContent(json, Encoding.UTF8, "application/json");
            using var req = new HttpRequestMessage(HttpMethod.Post, url) { Content = content };
            // The API key header is added only when a key is configured.
            if (!string.IsNullOrWhiteSpace(LicenseV2Config.ApiKey))
                req.Headers.TryAddWithoutValidation(LicenseV2Config.ApiKeyHeaderName, LicenseV2Config.ApiKey);

            using var resp = await _http.SendAsync(req, ct).ConfigureAwait(false);
            // The body is read for every status code, so error replies can supply a message.
            // Network errors and cancellation propagate as exceptions to the callers' catch
            // blocks.
            string body2 = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!resp.IsSuccessStatusCode)
                return (false, body2, ExtractError(body2) ?? $"HTTP {(int)resp.StatusCode}");
            return (true, body2, null);
        }

        /// <summary>
        /// Returns only string-valued top-level properties. A missing field, another JSON type or
        /// an unparsable or null body gives null; JsonDocument.Parse throws on null, and the catch
        /// absorbs it.
        /// </summary>
        private static string? ExtractField(string? json, string field)
        {
            try
            {
                using var doc = JsonDocument.Parse(json);
                if (doc.RootElement.TryGetProperty(field, out var v) && v.ValueKind == JsonValueKind.String)
                    return v.GetString();
            }
            catch (Exception ex)
            {
                LogHelper.Debug($"[LICENÇA V2] Resposta não-JSON ao extrair '{field}': {ex.Message}");
            }
            return null;
        }

        private static string? ExtractToken(string? json)
        {
            try
            {
                using var doc = JsonDocument.Parse(json);
                if (doc.RootElement.TryGetProperty("token", out var t) && t.ValueKind == JsonValueKind.String)
                    return t.GetString();
            }
            catch (Exception ex)
            {
                LogHelper.Debug($"[LICENÇA V2] Resposta não-JSON ao extrair token: {ex.Message}");
            }
            return null;
        }

        /// <summary>
        /// Accepts two error shapes: an object carrying a message property, or a plain string.
        /// </summary>
        private static string? ExtractError(string? json)
        {
            try
            {
                using var doc = JsonDocument.Parse(json);
                if (doc.RootElement.TryGetProperty("error", out var e))
                {
                    if (e.ValueKind == JsonValueKind.Object && e.TryGetProperty("message", out var m))
                        return m.GetString();
                    if (e.ValueKind == JsonValueKind.String) return e.GetString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Debug($"[LICENÇA V2] Resposta não-JSON ao extrair erro: {ex.Message}");
            }
            return null;
        }
    }
}
