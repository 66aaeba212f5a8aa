/*
 * Static Portuguese text catalogue for an ISO 13857 safety-distance UI. Nested classes group
 * explanation builders, combo option arrays, empty-state prompts, field labels, help text,
 * shortcut names, status and error messages, tab titles and tooltips. Only Explanations has logic.
 * It formats caller-supplied millimetre values into sentences and does no calculation or range
 * check of its own.
 */
namespace Gestao.Domain;

/// <summary>
/// Localização das textos de explicação para ISO 13857
/// Centraliza todos os textos para fácil manutenção e multilíngue
/// </summary>
public static class Iso13857Texts
{
    #region Explicações de Cálculo

    /// <summary>
    /// Each builder only interpolates the numbers it receives; whether those numbers agree with the
    /// norm's tables is the caller's job.
    /// </summary>
    public static class Explanations
    {
        /// <summary>
        /// Arguments go into the sentence as hh, sh, hps. Example: (1800, 500, 2000) yields "...a
        /// 1800mm de altura com uma distância horizontal de 500mm, a proteção deve ter pelo menos
        /// 2000mm de altura."
        /// </summary>
        public static string GetHpsExplanation(int hh, int sh, int hps)
        {
            return $"Para evitar que uma pessoa alcance a zona de perigo a {hh}mm de altura " +
                   $"com uma distância horizontal de {sh}mm, a proteção deve ter pelo menos {hps}mm de altura.";
        }

        /// <summary>
        /// The parameter order differs from GetHpsExplanation: hps comes second and sh last.
        /// Passing arguments in the other method's order silently mislabels the values.
        /// </summary>
        public static string GetShExplanation(int hh, int hps, int sh)
        {
            return $"Com uma proteção de {hps}mm de altura, a distância mínima para uma zona de perigo " +
                   $"a {hh}mm de altura deve ser de {sh}mm.";
        }

        /// <summary>
        /// tipo is inserted verbatim between "abertura" and the size. Example: ("circular", 15,
        /// 120) reads "Para uma abertura circular de 15mm, a distância de segurança é de 120mm."
        /// </summary>
        public static string GetAberturaExplanation(string tipo, int e, int sr)
        {
            return $"Para uma abertura {tipo} de {e}mm, a distância de segurança é de {sr}mm.";
        }

        /// <summary>
        /// apoio is inserted verbatim; no lookup against ComboOptions.TiposApoio is made.
        /// </summary>
        public static string GetApoioExplanation(string apoio, int sr)
        {
            return $"Para apoio do {apoio}, a distância de segurança é de {sr}mm.";
        }

        public static string GetMembroInferiorExplanation(int l, int h, int dist)
        {
            return $"Para membros inferiores com L={l}mm e H={h}mm, a distância mínima é {dist}mm.";
        }

        /// <summary>
        /// caso picks one of three fixed sentences, numbered like the "Caso 1..3" entries in
        /// ComboOptions.CasosRestricao; any other value returns the not-identified message. The
        /// 1000, 500 and 200 mm thresholds are literal wording, and h and l are not checked against
        /// them, so the ✓ appears whatever values are passed.
        /// </summary>
        public static string GetRestricaoExplanation(int caso, int h, int l)
        {
            switch (caso)
            {
                case 1: return $"Restrição total: H={h}mm >= 1000mm ✓";
                case 2: return $"Restrição parcial: H={h}mm >= 500mm e L={l}mm >= 200mm ✓";
                case 3: return $"Sem restrição: H={h}mm < 500mm ou L={l}mm < 200mm ✓";
                default: return "Caso de restrição não identificado";
            }
        }
    }

    #endregion

    #region Labels de Interface

    /// <summary>
    /// Textos das Opções de cada Combo Option
    /// </summary>
    public static class ComboOptions
    {
        /// <summary>
        /// static readonly fixes the array reference, not its elements. Any code that maps a
        /// selected index back to an option depends on this order.
        /// </summary>
        public static readonly string[] TiposAbertura = { "Fenda", "Quadrada", "Circular" };

        public static readonly string[] Populacoes = { "14+ anos", "3+ anos" };

        public static readonly string[] TiposApoio = { "Ombros", "Cotovelos", "Punhos", "Juntas" };

        /// <summary>
        /// Entry n-1 is worded as case n, matching the case numbers GetRestricaoExplanation
        /// accepts.
        /// </summary>
        public static readonly string[] CasosRestricao = {
            "Caso 1 - Restrição Total",
            "Caso 2 - Restrição Parcial",
            "Caso 3 - Sem Restrição"
        };
    }

    /// <summary>
    /// Textos para EmptyState em cada tab
    /// </summary>
    public static class EmptyStates
    {
        /// <summary>
        /// The prompts for Tables 1 and 2 ask for the same inputs and differ only in the table
        /// named.
        /// </summary>
        public const string AlcanceSuperior = "Informe HH e SH para calcular HPS pela Tabela 1";
        public const string SobreProtecao = "Informe HH e SH para calcular HPS pela Tabela 2";
        public const string ApoioBraco = "Selecione o tipo de apoio do braço para calcular a distância";
        public const string Aberturas = "Selecione o tipo de abertura e informe a medida E";
        public const string MembrosInferiores = "Informe L e H para calcular a distância mínima";
        public const string Restricao = "Informe H e L para verificar o caso de restrição";
    }

