/*
 * Maps one GRD line: document number, description, type, send date, quantity and purpose, linked
 * to its Grd and a TipoDocumento.
 */
namespace Gestao.Models;

public partial class ItensGrd
{
    public int Id { get; set; }

    public string? NDoc { get; set; }

    public string? DescricaoDoc { get; set; }

    public string? TipoDocumento { get; set; }

    /// <summary>
    /// Send date and quantity are stored as text.
    /// </summary>
    public string? DataEnvio { get; set; }

    public string? Qtd { get; set; }

    public string? Tipo { get; set; }

    public string? Finalidade { get; set; }

    public int? IdGrd { get; set; }

    public int? IdTiDoc { get; set; }

    public virtual Grd? IdGrdNavigation { get; set; }

    public virtual TipoDocumento? IdTiDocNavigation { get; set; }
}
