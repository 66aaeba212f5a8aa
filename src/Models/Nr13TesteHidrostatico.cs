/*
 * Records one test run linked to an optional Contrato and parent Nr13InspecaoSeguranca. It holds
 * conditions, result text, eight coordinate pairs and a collection of Nr13ManometroPadrao rows
 * that point back through IdTh. All dates and values here are strings, so parsing and date
 * arithmetic belong to callers.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13TesteHidrostatico
{
    public int Id { get; set; }

    public int? IdCo { get; set; }

    /// <summary>
    /// DataTeste, DataProximoTeste and DataEmissao are all strings; comparing them as text does not
    /// give date order unless the format sorts that way.
    /// </summary>
    public string? DataTeste { get; set; }

    public string? PressaoTeste { get; set; }

    public string? LocalTeste { get; set; }

    public string? TemperaturaTeste { get; set; }

    public string? Duracao { get; set; }

    public string? FluidoTeste { get; set; }

    public string? ExameVisual { get; set; }

    public string? Situacao { get; set; }

    public string? TipoTeste { get; set; }

    public string? DataProximoTeste { get; set; }

    public string? NormaTeste { get; set; }

    public string? FotoManometroTeste { get; set; }

    /// <summary>
    /// X0/Y0 through X7/Y7 form eight coordinate pairs, indices 0 to 7, each stored as nullable
    /// text.
    /// </summary>
    public string? X0 { get; set; }

    public string? Y0 { get; set; }

    public string? X1 { get; set; }

    public string? Y1 { get; set; }

    public string? X2 { get; set; }

    public string? Y2 { get; set; }

    public string? X3 { get; set; }

    public string? Y3 { get; set; }

    public string? X4 { get; set; }

    public string? Y4 { get; set; }

    public string? X5 { get; set; }

    public string? Y5 { get; set; }

    public string? X6 { get; set; }

    public string? Y6 { get; set; }

    public string? X7 { get; set; }

    public string? Y7 { get; set; }

    public string? ItemAsme { get; set; }

    public string? CaminhoFotoTeste { get; set; }

    public string? DataEmissao { get; set; }

    public string? Pmta { get; set; }

    public int? IdRs { get; set; }

    public virtual Contrato? IdCoNavigation { get; set; }

    public virtual Nr13InspecaoSeguranca? IdRsNavigation { get; set; }

    /// <summary>
    /// Starts empty; each gauge in it refers back here through its IdTh.
    /// </summary>
    public virtual ICollection<Nr13ManometroPadrao> Nr13ManometroPadraos { get; set; } = new List<Nr13ManometroPadrao>();
}
