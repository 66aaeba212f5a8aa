/*
 * Describes one air-conditioning unit by type, brand, capacity, gas, tag and model, optionally
 * tied to a Contrato and an Area.
 */
namespace Gestao.Models;

public partial class PmocAparelhoAr
{
    public int Id { get; set; }

    public int? IdCo { get; set; }

    public int? IdAr { get; set; }

    public int? IdPlanoManutencao { get; set; }

    /// <summary>
    /// The Str-prefixed fields are plain text, so capacity in StrCargaBtu is not numeric here.
    /// </summary>
    public string? StrTipo { get; set; }

    public string? StrMarca { get; set; }

    public string? StrAtividade { get; set; }

    public string? StrCargaBtu { get; set; }

    public string? StrGas { get; set; }

    public string? Tag { get; set; }

    /// <summary>
    /// QR content is stored as a string; this class does not generate or check it.
    /// </summary>
    public string? Qrcod { get; set; }

    public string? Modelo { get; set; }

    public string? Status { get; set; }

    public virtual Area? IdArNavigation { get; set; }

    public virtual Contrato? IdCoNavigation { get; set; }
}
