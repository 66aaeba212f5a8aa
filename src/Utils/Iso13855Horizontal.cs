using System;
using System.Linq;

namespace Gestao.Utils
{
    /// <summary>
    /// Horizontal detection-zone formulas. All lengths are in mm, speeds in mm/s and times in s.
    /// Validators throw ArgumentException, while the Validar* methods return a bool.
    /// </summary>
    public static class Iso13855Horizontal
    {
        public const double K_CORPO_PADRAO = 1600.0;  // mm/s
        public const double K_MAO_BRACO = 2000.0;     // mm/s
        /// <summary>
        /// C never goes below this value. 1200 - 0.4 × H reaches 850 at H = 875, which is why
        /// H_MAX_PERMITIDO is 875.
        /// </summary>
        public const double C_MINIMO = 850.0;         // mm
        public const double H_MAX_RECOMENDADO = 300.0; // mm
        public const double H_MAX_PERMITIDO = 875.0;  // mm
        public const double H_MIN_CRIANCAS = 200.0;   // mm

        /// <summary>
        /// Calcula a distância adicional de segurança C baseada na altura H
        /// Fórmula: C = max(1200 - 0.4 × H, 850)
        /// </summary>
        /// <param name="Hmm">Altura da zona de detecção em mm</param>
        /// <returns>Distância adicional C em mm</returns>
        public static double CalcularC(double Hmm)
        {
            // Validação de entrada
            if (double.IsNaN(Hmm) || double.IsInfinity(Hmm))
                throw new ArgumentException("Altura H deve ser um valor numérico válido");
            
            // H = 0 is rejected even though the formula would give C = 1200.
            if (Hmm <= 0)
                throw new ArgumentException("Altura H deve ser maior que zero");
            
            // Validação de limite máximo da fórmula
            if (Hmm > H_MAX_PERMITIDO)
                throw new ArgumentException($"Altura H não pode exceder {H_MAX_PERMITIDO} mm (limite matemático da fórmula C = max(1200-0.4×H, 850))");
            
            // Example: H = 300 gives 1200 - 120 = 1080. The Max only matters at exactly H = 875,
            // because larger H is rejected above.
            return Math.Max(1200.0 - 0.4 * Hmm, C_MINIMO);
        }

        /// <summary>
        /// Calcula a Unidade de Distância de Segurança S conforme norma ISO 13855
        /// Fórmula: S = K × T + C
        /// </summary>
        /// <param name="K">Velocidade de aproximação em mm/s</param>
        /// <param name="Tsec">Tempo total de resposta em segundos</param>
        /// <param name="Hmm">Altura da zona de detecção em mm</param>
        /// <returns>Unidade de distância de segurança S em mm</returns>
        public static double CalcularS(double K, double Tsec, double Hmm)
        {
            // Validação de entrada
            if (double.IsNaN(K) || double.IsInfinity(K))
                throw new ArgumentException("Velocidade K deve ser um valor numérico válido");
            
            // K and T are checked here. H is checked inside CalcularC, so an invalid H also throws
            // from this call.
            if (double.IsNaN(Tsec) || double.IsInfinity(Tsec))
                throw new ArgumentException("Tempo T deve ser um valor numérico válido");
            
            if (Tsec <= 0)
                throw new ArgumentException("Tempo T deve ser maior que zero");
            
            if (K <= 0)
                throw new ArgumentException("Velocidade K deve ser maior que zero");

            double C = CalcularC(Hmm);
            // Example: K = 1600, T = 0.5 s, H = 300 gives 800 + 1080 = 1880 mm.
            return K * Tsec + C;
        }

        /// <summary>
        /// Calcula a altura mínima H baseada na resolução d
        /// Fórmula: Hmin = max(15 × (d - 50), 0)
        /// </summary>
        /// <param name="dmm">Resolução em mm</param>
        /// <returns>Altura mínima em mm</returns>
        public static double CalcularHminPorD(double dmm)
        {
            if (double.IsNaN(dmm) || double.IsInfinity(dmm))
                throw new ArgumentException("Resolução d deve ser um valor numérico válido");
            
            if (dmm <= 0)
                throw new ArgumentException("Resolução d deve ser maior que zero");

            // At d ≤ 50 the minimum height is 0. Example: d = 70 gives 15 × 20 = 300 mm.
            return Math.Max(15.0 * (dmm - 50.0), 0.0);
        }

