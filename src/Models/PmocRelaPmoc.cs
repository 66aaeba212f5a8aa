/*
 * Links a Contrato and a Profissionai through nullable integer keys, each paired with a navigation
 * property.
 */
namespace Gestao.Models;

public class PmocRelaPmoc
{
    public int Id { get; set; }

    /// <summary>
    /// This and the period fields are plain strings, so no date format or ordering is checked.
    /// </summary>
    public string? DtEmissao { get; set; }

    public string? Qrcode { get; set; }

    public int? IdContratos { get; set; }

    public int? IdResponsavelTecnico { get; set; }

    public int? RegistroArt { get; set; }

    public string? PeriodoInicio { get; set; }

    public string? PeriodoFinal { get; set; }

    public virtual Contrato? IdContratosNavigation { get; set; }

    public virtual Profissionai? IdResponsavelTecnicoNavigation { get; set; }
}
