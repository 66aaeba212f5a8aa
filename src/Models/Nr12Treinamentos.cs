/*
 * Holds one training record for an Nr12Equipamentos row. It keeps dates, instructor, file path,
 * and all participants in a single text value.
 */
using System;

namespace Gestao.Models;

public partial class Nr12Treinamentos
{
    public int Id { get; set; }

    /// <summary>
    /// Nullable, so a training record may exist with no equipment.
    /// </summary>
    public int? EquipamentoId { get; set; }

    public string? TipoTreinamento { get; set; }

    public string? Descricao { get; set; }

    public DateTime? DataTreinamento { get; set; }

    public DateTime? DataValidade { get; set; }

    public string? Instrutor { get; set; }

    /// <summary>
    /// Nomes dos participantes separados por vírgula
    /// </summary>
    public string? Participantes { get; set; }

    public string? CaminhoArquivo { get; set; }

    public string? Observacoes { get; set; }

    public virtual Nr12Equipamentos? Equipamento { get; set; }
}
