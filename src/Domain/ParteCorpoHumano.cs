namespace Gestao.Domain
{
/// <summary>
/// Partes do corpo humano conforme ISO 13857 / NBR 13857.
/// </summary>
public enum ParteCorpoHumano
{
/// <summary>Ponta dos dedos</summary>
PontaDedos,
/// <summary>Dedo até articulação (sem polegar)</summary>
DedoAteArticular,
/// <summary>Mão completa</summary>
Mao,
/// <summary>Braço</summary>
Braco,
/// <summary>Corpo inteiro</summary>
CorpoInteiro,
/// <summary>Perna (aplicações extremas)</summary>
Perna
}
}
