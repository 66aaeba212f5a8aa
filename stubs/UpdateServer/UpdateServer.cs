// Stands in for the update server (https://updates.<host>.example/updates) that can't be had
// here. It answers the calls Gestao makes to it: HttpClientService (Services/HttpClientService.cs:
// GET check?version=, GET list, GET download/{version}) and UploadReleaseManager
// (Services/UploadReleaseManager.cs: multipart POST upload, JSON POST changelog). It listens on
// 127.0.0.1 only and keeps every uploaded release in a folder: <folder>/<version>/<file> plus
// <folder>/<version>/release.json; changelog posts are appended to <folder>/changelog.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace UpdateServer
{
    /// <summary>What is kept about one uploaded release (release.json).</summary>
    public class Release
    {
        public string Version { get; set; }
        public string Description { get; set; }
        public List<string> Notes { get; set; } = new List<string>();
        public bool IsPreRelease { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string UpdateType { get; set; }
        public string FileName { get; set; }
        public long FileSizeBytes { get; set; }
        public string FileHash { get; set; }
    }

    public class UpdateServer : IDisposable
    {
        private static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true,
            WriteIndented = true
        };

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;

        /// <summary>Where each request is logged (the console when run as a program); none if null.</summary>
        public TextWriter Log { get; set; }

        public UpdateServer(int port, string folder)
        {
            _folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(_folder);
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(Loop);
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch { }
        }

        private async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await _listener.GetContextAsync(); }
                catch { return; }

                try { Handle(ctx); }
                catch (Exception ex) { Send(ctx, 500, new { success = false, errorMessage = ex.Message }); }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var segments = req.Url.AbsolutePath.Trim('/').Split('/');
            var last = segments[segments.Length - 1];
            Log?.WriteLine($"{DateTime.Now:HH:mm:ss} {req.HttpMethod} {req.Url.PathAndQuery}");

            if (req.HttpMethod == "GET" && last == "check")
                Check(ctx, req.QueryString["version"] ?? "");
            else if (req.HttpMethod == "GET" && last == "list")
                List(ctx);
            else if (req.HttpMethod == "GET" && segments.Length >= 2 && segments[segments.Length - 2] == "download")
                Download(ctx, Uri.UnescapeDataString(last));
            else if (req.HttpMethod == "POST" && last == "upload")
                Upload(ctx);
            else if (req.HttpMethod == "POST" && last == "changelog")
                Changelog(ctx);
            else
                Send(ctx, 404, new { success = false, errorMessage = "Não encontrado" });
        }

        // GET check?version=X: the newest release that is not a pre-release, against X.
        private void Check(HttpListenerContext ctx, string current)
        {
            var latest = Releases().FirstOrDefault(r => !r.IsPreRelease);
            Send(ctx, 200, new
            {
                updateAvailable = latest != null && CompareVersions(latest.Version, current) > 0,
                latestVersion = latest?.Version ?? current,
                currentVersion = current,
                isMandatory = false,
                releaseNotes = latest == null ? null : string.Join(Environment.NewLine, latest.Notes),
                downloadUrl = latest == null ? null : "download/" + Uri.EscapeDataString(latest.Version),
                releaseDate = latest?.ReleaseDate,
                fileSizeBytes = latest?.FileSizeBytes,
                fileHash = latest?.FileHash
            });
        }

        // GET list: every release, newest first. downloadUrl is relative to the base URL, as
        // HttpClientService.DownloadFileAsync appends it to its BaseUrl.
        private void List(HttpListenerContext ctx)
        {
            var releases = Releases();
            Send(ctx, 200, new
            {
                versions = releases.Select(r => new
                {
                    version = r.Version,
                    releaseDate = r.ReleaseDate,
                    description = r.Description,
                    isMandatory = false,
                    isPreRelease = r.IsPreRelease,
                    downloadUrl = "download/" + Uri.EscapeDataString(r.Version),
                    fileSizeBytes = r.FileSizeBytes,
                    fileHash = r.FileHash,
                    notes = r.Notes
                }).ToList(),
                totalCount = releases.Count,
                latestVersion = releases.FirstOrDefault(r => !r.IsPreRelease)?.Version
            });
        }

        // GET download/{version}: the file, with its SHA-256 in X-File-Hash.
        private void Download(HttpListenerContext ctx, string version)
        {
            var release = Releases().FirstOrDefault(r => r.Version == version);
            if (release == null)
            {
                Send(ctx, 404, new { success = false, errorMessage = $"Versão {version} não encontrada" });
                return;
            }

            var bytes = File.ReadAllBytes(Path.Combine(_folder, release.Version, release.FileName));
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = "application/octet-stream";
            ctx.Response.AddHeader("X-File-Hash", release.FileHash);
            ctx.Response.AddHeader("Content-Disposition", $"attachment; filename=\"{release.FileName}\"");
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // POST upload (multipart): file, version, description, releaseNotes (JSON array),
        // isPreRelease, releaseDate, updateType.
        private void Upload(HttpListenerContext ctx)
        {
            var parts = ReadMultipart(ReadBody(ctx.Request), ctx.Request.ContentType);
            string Field(string name) => parts.TryGetValue(name, out var p) ? Encoding.UTF8.GetString(p.Data) : null;

            var version = Field("version");
            if (!parts.TryGetValue("file", out var file) || string.IsNullOrWhiteSpace(version))
            {
                Send(ctx, 400, new { success = false, errorMessage = "Campos 'file' e 'version' são obrigatórios" });
                return;
            }

            var dir = Path.Combine(_folder, version);
            Directory.CreateDirectory(dir);
            var fileName = string.IsNullOrEmpty(file.FileName) ? "release.bin" : Path.GetFileName(file.FileName);
            File.WriteAllBytes(Path.Combine(dir, fileName), file.Data);

            var notes = Field("releaseNotes");
            var releaseDate = Field("releaseDate");
            var release = new Release
            {
                Version = version,
                Description = Field("description"),
                Notes = string.IsNullOrEmpty(notes) ? new List<string>() : JsonSerializer.Deserialize<List<string>>(notes) ?? new List<string>(),
                IsPreRelease = Field("isPreRelease") == "true",
                ReleaseDate = releaseDate == null ? DateTime.UtcNow
                    : DateTime.Parse(releaseDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal),
                UpdateType = Field("updateType"),
                FileName = fileName,
                FileSizeBytes = file.Data.LongLength,
                FileHash = Sha256(file.Data)
            };
            File.WriteAllText(Path.Combine(dir, "release.json"), JsonSerializer.Serialize(release, Json));

            var baseUrl = ctx.Request.Url.GetLeftPart(UriPartial.Path);
            baseUrl = baseUrl.Substring(0, baseUrl.Length - "/upload".Length);
            Send(ctx, 200, new { success = true, errorMessage = (string)null, downloadUrl = $"{baseUrl}/download/{Uri.EscapeDataString(version)}" });
        }

        // POST changelog (JSON ReleaseInfo): appended to changelog.json.
        private void Changelog(HttpListenerContext ctx)
        {
            var entry = JsonSerializer.Deserialize<JsonElement>(ReadBody(ctx.Request));
            var path = Path.Combine(_folder, "changelog.json");
            var entries = File.Exists(path) ? JsonSerializer.Deserialize<List<JsonElement>>(File.ReadAllText(path)) : new List<JsonElement>();
            entries.Add(entry);
            File.WriteAllText(path, JsonSerializer.Serialize(entries, Json));
            Send(ctx, 200, new { success = true });
        }

        /// <summary>Every release.json in the folder, newest version first.</summary>
        private List<Release> Releases()
        {
            var list = Directory.GetDirectories(_folder)
                .Select(d => Path.Combine(d, "release.json"))
                .Where(File.Exists)
                .Select(f => JsonSerializer.Deserialize<Release>(File.ReadAllText(f), Json))
                .ToList();
            list.Sort((a, b) => CompareVersions(b.Version, a.Version));
            return list;
        }

        private static int CompareVersions(string a, string b)
        {
            if (Version.TryParse(a, out var va) && Version.TryParse(b, out var vb))
                return va.CompareTo(vb);
            return string.CompareOrdinal(a, b);
        }

        private static string Sha256(byte[] data)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
        }

        private static byte[] ReadBody(HttpListenerRequest req)
        {
            using (var ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        private static void Send(HttpListenerContext ctx, int status, object body)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(body, Json));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private class Part
        {
            public string FileName;
            public byte[] Data;
        }

        /// <summary>Splits a multipart/form-data body into its parts, by field name.</summary>
        private static Dictionary<string, Part> ReadMultipart(byte[] body, string contentType)
        {
            var boundary = Regex.Match(contentType ?? "", "boundary=\"?([^\";]+)\"?").Groups[1].Value;
            var delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            var headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            var parts = new Dictionary<string, Part>();

            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                int start = pos + delimiter.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-')
                    break; // closing delimiter
                start += 2; // CRLF after the delimiter

                int headersEnd = IndexOf(body, headerEnd, start);
                int next = IndexOf(body, delimiter, headersEnd + 4);
                if (headersEnd < 0 || next < 0)
                    break;

                var headers = Encoding.UTF8.GetString(body, start, headersEnd - start);
                var data = new byte[next - 2 - (headersEnd + 4)]; // CRLF before the next delimiter
                Array.Copy(body, headersEnd + 4, data, 0, data.Length);

                var name = Regex.Match(headers, "(?<![\\w*])name=\"?([^\";\\r\\n]*)\"?").Groups[1].Value;
                var fileName = Regex.Match(headers, "filename=\"?([^\";\\r\\n]*)\"?").Groups[1].Value;
                parts[name] = new Part { FileName = fileName, Data = data };
                pos = next;
            }
            return parts;
        }

        private static int IndexOf(byte[] haystack, byte[] needle, int start)
        {
            for (int i = Math.Max(start, 0); i <= haystack.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && haystack[i + j] == needle[j]) j++;
                if (j == needle.Length) return i;
            }
            return -1;
        }
    }

    public static class Program
    {
        /// <summary>UpdateServer [port=5080] [folder=releases]</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            string folder = args.Length > 1 ? args[1] : "releases";

            using (var server = new UpdateServer(port, folder) { Log = Console.Out })
            {
                server.Start();
                Console.WriteLine($"Update server replacement on http://127.0.0.1:{port}/updates (files in {Path.GetFullPath(folder)}). Ctrl+C stops it.");
                new ManualResetEvent(false).WaitOne();
            }
        }
    }
}
