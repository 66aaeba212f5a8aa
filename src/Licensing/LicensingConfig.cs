using System;
using System.IO;

namespace Gestao.Licensing
{
    /// <summary>
    /// Configuração de licenciamento: API key, chave de licença e caminhos dos arquivos de licença.
    /// </summary>
    internal static class LicensingConfig
    {
        /// <summary>
        /// Both fields stay null until set; the properties map null to "".
        /// </summary>
        private static string? _licenseApiKey;
        private static string? _licenseKey;

        /// <summary>URL base das Edge Functions de licenciamento.</summary>
        public const string LicenseApiBaseUrl = "https://licensing-v2.example/functions/v1";

        /// <summary>
        /// This never returns null; an unset key reads as "".
        /// </summary>
        public static string LicenseApiKey { get => _licenseApiKey ?? ""; set => _licenseApiKey = value; }

        /// <summary>Chave de licença em uso.</summary>
        public static string LicenseKey { get => _licenseKey ?? ""; set => _licenseKey = value; }

        /// <summary>
        /// Pasta da licença dentro de ProgramData (visível e gravável por qualquer conta de usuário no mesmo PC).
        /// Padrão: C:\ProgramData\RenteTec\EngGestao
        /// </summary>
        public static string LicenseDirectory => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "RenteTec", "EngGestao");

        /// <summary>
        /// Arquivo de licença padrão dentro de <see cref="LicenseDirectory"/>.
        /// </summary>
        public static string LicenseFilePath => Path.Combine(LicenseDirectory, "license.lic");

        /// <summary>
        /// Caminho do arquivo .lic exclusivo de um módulo/licença (feature_key específica).
        /// <paramref name="featureKey"/> vazio ou nulo cai no nome "default".
        /// </summary>
        public static string GetFeatureLicenseFilePath(string featureKey)
        {
            // A blank key maps to "default", giving license_default.lic; "fin" gives
            // license_fin.lic. Surrounding spaces are trimmed so " fin " reaches the same file.
            string safeKey = string.IsNullOrWhiteSpace(featureKey) ? "default" : featureKey.Trim();
            return Path.Combine(LicenseDirectory, $"license_{safeKey}.lic");
        }
    }
}
