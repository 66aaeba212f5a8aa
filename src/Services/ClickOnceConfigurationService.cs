/*
 * Reads and rewrites the server URL used for ClickOnce publishing and updates. Reading tries a
 * database lookup first, then the UpdateSettings:ServerUrl configuration key, then a built-in
 * default. Writing runs three steps in sequence: the database, Licensing/appsettings.json under
 * the executable's folder, and Gestao.csproj one directory up. The two file steps swallow their
 * own errors, so the update reports success even if a file was not changed.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Gestao.Utilities;

namespace Gestao.Services
{
    public class ClickOnceConfigurationService
    {
        private readonly IConfiguration _configuration;
        private readonly string _configFilePath;

        public ClickOnceConfigurationService(IConfiguration configuration)
        {
            _configuration = configuration;
            _configFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "clickonce.json");
        }

        public async Task<string> GetClickOnceServerUrlAsync()
        {
            try
            {
                // Priority order: 1) Database, 2) AppConfiguration
                var fromDatabase = await GetServerUrlFromDatabaseAsync();
                if (!string.IsNullOrEmpty(fromDatabase))
                    return fromDatabase;

                // ?? replaces only null. A missing key yields the default, but an empty configured
                // value is returned as an empty string.
                return _configuration["UpdateSettings:ServerUrl"] ?? "https://clickonce.example/";
            }
            catch (Exception ex)
            {
                // The error is written to the console and the default returned, so callers get no
                // exception from here.
                Console.WriteLine($"Error getting ClickOnce server URL: {ex.Message}");
                return "https://clickonce.example/";
            }
        }

        private async Task<string?> GetServerUrlFromDatabaseAsync()
        {
            try
            {
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false only if an exception escapes one of the steps. A failed file write inside
        /// a step still leads to true.
        /// </summary>
        public async Task<bool> UpdateClickOnceServerUrlAsync(string newServerUrl)
        {
            try
            {
                // Update in database
                await UpdateServerUrlInDatabaseAsync(newServerUrl);

                // Update in local config
                await UpdateAppSettingsAsync(newServerUrl);

                // Update in project file
                await UpdateProjectFileAsync(newServerUrl);

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error updating ClickOnce server URL: {ex.Message}");
                return false;
            }
        }

        private async Task UpdateServerUrlInDatabaseAsync(string serverUrl)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Contains no await, so the file I/O runs synchronously on the caller's thread before the
        /// task completes.
        /// </summary>
        private async Task UpdateAppSettingsAsync(string serverUrl)
        {
            try
            {
                // Update main appsettings.json
                var appSettingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Licensing", "appsettings.json");
                
                if (File.Exists(appSettingsPath))
                {
                    var jsonText = File.ReadAllText(appSettingsPath);
                    // The whole file is round-tripped through AppConfiguration with
                    // Newtonsoft.Json. Properties without a matching member and any comments are
                    // dropped when the file is written back.
                    var config = JsonConvert.DeserializeObject<AppConfiguration>(jsonText);
                    
                    // Without an UpdateSettings section the file is left untouched.
                    if (config.UpdateSettings != null)
                    {
                        config.UpdateSettings.ServerUrl = serverUrl;
                        
                        var updatedJson = JsonConvert.SerializeObject(config, Formatting.Indented);
                        File.WriteAllText(appSettingsPath, updatedJson);
                    }
                }
            }
            catch
            {
                // Ignore errors
            }
        }

        private async Task UpdateProjectFileAsync(string serverUrl)
        {
            try
            {
                // Update .csproj file
                var projectPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Gestao.csproj");
                
                // The project file is looked for one directory above the executable's folder; when
                // it is absent, nothing is written.
                if (File.Exists(projectPath))
                {
                    // Each replacement uses a lambda, so '$' in the URL is inserted literally
                    // rather than read as a group reference. [^<]* keeps a match inside one
                    // element, and every occurrence of each tag is rewritten.
                    var content = File.ReadAllText(projectPath);
                    
                    // Update PublishUrl
                    content = Regex.Replace(content,
                        "<PublishUrl>[^<]*</PublishUrl>",
                        m => $"<PublishUrl>{serverUrl}</PublishUrl>"
                    );
                    
                    // Update InstallUrl
                    content = Regex.Replace(content,
                        "<InstallUrl>[^<]*</InstallUrl>",
                        m => $"<InstallUrl>{serverUrl}</InstallUrl>"
                    );
                    
                    // Update UpdateUrl
                    content = Regex.Replace(content,
                        "<UpdateUrl>[^<]*</UpdateUrl>",
                        m => $"<UpdateUrl>{serverUrl}</UpdateUrl>"
                    );
                    
                    // Written back even when no tag matched.
                    File.WriteAllText(projectPath, content);
                }
            }
            catch
            {
                // Ignore errors
            }
        }

        /// <summary>
        /// IsConfigured is false only when the configured value is an empty string. LastUpdated is
        /// the time of this call, not of any stored change.
        /// </summary>
        public async Task<ClickOnceConfig> GetClickOnceConfigurationAsync()
        {
            var serverUrl = await GetClickOnceServerUrlAsync();
            
            return new ClickOnceConfig
            {
                ServerUrl = serverUrl,
                IsConfigured = !string.IsNullOrEmpty(serverUrl),
                LastUpdated = DateTime.Now
            };
        }
    }

    /// <summary>
    /// Plain result object returned by GetClickOnceConfigurationAsync.
    /// </summary>
    public class ClickOnceConfig
    {
        public string ServerUrl { get; set; }
        public bool IsConfigured { get; set; }
        public DateTime LastUpdated { get; set; }
    }
}
