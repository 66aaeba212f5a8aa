/*
 * Finds an INI file that maps section names to a video link, creates it with default sections when
 * it is missing, and opens the link for a requested section through the system shell. The path is
 * resolved lazily through ConfigFilePath and then cached, and OpenVideo, ConfigFileExists and
 * DiagnoseConfigFile all read that same cached value. OpenVideo takes data from lookup through
 * creation (CreateVideosIniInBestLocation, DetectBestConfigPath, CreateDefaultVideosIni), reads
 * the value with IniFileReader and hands it to OpenUrlInBrowser. Failures reach the user as
 * message boxes and reach callers as a false return. DiagnoseConfigFile builds a text report of
 * candidate paths, permissions and advice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.Utilities
{
    /// <summary>
    /// Classe para gerenciar a abertura de vídeos do YouTube
    /// </summary>
    public static class VideoManager
    {
        /// <summary>
        /// Caminho do arquivo de configuração de vídeos
        /// Detecta automaticamente o caminho mais apropriado
        /// </summary>
        private static string _configFilePath;

        /// <summary>
        /// Caminho do arquivo de configuração (com detecção automática)
        /// </summary>
        public static string ConfigFilePath
        {
            get
            {
                // Probing runs only while the cached field is null or empty, so GetConfigFilePath
                // is not repeated after the first read; assigning null or "" through the setter
                // makes the next read probe again.
                if (string.IsNullOrEmpty(_configFilePath))
                {
                    _configFilePath = GetConfigFilePath();
                }
                return _configFilePath;
            }
            // The value is stored as given, with no existence check; OpenVideo uses this to
            // replace the cached path after it creates the default file.
            set => _configFilePath = value;
        }

        /// <summary>
        /// Abre um vídeo do YouTube no navegador padrão
        /// </summary>
        public static bool OpenVideo(string section, string key = "video_url")
        {
            // Any exception thrown in this block ends in the catch below with a message box and
            // false, so callers of OpenVideo only ever get a bool.
            try
            {
                // Verificar se o arquivo existe, se não, tentar criar em local mais apropriado
                if (!File.Exists(ConfigFilePath))
                {
                    // Tentar criar o arquivo automaticamente na melhor localização
                    if (CreateVideosIniInBestLocation())
                    {
                        // Se conseguiu criar, atualizar o caminho
                        ConfigFilePath = GetConfigFilePath();
                    }
                    else
                    {
                        // These two values only shape the message text, because creation has
                        // already failed at this point. IsDirectoryWritable creates the startup
                        // folder if it is absent, then writes and deletes a temporary file there.
                        var isAdmin = IsRunningAsAdministrator();
                        var isWritable = IsDirectoryWritable(System.Windows.Forms.Application.StartupPath);
                        
                        var message = $"Arquivo de configuração não encontrado!\n\n" +
                                    $"Procurado em: {ConfigFilePath}\n\n";
                        
                        // The branches are exclusive and checked in order, so "not admin" wins
                        // even when the folder is writable. The writable test only picks the text
                        // for an administrator: admin with a read-only folder gets the second
                        // text, and admin with a writable folder gets the third.
                        if (!isAdmin)
                        {
                            message += "⚠️ PROBLEMA DE PERMISSÃO DETECTADO!\n\n" +
                                     "O arquivo será criado automaticamente na pasta do programa.\n\n" +
                                     "Soluções recomendadas:\n" +
                                     "1. 🔑 Execute como administrador (RECOMENDADO)\n" +
                                     "   • Clique com botão direito no programa\n" +
                                     "   • Selecione 'Executar como administrador'\n\n" +
                                     "2. 📁 Verifique as permissões da pasta de instalação\n" +
                                     "3. 🔄 Reinstale o aplicativo\n\n";
                        }
                        else if (!isWritable)
                        {
                            message += "⚠️ PASTA DE EXECUÇÃO NÃO GRAVÁVEL!\n\n" +
                                     "O sistema tentará criar o arquivo na pasta do programa.\n\n" +
                                     "Soluções:\n" +
                                     "1. 📁 Verifique as permissões da pasta de instalação\n" +
                                     "2. 🔄 Reinstale o aplicativo\n" +
                                     "3. 📞 Entre em contato com o suporte técnico\n\n";
                        }
                        else
                        {
                            message += "O arquivo será criado automaticamente na pasta do programa.\n\n" +
                                     $"Possíveis soluções:\n" +
                                     $"1. Execute o aplicativo como administrador\n" +
                                     $"2. Verifique as permissões da pasta de instalação\n" +
                                     $"3. Reinstale o aplicativo\n" +
                                     $"4. Entre em contato com o suporte técnico\n\n";
                        }
                        
                        message += $"Informações técnicas:\n" +
                                  $"• Executando como admin: {(isAdmin ? "Sim" : "Não")}\n" +
                                  $"• Pasta gravável: {(isWritable ? "Sim" : "Não")}\n" +
                                  $"• Caminho atual: {System.Windows.Forms.Application.StartupPath}";
                        
                        MessageBox.Show(message, "Erro - Arquivo de Configuração", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returns without reading anything, so no browser is started when the file
                        // is absent and could not be created.
                        return false;
                    }
                }

                // Ler o arquivo de configuração
                var iniReader = new IniFileReader(ConfigFilePath);
                // The empty string is the fallback passed to the reader. Whatever comes back is
                // checked below, and a null or empty result is rejected.
                var videoUrl = iniReader.ReadValue(section, key, "");

                if (string.IsNullOrEmpty(videoUrl))
                {
                    // The warning names both section and key, so a typo in a section header in the
                    // file shows up here as the exact text that was searched for.
                    MessageBox.Show($"Vídeo não configurado para a seção '{section}' e chave '{key}'", 
                                  "Vídeo não encontrado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Abrir o vídeo no navegador padrão
                return OpenUrlInBrowser(videoUrl);
            }
            catch (Exception ex)
            {
                // Catches failures from the existence check, from file creation through the
                // property setter, and from IniFileReader. Browser launch failures are handled
                // inside OpenUrlInBrowser and do not reach this catch.
                MessageBox.Show($"Erro ao abrir vídeo: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Abre o vídeo da seção "determinacao de hrn"
        /// </summary>
        public static bool OpenHrnVideo()
        {
            // Each wrapper passes only a section name, so the key defaults to "video_url". The
            // section text has to match a header that CreateDefaultVideosIni writes, and it does
            // here, so a freshly created file already holds a value for it.
            return OpenVideo("determinacao de hrn");
        }

        /// <summary>
        /// Abre o vídeo da seção "determinacao de sil plr"
        /// </summary>
        public static bool OpenSilPlrVideo()
        {
            return OpenVideo("determinacao de sil plr");
        }

        /// <summary>
        /// Abre o vídeo da seção "categorizacao de risco"
        /// </summary>
        public static bool OpenCategorizacaoRiscoVideo()
        {
            return OpenVideo("categorizacao de risco");
        }

        /// <summary>
        /// Abre o vídeo da seção "vasos de pressao nr13"
        /// </summary>
        public static bool OpenVasosPressaoNr13Video()
        {
            return OpenVideo("vasos de pressao nr13");
        }

        /// <summary>
        /// Abre uma URL no navegador padrão
        /// </summary>
        private static bool OpenUrlInBrowser(string url)
        {
            try
            {
                // UseShellExecute = true lets the operating system shell hand the URL to its
                // registered default handler. Without it, Process.Start would treat the URL as an
                // executable file name.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                });
                // True only means the shell start call returned without throwing, not that a page
                // actually loaded.
                return true;
            }
            catch (Exception ex)
            {
                // A launch failure gets its own message here and returns false to OpenVideo, which
                // passes that result straight back.
                MessageBox.Show($"Erro ao abrir URL no navegador: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Cria o arquivo videos.ini com conteúdo padrão se não existir
        /// </summary>
        public static bool CreateDefaultVideosIni(string filePath)
        {
            try
            {
                // GetDirectoryName drops the file name, and CreateDirectory creates every missing
                // level of the remaining path in one call.
                var directory = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // Lines are separated by "\n" only. Each section carries the video_url key that
                // OpenVideo reads by default, and four of the section headers match the wrapper
                // methods above. The last section holds only lines that begin with "#".
                var defaultContent = "[determinacao de hrn]\n" +
                                     "video_url=https://www.youtube.com/watch?v=FlWfRqUH-ec\n\n" +
                                     "[determinacao de sil plr]\n" +
                                     "video_url=https://www.youtube.com/watch?v=C_GfPogPBQo\n\n" +
                                     "[categorizacao de risco]\n" +
                                     "video_url=https://www.youtube.com/watch?v=YMQTdC49axI\n\n" +
                                     "[vasos de pressao nr13]\n" +
                                     "video_url=https://www.youtube.com/watch?v=66Zat0fShmY\n\n" +
                                     "[distancia de seguranca nr12]\n" +
                                     "video_url=https://www.youtube.com/watch?v=rj343FZosKY\n\n" +
                                     "[outros videos]\n" +
                                     "# Adicione outros vídeos aqui conforme necessário\n" +
                                     "# video_url2=https://www.youtube.com/watch?v=exemplo2\n" +
                                     "# video_url3=https://www.youtube.com/watch?v=exemplo3";

                // WriteAllText replaces any existing file at this path. Encoding.UTF8 writes a
                // byte order mark before the text.
                File.WriteAllText(filePath, defaultContent, System.Text.Encoding.UTF8);
                // The result is true only after the write has completed. The catch below returns
                // false without any detail, so a caller cannot tell a permission problem from a
                // bad path.
                return true;
            }
            catch (Exception)
            {
                // Silenciar erro de criação - não é crítico
                return false;
            }
        }

        /// <summary>
        /// Detecta o melhor local para criar o arquivo videos.ini
        /// </summary>
        public static string DetectBestConfigPath()
        {
            // Sempre usar a pasta de execução do programa
            var primaryPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Config", "videos.ini");
            
            // Garantir que a pasta Config existe
            var primaryDir = Path.GetDirectoryName(primaryPath);
            // The returned path is always startup\Config\videos.ini, whether or not this folder
            // creation succeeds. A failure is swallowed here and shows up later, when
            // CreateDefaultVideosIni tries the directory and write again and returns false.
            if (!Directory.Exists(primaryDir))
            {
                try 
                { 
                    Directory.CreateDirectory(primaryDir); 
                } 
                catch 
                { 
                }
            }

            // Sempre retornar o caminho da pasta de execução do programa
            return primaryPath;
        }

        /// <summary>
        /// Verifica se um diretório é gravável
        /// </summary>
        public static bool IsDirectoryWritable(string directoryPath)
        {
            try
            {
                // Testing a directory that does not exist creates it, so this check can change the
                // file system even when it ends up returning true.
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                // Tentar criar um arquivo temporário para testar permissões
                var testFile = Path.Combine(directoryPath, $"test_write_{Guid.NewGuid()}.tmp");
                // A new GUID in the name keeps the probe from colliding with existing files or
                // with another check running at the same time. Only a completed write followed by
                // a completed delete yields true.
                File.WriteAllText(testFile, "test");
                File.Delete(testFile);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // Access denial and every other exception give the same false, so the separate
                // catch does not change the result.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica se o aplicativo está sendo executado como administrador
        /// </summary>
        public static bool IsRunningAsAdministrator()
        {
            try
            {
                // The check looks at the current process token. With UAC, an administrator account
                // running without elevation reports false, and any exception, such as running off
                // Windows, also gives false.
                var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                var principal = new System.Security.Principal.WindowsPrincipal(identity);
                return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Cria o arquivo videos.ini na melhor localização disponível
        /// </summary>
        public static bool CreateVideosIniInBestLocation()
        {
            // The target is fixed to the startup Config folder, and the result is
            // CreateDefaultVideosIni's bool: true only if the default file was written.
            var bestPath = DetectBestConfigPath();
            return CreateDefaultVideosIni(bestPath);
        }

        /// <summary>
        /// Verifica se o arquivo de configuração existe
        /// </summary>
        public static bool ConfigFileExists()
        {
            // The first call resolves and caches ConfigFilePath, so later calls check that same
            // path even if a file appears elsewhere afterwards.
            return File.Exists(ConfigFilePath);
        }

        /// <summary>
        /// Diagnostica o problema de localização do arquivo videos.ini
        /// </summary>
        public static string DiagnoseConfigFile()
        {
            // The report is built in order: current path, system folders, candidate paths,
            // permissions, then recommendations.
            var diagnosis = new System.Text.StringBuilder();
            
            diagnosis.AppendLine("=== DIAGNÓSTICO DO ARQUIVO VIDEOS.INI ===");
            diagnosis.AppendLine($"Caminho atual: {ConfigFilePath}");
            diagnosis.AppendLine($"Arquivo existe: {File.Exists(ConfigFilePath)}");
            diagnosis.AppendLine($"Pasta de execução: {Application.StartupPath}");
            diagnosis.AppendLine($"Executável: {System.Reflection.Assembly.GetExecutingAssembly().Location}");
            diagnosis.AppendLine($"Diretório atual: {Directory.GetCurrentDirectory()}");
            diagnosis.AppendLine();
            
            diagnosis.AppendLine("=== INFORMAÇÕES DO SISTEMA ===");
            diagnosis.AppendLine($"Program Files (x86): {Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)}");
            diagnosis.AppendLine($"Program Files: {Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)}");
            diagnosis.AppendLine($"AppData Local: {Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)}");
            diagnosis.AppendLine($"AppData: {Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}");
            diagnosis.AppendLine();

            diagnosis.AppendLine("=== CAMINHOS VERIFICADOS ===");
            var startupPath = Application.StartupPath;
            var executablePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            var executableDir = Path.GetDirectoryName(executablePath);
            var executableName = Path.GetFileNameWithoutExtension(executablePath);
            
            // The first four candidates are the startup folder and the assembly's folder, each
            // taken directly and again three levels up.
            var pathsToCheck = new List<string>
            {
                Path.Combine(startupPath, "Config", "videos.ini"),
                Path.Combine(executableDir, "Config", "videos.ini"),
                Path.Combine(startupPath, "..", "..", "..", "Config", "videos.ini"),
                Path.Combine(executableDir, "..", "..", "..", "Config", "videos.ini")
            };

            // Adicionar caminhos específicos baseados no nome do executável
            if (!string.IsNullOrEmpty(executableName))
            {
                // Four base folders times four folder names add sixteen candidates, so up to
                // twenty paths are listed before duplicates are removed. For an executable named
                // "App", one of them is ProgramFiles\App - NBRs e NRs\Config\videos.ini.
                var programFilesPaths = new[]
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                };

                foreach (var basePath in programFilesPaths)
                {
                    var possibleFolders = new[]
                    {
                        executableName,
                        executableName + " - NBRs e NRs",
                        "App - " + executableName,
                        "App - NBRs e NRs"
                    };

                    foreach (var folder in possibleFolders)
                    {
                        pathsToCheck.Add(Path.Combine(basePath, folder, "Config", "videos.ini"));
                    }
                }
            }

            // Distinct compares the raw strings before GetFullPath, so an exact repeat is dropped,
            // such as when the startup and assembly folders match. Two spellings of one file, for
            // example with ".." segments, are still listed twice.
            foreach (var path in pathsToCheck.Distinct())
            {
                try
                {
                    // GetFullPath collapses ".." segments for display. If it throws, for example
                    // on invalid characters, the raw path is listed with the exception message
                    // instead.
                    var fullPath = Path.GetFullPath(path);
                    var exists = File.Exists(fullPath);
                    diagnosis.AppendLine($"  {(exists ? "✓" : "✗")} {fullPath}");
                }
                catch (Exception ex)
                {
                    diagnosis.AppendLine($"  ✗ {path} (Erro: {ex.Message})");
                }
            }

            diagnosis.AppendLine();
            diagnosis.AppendLine("=== INFORMAÇÕES DE PERMISSÃO ===");
            diagnosis.AppendLine($"Executando como administrador: {(IsRunningAsAdministrator() ? "✓ Sim" : "✗ Não")}");
            // Each writability line runs IsDirectoryWritable, which may create the folder and
            // writes and deletes a temp file, so building this report touches the disk.
            diagnosis.AppendLine($"Pasta de execução gravável: {(IsDirectoryWritable(startupPath) ? "✓ Sim" : "✗ Não")}");
            diagnosis.AppendLine($"Pasta AppData Local gravável: {(IsDirectoryWritable(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)) ? "✓ Sim" : "✗ Não")}");
            
            diagnosis.AppendLine();
            diagnosis.AppendLine("=== RECOMENDAÇÕES ===");
            
            // ConfigFilePath is the cached value, so this reports on the path resolved earlier,
            // not on a fresh probe of the candidates listed above.
            if (!File.Exists(ConfigFilePath))
            {
                diagnosis.AppendLine("• O arquivo videos.ini não foi encontrado");
                diagnosis.AppendLine("• O sistema tentará criar automaticamente");
                
                // Unlike OpenVideo's exclusive branches, the admin and writability checks here are
                // independent, so both warnings can appear together. The writability test also
                // runs a second time here.
                if (!IsRunningAsAdministrator())
                {
                    diagnosis.AppendLine("• ⚠️ PROBLEMA: Execute como administrador para resolver problemas de permissão");
                    diagnosis.AppendLine("• Clique com botão direito no programa → 'Executar como administrador'");
                }
                
                if (!IsDirectoryWritable(startupPath))
                {
                    diagnosis.AppendLine("• ⚠️ PROBLEMA: Pasta de execução não é gravável");
                    diagnosis.AppendLine("• O sistema usará pasta do usuário como alternativa");
                }
            }
            else
            {
                diagnosis.AppendLine("• Arquivo videos.ini encontrado e funcionando");
            }

            return diagnosis.ToString();
        }

        /// <summary>
        /// Obtém o caminho do arquivo de configuração automaticamente
        /// </summary>
        public static string GetConfigFilePath()
        {
            // Resolution goes in order: the startup Config path first, then the fallback list, and
            // finally the startup Config path as the default even when no file exists there.
            var startupPath = Application.StartupPath;
            var primaryPath = Path.Combine(startupPath, "Config", "videos.ini");
            
            // Sempre usar a pasta de execução do programa
            if (File.Exists(primaryPath))
            {
                // This path is returned as combined, without GetFullPath, whereas fallback hits
                // below come back normalized.
                return primaryPath;
            }

            // Se não existir na pasta de execução, tentar outras localizações como fallback
            var possiblePaths = new[]
            {
                Path.Combine(startupPath, "Config", "videos.ini"),
                Path.Combine(startupPath, "videos.ini"),
                Path.Combine(startupPath, "..", "..", "..", "Config", "videos.ini"), // Para desenvolvimento
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "App - NBRs e NRs", "Config", "videos.ini"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "App - NBRs e NRs", "Config", "videos.ini")
            };

            // List order is the priority, and the first existing file wins. For example, a startup
            // folder a\b\c\d makes the third entry resolve to a\Config\videos.ini.
            foreach (var path in possiblePaths)
            {
                try
                {
                    // A path that GetFullPath cannot handle throws and is skipped by the catch, so
                    // one bad entry does not stop the search.
                    var fullPath = Path.GetFullPath(path);
                    if (File.Exists(fullPath))
                    {
                        return fullPath;
                    }
                }
                catch (Exception)
                {
                    // Ignorar caminhos inválidos
                    continue;
                }
            }

            // Se nenhum arquivo for encontrado, retorna o caminho padrão (pasta de execução)
            return primaryPath;
        }
    }
}
