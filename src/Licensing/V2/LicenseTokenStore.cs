/*
 * Persists the raw license token as a file under the user's application data folder, encrypted
 * with Windows DPAPI for the current user, so only the same Windows account can read it back. Load
 * turns every failure into null and Clear ignores delete errors, so callers see either a token or
 * nothing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Gestao.Licensing.V2
{
    /// <summary>Cache local do token de 1 ponta (spec v2.2 §4).</summary>
    public static class LicenseTokenStore
    {
        public static string StorageDirectory =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gestao");

        public static string TokenFilePath => Path.Combine(StorageDirectory, "license_v2.token");

        public static void Save(string rawToken)
        {
            // Blank tokens are ignored rather than written, so Save does not erase an existing
            // file.
            if (string.IsNullOrWhiteSpace(rawToken)) return;
            Directory.CreateDirectory(StorageDirectory);
            // The token is trimmed before encryption, and no extra entropy is passed, so the
            // current-user scope alone protects it.
            var protectedData = ProtectedData.Protect(Encoding.UTF8.GetBytes(rawToken.Trim()), null, DataProtectionScope.CurrentUser);
            File.WriteAllBytes(TokenFilePath, protectedData);
        }

        public static string? Load()
        {
            try
            {
                if (!File.Exists(TokenFilePath)) return null;
                var bytes = File.ReadAllBytes(TokenFilePath);
                if (bytes == null || bytes.Length == 0) return null;
                var unprotected = ProtectedData.Unprotect(bytes, null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(unprotected).Trim();
            }
            catch (Exception ex)
            {
                // A file copied from another account or machine fails to decrypt and is treated as
                // no token, which forces a server check.
                Gestao.Logging.LogHelper.Warning("[LICENÇA V2] Token local ilegível (DPAPI?) - será exigida reativação: " + ex.Message);
                return null;
            }
        }

        public static void Clear()
        {
            try
            {
                if (File.Exists(TokenFilePath)) File.Delete(TokenFilePath);
            }
            catch (Exception ex)
            {
                Gestao.Logging.LogHelper.Debug("[LICENÇA V2] Falha ao limpar token local (ignorado): " + ex.Message);
            }
        }
    }
}
