/*
 * Holds one set of air readings for an Area within a parent PmocRelAnaliseAr, with all readings
 * and the photo reference kept as strings.
 */
namespace Gestao.Models;

public partial class PmocMedico
{
    public int Id { get; set; }

    public int? IdRA { get; set; }

    public int? IdAr { get; set; }

    public string? Co2 { get; set; }

    public string? Bioaerosol { get; set; }

    public string? Aerosol { get; set; }

    public string? Temp { get; set; }

    public string? Umidade { get; set; }

    public string? VelVento { get; set; }

    /// <summary>
    /// Free text, like the other readings, and not computed from them here.
    /// </summary>
    public string? RelacaoIE { get; set; }

    public string? FotoAnalise { get; set; }

    public virtual Area? IdArNavigation { get; set; }

    public virtual PmocRelAnaliseAr? IdRANavigation { get; set; }
}
