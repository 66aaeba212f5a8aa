/*
 * Keeps a process-wide copy of the license features and a verified flag behind one lock, so
 * service code can test features without holding a LicenseClient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Gestao.Licensing;

namespace Gestao.Licensing.V2
{
    /// <summary>Cache estático global do estado de licença para acesso rápido nos métodos de serviço.</summary>
    public static class LicenseV2State
    {
        private static readonly object _gate = new object();
        private static List<string> _features = new List<string>();
        private static bool _verified = false;

        public static void Set(IEnumerable<string>? features, bool verified)
        {
            lock (_gate)
            {
                // The sequence is copied, so later changes by the caller do not affect the cache.
                _features = features != null ? features.ToList() : new List<string>();
                _verified = verified;
            }
        }

        public static bool Verified
        {
            get { lock (_gate) return _verified; }
        }

        public static bool HasFeature(string feature)
        {
            if (string.IsNullOrWhiteSpace(feature)) return false;
            // Returns false until the cache is marked verified, whatever features are stored.
            lock (_gate) return _verified && _features.Any(f => string.Equals(f, feature, StringComparison.OrdinalIgnoreCase));
        }

        public static IReadOnlyList<string> Features
        {
            get { lock (_gate) return _features.ToArray(); }
        }

        /// <summary>
        /// Runs a fresh server check with a new LicenseClient and updates the cache only when the
        /// result allows use. Failed, pending or offline results and any exception leave the
        /// previous features and flag untouched, so this method never clears the verified flag.
        /// </summary>
        public static async Task RefreshAsync(string? licenseKey)
        {
            try
            {
                var client = new LicenseClient();
                var status = await client.CheckAsync(licenseKey).ConfigureAwait(false);
                if (status != null && status.CanUseApp && client.Current != null)
                {
                    Set(client.Current.Features, true);
                }
            }
            catch
            {
                // Mantém o estado atual se falhar
            }
        }
    }
}
