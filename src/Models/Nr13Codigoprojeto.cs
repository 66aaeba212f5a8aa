/*
 * Holds one project-code text and the Nr13VasosPressao rows that reference it. The collection
 * starts empty and is filled when it is loaded.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13Codigoprojeto
{
    public int Id { get; set; }

    public string? Codigoprojeto { get; set; }

    public virtual ICollection<Nr13VasosPressao> Nr13VasosPressaos { get; set; } = new List<Nr13VasosPressao>();
}
