using System;

namespace Gestao.Models;

/// <summary>
/// Avaliação SIL/PLr conforme ISO 13849-1
/// </summary>
public partial class Nr12CategoriaRiscoBd
{
    /// <summary>
    /// One PLr evaluation tied to a single risk through RiscoId.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Required foreign key; Risco is declared non-null, so a row cannot exist without its risk.
    /// </summary>
    public int RiscoId { get; set; }

    /// <summary>
    /// Severidade (3 níveis) - Anexo A ISO 13849
    /// </summary>
    public int? Severidade { get; set; }

    /// <summary>
    /// Frequência (3 níveis)
    /// </summary>
    public int? Frequencia { get; set; }

    /// <summary>
    /// Possibilidade de evitar (2 níveis)
    /// </summary>
    public int? Possibilidade { get; set; }

    /// <summary>
    /// Performance Level (PLr): a, b, c, d, e
    /// </summary>
    public string? CategoriaResultado { get; set; }

    /// <summary>
    /// Nullable; null means the category has not been calculated yet.
    /// </summary>
    public DateTime? DataCalculo { get; set; }

    public string? Observacoes { get; set; }

    public virtual Nr12Riscos Risco { get; set; } = null!;
}
