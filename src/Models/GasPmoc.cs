/*
 * Lookup row pairing an integer key with a gas name.
 */
namespace Gestao.Models;

public partial class GasPmoc
{
    public int Id { get; set; }

    public string? Gas { get; set; }
}
