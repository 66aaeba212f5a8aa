/*
 * Lookup row pairing an integer key with an equipment brand name.
 */
namespace Gestao.Models;

public partial class MarcaEquipamentoPmoc
{
    public int Id { get; set; }

    public string? Marca { get; set; }
}
