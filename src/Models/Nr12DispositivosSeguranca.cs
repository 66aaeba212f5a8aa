/*
 * Holds one safety-device record for an Nr12Equipamentos row, joined through EquipamentoId.
 * MeuDbContext maps it to nr12_dispositivos_seguranca with snake_case columns.
 */
using System;

namespace Gestao.Models;

public partial class Nr12DispositivosSeguranca
{
    public int Id { get; set; }

    public int? EquipamentoId { get; set; }

    public string? TipoDispositivo { get; set; }

    public string? Modelo { get; set; }

    public string? Fabricante { get; set; }

    public string? NumeroSerie { get; set; }

    public DateTime? DataInstalacao { get; set; }

    public DateTime? DataUltimaCalibracao { get; set; }

    public DateTime? DataProximaCalibracao { get; set; }

    public string? Observacoes { get; set; }

    /// <summary>
    /// Pairs with EquipamentoId by EF Core's naming convention. Both are nullable, so a device can
    /// exist without an equipment.
    /// </summary>
    public virtual Nr12Equipamentos? Equipamento { get; set; }
}
