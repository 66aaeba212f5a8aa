/*
 * Stores one named parameter value with its unit and notes for an optional PmocManutencaoExecucao.
 */
namespace Gestao.Models;

public partial class PmocManutencaoParametro
{
    public int Id { get; set; }

    public int? IdManutencaoExe { get; set; }

    public string? NomeParametro { get; set; }

    /// <summary>
    /// The value and unit are separate strings, so reading a number means parsing ValorParametro.
    /// </summary>
    public string? ValorParametro { get; set; }

    public string? Unidade { get; set; }

    public string? Observacoes { get; set; }

    public virtual PmocManutencaoExecucao? IdManutencaoExeNavigation { get; set; }
}
