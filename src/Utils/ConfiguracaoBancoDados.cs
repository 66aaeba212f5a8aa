/*
 * Keeps the database settings for the process in one cached object, loaded lazily from a JSON file
 * under the application folder and written back there. The first read of ConfiguracaoAtual calls
 * CarregarConfiguracao. That method either parses the file through CriptografiaUtils or falls back
 * to a built-in SQLite default. SalvarConfiguracao writes the file and replaces the cache, and
 * RecarregarConfiguracao drops the cache and reads the file again. ObterStringConexao and
 * ValidarConfiguracao both work from that cached object and branch on the TipoBanco text.
 */
using Gestao.Models;
using Newtonsoft.Json;
using System;
using System.Data.Common;
using System.IO;

namespace Gestao.Utils
{
    public static class ConfiguracaoBancoDados
    {
        /// <summary>
        /// Resolved on first read of CaminhoConfiguracao and reused afterwards.
        /// </summary>
        private static string _caminhoConfiguracao;
        /// <summary>
        /// Shared cache behind ConfiguracaoAtual; null means not loaded yet, so the next read loads
        /// it.
        /// </summary>
        private static ConfiguracaoBanco _configuracaoAtual;

        public static string CaminhoConfiguracao
        {
            get
            {
                if (string.IsNullOrEmpty(_caminhoConfiguracao))
                {
                    // Always the file database.json inside a config folder under the application's
                    // base directory.
                    _caminhoConfiguracao = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "database.json");
                }
                return _caminhoConfiguracao;
            }
        }

        public static ConfiguracaoBanco ConfiguracaoAtual
        {
            get
            {
                // A failed load rethrows and leaves the cache null, so each later read tries the
                // file again.
                if (_configuracaoAtual == null)
                {
                    CarregarConfiguracao();
                }
                return _configuracaoAtual;
            }
        }

