/*
 * Holds the V2 licensing settings and the data types passed between the server, the signed token
 * and callers. LicenseTokenPayload maps the short JSON names of the token payload and converts its
 * Unix-second timestamps to UTC DateTime. LicenseInfo is the caller-facing copy built from that
 * payload, while LicenseStatus and ActivationResult carry each operation's outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Gestao.Licensing;

namespace Gestao.Licensing.V2
{
    public static class LicenseV2Config
    {
        public static bool Enabled { get; set; } = true;
        public static string BaseUrl { get; set; } = "https://license-server.example/functions/v1";
        public static string PublicKeyBase64 { get; set; } = "txH29t+F2EYvYSGr7laPNZdX5XDYkmgW1O4yVuGB4gI=";
        public static string ApiKeyHeaderName { get; set; } = "X-API-Key";
        public static string ApiKey { get; set; } = "";
        /// <summary>
        /// Limits consecutive failed online revalidations past the grace window. With 3, two
        /// failures are still accepted and the third blocks startup.
        /// </summary>
        public static int MaxOfflineRevalidationFailures { get; set; } = 3;
        public static TimeSpan HttpTimeout { get; set; } = TimeSpan.FromSeconds(15);
        /// <summary>Interval of the silent revocation heartbeat (5 minutes).</summary>
        public static double HeartbeatIntervalMs { get; set; } = TimeSpan.FromMinutes(5).TotalMilliseconds;

        public static bool IsConfigured
        {
            get
            {
                // Configured means a non-blank https base URL without the text CHANGE-ME, plus a
                // non-blank public key. The API key is optional.
                return !string.IsNullOrWhiteSpace(BaseUrl)
                    && !BaseUrl.Contains("CHANGE-ME", StringComparison.OrdinalIgnoreCase)
                    && BaseUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                    && !string.IsNullOrWhiteSpace(PublicKeyBase64);
            }
        }
    }

    public sealed class ActivationResult
    {
        public bool Success { get; set; }
        public string Message { get; set; } = "";
        public LicenseInfo? Info { get; set; }
    }

    public sealed class LicenseStatus
    {
        public LicenseState State { get; set; }
        public string Message { get; set; } = "";
        public LicenseInfo? Info { get; set; }
        /// <summary>
        /// Set when a Pending answer arrives for a hardware id different from the last validated
        /// one.
        /// </summary>
        public bool IdentityChanged { get; set; }
        /// <summary>
        /// Only Valid allows use; every other state denies it.
        /// </summary>
        public bool CanUseApp => State == LicenseState.Valid;
    }

    public sealed class LicenseInfo
    {
        public string LicenseKey { get; set; } = "";
        public string CustomerId { get; set; } = "";
        public IReadOnlyList<string> Features { get; set; } = Array.Empty<string>();
        public string HardwareId { get; set; } = "";
        public string Status { get; set; } = "";
        public DateTime? ExpiresAtUtc { get; set; }
        public DateTime GraceUntilUtc { get; set; }
        public DateTime IssuedAtUtc { get; set; }

        public string MaskedKey
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LicenseKey)) return "UNKNOWN";
                // Keys up to 8 characters show at most their first 4, e.g. ABCDEF gives ABCD****.
                // Longer keys show their first 8.
                if (LicenseKey.Length <= 8) return LicenseKey.Substring(0, Math.Min(4, LicenseKey.Length)) + "****";
                return LicenseKey.Substring(0, 8) + "****";
            }
        }
    }

    public sealed class LicenseTokenPayload
    {
        [JsonPropertyName("lk")] public string LicenseKey { get; set; } = "";
        [JsonPropertyName("cust")] public string CustomerId { get; set; } = "";
        [JsonPropertyName("feat")] public List<string> Features { get; set; } = new List<string>();
        [JsonPropertyName("hwid")] public string HardwareId { get; set; } = "";
        [JsonPropertyName("status")] public string Status { get; set; } = "";
        /// <summary>
        /// exp is optional, and its absence means no expiry. gexp and iat default to 0 when absent,
        /// which converts to the Unix epoch.
        /// </summary>
        [JsonPropertyName("exp")] public long? ExpiresAt { get; set; }
        [JsonPropertyName("gexp")] public long GraceExpiresAt { get; set; }
        [JsonPropertyName("iat")] public long IssuedAt { get; set; }

        public DateTime? ExpiresAtUtc => ExpiresAt.HasValue
            ? DateTimeOffset.FromUnixTimeSeconds(ExpiresAt.Value).UtcDateTime : (DateTime?)null;

        public DateTime GraceExpiresAtUtc => DateTimeOffset.FromUnixTimeSeconds(GraceExpiresAt).UtcDateTime;
        public DateTime IssuedAtUtc => DateTimeOffset.FromUnixTimeSeconds(IssuedAt).UtcDateTime;
    }

    internal sealed class ServerTokenResponse
    {
        [JsonPropertyName("token")] public string Token { get; set; } = "";
        [JsonPropertyName("grace_until")] public string GraceUntil { get; set; } = "";
    }
}
