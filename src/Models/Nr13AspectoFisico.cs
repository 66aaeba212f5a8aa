/*
 * Same shape as Nr13AspectoCorrosao and Nr13AspectoPintura: a Descricao, its Solucao, and no
 * relationships.
 */
namespace Gestao.Models;

public partial class Nr13AspectoFisico
{
    public int Id { get; set; }

    public string? Descricao { get; set; }

    public string? Solucao { get; set; }
}
