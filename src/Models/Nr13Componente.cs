/*
 * Holds one component name and four collections: external inspections, internal inspections,
 * inspection recommendations and legal recommendations. Rows in these collections refer back to a
 * component. Each list starts empty, so callers can add rows without null checks, and EF Core
 * fills a list only when it is loaded.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13Componente
{
    public int Id { get; set; }

    public string? Componentes { get; set; }

    public virtual ICollection<Nr13InspecaoExterna> Nr13InspecaoExternas { get; set; } = new List<Nr13InspecaoExterna>();

    public virtual ICollection<Nr13InspecaoInterno> Nr13InspecaoInternos { get; set; } = new List<Nr13InspecaoInterno>();

    public virtual ICollection<Nr13RecoInspecao> Nr13RecoInspecaos { get; set; } = new List<Nr13RecoInspecao>();

    public virtual ICollection<Nr13RecoLegal> Nr13RecoLegals { get; set; } = new List<Nr13RecoLegal>();
}
