using System;

namespace Gestao.Models
{
/// <summary>
/// Enum para tipos de atualização do Oracle.
/// </summary>
public enum TipoAtualizacao
{
/// <summary>
/// Major is the zero value and so the default for an unset field.
/// </summary>
Major,
Minor,
Patch,
SecurityPatch,
CriticalFix
}
}
