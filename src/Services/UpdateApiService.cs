using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using Gestao.Services;

namespace Gestao.Services
{
    /// <summary>
    /// Response para verificação de atualizações
    /// </summary>
    public class UpdateCheckResponse
    {
        /// <summary>
        /// These DTOs carry no JSON attributes, so property names must match the server's field
        /// names, subject to whatever casing options the serializer uses.
        /// </summary>
        public bool UpdateAvailable { get; set; }
        public string? LatestVersion { get; set; }
        public string? CurrentVersion { get; set; }
        public bool IsMandatory { get; set; }
        public string? ReleaseNotes { get; set; }
        public string? DownloadUrl { get; set; }
        public DateTime? ReleaseDate { get; set; }
        /// <summary>
        /// The size and hash are nullable here, while VersionInfo uses non-null values, so a
        /// missing field reads as null in one type and as 0 or null in the other.
        /// </summary>
        public long? FileSizeBytes { get; set; }
        public string? FileHash { get; set; }
    }

    /// <summary>
    /// Response para listagem de versões
    /// </summary>
    public class VersionListResponse
    {
        public List<VersionInfo> Versions { get; set; } = new();
        public int TotalCount { get; set; }
        public string? LatestVersion { get; set; }
    }

    /// <summary>
    /// Informações de uma versão
    /// </summary>
    public class VersionInfo
    {
        public string? Version { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string? Description { get; set; }
        public bool IsMandatory { get; set; }
        public bool IsPreRelease { get; set; }
        public string? DownloadUrl { get; set; }
        public long FileSizeBytes { get; set; }
        public string? FileHash { get; set; }
        public List<string> Notes { get; set; } = new();
    }

    /// <summary>
    /// Response para estatísticas de atualizações
    /// </summary>
    public class UpdateStatsResponse
    {
        public int TotalDownloads { get; set; }
        public int ActiveUsers { get; set; }
        public string? MostPopularVersion { get; set; }
        public DateTime LastUpdate { get; set; }
        public Dictionary<string, int> VersionDistribution { get; set; } = new();
    }

    /// <summary>
    /// Resultado de um download
    /// </summary>
    public class DownloadResult
    {
        public bool Success { get; set; }
        public string? FilePath { get; set; }
        public string? FileHash { get; set; }
        public bool HashValid { get; set; }
        public long FileSizeBytes { get; set; }
        public string? ErrorMessage { get; set; }
        public TimeSpan DownloadTime { get; set; }
    }

    /// <summary>
    /// Configuração da API de atualizações
    /// </summary>
    public class UpdateApiConfig
    {
        /// <summary>
        /// The defaults are placeholders; a usable instance must have BaseUrl and AuthToken set
        /// before use.
        /// </summary>
        public string BaseUrl { get; set; } = ServerUrlConfigurado() ?? "https://updates.nortec.example/updates"; // URL da API de atualizações
        public string AuthToken { get; set; } = "YOUR_UPDATE_API_TOKEN"; // Token de autenticação
        public int TimeoutSeconds { get; set; } = 30; // Timeout para requisições
        public int MaxRetries { get; set; } = 3; // Número máximo de tentativas
        /// <summary>
        /// The delay is in milliseconds; with the defaults, up to 3 attempts about 1 second apart.
        /// </summary>
        public int RetryDelayMs { get; set; } = 1000; // Delay entre tentativas
        public bool ValidateFileHash { get; set; } = true; // Validar hash dos arquivos baixados
        /// <summary>
        /// This is computed once per instance from the user's temp folder, for example
        /// %TEMP%\GestaoUpdates.
        /// </summary>
        public string TempDownloadPath { get; set; } = Path.Combine(Path.GetTempPath(), "GestaoUpdates"); // Pasta temporária para downloads

        /// <summary>
        /// UpdateSettings.ServerUrl from the appsettings.json the program loads (first found of
        /// Licensing\, Gestao\Licensing\ and the executable folder, as Program.TryLoadConfiguration),
        /// or null when there is none. UploadReleaseManager reads its base from here too.
        /// </summary>
        public static string? ServerUrlConfigurado()
        {
            try
            {
                var pasta = AppDomain.CurrentDomain.BaseDirectory;
                var caminho = new[] { Path.Combine(pasta, "Licensing", "appsettings.json"), Path.Combine(pasta, "Gestao", "Licensing", "appsettings.json"), Path.Combine(pasta, "appsettings.json") }
                    .FirstOrDefault(File.Exists);
                var url = caminho == null ? null : JsonSerializer.Deserialize<Gestao.Utilities.AppConfiguration>(File.ReadAllText(caminho))?.UpdateSettings?.ServerUrl;
                return string.IsNullOrWhiteSpace(url) ? null : url.TrimEnd('/');
            }
            catch
            {
                return null;
            }
        }
    }
}
