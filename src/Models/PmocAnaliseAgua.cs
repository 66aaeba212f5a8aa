/*
 * Stores one water sample's results for an optional Area, grouped under a parent PmocLaudoAgua
 * through IdRe. It records the sampling and start times and about fifteen result fields. Every
 * result is a string, so units or qualifiers are kept as entered, and any comparison with limits
 * has to parse them elsewhere.
 */
using System;

namespace Gestao.Models;

public partial class PmocAnaliseAgua
{
    public int Id { get; set; }

    public int? IdAr { get; set; }

    public int? IdRe { get; set; }

    public string? Matriz { get; set; }

    /// <summary>
    /// Sampling date and time are split into a DateTime and a TimeSpan; combining them is left to
    /// the caller.
    /// </summary>
    public DateTime? DataAmostragem { get; set; }

    public TimeSpan? HoraAmostragem { get; set; }

    public DateTime? DataInicio { get; set; }

    /// <summary>
    /// Unlike HoraAmostragem, the start hour is a full DateTime, so its date part may differ from
    /// DataInicio.
    /// </summary>
    public DateTime? HoraInicio { get; set; }

    /// <summary>
    /// Each result field is nullable text; null means not measured or not entered.
    /// </summary>
    public string? Condutividade { get; set; }

    public string? Cor { get; set; }

    public string? Cloreto { get; set; }

    public string? CloroResidual { get; set; }

    public string? DurezaTotal { get; set; }

    public string? Ferro { get; set; }

    public string? Manganes { get; set; }

    public string? Nitrato { get; set; }

    public string? Ph { get; set; }

    public string? Sultato { get; set; }

    public string? Turbiidez { get; set; }

    public string? SolidosTotais { get; set; }

    public string? ColiformesTotais { get; set; }

    public string? EscherichiaColi { get; set; }

    public string? BacteriasHetero { get; set; }

    public virtual Area? IdArNavigation { get; set; }

    /// <summary>
    /// Reverse side of PmocLaudoAgua.PmocAnaliseAguas.
    /// </summary>
    public virtual PmocLaudoAgua? IdReNavigation { get; set; }
}
