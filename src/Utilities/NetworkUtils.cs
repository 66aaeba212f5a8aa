/*
 * Reports the machine's public IPv4 address, a local IPv4 address and a physical MAC address.
 * GetExternalIpAsync returns a cached value for up to 30 minutes. Otherwise it checks internet
 * reachability and queries a list of public IP echo services in order, taking the first reply that
 * parses as IPv4. Every failure path falls back to GetLocalIpAddress. GetExternalIp waits on the
 * same task with a timeout, and ClearIpCache makes the next call query again.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Threading.Tasks;

namespace Gestao.Utilities
{
    public static class NetworkUtils
    {
        /// <summary>
        /// One client is shared by all service queries, with a 15-second timeout per request and a
        /// User-Agent header set once in the static constructor.
        /// </summary>
        private static readonly HttpClient _httpClient;
        private static string _cachedExternalIp;
        /// <summary>
        /// MinValue makes the cache look expired until the first successful lookup.
        /// </summary>
        private static DateTime _lastCacheTime;
        private static readonly TimeSpan _cacheExpiration = TimeSpan.FromMinutes(30); // Cache por 30 minutos

        static NetworkUtils()
        {
            _httpClient = new HttpClient();
            _httpClient.Timeout = TimeSpan.FromSeconds(15);
            _lastCacheTime = DateTime.MinValue;
            
            // Configurar User-Agent para evitar bloqueios de firewall
            _httpClient.DefaultRequestHeaders.Add("User-Agent", "EngGestao/1.0");
        }

        public static async Task<string> GetExternalIpAsync()
        {
            try
            {
                // Verificar se temos IP em cache válido
                if (!string.IsNullOrEmpty(_cachedExternalIp) && 
                    DateTime.Now - _lastCacheTime < _cacheExpiration)
                {
                    return _cachedExternalIp;
                }

                // Verificar conectividade primeiro
                if (!await TestInternetConnectivity())
                {
                    return GetLocalIpAddress(); // Retorna IP local se não há internet
                }

                // Lista de serviços para tentar obter IP externo (ordenada por confiabilidade)
                string[] services = {
                    "https://api.ipify.org",
                    "https://ipv4.icanhazip.com", 
                    "https://checkip.amazonaws.com",
                    "https://ifconfig.me/ip",
                    "https://ipecho.net/plain",
                    "https://api.my-ip.io/ip",
                    "https://ipinfo.io/ip",
                    "https://httpbin.org/ip",
                    "https://api.ip.sb/ip"
                };

                // Services are tried one at a time. An exception or a reply that is not IPv4 moves
                // on to the next service, and only a valid IPv4 result is cached.
                foreach (string service in services)
                {
                    try
                    {
                        string response = await _httpClient.GetStringAsync(service);
                        string ip = ExtractIpFromResponse(response, service);
                        
                        if (IsValidIpAddress(ip))
                        {
                            // Cache do resultado
                            _cachedExternalIp = ip;
                            _lastCacheTime = DateTime.Now;
                            return ip;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Continue para próximo serviço
                        continue;
                    }
                }

                // Reached when every service fails; the local fallback is not cached.
                return GetLocalIpAddress(); // Retorna IP local como último recurso
            }
            catch (Exception ex)
            {
                return GetLocalIpAddress(); // Retorna IP local em caso de erro
            }
        }

        /// <summary>
        /// Blocks the caller for up to timeoutMs, 5000 ms by default, while the async lookup runs.
        /// On timeout the task is not cancelled and may still fill the cache later, but this call
        /// returns the local address. An exception thrown from the task is caught and also yields
        /// the local address.
        /// </summary>
        public static string GetExternalIp(int timeoutMs = 5000)
        {
            try
            {
                var task = GetExternalIpAsync();
                if (task.Wait(timeoutMs))
                {
                    return task.Result;
                }
                return GetLocalIpAddress(); // Retorna IP local se timeout
            }
            catch
            {
                return GetLocalIpAddress(); // Retorna IP local se houver erro
            }
        }

        /// <summary>
        /// Resolves the host's own name and returns the first IPv4 entry, skipping IPv6 entries. If
        /// there is no IPv4 entry or DNS throws, the result is the string 127.0.0.1.
        /// </summary>
        public static string GetLocalIpAddress()
        {
            try
            {
                var host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
                foreach (var ip in host.AddressList)
                {
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// Uses its own short-lived client with a 5-second timeout. A non-success status or any
        /// exception, including a timeout, counts as offline.
        /// </summary>
        private static async Task<bool> TestInternetConnectivity()
        {
            try
            {
                using var testClient = new HttpClient();
                testClient.Timeout = TimeSpan.FromSeconds(5);
                var response = await testClient.GetAsync("https://www.google.com");
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Plain-text replies are returned trimmed. For the two services named in the check, a JSON
        /// reply is searched for an origin or ip key. The value is read from a fixed offset past
        /// that key up to the next quote, and only its first comma-separated part is kept. When the
        /// quote search finds nothing after the offset, the trimmed reply is returned and left for
        /// validation.
        /// </summary>
        private static string ExtractIpFromResponse(string response, string serviceUrl)
        {
            if (string.IsNullOrWhiteSpace(response))
                return string.Empty;

            // Remove espaços em branco e quebras de linha
            string cleaned = response.Trim();
            
            // Para httpbin.org e ipinfo.io, a resposta pode vir em formato JSON
            if (serviceUrl.Contains("httpbin.org") || serviceUrl.Contains("ipinfo.io"))
            {
                try
                {
                    // Formato: {"origin": "IP_ADDRESS"} ou {"origin": "IP_ADDRESS, IP_ADDRESS"}
                    if (cleaned.Contains("\"origin\""))
                    {
                        int startIndex = cleaned.IndexOf("\"origin\"") + 9; // Pular "origin": "
                        int endIndex = cleaned.IndexOf("\"", startIndex);
                        if (endIndex > startIndex)
                        {
                            string originValue = cleaned.Substring(startIndex, endIndex - startIndex).Trim();
                            // Se contém vários IPs, extrair apenas o primeiro
                            return originValue.Split(',')[0].Trim();
                        }
                    }
                    // Formato: {"ip": "IP_ADDRESS"}
                    else if (cleaned.Contains("\"ip\""))
                    {
                        int startIndex = cleaned.IndexOf("\"ip\"") + 5; // Pular "ip": "
                        int endIndex = cleaned.IndexOf("\"", startIndex);
                        if (endIndex > startIndex)
                        {
                            return cleaned.Substring(startIndex, endIndex - startIndex).Trim();
                        }
                    }
                }
                catch { }
            }
            
            // Para a maioria dos outros serviços, o IP está em texto puro
            return cleaned;
        }

        /// <summary>
        /// Accepts only text that IPAddress can parse as IPv4, such as four dotted numbers. An IPv6
        /// address or leftover JSON text fails.
        /// </summary>
        private static bool IsValidIpAddress(string ip)
        {
            if (string.IsNullOrWhiteSpace(ip))
                return false;

            return IPAddress.TryParse(ip, out IPAddress? parsedIp) && 
                   parsedIp.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;
        }

        /// <summary>
        /// Takes the first interface that is up, is not loopback and whose lowercased description
        /// contains none of the listed virtualization words. Its 12 hex digits are split into six
        /// pairs joined by colons, so A1B2C3D4E5F6 becomes A1:B2:C3:D4:E5:F6. No match, or an
        /// exception, yields "Desconhecido".
        /// </summary>
        public static string GetMacAddress()
        {
            try
            {
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (networkInterface.OperationalStatus == OperationalStatus.Up &&
                        networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        !networkInterface.Description.ToLower().Contains("virtual") &&
                        !networkInterface.Description.ToLower().Contains("vmware") &&
                        !networkInterface.Description.ToLower().Contains("virtualbox") &&
                        !networkInterface.Description.ToLower().Contains("hyper-v"))
                    {
                        var addr = networkInterface.GetPhysicalAddress();
                        if (addr != null && addr.ToString() != "000000000000")
                        {
                            // Formatar MAC address com dois pontos
                            string mac = addr.ToString();
                            return string.Join(":", Enumerable.Range(0, 6)
                                .Select(i => mac.Substring(i * 2, 2)));
                        }
                    }
                }
                return "Desconhecido";
            }
            catch (Exception ex)
            {
                return "Desconhecido";
            }
        }

        /// <summary>
        /// Resetting both fields makes the next GetExternalIpAsync call skip the cache.
        /// </summary>
        public static void ClearIpCache()
        {
            _cachedExternalIp = null;
            _lastCacheTime = DateTime.MinValue;
        }
    }
}
