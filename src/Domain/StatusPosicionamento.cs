namespace Gestao.Domain
{
/// <summary>
/// Status de posicionamento de um EPE (Equipamento de Proteção Eletrosensitivo).
/// </summary>
public enum StatusPosicionamento
{
/// <summary>Conforme (verde)</summary>
Ok,
/// <summary>Atenção (amarelo)</summary>
Aviso,
/// <summary>Não conformidade (vermelho)</summary>
Erro,
/// <summary>Não aplicável (cinza)</summary>
NaoAplicavel
}
}
