/*
 * Acts as the central equipment record. Scalar ids (IdCo, IdAr, IdCli, IdM, IdCp, IdFl, IdFab) sit
 * beside matching navigation properties to Contrato, Area, Cliente, GeralMaterial,
 * Nr13Codigoprojeto, Nr13Fabricante and Nr13Fluido. Four collections hold records that refer back
 * here: inspections, calculation records, Psv instruments and gauge calibrations. Ratings, sizes
 * and units are kept as separate strings, so a value such as Volume needs its UnVolume read
 * alongside it.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13VasosPressao
{
    public int Id { get; set; }

    public int? IdCo { get; set; }

    public int? IdAr { get; set; }

    public string? Descricao { get; set; }

    public string? Tag { get; set; }

    public string? Sn { get; set; }

    /// <summary>
    /// Fabrication year is text, not an int.
    /// </summary>
    public string? FabAno { get; set; }

    public string? Categoria { get; set; }

    public string? Grp { get; set; }

    public string? ClasseFluido { get; set; }

    public string? SitePasta { get; set; }

    public string? Pmo { get; set; }

    public string? Top { get; set; }

    public string? CascoNominal { get; set; }

    public string? TInferiorNominal { get; set; }

    public string? TSuperiorNominal { get; set; }

    public string? Posicao { get; set; }

    public string? Sequencial { get; set; }

    public string? FotoPanoramica { get; set; }

    public string? TipoTampo1 { get; set; }

    public string? TipoTampo2 { get; set; }

    /// <summary>
    /// Foto holds image bytes in the object, while FotoPanoramica is a string reference.
    /// </summary>
    public byte[]? Foto { get; set; }

    /// <summary>
    /// Volume and its unit are separate strings; UnPressao likewise gives the unit for the pressure
    /// strings.
    /// </summary>
    public string? Volume { get; set; }

    public string? UnVolume { get; set; }

    public string? UnPressao { get; set; }

    public string? PastaRede { get; set; }

    /// <summary>
    /// Each of these nullable ids pairs with the navigation property of the same stem below; null
    /// means no link.
    /// </summary>
    public int? IdCli { get; set; }

    public int? IdM { get; set; }

    public int? IdCp { get; set; }

    public int? IdFl { get; set; }

    public int? IdFab { get; set; }

    public string? NProntuario { get; set; }

    public string? Pmta { get; set; }

    public string? Th { get; set; }

    public int? IdMc { get; set; }

    public virtual Area? IdArNavigation { get; set; }

    public virtual Cliente? IdCliNavigation { get; set; }

    public virtual Contrato? IdCoNavigation { get; set; }

    public virtual Nr13Codigoprojeto? IdCpNavigation { get; set; }

    public virtual Nr13Fabricante? IdFabNavigation { get; set; }

    public virtual Nr13Fluido? IdFlNavigation { get; set; }

    public virtual GeralMaterial? IdMNavigation { get; set; }

    public virtual ICollection<ManometroPadraoCalibracao> ManometroPadraoCalibracaos { get; set; } = new List<ManometroPadraoCalibracao>();

    /// <summary>
    /// Starts empty; each item refers back through its IdVsNavigation.
    /// </summary>
    public virtual ICollection<Nr13InspecaoSeguranca> Nr13InspecaoSegurancas { get; set; } = new List<Nr13InspecaoSeguranca>();

    /// <summary>
    /// Reverse side of Nr13MemoriaCalculo.IdVpNavigation.
    /// </summary>
    public virtual ICollection<Nr13MemoriaCalculo> Nr13MemoriaCalculos { get; set; } = new List<Nr13MemoriaCalculo>();

    /// <summary>
    /// Reverse side of Nr13Psv.IdVpNavigation.
    /// </summary>
    public virtual ICollection<Nr13Psv> Nr13Psvs { get; set; } = new List<Nr13Psv>();
}
