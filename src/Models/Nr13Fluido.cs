/*
 * Pairs an integer key and optional text with the Nr13VasosPressao items that point to it.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13Fluido
{
    public int Id { get; set; }

    public string? Fluido { get; set; }

    public virtual ICollection<Nr13VasosPressao> Nr13VasosPressaos { get; set; } = new List<Nr13VasosPressao>();
}
