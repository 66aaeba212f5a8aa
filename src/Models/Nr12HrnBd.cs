using System;

namespace Gestao.Models;

/// <summary>
/// Avaliação HRN (Hazard Rating Number) conforme NR-12
/// </summary>
public partial class Nr12HrnBd
{
    /// <summary>
    /// HRN evaluation for a single risk, linked through the required RiscoId.
    /// </summary>
    public int Id { get; set; }

    public int RiscoId { get; set; }

    public string? TipoHrn { get; set; }

    /// <summary>
    /// Inputs are stored as text and the result as double, so HrnResultado must be recalculated
    /// when an input changes.
    /// </summary>
    public string? ProbabilidadeOcorrencia { get; set; }

    public string? FrequenciaExposicaoAnual { get; set; }

    public string? GrauSeveridade { get; set; }

    public int? NumeroPessoasExpostas { get; set; }

    /// <summary>
    /// Resultado calculado do HRn
    /// </summary>
    public double? HrnResultado { get; set; }

    public DateTime? DataCalculo { get; set; }

    public string? Observacoes { get; set; }

    public virtual Nr12Riscos Risco { get; set; } = null!;
}
