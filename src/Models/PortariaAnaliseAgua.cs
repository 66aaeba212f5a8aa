/*
 * Holds a record with a number, a publication date and one nullable string per measured parameter,
 * plus the PmocLaudoAgua entries linked to it.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

public class PortariaAnaliseAgua
{
    public int Id { get; set; }

    public string? NPortaria { get; set; }

    public DateTime? DataPublicacao { get; set; }

    /// <summary>
    /// Values are text, so limits or units are stored as written and never compared numerically
    /// here.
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

    public string? Sulfato { get; set; }

    public string? Turbidez { get; set; }

    public string? SolidosTotais { get; set; }

    public string? ColiformesTotais { get; set; }

    public string? Escherichia { get; set; }

    public string? BactgeriasHeterotroficas { get; set; }

    /// <summary>
    /// Starts as an empty list, so entries can be added without a null check.
    /// </summary>
    public virtual ICollection<PmocLaudoAgua> PmocLaudoAguas { get; set; } = new List<PmocLaudoAgua>();
}
