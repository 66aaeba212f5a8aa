/*
 * Pairs a key, description and drawing text with the Nr13MedicaoEspessura rows that use this type.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13TipoVaso
{
    public int Id { get; set; }

    public string? Descricao { get; set; }

    public string? Desenho { get; set; }

    public virtual ICollection<Nr13MedicaoEspessura> Nr13MedicaoEspessuras { get; set; } = new List<Nr13MedicaoEspessura>();
}
