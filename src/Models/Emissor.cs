/*
 * Maps a GRD issuer with name and CPF, and the GRDs that reference it.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Emissor
{
    public int Id { get; set; }

    public string? Nome { get; set; }

    public string? Cpf { get; set; }

    public int? IdGrd { get; set; }

    public virtual ICollection<Grd> Grds { get; set; } = new List<Grd>();
}
