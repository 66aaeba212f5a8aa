/*
 * Root equipment record for the NR-12 tables. It holds descriptive fields, an optional Area, a
 * single Nr12Operacao, and four child collections (riscos, documentacoes, dispositivos de
 * segurança and treinamentos). Each of the four child types points back through its own
 * EquipamentoId. MeuDbContext maps the record to nr12_equipamentos, so a property such as
 * DataCadastro is stored in the column data_cadastro.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr12Equipamentos
{
    public int Id { get; set; }

    public int? AreaId { get; set; }

    public string? Nome { get; set; }

    public string? Modelo { get; set; }

    public string? Fabricante { get; set; }

    public int? AnoFabricacao { get; set; }

    public string? NumeroSerie { get; set; }

    public string? Potencia { get; set; }

    public string? TipoAcionamento { get; set; }

    public string? Tag { get; set; }

    /// <summary>
    /// PRENSA, SERRA_CIRCULAR, TORNO, FRESADORA, etc
    /// </summary>
    public string? TipoEquipamento { get; set; }

    public string? Descricao { get; set; }

    public string? FotoPanoramica { get; set; }

    public DateTime? DataCadastro { get; set; }

    public DateTime? DataModificacao { get; set; }

    public virtual Area? Area { get; set; }

    /// <summary>
    /// A single reference, not a collection. Nr12Operacao holds a non-nullable EquipamentoId, so an
    /// operation row always belongs to exactly one equipment.
    /// </summary>
    public virtual Nr12Operacao? Nr12Operacao { get; set; }

    /// <summary>
    /// The collections start empty, so callers can call Add without a null check. EF Core fills
    /// them only when they are loaded.
    /// </summary>
    public virtual ICollection<Nr12Riscos> Nr12Riscos { get; set; } = new List<Nr12Riscos>();

    public virtual ICollection<Nr12Documentacoes> Nr12Documentacoes { get; set; } = new List<Nr12Documentacoes>();

    public virtual ICollection<Nr12DispositivosSeguranca> Nr12DispositivosSeguranca { get; set; } = new List<Nr12DispositivosSeguranca>();

    public virtual ICollection<Nr12Treinamentos> Nr12Treinamentos { get; set; } = new List<Nr12Treinamentos>();
}
