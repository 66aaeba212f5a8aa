using System;

namespace Gestao.Models
{
/// <summary>
/// Enum para tipos de penetração em END.
/// </summary>
public enum TipoPenetracaoEnum
{
/// <summary>
/// NaoImpede_10_1 is the zero value and so the default for unset fields.
/// </summary>
NaoImpede_10_1,
Impede_10_2
}
}
