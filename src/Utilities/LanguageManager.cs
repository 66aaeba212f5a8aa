/*
 * Keeps the application's current UI language, saves it in a per-user text file and looks up
 * translated strings in embedded resources. Inicializar reads the saved code, falling back to
 * pt-BR, and passes it to AplicarIdioma. AplicarIdioma sets the thread and default cultures,
 * clears the cached ResourceManager, saves the code and reloads Translations. GetString builds the
 * ResourceManager on first use and looks keys up in the current language, returning a caller
 * default or the key itself when nothing is found.
 */
using System.Globalization;
using System.Resources;

namespace Gestao.Utilities
{
    public static class LanguageManager
    {
        /// <summary>
        /// The current language code; it stays pt-BR until a loaded or applied value replaces it.
        /// </summary>
        private static string _idiomaAtual = "pt-BR";
        private static ResourceManager? _resourceManager;
        /// <summary>
        /// The per-user application data folder plus Gestao/language.config; the file holds only
        /// the language code as plain text.
        /// </summary>
        private static readonly string ConfigFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "Gestao",
            "language.config");

        public static string IdiomaAtual => _idiomaAtual;

        /// <summary>
        /// Only these keys are accepted when loading the saved file; AplicarIdioma and SalvarIdioma
        /// do not check codes against them.
        /// </summary>
        public static readonly Dictionary<string, (string Nome, string Code)> IdiomasDisponiveis = new Dictionary<string, (string, string)>
        {
            { "pt-BR", ("Português", "pt-BR") },
            { "en-US", ("English", "en-US") },
            { "es-ES", ("Español", "es-ES") }
        };

        // Carregar idioma salvo
        public static string CarregarIdiomaSalvo()
        {
            // A missing file, an unreadable file or a code not among IdiomasDisponiveis all reset
            // the language to pt-BR; for example, a file containing "fr-FR" yields pt-BR.
            try
            {
                if (File.Exists(ConfigFilePath))
                {
                    string idioma = File.ReadAllText(ConfigFilePath).Trim();
                    if (IdiomasDisponiveis.ContainsKey(idioma))
                    {
                        _idiomaAtual = idioma;
                        return idioma;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            _idiomaAtual = "pt-BR";
            return _idiomaAtual;
        }

        // Salvar idioma
        public static void SalvarIdioma(string idioma)
        {
            try
            {
                // The in-memory language changes before the write, so it stays updated even if
                // creating the folder or writing the file fails.
                _idiomaAtual = idioma;
                
                // Criar diretório se não existir
                string? diretorio = Path.GetDirectoryName(ConfigFilePath);
                if (!Directory.Exists(diretorio))
                {
                    Directory.CreateDirectory(diretorio!);
                }
                
                File.WriteAllText(ConfigFilePath, idioma);
            }
            catch (Exception ex)
            {
            }
        }

        // Aplicar idioma
        public static void AplicarIdioma(string idioma)
        {
            try
            {
                // A name that CultureInfo cannot resolve throws on the next step and the rest is
                // skipped, but _idiomaAtual has already changed.
                _idiomaAtual = idioma;
                
                // Definir cultura
                var culture = new CultureInfo(idioma);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
                // The Default properties make threads started later use the same culture, not only
                // the calling thread.
                CultureInfo.DefaultThreadCurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentUICulture = culture;

                // Recarregar ResourceManager com a nova cultura
                _resourceManager = null;

                // Salvar
                SalvarIdioma(idioma);
                
                // Recarregar Translations
                Translations.Recarregar();
            }
            catch (Exception ex)
            {
            }
        }

        // Obter string traduzida
        public static string GetString(string chave, string? valorPadrao = null)
        {
            try
            {
                // The manager is built only once per language change, because AplicarIdioma clears
                // it. A known key is probed in pt-BR. An empty result switches to the
                // Gestao.Properties.Strings base name. If the probe throws because the base name
                // has no resources, the catch uses that same alternative name.
                if (_resourceManager == null)
                {
                    var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    
                    // Tentar diferentes baseName possíveis
                    try
                    {
                        _resourceManager = new ResourceManager("Strings", assembly);
                        // Testar se carrega pelo menos uma string
                        var testStr = _resourceManager.GetString("FormPrincipal_Title", new CultureInfo("pt-BR"));
                        if (string.IsNullOrEmpty(testStr))
                        {
                             _resourceManager = new ResourceManager("Gestao.Properties.Strings", assembly);
                        }
                    }
                    catch (Exception ex1)
                    {
                        // Tentar com namespace completo
                        try
                        {
                            _resourceManager = new ResourceManager("Gestao.Properties.Strings", assembly);
                        }
                        catch (Exception ex2)
                        {
                            // Rethrowing reaches the outer catch, which returns the default or the
                            // key.
                            throw;
                        }
                    }
                }

                // This lookup uses _idiomaAtual explicitly; the fallback lookup below uses the
                // thread's current UI culture instead.
                var culture = new CultureInfo(_idiomaAtual);
                var valor = _resourceManager.GetString(chave, culture);

                // Fallback para a cultura padrão se não encontrar no idioma atual
                if (string.IsNullOrEmpty(valor))
                {
                    valor = _resourceManager.GetString(chave);
                }

                // A null result falls back to valorPadrao and then to the key, so a missing key
                // "Btn_Ok" with no default returns "Btn_Ok". An empty string from the fallback
                // lookup is returned as is.
                return valor ?? valorPadrao ?? chave;
            }
            catch (Exception ex)
            {
                return valorPadrao ?? chave;
            }
        }

        // Obter string com formatação
        public static string GetString(string chave, params object[] args)
        {
            // The template comes from the single-argument lookup. If formatting throws, for
            // example a template with {1} given one argument, the bare key is returned.
            try
            {
                string template = GetString(chave);
                return string.Format(template, args);
            }
            catch
            {
                return chave;
            }
        }

        // Inicializar (chamar no início do aplicativo)
        public static void Inicializar()
        {
            // Applying the loaded code also rewrites the config file and reloads Translations.
            string idiomaSalvo = CarregarIdiomaSalvo();
            AplicarIdioma(idiomaSalvo);
        }
    }
}
