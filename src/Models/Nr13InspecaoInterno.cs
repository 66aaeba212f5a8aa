/*
 * Holds one inspection entry as text fields and a nullable date, plus optional links to an
 * Nr13Componente and a parent Nr13InspecaoSeguranca.
 */
using System;

namespace Gestao.Models;

public partial class Nr13InspecaoInterno
{
    public int Id { get; set; }

    /// <summary>
    /// A nullable DateTime, unlike the string date in Nr13InspecaoExterna; null means no date was
    /// set.
    /// </summary>
    public DateTime? DataInspecao { get; set; }

    public string? AspectoFisico { get; set; }

    public string? AspectoCorrosivo { get; set; }

    public string? AspectoPintura { get; set; }

    public string? Comentarios { get; set; }

    public string? CaminhoFoto { get; set; }

    /// <summary>
    /// Both replacement fields are plain strings, so any yes/no or address format is up to the
    /// caller.
    /// </summary>
    public string? SubstituirVi { get; set; }

    public string? EndSubstituido { get; set; }

    public int? IdRs { get; set; }

    public int? IdComp { get; set; }

    public string? Legendas { get; set; }

    public virtual Nr13Componente? IdCompNavigation { get; set; }

    public virtual Nr13InspecaoSeguranca? IdRsNavigation { get; set; }
}
