/*
 * Declares two table choices, with Tabela1 as the default value 0.
 */
namespace NR12.Iso13857.Domain
{
public enum TabelaUso { Tabela1, Tabela2 }
}
