/*
 * Holds one set of reference limits, with minimum and maximum pairs for temperature and humidity,
 * and the PmocRelAnaliseAr reports that use it.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

public partial class PmocPadraoRe09
{
    public int Id { get; set; }

    public string? Co2 { get; set; }

    public string? Fungos { get; set; }

    public string? Aerod { get; set; }

    /// <summary>
    /// Limits are strings, so checks such as TempMenor ≤ reading ≤ TempMaior need parsing by the
    /// caller.
    /// </summary>
    public string? TempMenor { get; set; }

    public string? TempMaior { get; set; }

    public string? UmMenor { get; set; }

    public string? UmMaior { get; set; }

    public string? VelVento { get; set; }

    public string? EpocaAno { get; set; }

    /// <summary>
    /// Nullable update date of this limit set.
    /// </summary>
    public DateTime? DataAtualizacaoNorma { get; set; }

    public string? IE { get; set; }

    public virtual ICollection<PmocRelAnaliseAr> PmocRelAnaliseArs { get; set; } = new List<PmocRelAnaliseAr>();
}
