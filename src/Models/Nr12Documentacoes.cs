/*
 * Holds one document record tied to an Nr12Equipamentos row through a nullable EquipamentoId. It
 * is stored in nr12_documentacoes, with columns such as data_validade and caminho_arquivo.
 */
using System;

namespace Gestao.Models;

public partial class Nr12Documentacoes
{
    public int Id { get; set; }

    public int? EquipamentoId { get; set; }

    public string? TipoDocumento { get; set; }

    public string? NumeroDocumento { get; set; }

    public DateTime? DataEmissao { get; set; }

    public DateTime? DataValidade { get; set; }

    public string? CaminhoArquivo { get; set; }

    public string? Observacoes { get; set; }

    public virtual Nr12Equipamentos? Equipamento { get; set; }
}
