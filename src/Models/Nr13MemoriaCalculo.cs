/*
 * Holds one calculation record for an optional Nr13VasosPressao. It reports three component groups
 * (Ts, Casco, Ti), each with the same five values, plus overall pressures, weights, volume and
 * three embedded images. Every numeric-looking value is a string, so no arithmetic or unit
 * conversion happens here.
 */
namespace Gestao.Models;

public partial class Nr13MemoriaCalculo
{
    public int Id { get; set; }

    public string? CodigoProjeto { get; set; }

    public string? PProjeto { get; set; }

    public string? TProjeto { get; set; }

    /// <summary>
    /// The Ts, Casco and Ti groups each repeat Pmta, Requerida, Atual, Situacao and Ef, so a change
    /// to one group's shape should be mirrored in the other two.
    /// </summary>
    public string? TsPmta { get; set; }

    public string? TsRequerida { get; set; }

    public string? TsAtual { get; set; }

    public string? TsSituacao { get; set; }

    public string? TsEf { get; set; }

    public string? CascoPmta { get; set; }

    public string? CascoRequerida { get; set; }

    public string? CascoAtual { get; set; }

    public string? CascoSituacao { get; set; }

    public string? CascoEf { get; set; }

    public string? TiPmta { get; set; }

    public string? TiRequerida { get; set; }

    public string? TiAtual { get; set; }

    public string? TiSituacao { get; set; }

    public string? TiEf { get; set; }

    public string? Pmta { get; set; }

    public string? PTh { get; set; }

    public string? PTp { get; set; }

    public string? Limitacao { get; set; }

    public string? PesoCheio { get; set; }

    public string? PesoVazio { get; set; }

    public string? Volume { get; set; }

    public string? Material { get; set; }

    public string? Posicao { get; set; }

    public string? ArquivoTxt { get; set; }

    /// <summary>
    /// Optional link to the vessel; the reverse side is Nr13VasosPressao.Nr13MemoriaCalculos.
    /// </summary>
    public int? IdVp { get; set; }

    /// <summary>
    /// The three figures are raw byte arrays held in the object itself, not paths; null means no
    /// image.
    /// </summary>
    public byte[]? FiguraFrente { get; set; }

    public byte[]? FiguraLado { get; set; }

    public byte[]? FiguraPerspectiva { get; set; }

    public string? ComponenteS { get; set; }

    public string? ComponenteCasco { get; set; }

    public string? ComponenteI { get; set; }

    public virtual Nr13VasosPressao? IdVpNavigation { get; set; }
}
