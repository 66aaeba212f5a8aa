/*
 * Acts as the parent record that ties detail records together. It points to one Contrato and one
 * Nr13VasosPressao. It owns six collections of detail records, and each of those detail types
 * carries IdRs and IdRsNavigation back to this class. Callers fill the header fields here and
 * attach detail rows through the collections.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Nr13InspecaoSeguranca
{
    public int Id { get; set; }

    public int? IdCo { get; set; }

    public int? IdVs { get; set; }

    public string? Conclusao { get; set; }

    public string? UrRelatorio { get; set; }

    public string? UrLocal { get; set; }

    /// <summary>
    /// Two separate nullable next-inspection dates; either can be null on its own.
    /// </summary>
    public DateTime? DtProximaInspecaoVi { get; set; }

    public DateTime? DtProximaInspecaoVe { get; set; }

    public DateTime? DtEmissao { get; set; }

    /// <summary>
    /// The three Feito flags are strings, not booleans, so their allowed values are not enforced
    /// here.
    /// </summary>
    public string? FeitoVe { get; set; }

    public string? FeitoVi { get; set; }

    public string? FeitoTh { get; set; }

    public DateTime? DtInspecaoInicial { get; set; }

    public DateTime? DtInspecaoFinal { get; set; }

    public string? TipoInspecao { get; set; }

    public string? Sequencial { get; set; }

    public string? FotoPanoramica { get; set; }

    public string? InspecaoRealizada { get; set; }

    public virtual Contrato? IdCoNavigation { get; set; }

    public virtual Nr13VasosPressao? IdVsNavigation { get; set; }

    /// <summary>
    /// Every collection starts as an empty List, so a new instance can be enumerated without a null
    /// check; the setters can still replace it.
    /// </summary>
    public virtual ICollection<Nr13InspecaoExterna> Nr13InspecaoExternas { get; set; } = new List<Nr13InspecaoExterna>();

    public virtual ICollection<Nr13InspecaoInterno> Nr13InspecaoInternos { get; set; } = new List<Nr13InspecaoInterno>();

    public virtual ICollection<Nr13MedicaoEspessura> Nr13MedicaoEspessuras { get; set; } = new List<Nr13MedicaoEspessura>();

    public virtual ICollection<Nr13RecoInspecao> Nr13RecoInspecaos { get; set; } = new List<Nr13RecoInspecao>();

    public virtual ICollection<Nr13RecoLegal> Nr13RecoLegals { get; set; } = new List<Nr13RecoLegal>();

    public virtual ICollection<Nr13TesteHidrostatico> Nr13TesteHidrostaticos { get; set; } = new List<Nr13TesteHidrostatico>();
}
