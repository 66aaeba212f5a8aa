/*
 * Pairs an integer key and optional name with the Nr13VasosPressao items that point to it.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13Fabricante
{
    public int Id { get; set; }

    public string? Fabricante { get; set; }

    public virtual ICollection<Nr13VasosPressao> Nr13VasosPressaos { get; set; } = new List<Nr13VasosPressao>();
}
