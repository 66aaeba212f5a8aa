/*
 * Maps a client area row with its region, fixed and floating occupants and an integer air-analysis
 * field. It links to one Cliente through the nullable IdCli and is referenced by pressure-vessel,
 * water-analysis, air-unit and medical records, whose collections start empty.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Area
{
    public int Id { get; set; }

    public string? Regiao { get; set; }

    public string? Area1 { get; set; }

    public string? OcupantesFixos { get; set; }

    public string? OcupantesFlutuantes { get; set; }

    public int? RealizaAnaliseAr { get; set; }

    public int? IdCli { get; set; }

    public virtual Cliente? IdCliNavigation { get; set; }

    public virtual ICollection<Nr13VasosPressao> Nr13VasosPressaos { get; set; } = new List<Nr13VasosPressao>();

    public virtual ICollection<PmocAnaliseAgua> PmocAnaliseAguas { get; set; } = new List<PmocAnaliseAgua>();

    public virtual ICollection<PmocAparelhoAr> PmocAparelhoArs { get; set; } = new List<PmocAparelhoAr>();

    public virtual ICollection<PmocMedico> PmocMedicos { get; set; } = new List<PmocMedico>();
}