        /// <summary>
        /// Calcula a resolução máxima d baseada na altura H
        /// Fórmula: dmax = H/15 + 50
        /// </summary>
        /// <param name="Hmm">Altura da zona de detecção em mm</param>
        /// <returns>Resolução máxima em mm</returns>
        public static double CalcularDmaxPorH(double Hmm)
        {
            if (double.IsNaN(Hmm) || double.IsInfinity(Hmm))
                throw new ArgumentException("Altura H deve ser um valor numérico válido");
            
            if (Hmm <= 0)
                throw new ArgumentException("Altura H deve ser maior que zero");

            // This is the inverse of CalcularHminPorD. Example: H = 300 gives 20 + 50 = 70 mm.
            return Hmm / 15.0 + 50.0;
        }

        /// <summary>
        /// Calcula H automaticamente baseado na resolução d
        /// </summary>
        /// <param name="dmm">Resolução em mm</param>
        /// <returns>Altura mínima recomendada em mm</returns>
        public static double CalcularHAutomatico(double dmm)
        {
            return CalcularHminPorD(dmm);
        }

        /// <summary>
        /// Calcula d automaticamente baseado na altura H
        /// </summary>
        /// <param name="Hmm">Altura da zona de detecção em mm</param>
        /// <returns>Resolução máxima recomendada em mm</returns>
        public static double CalcularDAutomatico(double Hmm)
        {
            return CalcularDmaxPorH(Hmm);
        }

        /// <summary>
        /// Valida se a altura H está dentro dos limites seguros
        /// </summary>
        /// <param name="Hmm">Altura da zona de detecção em mm</param>
        /// <returns>True se a altura é válida</returns>
        public static bool ValidarAlturaH(double Hmm)
        {
            // Aceita valores positivos até o limite permitido (875mm)
            // Exceder H_MAX_RECOMENDADO apenas gera aviso, mas é válido
            return Hmm > 0 && Hmm <= H_MAX_PERMITIDO;
        }
        
        /// <summary>
        /// Verifica se a altura H está dentro do recomendado (300mm)
        /// </summary>
        /// <param name="Hmm">Altura da zona de detecção em mm</param>
        /// <returns>True se está dentro do recomendado</returns>
        public static bool ValidarAlturaHRecomendada(double Hmm)
        {
            return Hmm > 0 && Hmm <= H_MAX_RECOMENDADO;
        }

        /// <summary>
        /// Valida se a relação H/d está dentro dos limites recomendados
        /// </summary>
        /// <param name="Hmm">Altura da zona de detecção em mm</param>
        /// <param name="dmm">Resolução em mm</param>
        /// <returns>True se a relação é válida</returns>
        public static bool ValidarRelacaoHd(double Hmm, double dmm)
        {
            // An invalid H or a non-positive d returns false before either formula is called, so
            // this method does not throw on those inputs.
            if (!ValidarAlturaH(Hmm) || dmm <= 0)
                return false;

            double HminPorD = CalcularHminPorD(dmm);
            double DmaxPorH = CalcularDmaxPorH(Hmm);

            // Both checks come from the same line H = 15(d - 50). When d > 50 they agree, so each
            // condition mirrors the other.
            return Hmm >= HminPorD && dmm <= DmaxPorH;
        }

        /// <summary>
        /// Valida se o tempo T é válido
        /// </summary>
        /// <param name="Tsec">Tempo de resposta em segundos</param>
        /// <returns>True se o tempo é válido</returns>
        public static bool ValidarTempoT(double Tsec)
        {
            // NaN already fails the > 0 test. The explicit checks only reject +∞.
            return Tsec > 0 && !double.IsNaN(Tsec) && !double.IsInfinity(Tsec);
        }

