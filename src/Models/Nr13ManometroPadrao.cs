/*
 * Describes one gauge by tag, scale and certificate data, optionally linked through IdTh to an
 * Nr13TesteHidrostatico.
 */
namespace Gestao.Models;

public partial class Nr13ManometroPadrao
{
    public int Id { get; set; }

    public string? Tag { get; set; }

    public string? Descricao { get; set; }

    /// <summary>
    /// Validity is text, not a date, so expiry checks need parsing elsewhere.
    /// </summary>
    public string? ValidadeCertificado { get; set; }

    public string? Escala { get; set; }

    public int? IdTh { get; set; }

    public string? NCertificado { get; set; }

    public virtual Nr13TesteHidrostatico? IdThNavigation { get; set; }
}
