/*
 * Standalone lookup row that pairs a Descricao with a Solucao text.
 */
namespace Gestao.Models;

public partial class Nr13AspectoPintura
{
    public int Id { get; set; }

    public string? Descricao { get; set; }

    public string? Solucao { get; set; }
}
