/*
 * Publishes a release file to the update server configured through
 * UpdateApiConfig.ServerUrlConfigurado, or to the built-in base URL when none is configured.
 * UploadReleaseAsync checks the file, posts it with its metadata as multipart form data to the
 * upload endpoint, and reports a simulated percentage while waiting. On success it posts a JSON
 * ReleaseInfo to the changelog endpoint, whose failure is only logged. All outcomes, including
 * network errors, are returned as an UploadResult rather than thrown. Both requests send the same
 * bearer token, and both the upload and the changelog post allow 30 minutes.
 */
using Gestao.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Gestao.Services
{
    /// <summary>
    /// Gerenciador para upload de releases para o servidor de atualizações
    /// </summary>
    public static class UploadReleaseManager
    {
        /// <summary>
        /// This shared client is used only for the changelog post; the upload itself goes through a
        /// separate client created per call.
        /// </summary>
        private static readonly HttpClient _httpClient;
        /// <summary>
        /// The base URL is read once, when the type is first used, so a changed appsettings.json
        /// takes effect only after a restart.
        /// </summary>
        private static readonly string API_BASE_URL = UpdateApiConfig.ServerUrlConfigurado() ?? "https://updates.nortec.example/updates";
        private const string AUTH_TOKEN = "YOUR_UPDATE_API_TOKEN";
        private const string UPLOAD_ENDPOINT = "/upload";
        private const string CHANGELOG_UPDATE_ENDPOINT = "/changelog";

        static UploadReleaseManager()
        {
            _httpClient = new HttpClient();
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AUTH_TOKEN);
            _httpClient.Timeout = TimeSpan.FromMinutes(30); // 30 minutos para uploads grandes
        }

        /// <summary>
        /// Faz upload de uma nova release para o servidor
        /// </summary>
        public static async Task<UploadResult> UploadReleaseAsync(
            ReleaseUploadData releaseData,
            IProgress<string> progress = null)
        {
            try
            {
                progress?.Report("Validando arquivo...");

                // Validar arquivo
                if (!File.Exists(releaseData.FilePath))
                {
                    return new UploadResult
                    {
                        Success = false,
                        ErrorMessage = "Arquivo não encontrado"
                    };
                }

                var fileInfo = new FileInfo(releaseData.FilePath);
                // A zero-length file is rejected before any request is built.
                if (fileInfo.Length == 0)
                {
                    return new UploadResult
                    {
                        Success = false,
                        ErrorMessage = "Arquivo está vazio"
                    };
                }

                progress?.Report("Preparando upload...");

                // Preparar multipart form data
                using var formData = new MultipartFormDataContent();
                
                // Adicionar arquivo
                var fileContent = new ByteArrayContent(File.ReadAllBytes(releaseData.FilePath));
                // The file is read fully into memory and sent as a binary part named "file" with
                // its original file name.
                fileContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                formData.Add(fileContent, "file", Path.GetFileName(releaseData.FilePath));

                // Adicionar metadados
                formData.Add(new StringContent(releaseData.Version), "version");
                formData.Add(new StringContent(releaseData.Description), "description");
                // Release notes travel as one JSON string, e.g. a list of "A" and "B" becomes
                // ["A","B"]; an empty list becomes [].
                formData.Add(new StringContent(JsonSerializer.Serialize(releaseData.ReleaseNotes)), "releaseNotes");
                // Gives "true" or "false" in lowercase rather than .NET's "True" or "False".
                formData.Add(new StringContent(releaseData.IsPreRelease.ToString().ToLower()), "isPreRelease");
                // The release date is the UTC time of the upload in ISO form with a Z suffix, not
                // a date taken from releaseData.
                formData.Add(new StringContent(DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ")), "releaseDate");

                // Adicionar tipo de atualização (extraído da descrição)
                var updateType = ExtractUpdateTypeFromDescription(releaseData.Description);
                formData.Add(new StringContent(updateType), "updateType");

                // Size shown in MiB to two decimals, e.g. 5,242,880 bytes gives "5.00 MB".
                progress?.Report($"Enviando arquivo ({fileInfo.Length / 1024.0 / 1024.0:F2} MB)...");

                // Implementar upload com progresso simulado
                var response = await UploadWithProgressAsync($"{API_BASE_URL}{UPLOAD_ENDPOINT}", formData, progress);

                if (response.IsSuccessStatusCode)
                {
                    var responseContent = await response.Content.ReadAsStringAsync();
                    // Case-insensitive binding lets a JSON "downloadUrl" fill DownloadUrl.
                    var uploadResponse = JsonSerializer.Deserialize<UploadApiResponse>(responseContent, new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true
                    });

                    progress?.Report("Atualizando changelog...");

                    // Atualizar changelog automaticamente
                    await UpdateChangelogAsync(releaseData);

                    progress?.Report("Upload concluído!");

                    return new UploadResult
                    {
                        Success = true,
                        DownloadUrl = uploadResponse?.DownloadUrl ?? $"{API_BASE_URL}/download/{releaseData.Version}",
                        FileSizeMB = fileInfo.Length / 1024.0 / 1024.0
                    };
                }
                else
                {
                    var errorContent = await response.Content.ReadAsStringAsync();
                    return new UploadResult
                    {
                        Success = false,
                        ErrorMessage = $"Erro no servidor: {response.StatusCode} - {errorContent}"
                    };
                }
            }
            catch (HttpRequestException httpEx)
            {
                // Network-level failures get a "network error" message; other exceptions, such as
                // an HttpClient timeout (TaskCanceledException), fall to the general catch below.
                return new UploadResult
                {
                    Success = false,
                    ErrorMessage = $"Erro de rede: {httpEx.Message}"
                };
            }
            catch (Exception ex)
            {
                return new UploadResult
                {
                    Success = false,
                    ErrorMessage = $"Erro inesperado: {ex.Message}"
                };
            }
        }

        /// <summary>
        /// Faz upload com progresso simulado
        /// </summary>
        private static async Task<HttpResponseMessage> UploadWithProgressAsync(string url, MultipartFormDataContent content, IProgress<string> progress)
        {
            // This client lives only for one upload and is disposed afterwards; it carries the
            // same bearer token and 30-minute timeout as the shared client.
            using var httpClient = new HttpClient();
            httpClient.Timeout = TimeSpan.FromMinutes(30);
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AUTH_TOKEN);

            progress?.Report("Iniciando upload...");

            // Simular progresso de upload
            var uploadTask = httpClient.PostAsync(url, content);
            // The percentage runs independently of the real transfer, so the numbers shown do not
            // measure bytes sent.
            var progressTask = SimulateProgressAsync(progress);

            // WhenAll waits for both tasks: a fast upload still waits for the simulation to reach
            // 100%, and an upload exception is rethrown here.
            await Task.WhenAll(uploadTask, progressTask);

            return await uploadTask;
        }

        /// <summary>
        /// Simula progresso de upload
        /// </summary>
        private static async Task SimulateProgressAsync(IProgress<string> progress)
        {
            // Without a progress receiver the simulation finishes at once, so it never delays the
            // upload.
            if (progress == null)
                return;

            var random = new Random();
            var currentProgress = 0;

            while (currentProgress < 100)
            {
                await Task.Delay(200);
                
                // Simular progresso
                var increment = random.Next(1, 8);
                // The increment is clamped so the last report is exactly 100%.
                currentProgress = Math.Min(currentProgress + increment, 100);

                progress.Report($"Enviando... {currentProgress}%");
            }
        }

        /// <summary>
        /// Extrai o tipo de atualização da descrição
        /// </summary>
        private static string ExtractUpdateTypeFromDescription(string description)
        {
            // A null or empty description gets the generic type.
            if (string.IsNullOrEmpty(description))
                return "Atualização";

            // Procurar por padrões de tipo de atualização
            if (description.Contains("Correção de bugs") || description.Contains("estabilidade"))
                return "Correção de Bugs (Patch)";
            
            if (description.Contains("Novas funcionalidades") || description.Contains("melhorias"))
                return "Novas Funcionalidades (Minor)";
            
            if (description.Contains("Mudanças importantes") || description.Contains("significativas"))
                return "Mudanças Importantes (Major)";

            // Tipo padrão
            return "Atualização";
        }

        /// <summary>
        /// Atualiza o changelog no servidor
        /// </summary>
        private static async Task UpdateChangelogAsync(ReleaseUploadData releaseData)
        {
            try
            {
                // The file length is read again from disk here, so the file must still exist when
                // this runs.
                var changelogData = new ReleaseInfo
                {
                    Version = releaseData.Version,
                    Description = releaseData.Description,
                    ReleaseDate = DateTime.UtcNow,
                    IsPreRelease = releaseData.IsPreRelease,
                    DownloadUrl = $"{API_BASE_URL}/download/{releaseData.Version}",
                    FileSizeBytes = new FileInfo(releaseData.FilePath).Length
                };

                var json = JsonSerializer.Serialize(changelogData, new JsonSerializerOptions { WriteIndented = true });
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                var response = await _httpClient.PostAsync($"{API_BASE_URL}{CHANGELOG_UPDATE_ENDPOINT}", content);
                // A non-success status throws here and is caught below, so a changelog failure
                // never reaches the caller.
                response.EnsureSuccessStatusCode();
            }
            catch (Exception ex)
            {
                // Log erro mas não falha o upload principal
                System.Diagnostics.Debug.WriteLine($"Erro ao atualizar changelog: {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Dados para upload de release
    /// </summary>
    public class ReleaseUploadData
    {
        public string Version { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Defaults to an empty list, so the releaseNotes field is sent as [] when no notes are
        /// given.
        /// </summary>
        public List<string> ReleaseNotes { get; set; } = new List<string>();
        public string FilePath { get; set; }
        public bool IsPreRelease { get; set; }
    }

    /// <summary>
    /// Resultado do upload
    /// </summary>
    public class UploadResult
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public string DownloadUrl { get; set; }
        public double FileSizeMB { get; set; }
    }

    /// <summary>
    /// Resposta da API de upload
    /// </summary>
    public class UploadApiResponse
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Read by UploadReleaseAsync; when null, the result falls back to the constructed download
        /// URL.
        /// </summary>
        public string DownloadUrl { get; set; }
    }

    /// <summary>
    /// Informações de release para changelog
    /// </summary>
    public class ReleaseInfo
    {
        public string Version { get; set; }
        public string Description { get; set; }
        public DateTime ReleaseDate { get; set; }
        public bool IsPreRelease { get; set; }
        public string DownloadUrl { get; set; }
        public long FileSizeBytes { get; set; }
    }
}
