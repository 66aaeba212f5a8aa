/*
 * Lookup row giving a class with two error values as text.
 */
namespace Gestao.Models;

public partial class ErrosManometro
{
    public int Id { get; set; }

    public string? Classe { get; set; }

    public string? Valor1 { get; set; }

    public string? Valor2 { get; set; }
}
