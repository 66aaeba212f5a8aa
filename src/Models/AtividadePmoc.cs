/*
 * Lookup row pairing an integer key with one activity text.
 */
namespace Gestao.Models;

public partial class AtividadePmoc
{
    public int Id { get; set; }

    public string? Atividade { get; set; }
}
