/*
 * Stores one set of readings for a parent Nr13InspecaoSeguranca. It holds a sixteen-cell grid of
 * values, the equipment and procedure settings used, and an optional Nr13TipoVaso that pairs with
 * that type's Nr13MedicaoEspessuras collection. All readings are text, so any numeric handling
 * happens outside this class.
 */
using System;

namespace Gestao.Models;

public partial class Nr13MedicaoEspessura
{
    public int Id { get; set; }

    public int? IdRs { get; set; }

    /// <summary>
    /// A1 through D4 form a 4-by-4 grid of sixteen string cells, with letters A–D and indices 1–4;
    /// each cell is nullable and independent.
    /// </summary>
    public string? A1 { get; set; }

    public string? B1 { get; set; }

    public string? C1 { get; set; }

    public string? D1 { get; set; }

    public string? A2 { get; set; }

    public string? B2 { get; set; }

    public string? C2 { get; set; }

    public string? D2 { get; set; }

    public string? A3 { get; set; }

    public string? B3 { get; set; }

    public string? C3 { get; set; }

    public string? D3 { get; set; }

    public string? A4 { get; set; }

    public string? B4 { get; set; }

    public string? C4 { get; set; }

    public string? D4 { get; set; }

    /// <summary>
    /// Ten Padrao fields record settings as plain strings, with no validation in this class.
    /// </summary>
    public string? PadraoAparelho { get; set; }

    public string? PadraoAcoplante { get; set; }

    public string? PadraoProcedimento { get; set; }

    public string? PadraoBloco { get; set; }

    public string? PadraoTemSuperficie { get; set; }

    public string? PadraoEvento { get; set; }

    public string? PadraoSuperficie { get; set; }

    public string? PadraoCabecote { get; set; }

    public string? PadraoVelocidade { get; set; }

    public string? PadraoBlocoPadrao { get; set; }

    public string? ConfiVaso { get; set; }

    public string? DesenhoVaso { get; set; }

    public DateTime? DataInspecao { get; set; }

    public string? UrlRelatorio { get; set; }

    public string? CaminhoLocal { get; set; }

    /// <summary>
    /// Optional link to Nr13TipoVaso; null leaves the reading without a type.
    /// </summary>
    public int? IdTipoVaso { get; set; }

    public virtual Nr13InspecaoSeguranca? IdRsNavigation { get; set; }

    public virtual Nr13TipoVaso? IdTipoVasoNavigation { get; set; }
}
