/*
 * Holds one certificate for an Nr13Psv, linked through a nullable IdPsv. It records two test runs,
 * each with five text fields (PAbertura, PFechamento, BlowDow, TempoAbertura and HoraInicio). It
 * also has summary values, a conclusion, an observation, a seal and a laboratory. Only DataEmissao
 * and DataCalibracao are typed as dates.
 */
using System;

namespace Gestao.Models;

public partial class Nr13CertificadoPsv
{
    public int Id { get; set; }

    public string? Sequencial { get; set; }

    public string? Url { get; set; }

    public int? IdPsv { get; set; }

    /// <summary>
    /// A C# identifier cannot begin with a digit, so the run number is prefixed with an underscore.
    /// </summary>
    public string? _1TestePAbertura { get; set; }

    public string? _1TestePFechamento { get; set; }

    public string? _1TesteBlowDow { get; set; }

    public string? _1TesteTempoAbertura { get; set; }

    public string? _1TesteHoraInicio { get; set; }

    public string? _2TestePAbertura { get; set; }

    public string? _2TestePFechamento { get; set; }

    public string? _2TesteBlowDow { get; set; }

    public string? _2TesteTempoAbertura { get; set; }

    public string? _2TesteHoraInicio { get; set; }

    public string? Conclusao { get; set; }

    public string? Observacao { get; set; }

    public string? BlowDown { get; set; }

    public string? PAbertura { get; set; }

    public string? FluidoTeste { get; set; }

    public string? PFechamento { get; set; }

    public string? Lacre { get; set; }

    /// <summary>
    /// Typed as a date, while the per-run start times above are plain text.
    /// </summary>
    public DateTime? DataEmissao { get; set; }

    public string? Laboratorio { get; set; }

    public DateTime? DataCalibracao { get; set; }

    public virtual Nr13Psv? IdPsvNavigation { get; set; }
}