    /// <summary>
    /// Textos para campos de entrada
    /// </summary>
    public static class FieldLabels
    {
        // Tab1 - Alcance Superior Vertical
        public const string HH = "HH - Altura da Zona de Perigo (mm)";
        public const string HPS = "HPS - Altura da Estrutura de Proteção (mm)";
        public const string SH = "SH - Distância Horizontal (mm)";

        // Tab6 - Restrição sob a Proteção
        public const string L = "L - Distância de Restrição (mm)";
        public const string H = "H - Altura até Estrutura (mm)";

        // Tabs 4-5 - Aberturas
        public const string E = "E - Maior Medida da Abertura (mm)";
        public const string TipoAbertura = "Tipo de Abertura";

        // Combos
        public const string Populacao = "População";
        public const string TipoApoio = "Tipo de Apoio";
        public const string CasoRestricao = "Caso de Restrição";
        public const string RiscoBaixo = "Risco Baixo";
    }

    /// <summary>
    /// Textos de ajuda e informações adicionais
    /// </summary>
    public static class Help
    {
        /// <summary>
        /// The "\n" separators make this a six-line block, so the control that displays it must
        /// support multi-line text.
        /// </summary>
        public const string QualTabelaUsar = "Tabela 1: Alcance superior vertical (sem proteção)\n" +
                                             "Tabela 2: Sobre proteção fixa (com proteção horizontal)\n" +
                                             "Tabela 3: Apoio do braço\n" +
                                             "Tabelas 4-5: Aberturas regulares\n" +
                                             "Tabela 7: Membros inferiores\n" +
                                             "Anexo B: Restrição sob a proteção";

        /// <summary>
        /// Three example lines joined by "\n"; they are descriptive text only and hold no values
        /// used in any calculation here.
        /// </summary>
        public const string Exemplos = "Exemplo 1: Máquina com zona de perigo a 1800mm de altura\n" +
                                       "Exemplo 2: Proteção com abertura circular de 15mm\n" +
                                       "Exemplo 3: Acesso restrito sob proteção de 600mm de altura";
    }

    /// <summary>
    /// Atalhos de teclado (para documentação)
    /// </summary>
    public static class Shortcuts
    {
        /// <summary>
        /// No key binding is created from these strings, so editing one does not change the real
        /// shortcut.
        /// </summary>
        public const string Calcular = "Ctrl+Enter";
        public const string Copiar = "Ctrl+C";
        public const string PDF = "Ctrl+P";
        public const string Limpar = "Ctrl+L";
        public const string Ajuda = "F1";
        public const string Tema = "Ctrl+T";
    }

    /// <summary>
    /// Mensagens de status
    /// </summary>
    public static class StatusMessages
    {
        public const string CalculoConcluido = "Cálculo concluído";
        /// <summary>
        /// The wording says out-of-range input is clamped to the most conservative cell; this class
        /// does no clamping itself.
        /// </summary>
        public const string ValorForaDominio = "Valor fora do domínio, ajustado para a célula mais conservadora";
        public const string PreenchaCampos = "Preencha todos os campos obrigatórios";
        public const string TabelaNaoCarregada = "Tabelas da norma não foram carregadas";
        public const string SemSolucao = "Não há solução para os valores informados";
    }

    /// <summary>
    /// Erros e validações
    /// </summary>
    public static class ErrorMessages
    {
        public const string ValorInvalido = "Valor inválido";
        public const string ValorNegativo = "Valor não pode ser negativo";
        public const string ValorMuitoAlto = "Valor muito alto para a norma";
        public const string ValorMuitoBaixo = "Valor muito baixo para a norma";
        public const string CampoObrigatorio = "Campo obrigatório";
        public const string SelecaoObrigatoria = "Seleção obrigatória";
    }

    /// <summary>
    /// Títulos de abas (para referência)
    /// </summary>
    public static class TabTitles
    {
        /// <summary>
        /// Six titles in the same sequence as the six EmptyStates prompts and the six lines of
        /// Help.QualTabelaUsar.
        /// </summary>
        public const string AlcanceSuperiorVertical = "Alcance Superior Vertical";
        public const string SobreProtecaoFixa = "Sobre Proteção Fixa";
        public const string ApoioBraco = "Apoio do Braço";
        public const string AberturasRegulares = "Aberturas Regulares";
        public const string MembrosInferiores = "Membros Inferiores";
        public const string RestricaoSobProtecao = "Restrição sob a Proteção";
    }

    /// <summary>
    /// Tooltips para campos
    /// </summary>
    public static class Tooltips
    {
        /// <summary>
        /// Tooltip names mirror the FieldLabels names one for one, HH through RiscoBaixo, so a
        /// field and its tooltip can be paired by name.
        /// </summary>
        public const string HH = "Altura da zona de perigo medida a partir do piso ou plataforma de trabalho";
        public const string HPS = "Altura da estrutura de proteção fixa medida a partir do piso";
        public const string SH = "Distância horizontal entre a zona de perigo e a estrutura de proteção";
        public const string L = "Distância de restrição horizontal sob a proteção";
        public const string H = "Altura até a estrutura de proteção";
        public const string E = "Maior dimensão da abertura (largura para fendas, diâmetro para circulares)";
        public const string TipoAbertura = "Forma geométrica da abertura na proteção";
        public const string Populacao = "Faixa etária da população que utilizará o equipamento";
        public const string TipoApoio = "Ponto de apoio do braço para alcance";
        public const string CasoRestricao = "Tipo de restrição de acesso sob a proteção";
        public const string RiscoBaixo = "Indica se o risco é considerado baixo conforme a norma";
    }

    #endregion
}
