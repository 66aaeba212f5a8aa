using System;

namespace Gestao.Models;

/// <summary>
/// Avaliação SIL (Safety Integrity Level) conforme IEC 62061
/// </summary>
public partial class Nr12SilPlrBd
{
    /// <summary>
    /// SIL and PLr evaluation for one risk through the required RiscoId.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Its inputs share the ranges of Nr12CategoriaRiscoBd, so both tables can hold conflicting
    /// evaluations for the same risk.
    /// </summary>
    public int RiscoId { get; set; }

    /// <summary>
    /// Severidade (1-3)
    /// </summary>
    public int? Severidade { get; set; }

    /// <summary>
    /// Frequência (1-3)
    /// </summary>
    public int? Frequencia { get; set; }

    /// <summary>
    /// Possibilidade de evitar (1-2)
    /// </summary>
    public int? Possibilidade { get; set; }

    /// <summary>
    /// Performance Level: a, b, c, d, e
    /// </summary>
    public string? PlrResultado { get; set; }

    /// <summary>
    /// Safety Integrity Level: 1, 2, 3, 4
    /// </summary>
    public string? SilResultado { get; set; }

    /// <summary>
    /// Nullable; null means no calculation has been made.
    /// </summary>
    public DateTime? DataCalculo { get; set; }

    public string? Observacoes { get; set; }

    public virtual Nr12Riscos Risco { get; set; } = null!;
}
