using System;

namespace Gestao.Models;

public partial class Nr12Riscos
{
    /// <summary>
    /// One NR-12 risk of a machine; several fields hold older and newer forms of the same concept.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Nullable, so a risk may exist without being linked to any machine.
    /// </summary>
    public int? EquipamentoId { get; set; }

    /// <summary>
    /// 1 a N da Tabela 1 NR-12
    /// </summary>
    public string? ItemRisco { get; set; }

    /// <summary>
    /// Da Tabela 1 NR-12 (15 origens)
    /// </summary>
    public string? OrigemRisco { get; set; }

    /// <summary>
    /// NOVO: Descrição detalhada do risco
    /// </summary>
    public string? TipoRisco { get; set; }

    /// <summary>
    /// NOVO: Descrição adicional do risco
    /// </summary>
    public string? Descricao { get; set; }

    /// <summary>
    /// Separate from Descricao and TipoRisco, so screens must pick which field they read and write.
    /// </summary>
    public string? DescricaoRisco { get; set; }

    /// <summary>
    /// Automático, Manual, Limpeza, Manutenção, etc
    /// </summary>
    public string? TarefaOperacional { get; set; }

    /// <summary>
    /// Gravidade and Severidade both hold severity in parallel, and Frequencia and Probabilidade
    /// cover related ideas, so neither field of a pair updates the other.
    /// </summary>
    public string? Consequencia { get; set; }

    /// <summary>
    /// Severidade (S) - O que era "Gravidade"
    /// </summary>
    public string? Gravidade { get; set; }

    /// <summary>
    /// NOVO: Severidade (S1, S2, S3)
    /// </summary>
    public string? Severidade { get; set; }

    /// <summary>
    /// Exposições anuais (F)
    /// </summary>
    public string? Frequencia { get; set; }

    /// <summary>
    /// NOVO: Probabilidade de Ocorrência (P1, P2, P3)
    /// </summary>
    public string? Probabilidade { get; set; }

    /// <summary>
    /// Possibilidade evitar/limitar (P)
    /// </summary>
    public string? PossibilidadeEscapar { get; set; }

    /// <summary>
    /// NOVO: Medidas de Controle e Resposta
    /// </summary>
    public string? MedidasControle { get; set; }

    /// <summary>
    /// NOVO: Data de Identificação do Risco
    /// </summary>
    public DateTime? DataIdentificacao { get; set; }

    /// <summary>
    /// NOVO: Observações Gerais sobre o Risco
    /// </summary>
    public string? Observacoes { get; set; }

    /// <summary>
    /// Nullable flag; null means not yet answered, which differs from false.
    /// </summary>
    public bool? RequerAutomaticao { get; set; }

    /// <summary>
    /// Antes de proteção
    /// </summary>
    public double? HrnAtual { get; set; }

    /// <summary>
    /// Depois de proteção
    /// </summary>
    public double? HrnResidual { get; set; }

    /// <summary>
    /// CATEGORIA DE RISCO: Baixo/Médio/Alto
    /// </summary>
    public string? CategoriaRisco { get; set; }

    /// <summary>
    /// PLr FINAL: a, b, c, d, e
    /// </summary>
    public string? Plr { get; set; }

    /// <summary>
    /// SIL NÍVEL: 1, 2, 3
    /// </summary>
    public string? Sil { get; set; }

    /// <summary>
    /// Da Tabela A.1
    /// </summary>
    public string? RecomendacaoNormativa { get; set; }

    /// <summary>
    /// Detalhamento técnico
    /// </summary>
    public string? RecomendacaoTecnica { get; set; }

    /// <summary>
    /// These values are stored on the risk separately from the HRN, category and SIL/PLr records,
    /// so they can disagree with those child tables.
    /// </summary>
    public virtual Nr12Equipamentos? Equipamento { get; set; }
}
