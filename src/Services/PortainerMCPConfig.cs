using System.ComponentModel.DataAnnotations;

namespace Gestao.Services;

/// <summary>
/// Configuração para o serviço de Portainer MCP
/// </summary>
public class PortainerMCPConfig
{
    /// <summary>
    /// URL do servidor Portainer (ex: http://localhost:9000)
    /// </summary>
    [Required(ErrorMessage = "URL do Portainer é obrigatória")]
    [Url(ErrorMessage = "URL do Portainer deve ser válida")]
    public string PortainerUrl { get; set; } = string.Empty;

    /// <summary>
    /// Chave de API para autenticação no Portainer
    /// </summary>
    [Required(ErrorMessage = "Chave de API é obrigatória")]
    public string ApiKey { get; set; } = string.Empty;

    /// <summary>
    /// Timeout para operações da API em segundos
    /// </summary>
    [Range(1, 300, ErrorMessage = "Timeout deve estar entre 1 e 300 segundos")]
    public int TimeoutSeconds { get; set; } = 30;

    /// <summary>
    /// Versão mínima suportada do Portainer
    /// </summary>
    public string MinSupportedVersion { get; set; } = "2.28.1";

    /// <summary>
    /// Desabilitar verificação de versão
    /// </summary>
    public bool DisableVersionCheck { get; set; } = false;

    /// <summary>
    /// Habilitar logs detalhados
    /// </summary>
    public bool EnableVerboseLogging { get; set; } = false;

    /// <summary>
    /// Intervalo de heartbeat em segundos
    /// </summary>
    [Range(10, 300, ErrorMessage = "Intervalo de heartbeat deve estar entre 10 e 300 segundos")]
    public int HeartbeatIntervalSeconds { get; set; } = 60;

    /// <summary>
    /// Habilitar cache de respostas
    /// </summary>
    public bool EnableResponseCache { get; set; } = true;

    /// <summary>
    /// Tempo de vida do cache em minutos
    /// </summary>
    [Range(1, 60, ErrorMessage = "Tempo de vida do cache deve estar entre 1 e 60 minutos")]
    public int CacheLifetimeMinutes { get; set; } = 5;

    /// <summary>
    /// Valida se a configuração é válida
    /// </summary>
    public bool IsValid()
    {
        // Looser than the attributes: this checks only for non-blank strings and values above
        // zero. A URL that is not well-formed, or TimeoutSeconds = 500, still passes. An empty
        // ApiKey fails.
        return !string.IsNullOrWhiteSpace(PortainerUrl) &&
               !string.IsNullOrWhiteSpace(ApiKey) &&
               TimeoutSeconds > 0 &&
               HeartbeatIntervalSeconds > 0 &&
               CacheLifetimeMinutes > 0;
    }

    /// <summary>
    /// Cria uma configuração padrão
    /// </summary>
    public static PortainerMCPConfig GetDefault()
    {
        // The default has an empty ApiKey, so IsValid() returns false on it until a key is set.
        return new PortainerMCPConfig
        {
            PortainerUrl = "http://localhost:9000",
            ApiKey = "",
            TimeoutSeconds = 30,
            MinSupportedVersion = "2.28.1",
            DisableVersionCheck = false,
            EnableVerboseLogging = false,
            HeartbeatIntervalSeconds = 60,
            EnableResponseCache = true,
            CacheLifetimeMinutes = 5
        };
    }
}