        /// <summary>
        /// Seleciona o valor K baseado na aproximação
        /// </summary>
        /// <param name="kAuto">Se está em modo automático</param>
        /// <param name="kManualSelecionado">Valor selecionado no ComboBox</param>
        /// <param name="aproximacao">Tipo de aproximação (Corpo / Mão/Braço)</param>
        /// <returns>Valor K em mm/s</returns>
        public static double SelecionarK(bool kAuto, string kManualSelecionado, string aproximacao)
        {
            // In manual mode the value must be between 1000 and 3000 or be one of the two standard
            // values. Anything else throws instead of falling back to automatic mode.
            if (!kAuto)
            {
                if (string.IsNullOrEmpty(kManualSelecionado))
                    throw new ArgumentException("Valor K manual não selecionado");
                
                // Extrair valor numérico do texto selecionado
                string valorNumerico = ExtrairValorNumerico(kManualSelecionado);
                
                // Se for um dos valores padrão, retornar
                                    if (valorNumerico == "1600")
                    return K_CORPO_PADRAO;
                else if (valorNumerico == "2000")
                    return K_MAO_BRACO;
                else if (double.TryParse(valorNumerico, out double kManual))
                {
                    // Validação do valor K manual
                    if (kManual <= 0)
                        throw new ArgumentException($"Valor K manual inválido: {kManual}mm/s (deve ser > 0)");
                    
                    // Validação de limite razoável para velocidade de aproximação
                    if (kManual < 1000 || kManual > 3000) // Observação: Range recomendado: 1000-3000mm/s
                        throw new ArgumentException($"Valor K manual fora do range recomendado: {kManual}mm/s (recomendado: 1000-3000mm/s)");
                    
                // Only the first run of digits is kept, so any decimal part is lost. Example:
                // "1800,5" becomes 1800.
                return kManual;
                }
                else
                    throw new ArgumentException("Valor K manual não reconhecido: '" + kManualSelecionado + "'");
            }

            // In automatic mode the exact text "Mão/Braço" selects 2000. Any other non-empty text
            // selects 1600.
            if (string.IsNullOrEmpty(aproximacao))
                throw new ArgumentException("Tipo de aproximação não selecionado para K automático");

            return aproximacao == "Mão/Braço" ? K_MAO_BRACO : K_CORPO_PADRAO;
        }

        /// <summary>
        /// Extrai o valor numérico de um texto que pode conter valores e descrições
        /// Ex: "1600 - Corpo inteiro" → "1600"
        /// </summary>
        /// <param name="texto">Texto contendo valor numérico e possível descrição</param>
        /// <returns>Apenas o valor numérico</returns>
        private static string ExtrairValorNumerico(string texto)
        {
            // This overload returns a string and has nothing in common with the double parser in
            // HRNCalculator.
            if (string.IsNullOrEmpty(texto))
                return "";

            // Usar regex para encontrar o primeiro número no texto
            var match = System.Text.RegularExpressions.Regex.Match(texto, @"\d+");
            
            // When there is no digit the trimmed text comes back unchanged, so the TryParse in
            // SelecionarK fails and throws "não reconhecido".
            return match.Success ? match.Value : texto.Trim();
        }

        /// <summary>
        /// Converte tempos de resposta de milissegundos para segundos
        /// </summary>
        /// <param name="temposMs">Tempos em milissegundos</param>
        /// <returns>Tempo total em segundos</returns>
        public static double ConverterTemposParaSegundos(params double[] temposMs)
        {
            // With no times the result is 0 s. CalcularS then rejects that value because T must be
            // above zero.
            if (temposMs == null || temposMs.Length == 0)
                return 0;

            double totalMs = 0;
            foreach (var tempo in temposMs)
            {
                if (double.IsNaN(tempo) || double.IsInfinity(tempo))
                    throw new ArgumentException("Todos os tempos devem ser valores numéricos válidos");
                
                // Negative times are not rejected and reduce the total.
                totalMs += tempo;
            }

            // Example: 20 ms + 250 ms gives 0.27 s.
            return totalMs / 1000.0;
        }
    }
}
