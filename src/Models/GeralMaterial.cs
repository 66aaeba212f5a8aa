/*
 * Material lookup row, with the pressure vessels that reference it.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class GeralMaterial
{
    public int Id { get; set; }

    public string? Material { get; set; }

    public virtual ICollection<Nr13VasosPressao> Nr13VasosPressaos { get; set; } = new List<Nr13VasosPressao>();
}
