/*
 * Represents one air report for an optional Contrato that uses one PmocPadraoRe09 limit set. It
 * holds dates, text findings and a sequence number, and collects the per-area PmocMedico readings
 * and the instrument links from PmocAnaliseArEquipamento.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

public partial class PmocRelAnaliseAr
{
    public int Id { get; set; }

    public int? IdCo { get; set; }

    /// <summary>
    /// Links the limit set the report's readings are compared against; null leaves it without one.
    /// </summary>
    public int? IdRe09 { get; set; }

    public DateTime? Data { get; set; }

    public string? Observacoes { get; set; }

    public string? ParecerTecnico { get; set; }

    public string? Comentarios { get; set; }

    public string? Recomendacoes { get; set; }

    public string? Conclusao { get; set; }

    public string? FungosExterno { get; set; }

    public string? SiteUrl { get; set; }

    /// <summary>
    /// Collection date, report date and next-analysis date are separate nullable DateTime values.
    /// </summary>
    public DateTime? DataColeta { get; set; }

    public DateTime? DataProximaAnalise { get; set; }

    public string? Sequencial { get; set; }

    /// <summary>
    /// A report-level string, separate from the Co2 of each PmocMedico reading.
    /// </summary>
    public string? Co2 { get; set; }

    public virtual Contrato? IdCoNavigation { get; set; }

    public virtual PmocPadraoRe09? IdRe09Navigation { get; set; }

    /// <summary>
    /// Both collections start empty; their items refer back through AnaliseAr and IdRANavigation.
    /// </summary>
    public virtual ICollection<PmocAnaliseArEquipamento> PmocAnaliseArEquipamentos { get; set; } = new List<PmocAnaliseArEquipamento>();

    public virtual ICollection<PmocMedico> PmocMedicos { get; set; } = new List<PmocMedico>();
}
