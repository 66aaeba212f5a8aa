/*
 * Defines one plan item with description, type, suffix and frequency, belonging to an optional
 * PmocPlanoManutencao.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class PmocItensPlano
{
    public int Id { get; set; }

    public string? Descricao { get; set; }

    public string? Tipo { get; set; }

    public string? Sufixo { get; set; }

    /// <summary>
    /// Frequency is free text, so scheduling from it needs parsing elsewhere.
    /// </summary>
    public string? Frequencia { get; set; }

    public int? IdPm { get; set; }

    public virtual PmocPlanoManutencao? IdPmNavigation { get; set; }

    public virtual ICollection<PmocManutencaoExecucao> PmocManutencaoExecucaos { get; set; } = new List<PmocManutencaoExecucao>();
}
