/*
 * Holds the operating profile of one Nr12Equipamentos row: three mode texts, maintenance and
 * operator texts, and timestamps. The "Automático" defaults apply to objects created in code. EF
 * Core replaces them with the stored values when it reads a row.
 */
using System;

namespace Gestao.Models;

public partial class Nr12Operacao
{
    public int Id { get; set; }

    /// <summary>
    /// Not nullable, unlike EquipamentoId in the other NR-12 child tables, so every operation row
    /// must name an equipment.
    /// </summary>
    public int EquipamentoId { get; set; }

    /// <summary>
    /// Manual ou Automático
    /// </summary>
    public string? AbastecimentoModo { get; set; } = "Automático";

    /// <summary>
    /// Manual ou Automático
    /// </summary>
    public string? ProcessoModo { get; set; } = "Automático";

    /// <summary>
    /// Manual ou Automático
    /// </summary>
    public string? DescargaModo { get; set; } = "Automático";

    public string? UtilizacaoEquipamento { get; set; }

    public string? ManutencaoMecanica { get; set; }

    public string? HabilidadesManutencaoMecanica { get; set; }

    public string? ManutencaoEletrica { get; set; }

    public string? HabilidadesManutencaoEletrica { get; set; }

    public string? Operadores { get; set; }

    public string? HabilidadesOperadores { get; set; }

    public DateTime? DataCadastro { get; set; }

    public DateTime? DataModificacao { get; set; }

    public virtual Nr12Equipamentos Equipamento { get; set; } = null!;
}
