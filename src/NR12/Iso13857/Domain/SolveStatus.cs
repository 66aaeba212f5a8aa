/*
 * Declares four result states, Ok, Aviso, Erro and Atencao, numbered 0 to 3.
 */
namespace NR12.Iso13857.Domain
{
public enum SolveStatus { Ok, Aviso, Erro, Atencao }
}
