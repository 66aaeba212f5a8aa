/*
 * Holds one equipment record made of descriptive text fields, an optional Contrato parent reached
 * through IdContrato, and the load-test rows that point back to it.
 */
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr11Equipamento
{
    public int Id { get; set; }

    public string? Tag { get; set; }

    public string? Lacre { get; set; }

    public string? Descricao { get; set; }

    public string? Fabricante { get; set; }

    public string? Sn { get; set; }

    public string? Modelo { get; set; }

    public string? Capacidade { get; set; }

    public string? CargaNominalTrabalho { get; set; }

    public string? Area { get; set; }

    public string? AnoFabricacao { get; set; }

    public string? Material { get; set; }

    /// <summary>
    /// Nullable, so an equipment can be saved with no contract.
    /// </summary>
    public int? IdContrato { get; set; }

    public virtual Contrato? IdContratoNavigation { get; set; }

    /// <summary>
    /// Starts as an empty list, so code can add tests without a null check.
    /// </summary>
    public virtual ICollection<Nr11ServicoTesteCarga> Nr11ServicoTesteCargas { get; set; } = new List<Nr11ServicoTesteCarga>();
}
