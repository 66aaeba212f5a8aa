/*
 * Holds one test on an Nr11Equipamento, linked through IdEquipamento. Foto holds a byte array that
 * is stored with the row.
 */
namespace Gestao.Models;

public partial class Nr11ServicoTesteCarga
{
    public int Id { get; set; }

    public int? IdEquipamento { get; set; }

    /// <summary>
    /// The dates are stored as strings, so sorting them follows text order, not calendar order.
    /// </summary>
    public string? DtRealizacao { get; set; }

    public string? CargaAplicada { get; set; }

    public string? DuracaoEnsaio { get; set; }

    public string? Conclusao { get; set; }

    public string? DtEmissao { get; set; }

    public string? Validade { get; set; }

    public string? DtVencimento { get; set; }

    public byte[]? Foto { get; set; }

    public virtual Nr11Equipamento? IdEquipamentoNavigation { get; set; }
}
