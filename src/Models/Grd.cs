/*
 * Maps a GRD record: number, issue and receipt dates, PDF path, receiver and job description. It
 * points to a Cliente and an Emissor through nullable keys and owns its ItensGrd lines.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models;

public partial class Grd
{
    public int Id { get; set; }

    public string? NGrd { get; set; }

    public DateTime? DtEmissao { get; set; }

    public DateTime? RecebidoData { get; set; }

    public string? CaminhoPdf { get; set; }

    public string? ResponsavelRecebimento { get; set; }

    public int? IdCliente { get; set; }

    public int? IdEmissor { get; set; }

    public string? DescricaoObra { get; set; }

    public virtual Cliente? IdClienteNavigation { get; set; }

    public virtual Emissor? IdEmissorNavigation { get; set; }

    public virtual ICollection<ItensGrd> ItensGrds { get; set; } = new List<ItensGrd>();
}
