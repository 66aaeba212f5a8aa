/*
 * Holds one photo path and caption for an optional PmocManutencaoExecucao, with its insertion date
 * as text.
 */
namespace Gestao.Models;

public partial class PmocFotosManutencao
{
    public int Id { get; set; }

    public int? IdManutencaoExec { get; set; }

    public string? CaminhoFoto { get; set; }

    public string? Descricao { get; set; }

    public string? DataInsercao { get; set; }

    public virtual PmocManutencaoExecucao? IdManutencaoExecNavigation { get; set; }
}