        public static void CarregarConfiguracao()
        {
            try
            {
                // A missing file is not an error: the default settings are cached instead, but
                // nothing is written to disk.
                if (File.Exists(CaminhoConfiguracao))
                {
                    var jsonCriptografado = File.ReadAllText(CaminhoConfiguracao);

                    // Converte para objeto dinâmico
                    dynamic configData = JsonConvert.DeserializeObject<dynamic>(jsonCriptografado);

                    // Descriptografa os dados da configuração
                    configData = CriptografiaUtils.DescriptografarConfiguracao(configData);

                    // Both sub-objects are always built even when the JSON lacks those sections;
                    // the ?. gives null fields instead of failing on an absent SQLite or MySQL
                    // section.
                    _configuracaoAtual = new ConfiguracaoBanco
                    {
                        TipoBanco = configData.TipoBanco,
                        SQLite = new ConfiguracaoSQLite
                        {
                            CaminhoArquivo = configData.SQLite?.CaminhoArquivo
                    },
                        MySQL = new ConfiguracaoMySQL
                        {
                            Servidor = configData.MySQL?.Servidor,
                            Porta = configData.MySQL?.Porta,
                            NomeBanco = configData.MySQL?.NomeBanco,
                            Usuario = configData.MySQL?.Usuario,
                            Senha = configData.MySQL?.Senha
                        }
                    };
                }
                else
                {
                    // Se não existir configuração, criar uma padrão
                    _configuracaoAtual = CriarConfiguracaoPadrao();
                }
            }
            catch (Exception)
            {
                // A file that exists but can't be read or parsed is reported to the caller, not
                // replaced by the local default, which would hold other data.
                throw;
            }
        }
        public static void SalvarConfiguracao(ConfiguracaoBanco configuracao)
        {
            try
            {
                var diretorio = Path.GetDirectoryName(CaminhoConfiguracao);
                if (!Directory.Exists(diretorio))
                {
                    Directory.CreateDirectory(diretorio);
                }

                // Criptografa a configuração antes de serializar
                var configuracaoCriptografada = CriptografiaUtils.CriptografarConfiguracao(configuracao);

                // Serializa o objeto para JSON
                var jsonCriptografado = JsonConvert.SerializeObject(configuracaoCriptografada, Formatting.Indented);
                // The file is written before the cache changes, so if writing throws,
                // ConfiguracaoAtual still holds the previous settings.
                File.WriteAllText(CaminhoConfiguracao, jsonCriptografado);
                // Caches the caller's own object, not the transformed copy, so later changes the
                // caller makes to it show through ConfiguracaoAtual.
                _configuracaoAtual = configuracao;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static ConfiguracaoBanco CriarConfiguracaoPadrao()
        {
            // MySQL is left with all-null fields; ObterStringConexao turns those into empty values
            // if TipoBanco is later switched.
            return new ConfiguracaoBanco
            {
                TipoBanco = "SQLite",
                SQLite = new ConfiguracaoSQLite
                {
                    CaminhoArquivo = MeuDbContext.GetDatabasePath()
                },
                MySQL = new ConfiguracaoMySQL(),
            };
        }

        public static string ObterStringConexao()
        {
            var config = ConfiguracaoAtual;

            // Matching is exact and case-sensitive: a TipoBanco of "sqlite" or null reaches the
            // exception below.
            if (config.TipoBanco == "SQLite")
            {
                // The path is inserted unchanged, e.g. C:\dados\app.db gives "Data
                // Source=C:\dados\app.db;".
                return $"Data Source={config.SQLite.CaminhoArquivo};";
            }
            else if (config.TipoBanco == "MySQL")
            {
                // The builder quotes values holding characters such as ; or =, so a password like
                // a;b stays one value.
                var builder = new DbConnectionStringBuilder();
                builder["Server"] = config.MySQL.Servidor ?? "";
                builder["Port"] = config.MySQL.Porta ?? "";
                builder["Database"] = config.MySQL.NomeBanco ?? "";
                builder["Uid"] = config.MySQL.Usuario ?? "";
                builder["Pwd"] = config.MySQL.Senha ?? "";
                // Appending ";" makes both branches end the same way.
                return builder.ConnectionString + ";";
            }

            throw new InvalidOperationException($"Tipo de banco não suportado: {config.TipoBanco}");
        }

        public static bool ValidarConfiguracao()
        {
            try
            {
                var config = ConfiguracaoAtual;

                if (config.TipoBanco == "SQLite")
                {
                    // The database file must already exist; a path to a file not yet created fails
                    // validation.
                    return !string.IsNullOrEmpty(config.SQLite.CaminhoArquivo) &&
                           File.Exists(config.SQLite.CaminhoArquivo);
                }
                else if (config.TipoBanco == "MySQL")
                {
                    // Port and password may be empty and still pass.
                    return !string.IsNullOrEmpty(config.MySQL.Servidor) &&
                           !string.IsNullOrEmpty(config.MySQL.NomeBanco) &&
                           !string.IsNullOrEmpty(config.MySQL.Usuario);
                }

                return false;
            }
            catch
            {
                // Any error, including a config file that cannot be parsed, is reported as invalid
                // instead of thrown.
                return false;
            }
        }

        public static void RecarregarConfiguracao()
        {
            // Clearing first means a load that throws leaves no stale settings; the next
            // ConfiguracaoAtual read retries.
            _configuracaoAtual = null;
            CarregarConfiguracao();
        }
    }

    public class ConfiguracaoBanco
    {
        public string TipoBanco { get; set; } // "SQLite" ou "MySQL"
        /// <summary>
        /// Sub-objects start non-null so callers can read SQLite or MySQL fields without null
        /// checks.
        /// </summary>
        public ConfiguracaoSQLite SQLite { get; set; } = new ConfiguracaoSQLite();
        public ConfiguracaoMySQL MySQL { get; set; } = new ConfiguracaoMySQL();
    }

    public class ConfiguracaoSQLite
    {
        public string CaminhoArquivo { get; set; }
    }

    public class ConfiguracaoMySQL
    {
        public string Servidor { get; set; }
        /// <summary>
        /// Kept as text; ObterStringConexao passes it to the builder unchanged.
        /// </summary>
        public string Porta { get; set; }
        public string NomeBanco { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
    }
}
