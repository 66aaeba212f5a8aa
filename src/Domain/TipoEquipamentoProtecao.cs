namespace Gestao.Domain
{
/// <summary>
/// Tipos de Equipamentos de Proteção Eletrosensitivos (EPE).
/// </summary>
public enum TipoEquipamentoProtecao
{
/// <summary>Cortina de luz (Light Curtain)</summary>
CortinaLuz,
/// <summary>Barreira de luz (Light Grid/Beam)</summary>
BarreiraLuz,
/// <summary>Scanner laser (Perimeter/Area Scanner)</summary>
ScannerLaser,
/// <summary>Tapete de pressão</summary>
TapetePressao,
/// <summary>Botão de emergência</summary>
BotaoEmergencia,
/// <summary>Outros</summary>
Outros
}
}
