/*
 * Fetches the rows of a Baserow table over its REST API, turns each into a MensagemBaserow and
 * returns the one with the latest parseable date. BuscarMensagemComFallbackAsync wraps that lookup
 * and substitutes a fixed update notice whenever it yields null. Both methods share one static
 * HttpClient and logger, and each request rewrites the client's default headers before sending.
 * Failures are logged and turned into null or the fallback, never thrown to the caller.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NLog;

namespace Gestao.Services
{
    /// <summary>
    /// Serviço para consultar mensagens do Baserow
    /// </summary>
    public static class BaserowMensagensService
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// One client for the class's lifetime, so every call reuses it and its default headers.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        
        // Configurações do Baserow
        private const string BASEROW_URL = "https://baserow.exemplo.example";
        private const string DATABASE_ID = "223";
        private const string TABLE_ID = "836";
        private const string API_TOKEN = "YOUR_BASEROW_API_TOKEN";
        
        /// <summary>
        /// Busca a mensagem mais atual do Baserow
        /// </summary>
        public static async Task<MensagemBaserow> BuscarMensagemMaisAtualAsync()
        {
            try
            {
                _logger.Info("🔍 ===== INÍCIO BUSCA BASEROW MENSAGENS =====");
                _logger.Info("🔍 Buscando mensagem mais atual do Baserow...");
                
                // The host and table are written into the URL here rather than built from the
                // constants above; user_field_names=true makes the JSON use field names such as
                // titulo_mensagem instead of numeric field keys.
                var url = "https://baserow.exemplo.example/api/database/rows/table/836/?user_field_names=true";
                _logger.Info($"🔍 URL: {url}");
                _logger.Info("🔍 Token: ***");
                
                // Clearing first keeps repeated calls from stacking a second Authorization header
                // on the shared client.
                _httpClient.DefaultRequestHeaders.Clear();
                _httpClient.DefaultRequestHeaders.Add("Authorization", $"Token {API_TOKEN}");
                
                _logger.Info("🌐 Enviando requisição para Baserow...");
                var response = await _httpClient.GetAsync(url);
                
                _logger.Info($"🌐 Resposta recebida: {response.StatusCode}");
                
                // Any non-2xx status ends the lookup with null, which the fallback method treats
                // like "no message".
                if (!response.IsSuccessStatusCode)
                {
                    _logger.Error($"❌ Erro na API Baserow: {response.StatusCode} - {response.ReasonPhrase}");
                    return null;
                }
                
                var json = await response.Content.ReadAsStringAsync();
                _logger.Info($"📄 Resposta Baserow recebida: {json.Length} caracteres");
                // Math.Min keeps Substring in range when the body is shorter than 200 characters.
                _logger.Info($"📄 JSON Preview: {json.Substring(0, Math.Min(200, json.Length))}...");
                
                // Parsed as dynamic, so a missing property such as results or titulo_mensagem
                // evaluates to null instead of failing to compile.
                var data = JsonConvert.DeserializeObject<dynamic>(json);
                
                // Processar resultados
                var resultados = data.results;
                // The ?. and ?? guard the log line for a body without a results array.
                _logger.Info($"📊 Total de resultados: {resultados?.Count ?? 0}");
                
                if (resultados == null || resultados.Count == 0)
                {
                    _logger.Warn("⚠️ Nenhuma mensagem encontrada no Baserow");
                    return null;
                }
                
                // Converter para lista e processar
                var mensagens = new System.Collections.Generic.List<MensagemBaserow>();
                
                foreach (var item in resultados)
                {
                    try
                    {
                        _logger.Info($"🔍 Processando item: {item}");
                        
                        // Verificar campos disponíveis
                        _logger.Info($"🔍 Item.titulo_mensagem: '{item.titulo_mensagem}'");
                        _logger.Info($"🔍 Item.mensagem: '{item.mensagem}'");
                        _logger.Info($"🔍 Item.link: '{item.link}'");
                        _logger.Info($"🔍 Item.data_hora: '{item.data_hora}'");
                        
                        // A null id becomes 0 and null text fields become empty strings, so later
                        // code never sees null text.
                        var mensagem = new MensagemBaserow
                        {
                            Id = (int)(item.id ?? 0),
                            TituloMensagem = (string)item.titulo_mensagem?.ToString() ?? "",
                            Mensagem = (string)item.mensagem?.ToString() ?? "",
                            Link = (string)item.link?.ToString() ?? ""
                        };
                        
                        // Parsear data_hora
                        if (DateTime.TryParse(item.data_hora?.ToString(), out DateTime dataHora))
                        {
                            mensagem.DataHora = dataHora;
                        }
                        else
                        {
                            // MinValue marks "no usable date"; such rows are dropped by the Where
                            // below, so a row lacking data_hora is never chosen.
                            mensagem.DataHora = DateTime.MinValue;
                        }
                        
                        mensagens.Add(mensagem);
                        _logger.Info($"📝 Mensagem carregada: ID={mensagem.Id}, Título='{mensagem.TituloMensagem}', Mensagem='{mensagem.Mensagem}', Data={mensagem.DataHora:dd/MM/yyyy HH:mm}");
                    }
                    catch (Exception ex)
                    {
                        // A bad row is logged and skipped, and the remaining rows are still
                        // processed.
                        _logger.Error($"❌ Erro ao processar item: {ex.Message}");
                    }
                }
                
                // Ordenar por data_hora (mais atual primeiro) e pegar a primeira
                var maisAtual = mensagens
                    .Where(m => m.DataHora != DateTime.MinValue)
                    .OrderByDescending(m => m.DataHora)
                    .FirstOrDefault();
                
                // maisAtual is null when every row lacked a valid date, e.g. three rows whose
                // data_hora are all blank.
                if (maisAtual != null)
                {
                    _logger.Info($"✅ Mensagem mais atual encontrada: '{maisAtual.TituloMensagem}' de {maisAtual.DataHora:dd/MM/yyyy HH:mm}");
                }
                else
                {
                    _logger.Warn("⚠️ Nenhuma mensagem válida encontrada");
                }
                
                // For rows dated 01/03 10:00 and 05/03 08:00, descending order puts 05/03 first
                // and that row is returned.
                return maisAtual;
            }
            catch (Exception ex)
            {
                // Network, JSON or dynamic-binding errors outside the per-item loop all end here
                // as null.
                _logger.Error($"❌ Erro ao buscar mensagem do Baserow: {ex.Message}");
                return null;
            }
        }
        
        /// <summary>
        /// Busca mensagem com fallback para mensagem padrão
        /// </summary>
        public static async Task<MensagemBaserow> BuscarMensagemComFallbackAsync()
        {
            try
            {
                // A null result covers HTTP errors, an empty table, rows without valid dates and
                // exceptions alike.
                var mensagemBaserow = await BuscarMensagemMaisAtualAsync();
                
                if (mensagemBaserow == null)
                {
                    _logger.Info("🔄 Usando mensagem padrão como fallback");
                    // The fallback is stamped with the current local time and has Id 0 and an
                    // empty Link.
                    return new MensagemBaserow
                    {
                        TituloMensagem = "Nova Versão Disponível",
                        Mensagem = "Versão 2.0.0.0 está disponível e será aplicada ao reiniciar.\n\nClique para abrir o gerenciador de atualizações.",
                        DataHora = DateTime.Now,
                        Link = ""
                    };
                }
                
                return mensagemBaserow;
            }
            catch (Exception ex)
            {
                _logger.Error($"❌ Erro no fallback: {ex.Message}");
                // Same message as the null branch, so callers get a non-null object even if the
                // lookup itself throws.
                return new MensagemBaserow
                {
                    TituloMensagem = "Nova Versão Disponível",
                    Mensagem = "Versão 2.0.0.0 está disponível e será aplicada ao reiniciar.\n\nClique para abrir o gerenciador de atualizações.",
                    DataHora = DateTime.Now,
                    Link = ""
                };
            }
        }
        
        /// <summary>
        /// Classe para representar mensagem do Baserow
        /// </summary>
        public class MensagemBaserow
        {
            /// <summary>
            /// Id is 0 for the fallback message or when the row carried no id.
            /// </summary>
            public int Id { get; set; }
            public string TituloMensagem { get; set; }
            public string Mensagem { get; set; }
            /// <summary>
            /// DateTime.MinValue means the row's data_hora could not be parsed.
            /// </summary>
            public DateTime DataHora { get; set; }
            public string Link { get; set; }
        }
    }
}
