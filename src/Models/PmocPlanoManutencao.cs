/*
 * Names one plan template and holds the PmocItensPlano items that belong to it.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class PmocPlanoManutencao
{
    public int Id { get; set; }

    public string? NomeModelo { get; set; }

    public virtual ICollection<PmocItensPlano> PmocItensPlanos { get; set; } = new List<PmocItensPlano>();
}
