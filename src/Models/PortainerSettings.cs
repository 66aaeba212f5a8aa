/*
 * Describes a settings JSON document for System.Text.Json. Each property is bound to a camelCase
 * key through JsonPropertyName, so the C# names can differ from the payload. Nested settings
 * blocks and label entries are typed as object and left unmodelled.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Gestao.Models;

public class PortainerSettings
{
    /// <summary>
    /// This is kept as the raw integer from the payload, and no meaning is attached to its values
    /// here.
    /// </summary>
    [JsonPropertyName("authenticationMethod")]
    public int AuthenticationMethod { get; set; }
    
    /// <summary>
    /// Because the type is object, System.Text.Json fills this with a JsonElement holding whatever
    /// the JSON contains.
    /// </summary>
    [JsonPropertyName("ldapSettings")]
    public object? LdapSettings { get; set; }
    
    [JsonPropertyName("oauthSettings")]
    public object? OAuthSettings { get; set; }
    
    [JsonPropertyName("allowBindMountsForRegularUsers")]
    public bool AllowBindMountsForRegularUsers { get; set; }
    
    [JsonPropertyName("allowPrivilegedModeForRegularUsers")]
    public bool AllowPrivilegedModeForRegularUsers { get; set; }
    
    [JsonPropertyName("allowVolumeBrowseForRegularUsers")]
    public bool AllowVolumeBrowseForRegularUsers { get; set; }
    
    [JsonPropertyName("enableTelemetry")]
    public bool EnableTelemetry { get; set; }
    
    [JsonPropertyName("isDockerDesktopExtension")]
    public bool IsDockerDesktopExtension { get; set; }
    
    [JsonPropertyName("logoURL")]
    public string LogoUrl { get; set; } = string.Empty;
    
    /// <summary>
    /// Interval and timeout values stay as unparsed strings, and keys missing from the payload
    /// leave them empty rather than null.
    /// </summary>
    [JsonPropertyName("snapshotInterval")]
    public string SnapshotInterval { get; set; } = string.Empty;
    
    [JsonPropertyName("templatesURL")]
    public string TemplatesUrl { get; set; } = string.Empty;
    
    [JsonPropertyName("userSessionTimeout")]
    public string UserSessionTimeout { get; set; } = string.Empty;
    
    [JsonPropertyName("kubeconfigExpiry")]
    public string KubeconfigExpiry { get; set; } = string.Empty;
    
    [JsonPropertyName("helmRepositoryURL")]
    public string HelmRepositoryUrl { get; set; } = string.Empty;
    
    [JsonPropertyName("updateCheckInterval")]
    public string UpdateCheckInterval { get; set; } = string.Empty;
    
    [JsonPropertyName("blackListedLabels")]
    public List<object> BlackListedLabels { get; set; } = [];
}
