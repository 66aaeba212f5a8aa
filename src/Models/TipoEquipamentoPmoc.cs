/*
 * Lookup row holding an integer Id and one nullable TipoEquipamento text.
 */
namespace Gestao.Models;

public class TipoEquipamentoPmoc
{
    public int Id { get; set; }

    public string? TipoEquipamento { get; set; }
}
