/*
 * Lookup row with two texts, a Descricao and its Solucao. It has no foreign keys or navigations.
 */
namespace Gestao.Models;

public partial class Nr13AspectoCorrosao
{
    public int Id { get; set; }

    public string? Descricao { get; set; }

    public string? Solucao { get; set; }
}
