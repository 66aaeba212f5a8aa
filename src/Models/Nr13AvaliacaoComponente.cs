/*
 * Free-text row with a comment and two recommendation texts. Componentes here is plain text, not a
 * link to Nr13Componente.
 */
namespace Gestao.Models;

public partial class Nr13AvaliacaoComponente
{
    public int Id { get; set; }

    public string? Comentario { get; set; }

    public string? RecomInspecao { get; set; }

    public string? RecomLegal { get; set; }

    public string? Componentes { get; set; }
}
