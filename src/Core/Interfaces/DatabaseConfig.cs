namespace Gestao.Core.Interfaces;

/// <summary>
/// Database settings read and written through IConfigurationService.
/// </summary>
public class DatabaseConfig
{
    public string ConnectionString { get; set; }
}
