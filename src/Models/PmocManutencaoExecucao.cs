/*
 * Records one run of a plan item on an instrument. It links a PmocEquiMedicao and a PmocItensPlano
 * and owns photos and measured parameters that refer back to it.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class PmocManutencaoExecucao
{
    public int Id { get; set; }

    public int? IdEq { get; set; }

    public int? IdItemPlano { get; set; }

    /// <summary>
    /// Date and hour of execution are separate strings, not DateTime values.
    /// </summary>
    public string? DataExecucao { get; set; }

    public string? HoraExecucao { get; set; }

    public int? IdResponsavelExecutacao { get; set; }

    public string? Observacoes { get; set; }

    public string? TipoManutencao { get; set; }

    /// <summary>
    /// Status is free text; allowed values are not enforced here.
    /// </summary>
    public string? Status { get; set; }

    public virtual PmocEquiMedicao? IdEqNavigation { get; set; }

    public virtual PmocItensPlano? IdItemPlanoNavigation { get; set; }

    public virtual ICollection<PmocFotosManutencao> PmocFotosManutencaos { get; set; } = new List<PmocFotosManutencao>();

    /// <summary>
    /// Starts empty; each parameter refers back through IdManutencaoExe.
    /// </summary>
    public virtual ICollection<PmocManutencaoParametro> PmocManutencaoParametros { get; set; } = new List<PmocManutencaoParametro>();
}
