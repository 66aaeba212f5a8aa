/*
 * Lookup row with DescricaoDoc and Sigla text, referenced by the ItensGrd entries in ItensGrds.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public class TipoDocumento
{
    public int Id { get; set; }

    public string? DescricaoDoc { get; set; }

    public string? Sigla { get; set; }

    public virtual ICollection<ItensGrd> ItensGrds { get; set; } = new List<ItensGrd>();
}
