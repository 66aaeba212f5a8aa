/*
 * Represents one water report for an optional Contrato and PortariaAnaliseAgua, with its dates,
 * conclusion and sequence, and the PmocAnaliseAgua samples grouped under it through their IdRe.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

public partial class PmocLaudoAgua
{
    public int Id { get; set; }

    public int? ContratoId { get; set; }

    public int? IdPortaria { get; set; }

    public DateTime? DataEmisaoRelatorio { get; set; }

    public string? SiteUrl { get; set; }

    public DateTime? DataProximaAnalise { get; set; }

    public DateTime? DataAnalise { get; set; }

    public string? LinkQrcode { get; set; }

    /// <summary>
    /// Validity is a string, while the other dates here are DateTime values.
    /// </summary>
    public string? ValidadeLaudo { get; set; }

    public string? FimResultados { get; set; }

    public string? Conclusao { get; set; }

    public string? Sequencial { get; set; }

    /// <summary>
    /// Receipt time is a TimeSpan paired with the separate DataRecebimento date.
    /// </summary>
    public TimeSpan? HoraRecebimento { get; set; }

    public DateTime? DataRecebimento { get; set; }

    public virtual Contrato? Contrato { get; set; }

    public virtual PortariaAnaliseAgua? IdPortariaNavigation { get; set; }

    /// <summary>
    /// Starts empty; each sample refers back through its IdReNavigation.
    /// </summary>
    public virtual ICollection<PmocAnaliseAgua> PmocAnaliseAguas { get; set; } = new List<PmocAnaliseAgua>();
}
