/*
 * Lookup row holding only an Id and a description text, with no relationships.
 */
namespace Gestao.Models;

public partial class Nr13Conclusao
{
    public int Id { get; set; }

    public string? Descricao { get; set; }
}
