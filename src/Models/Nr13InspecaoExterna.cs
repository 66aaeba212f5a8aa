/*
 * Holds one inspection entry as free text fields, plus optional links to an Nr13Componente and a
 * parent Nr13InspecaoSeguranca.
 */
namespace Gestao.Models;

public partial class Nr13InspecaoExterna
{
    public int Id { get; set; }

    /// <summary>
    /// Stored as a string, so this class does no date parsing or format check.
    /// </summary>
    public string? DataInspecao { get; set; }

    public string? AspectoFisico { get; set; }

    public string? ApectoCorrosivo { get; set; }

    public string? AspectoPintura { get; set; }

    public string? Comentarios { get; set; }

    public string? CaminhoFoto { get; set; }

    public int? IdRs { get; set; }

    public int? IdComp { get; set; }

    public string? Leganda { get; set; }

    public virtual Nr13Componente? IdCompNavigation { get; set; }

    public virtual Nr13InspecaoSeguranca? IdRsNavigation { get; set; }
}
