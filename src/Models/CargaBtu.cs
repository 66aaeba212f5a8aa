/*
 * Lookup row pairing an integer key with a BTU load kept as text.
 */
namespace Gestao.Models;

public partial class CargaBtu
{
    public int Id { get; set; }

    public string? Btu { get; set; }
}
