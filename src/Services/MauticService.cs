/*
 * Uploads a local file to a Mautic asset and lists existing assets over HTTP, returning result
 * objects instead of throwing. Each public call first authenticates by posting the fixed username
 * and the configured password. It then sends its own request with the returned token as a Bearer
 * header on that message, through one static HttpClient with a ten-minute timeout. On upload,
 * UploadFileAsync authenticates and checks that the file exists and is non-empty, then
 * UploadFileToAssetAsync reads the whole file into memory and posts it as a multipart form. The
 * response classes are filled from JSON bodies matched case-insensitively.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text.Json;
using System.Net.Http.Headers;

namespace Gestao.Services
{
    /// <summary>
    /// Resultado do upload para o Mautic
    /// </summary>
    public class MauticUploadResult
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Set only on a successful upload; it stays 0 on every failure path.
        /// </summary>
        public int AssetId { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Size in mebibytes, computed from the bytes read, so 5,242,880 bytes gives 5.0.
        /// </summary>
        public double FileSizeMB { get; set; }
        /// <summary>
        /// Taken from the server response when present, otherwise built from the base address and
        /// the asset ID.
        /// </summary>
        public string DownloadUrl { get; set; }
    }

    /// <summary>
    /// Resultado da autenticação no Mautic
    /// </summary>
    public class MauticAuthResult
    {
        public bool Success { get; set; }
        /// <summary>
        /// May be null even when Success is true, if the authentication body lacked a token.
        /// </summary>
        public string AuthToken { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Resposta do Mautic para autenticação
    /// </summary>
    public class MauticAuthResponse
    {
        /// <summary>
        /// Bound with case-insensitive matching, so "accessToken" fills this property, but a name
        /// with underscores such as "access_token" does not.
        /// </summary>
        public string AccessToken { get; set; }
        public string TokenType { get; set; }
        public int ExpiresIn { get; set; }
    }

    /// <summary>
    /// Resposta do Mautic para upload
    /// </summary>
    public class MauticUploadResponse
    {
        /// <summary>
        /// When null or absent, UploadFileToAssetAsync builds a view URL from the asset ID instead.
        /// </summary>
        public string DownloadUrl { get; set; }
        public string FileName { get; set; }
        public long FileSize { get; set; }
    }

    /// <summary>
    /// Asset do Mautic (documentos disponíveis)
    /// </summary>
    public class MauticAsset
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        public string DownloadUrl { get; set; }
        public DateTime DateAdded { get; set; }
    }

    /// <summary>
    /// Resposta da listagem de assets
    /// </summary>
    public class MauticAssetsResponse
    {
        /// <summary>
        /// Null when the JSON has no assets field; GetAssetsAsync replaces that with an empty list.
        /// </summary>
        public System.Collections.Generic.List<MauticAsset> Assets { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// Serviço para upload de documentos para Mautic
    /// </summary>
    public static class MauticService
    {
        /// <summary>
        /// Shared by every call for the life of the process. Each method below sets the
        /// Authorization header on its own request message, leaving the default headers untouched.
        /// </summary>
        private static readonly HttpClient _httpClient;
        /// <summary>
        /// Joined with API_ENDPOINT to form the authentication, asset list and asset upload
        /// addresses.
        /// </summary>
        private const string MAUTIC_BASE_URL = "https://mautic.empresa.example";
        private const string API_ENDPOINT = "/api";
        
        // Credenciais do Mautic (a senha vem do appSetting MauticSenha do Gestao.exe.config)
        private const string USERNAME = "utilizador.api";
        /// <summary>
        /// Read once during type initialization; if the setting is missing, the value is null and
        /// is serialized as a JSON null password.
        /// </summary>
        private static readonly string PASSWORD = System.Configuration.ConfigurationManager.AppSettings["MauticSenha"];

        /// <summary>
        /// Runs once, before the first use of any member, so every call shares this client and its
        /// settings.
        /// </summary>
        static MauticService()
        {
            _httpClient = new HttpClient();
            // The timeout covers every request sent through this client, including authentication
            // and asset listing.
            _httpClient.Timeout = TimeSpan.FromMinutes(10); // Timeout para arquivos grandes
        }

        /// <summary>
        /// Faz upload de um arquivo para um Asset específico no Mautic
        /// </summary>
        public static async Task<MauticUploadResult> UploadFileAsync(string filePath, int assetId, IProgress<string> progress = null)
        {
            try
            {
                // Progress reporting is optional; passing null simply skips every report.
                progress?.Report("Autenticando no Mautic...");

                // Primeiro, autentica no Mautic
                var authResult = await AuthenticateAsync();
                // Authentication happens before the file checks, so a missing or empty file still
                // costs a login request.
                if (!authResult.Success)
                {
                    return new MauticUploadResult 
                    { 
                        Success = false, 
                        ErrorMessage = $"Falha na autenticação: {authResult.ErrorMessage}" 
                    };
                }

                progress?.Report("Preparando arquivo para upload...");

                // Verifica se o arquivo existe
                if (!File.Exists(filePath))
                {
                    return new MauticUploadResult 
                    { 
                        Success = false, 
                        ErrorMessage = "Arquivo não encontrado" 
                    };
                }

                var fileInfo = new FileInfo(filePath);
                // Zero-byte files are rejected before any upload request is built.
                if (fileInfo.Length == 0)
                {
                    return new MauticUploadResult 
                    { 
                        Success = false, 
                        ErrorMessage = "Arquivo está vazio" 
                    };
                }

                progress?.Report($"Enviando arquivo para Mautic (Asset ID: {assetId})...");

                // Faz o upload do arquivo
                var uploadResult = await UploadFileToAssetAsync(filePath, assetId, authResult.AuthToken, progress);
                
                // Both branches return the same object; success only adds the final progress
                // message.
                if (uploadResult.Success)
                {
                    progress?.Report("Upload para Mautic concluído!");
                    return uploadResult;
                }
                else
                {
                    return uploadResult;
                }
            }
            catch (Exception ex)
            {
                // Exceptions become a failed result carrying their message, so callers must check
                // Success.
                return new MauticUploadResult 
                { 
                    Success = false, 
                    ErrorMessage = $"Erro inesperado: {ex.Message}" 
                };
            }
        }

        /// <summary>
        /// Autentica no Mautic usando as credenciais
        /// </summary>
        private static async Task<MauticAuthResult> AuthenticateAsync()
        {
            try
            {
                var authData = new
                {
                    username = USERNAME,
                    password = PASSWORD
                };

                // The anonymous type serializes with its property names as written, giving
                // lowercase "username" and "password" fields.
                var json = JsonSerializer.Serialize(authData);
                var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

                var response = await _httpClient.PostAsync($"{MAUTIC_BASE_URL}{API_ENDPOINT}/authentication", content);
                
                // Any 2xx reply counts as success regardless of the body; other statuses return a
                // failure carrying the status code and body text.
                if (response.IsSuccessStatusCode)
                {
                    var responseJson = await response.Content.ReadAsStringAsync();
                    var authResponse = JsonSerializer.Deserialize<MauticAuthResponse>(responseJson, new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true
                    });
                    
                    // Invalid JSON throws and is caught below; a body without a token leaves
                    // AuthToken null.
                    return new MauticAuthResult
                    {
                        Success = true,
                        AuthToken = authResponse?.AccessToken
                    };
                }
                else
                {
                    var errorContent = await response.Content.ReadAsStringAsync();
                    return new MauticAuthResult 
                    { 
                        Success = false, 
                        ErrorMessage = $"Erro na autenticação: {response.StatusCode} - {errorContent}" 
                    };
                }
            }
            catch (Exception ex)
            {
                return new MauticAuthResult 
                { 
                    Success = false, 
                    ErrorMessage = $"Erro na autenticação: {ex.Message}" 
                };
            }
        }

        /// <summary>
        /// Faz upload do arquivo para um asset específico usando autenticação
        /// </summary>
        private static async Task<MauticUploadResult> UploadFileToAssetAsync(string filePath, int assetId, string authToken, IProgress<string> progress = null)
        {
            try
            {
                // Configura o header de autorização (por requisição)
                var authHeaderValue = $"Bearer {authToken}";

                // Lê o arquivo
                var fileBytes = File.ReadAllBytes(filePath);
                // Only the file name, without its directory, is sent as the form file name and
                // returned in the result.
                var fileName = Path.GetFileName(filePath);

                progress?.Report($"Enviando {fileName} para Asset ID {assetId}...");

                // Prepara o conteúdo da requisição
                using (var formData = new MultipartFormDataContent())
                {
                    // Adiciona o arquivo
                    var fileContent = new ByteArrayContent(fileBytes);
                    // The file is declared as generic binary whatever its extension.
                    fileContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    // The server receives the bytes under the form field "file", alongside the
                    // "assetId" and "uploadDate" text fields.
                    formData.Add(fileContent, "file", fileName);

                    // Adiciona metadados
                    formData.Add(new StringContent(assetId.ToString()), "assetId");
                    // Current UTC time to the second, with a literal T between date and time and a
                    // trailing Z.
                    formData.Add(new StringContent(DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ")), "uploadDate");

                    // Faz a requisição para o endpoint de upload de assets
                    var request = new HttpRequestMessage(HttpMethod.Post, $"{MAUTIC_BASE_URL}{API_ENDPOINT}/assets/{assetId}/upload") { Content = formData };
                    // The token is set on this message only, so concurrent calls with different
                    // tokens never touch the shared client's default headers.
                    request.Headers.TryAddWithoutValidation("Authorization", authHeaderValue);
                    var response = await _httpClient.SendAsync(request);

                    if (response.IsSuccessStatusCode)
                    {
                        var responseJson = await response.Content.ReadAsStringAsync();
                        var uploadResponse = JsonSerializer.Deserialize<MauticUploadResponse>(responseJson, new JsonSerializerOptions
                        {
                            PropertyNameCaseInsensitive = true
                        });
                        
                        // For example, a 1,572,864-byte file reports FileSizeMB 1.5.
                        return new MauticUploadResult
                        {
                            Success = true,
                            AssetId = assetId,
                            FileName = fileName,
                            FileSizeMB = fileBytes.Length / (1024.0 * 1024.0),
                            DownloadUrl = uploadResponse?.DownloadUrl ?? $"{MAUTIC_BASE_URL}/s/assets/view/{assetId}"
                        };
                    }
                    else
                    {
                        // The failure message includes the HTTP status and the raw response body
                        // for diagnosis.
                        var errorContent = await response.Content.ReadAsStringAsync();
                        return new MauticUploadResult 
                        { 
                            Success = false, 
                            ErrorMessage = $"Erro no upload: {response.StatusCode} - {errorContent}" 
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors reading the file or sending the request end up here, never thrown to
                // UploadFileAsync.
                return new MauticUploadResult 
                { 
                    Success = false, 
                    ErrorMessage = $"Erro no upload: {ex.Message}" 
                };
            }
        }

        /// <summary>
        /// Busca assets disponíveis no Mautic
        /// </summary>
        public static async Task<System.Collections.Generic.List<MauticAsset>> GetAssetsAsync()
        {
            try
            {
                // Autentica primeiro
                var authResult = await AuthenticateAsync();
                // A failed login returns an empty list, which callers cannot tell apart from
                // having no assets.
                if (!authResult.Success)
                {
                    return new System.Collections.Generic.List<MauticAsset>();
                }

                // Configura o header de autorização (por requisição, como no upload)
                var request = new HttpRequestMessage(HttpMethod.Get, $"{MAUTIC_BASE_URL}{API_ENDPOINT}/assets");
                // Same per-request Bearer header as in the upload.
                request.Headers.TryAddWithoutValidation("Authorization", $"Bearer {authResult.AuthToken}");

                var response = await _httpClient.SendAsync(request);
                // A non-success status falls through to the empty list at the end of the method.
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    var assetsResponse = JsonSerializer.Deserialize<MauticAssetsResponse>(content, new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true
                    });
                    
                    // A missing or null body, or a body without an assets field, also yields an
                    // empty list.
                    return assetsResponse?.Assets ?? new System.Collections.Generic.List<MauticAsset>();
                }
            }
            catch (Exception)
            {
                // Ignora erros na busca de assets
            }

            // Reached after a non-success status or any caught exception.
            return new System.Collections.Generic.List<MauticAsset>();
        }
    }
}
