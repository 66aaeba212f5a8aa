namespace Gestao.Models;

/// <summary>
/// Dados da empresa para personalizar relatórios e impressões
/// </summary>
public partial class MinhaEmpresa
{
    /// <summary>
    /// Primary key; this row holds the issuing company's details printed on reports and the update
    /// and licence settings.
    /// </summary>
    public int Id { get; set; }

    public string? RazaoSocial { get; set; }

    /// <summary>
    /// Nome fantasia da empresa (nome comercial)
    /// </summary>
    public string NomeFantasia { get; set; }

    public string? Cnpj { get; set; }

    public string? Endereco { get; set; }

    public string? Numero { get; set; }

    public string? Complemento { get; set; }

    public string? Bairro { get; set; }

    public string? Cep { get; set; }

    public string? Cidade { get; set; }

    public string? Uf { get; set; }

    public string? Telefone { get; set; }

    public string? Telefone2 { get; set; }

    public string? Email { get; set; }

    /// <summary>
    /// Caminho da imagem do logo para impressão
    /// </summary>
    public string? CaminhoLogo { get; set; }

    /// <summary>
    /// Stored as text, not a date type, so any ordering or comparison on it is by string.
    /// </summary>
    public string? DataCriacao { get; set; }

    public string? Site { get; set; }

    /// <summary>
    /// URL do servidor ClickOnce (ex: http://192.168.0.10:8080)
    /// </summary>
    public string? ClickOnceServerUrl { get; set; }

    /// <summary>
    /// URL base do servidor de updates
    /// </summary>
    public string? UpdateServerUrl { get; set; }

    /// <summary>
    /// URL do servidor de licenças
    /// </summary>
    public string? LicenseServerUrl { get; set; }

    /// <summary>
    /// Se true, verifica atualizações no startup de forma leve (recomendado: true)
    /// </summary>
    public bool UpdateCheckEnabled { get; set; } = true;

    /// <summary>
    /// Intervalo em horas para checar atualizações na rede
    /// </summary>
    public int UpdateCheckIntervalHours { get; set; } = 24;

    /// <summary>
    /// Se true, valida a licença de instalação ao startup (RECOMENDADO: true para produção)
    /// </summary>
    public bool LicenseValidationEnabled { get; set; } = true;
}
