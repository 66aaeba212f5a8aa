/*
 * Talks to an update API through three kinds of calls: typed GET requests with retries, file
 * downloads with progress and optional SHA-256 checking, and wrappers for the check, list and
 * stats endpoints. One HttpClient per instance carries the bearer token, user agent, JSON accept
 * header and no-cache headers set in the constructor. Timeout, retry settings, base URL and
 * download folder all come from the UpdateApiConfig kept for the instance's lifetime.
 * CheckForUpdatesAsync, ListVersionsAsync and GetStatsAsync all go through GetAsync.
 * DownloadFileAsync reports its outcome in a DownloadResult instead of throwing.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço HTTP para comunicação com API de atualizações
    /// </summary>
    public class HttpClientService : IDisposable
    {
        private readonly HttpClient _httpClient;
        private readonly UpdateApiConfig _config;
        private bool _disposed = false;

        public HttpClientService(UpdateApiConfig config)
        {
            // A null config throws before any client exists. TimeoutSeconds becomes the client's
            // per-request timeout.
            _config = config ?? throw new ArgumentNullException(nameof(config));

            _httpClient = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(_config.TimeoutSeconds)
            };

            // Configurar headers padrão
            _httpClient.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("Bearer", _config.AuthToken);
            // Default headers go on every request from this client, so GET calls and downloads
            // both send the token and these values.
            _httpClient.DefaultRequestHeaders.Add("User-Agent", "Gestao-UpdateManager/1.0");
            _httpClient.DefaultRequestHeaders.Add("Accept", "application/json");

            // ✅ Headers para evitar cache
            _httpClient.DefaultRequestHeaders.Add("Cache-Control", "no-cache, no-store, must-revalidate");
            _httpClient.DefaultRequestHeaders.Add("Pragma", "no-cache");
            _httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Expires", "0");
        }

        /// <summary>
        /// Realiza uma requisição GET
        /// </summary>
        public async Task<T?> GetAsync<T>(string endpoint, CancellationToken cancellationToken = default)
        {
            // Slashes are trimmed on both sides so exactly one joins the parts. For example, base
            // "api/" and endpoint "/list" give "api/list".
            var url = _config.BaseUrl.TrimEnd('/') + "/" + endpoint.TrimStart('/');

            // ✅ Adicionar timestamp para evitar cache e ajustar separador correto
            var separator = url.Contains("?") ? "&" : "?";
            // The timestamp is added once, before the loop, so every retry reuses the same _t
            // value. "check?version=2.1" already has a query and gets "&_t=…", while "list" gets
            // "?_t=…".
            url += $"{separator}_t={DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}";

            // Implementar retry logic com exponential backoff
            int attempt = 0;
            while (attempt < _config.MaxRetries)
            {
                try
                {
                    var response = await _httpClient.GetAsync(url, cancellationToken);

                    if (response.IsSuccessStatusCode)
                    {
                        var json = await response.Content.ReadAsStringAsync();
                        // Property names match case-insensitively, and a body of JSON null yields
                        // null.
                        return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions
                        {
                            PropertyNameCaseInsensitive = true
                        });
                    }

                    // Non-success statuses are retried silently. Only the final attempt turns the
                    // status into an HttpRequestException, which the handler below rethrows.
                    if (attempt == _config.MaxRetries - 1)
                    {
                        throw new HttpRequestException($"Erro HTTP {response.StatusCode}: {response.ReasonPhrase}");
                    }
                }
                catch (TaskCanceledException ex) when (ex.InnerException is TimeoutException)
                {
                    // Client timeouts arrive as TaskCanceledException with an inner
                    // TimeoutException. On the last attempt they are rethrown as a
                    // TimeoutException naming the attempt count and the URL.
                    if (attempt == _config.MaxRetries - 1)
                    {
                        throw new TimeoutException($"Timeout após {_config.MaxRetries} tentativas: {url}", ex);
                    }
                }
                catch (HttpRequestException)
                {
                    if (attempt == _config.MaxRetries - 1)
                        throw;
                }
                catch (Exception)
                {
                    // This catches everything else, including JSON parse errors and a caller's
                    // cancellation. After a cancellation, the Task.Delay below sees the same token
                    // and throws, so no further attempt runs.
                    if (attempt == _config.MaxRetries - 1)
                        throw;
                }

                attempt++;

                if (attempt < _config.MaxRetries)
                {
                    // The wait grows linearly with the attempt number. With RetryDelayMs 500 and
                    // MaxRetries 3, it waits 500 ms after the first failure, 1000 ms after the
                    // second, and not at all after the third.
                    var delay = _config.RetryDelayMs * attempt;
                    await Task.Delay(delay, cancellationToken);
                }
            }

            // Reached only when MaxRetries is zero or less, because the last attempt otherwise
            // returns or throws.
            throw new InvalidOperationException("Número máximo de tentativas excedido");
        }

        /// <summary>
        /// Realiza download de arquivo com progresso
        /// </summary>
        public async Task<DownloadResult> DownloadFileAsync(
            string downloadUrl,
            string fileName,
            IProgress<int>? progress = null,
            CancellationToken cancellationToken = default)
        {
            var result = new DownloadResult();
            // The elapsed time is recorded for both finished and failed downloads.
            var startTime = DateTime.UtcNow;

            try
            {
                // Criar diretório de download se não existir
                if (!Directory.Exists(_config.TempDownloadPath))
                {
                    Directory.CreateDirectory(_config.TempDownloadPath);
                }

                // fileName is combined as given, and FileMode.Create below overwrites any existing
                // file with that name.
                var filePath = Path.Combine(_config.TempDownloadPath, fileName);

                // Construir URL completa
                var fullUrl = _config.BaseUrl.TrimEnd('/') + "/" + downloadUrl.TrimStart('/');

                // ResponseHeadersRead returns once headers arrive, so the body is streamed to disk
                // in 8192-byte chunks rather than buffered whole in memory.
                using var response = await _httpClient.GetAsync(fullUrl,
                    HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                response.EnsureSuccessStatusCode();

                // Obter hash do arquivo do header (se disponível)
                if (response.Headers.TryGetValues("X-File-Hash", out var hashValues))
                {
                    // Multiple header values are joined with no separator.
                    result.FileHash = string.Join("", hashValues);
                }

                // Without a Content-Length header, the size is recorded as 0 and no progress is
                // reported.
                var totalBytes = response.Content.Headers.ContentLength ?? 0;
                result.FileSizeBytes = totalBytes;

                using var contentStream = await response.Content.ReadAsStreamAsync();
                using var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write,
                    FileShare.None, bufferSize: 8192, useAsync: true);

                var buffer = new byte[8192];
                long totalBytesRead = 0;
                int bytesRead;

                while ((bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) != 0)
                {
                    await fileStream.WriteAsync(buffer, 0, bytesRead, cancellationToken);
                    totalBytesRead += bytesRead;

                    // Reportar progresso
                    if (totalBytes > 0 && progress != null)
                    {
                        // Multiplying before dividing keeps the integer math right. For example,
                        // 3000 of 12000 bytes gives 300000 / 12000 = 25. Several chunks may report
                        // the same percentage.
                        var progressPercentage = (int)((totalBytesRead * 100) / totalBytes);
                        progress.Report(progressPercentage);
                    }
                }

                fileStream.Dispose(); // closes the file (FileShare.None) before the hash check reads it
                result.FilePath = filePath;
                // Success is set before the hash check, which can turn it back to false.
                result.Success = true;
                result.DownloadTime = DateTime.UtcNow - startTime;

                // Validar hash se solicitado
                if (_config.ValidateFileHash && !string.IsNullOrEmpty(result.FileHash))
                {
                    var localHash = await CalculateFileHashAsync(filePath, cancellationToken);
                    // The local hash is lowercase hex and the comparison ignores case, so an
                    // uppercase header value still matches.
                    result.HashValid = string.Equals(localHash, result.FileHash, StringComparison.OrdinalIgnoreCase);

                    if (!result.HashValid)
                    {
                        result.ErrorMessage = $"Hash inválido. Esperado: {result.FileHash}, Calculado: {localHash}";
                        result.Success = false;

                        // Remover arquivo corrompido
                        try
                        {
                            // After a failed check, FilePath still names the path even though the
                            // file has been removed.
                            File.Delete(filePath);
                        }
                        catch
                        {
                            // Ignorar erro ao deletar arquivo com hash inválido
                        }
                    }
                }
                else
                {
                    // This branch also covers ValidateFileHash being false, so HashValid is true
                    // whenever no check ran.
                    result.HashValid = true; // Assumir válido se não há hash para validar
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                // Any failure ends here with Success false and the exception's message. That
                // includes folder creation, an error status from EnsureSuccessStatusCode, I/O
                // errors or cancellation.
                result.ErrorMessage = ex.Message;
                result.DownloadTime = DateTime.UtcNow - startTime;
            }

            return result;
        }

        /// <summary>
        /// Calcula hash SHA256 de um arquivo
        /// </summary>
        private async Task<string> CalculateFileHashAsync(string filePath, CancellationToken cancellationToken = default)
        {
            using var sha256 = SHA256.Create();
            using var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read,
                FileShare.Read, bufferSize: 8192, useAsync: true);

            // ComputeHash reads the stream synchronously on a pool thread, and the token only
            // keeps that work from starting.
            var hashBytes = await Task.Run(() => sha256.ComputeHash(fileStream), cancellationToken);
            // Bytes 0xAB 0x01 become "AB-01" and then "ab01". A SHA-256 hash gives 64 characters.
            return BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// Verifica atualizações disponíveis
        /// </summary>
        public async Task<UpdateCheckResponse?> CheckForUpdatesAsync(string currentVersion, CancellationToken cancellationToken = default)
        {
            // The version is escaped so characters such as '+' or spaces arrive intact in the
            // query string.
            var endpoint = $"check?version={Uri.EscapeDataString(currentVersion)}";
            return await GetAsync<UpdateCheckResponse>(endpoint, cancellationToken);
        }

        /// <summary>
        /// Lista todas as versões disponíveis
        /// </summary>
        public async Task<VersionListResponse?> ListVersionsAsync(CancellationToken cancellationToken = default)
        {
            return await GetAsync<VersionListResponse>("list", cancellationToken);
        }

        /// <summary>
        /// Obtém estatísticas de atualização
        /// </summary>
        public async Task<UpdateStatsResponse?> GetStatsAsync(CancellationToken cancellationToken = default)
        {
            return await GetAsync<UpdateStatsResponse>("stats", cancellationToken);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag is set only when called with disposing true.
            if (!_disposed && disposing)
            {
                _httpClient?.Dispose();
                _disposed = true;
            }
        }
    }
}
