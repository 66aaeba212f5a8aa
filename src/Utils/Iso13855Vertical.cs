/*
 * Computes the minimum safety distance S, in mm, for vertically mounted detection devices from the
 * detection capability d and the total stopping time T in seconds, and checks beam heights and
 * capability limits. DeterminarTipoCalculo maps d to a calculation path. The small-device path
 * derives C from d, tries K = 2000, switches to K = 1600 when that try exceeds 500 mm, then raises
 * the result to a minimum. The large-device and single-beam paths use K = 1600 with a fixed C. The
 * validation methods collect messages in result objects instead of throwing.
 */
using System;

namespace Gestao.Utils
{
    public static class Iso13855Vertical
    {
        public const double K_CORPO_INTEIRO = 1600.0;
        public const double K_DISPOSITIVO_PEQUENO = 2000.0;
        public const double C_PADRAO = 850.0;
        /// <summary>
        /// Used instead of C_PADRAO only when CalcularS_FeixeUnico is told access is from above.
        /// </summary>
        public const double C_FEIXE_UNICO_CIMA = 1200.0;

        /// <summary>
        /// Limits checked by ValidarFeixes; the lower beam uses the 200 mm value when
        /// ambienteCriancas is set.
        /// </summary>
        public const double FEIXE_INFERIOR_MAX = 300.0;
        public const double FEIXE_INFERIOR_MAX_CRIANCAS = 200.0;
        public const double FEIXE_SUPERIOR_MIN = 900.0;

        public const double LIMITE_S_500MM = 500.0;
        public const double S_MIN_DISPOSITIVO_PEQUENO = 100.0;
        /// <summary>
        /// Floors used when reinicializacao is requested: d ≤ 14 gives 100, any larger d gives 150.
        /// </summary>
        public const double S_MIN_REINICIALIZACAO_30MM = 150.0;
        public const double S_MIN_REINICIALIZACAO_14MM = 100.0;

        /// <summary>
        /// DeterminarTipoCalculo never returns FeixeUnico; it returns one of the two device kinds
        /// or throws.
        /// </summary>
        public enum TipoCalculoVertical
        {
            DispositivoPequeno,
            DispositivoGrande,
            FeixeUnico
        }

        /// <summary>
        /// Accumulates messages so several problems can be reported together; TemErros becomes true
        /// as soon as one error is added.
        /// </summary>
        public class ResultadoValidacaoFeixes
        {
            public System.Collections.Generic.List<string> Erros { get; } = new System.Collections.Generic.List<string>();
            public System.Collections.Generic.List<string> Avisos { get; } = new System.Collections.Generic.List<string>();
            public bool TemErros => Erros.Count > 0;
            public bool TemAvisos => Avisos.Count > 0;
            public void AdicionarErro(string erro) => Erros.Add(erro);
            public void AdicionarAviso(string aviso) => Avisos.Add(aviso);
        }

        public class ResultadoValidacaoCapacidade
        {
            public System.Collections.Generic.List<string> Erros { get; } = new System.Collections.Generic.List<string>();
            public System.Collections.Generic.List<string> Avisos { get; } = new System.Collections.Generic.List<string>();
            public bool TemErros => Erros.Count > 0;
            public bool TemAvisos => Avisos.Count > 0;
            public void AdicionarErro(string erro) => Erros.Add(erro);
            public void AdicionarAviso(string aviso) => Avisos.Add(aviso);
        }

        /// <summary>
        /// Keeps the intermediate values of the small-device calculation so a caller can show which
        /// K was used and whether the minimum was applied.
        /// </summary>
        public class ResultadoCalculoDispositivoPequeno
        {
            public double S_Final { get; set; }
            public double C { get; set; }
            public double K_Usado { get; set; }
            public bool TrocouK { get; set; }
            public double S_Try { get; set; }
            public double S_Min { get; set; }
            public bool AplicouSMin { get; set; }
        }

        /// <summary>
        /// C = 8 × (d − 14), floored at 0, for 0 &lt; d ≤ 40. For example, d = 30 gives 128, and
        /// any d ≤ 14 gives 0.
        /// </summary>
        public static double CalcularC_DispositivoPequeno(double dmm)
        {
            if (double.IsNaN(dmm) || double.IsInfinity(dmm))
                throw new ArgumentException("Capacidade de detecção d deve ser um valor numérico válido");

            if (dmm <= 0)
                throw new ArgumentException("Capacidade de detecção d deve ser maior que zero");

            if (dmm > 40.0)
                throw new ArgumentException($"Capacidade de detecção d deve ser ≤ 40mm para este cálculo, valor atual: {dmm}mm");

            return Math.Max(8.0 * (dmm - 14.0), 0.0);
        }

        /// <summary>
        /// Invalid T throws here; invalid d throws inside CalcularC_DispositivoPequeno before any S
        /// is computed.
        /// </summary>
        public static ResultadoCalculoDispositivoPequeno CalcularS_DispositivoPequenoDetalhado(double dmm, double Tsec, bool reinicializacao = false)
        {
            if (double.IsNaN(Tsec) || double.IsInfinity(Tsec))
                throw new ArgumentException("Tempo T deve ser um valor numérico válido");

            if (Tsec <= 0)
                throw new ArgumentException("Tempo T deve ser maior que zero");

            double c = CalcularC_DispositivoPequeno(dmm);
            double sTry = K_DISPOSITIVO_PEQUENO * Tsec + c;
            bool trocouK = false;
            double kUsado = K_DISPOSITIVO_PEQUENO;
            double result;

            // Above 500 mm the calculation is redone with K = 1600, using the same C. The result
            // is then not less than 500. Example: T = 0.3, d = 14 gives a first try of 600,
            // which becomes 500 rather than 480.
            if (sTry > LIMITE_S_500MM)
            {
                result = Math.Max(K_CORPO_INTEIRO * Tsec + c, LIMITE_S_500MM);
                trocouK = true;
                kUsado = K_CORPO_INTEIRO;
            }
            else
            {
                result = sTry;
            }

            // The minimum depends on d only when reinicializacao is true; otherwise it is always
            // 100.
            double sMin = reinicializacao
                ? (dmm <= 14.0 ? S_MIN_REINICIALIZACAO_14MM : S_MIN_REINICIALIZACAO_30MM)
                : S_MIN_DISPOSITIVO_PEQUENO;

            // AplicouSMin is true only when the floor raised the result. With d = 14 and T = 0.04,
            // S_Try is 80, so S_Final becomes 100.
            double sFinal = Math.Max(result, sMin);

            return new ResultadoCalculoDispositivoPequeno
            {
                S_Final = sFinal,
                C = c,
                K_Usado = kUsado,
                TrocouK = trocouK,
                S_Try = sTry,
                S_Min = sMin,
                AplicouSMin = sFinal > result
            };
        }

        /// <summary>
        /// Returns only S_Final and throws the same exceptions as the detailed version.
        /// </summary>
        public static double CalcularS_DispositivoPequeno(double dmm, double Tsec, bool reinicializacao = false)
        {
            return CalcularS_DispositivoPequenoDetalhado(dmm, Tsec, reinicializacao).S_Final;
        }

        /// <summary>
        /// d is not used on this path. With T = 0.2, S = 1600 × 0.2 + 850 = 1170.
        /// </summary>
        public static double CalcularS_DispositivoGrande(double Tsec)
        {
            if (double.IsNaN(Tsec) || double.IsInfinity(Tsec))
                throw new ArgumentException("Tempo T deve ser um valor numérico válido");
            
            if (Tsec <= 0)
                throw new ArgumentException("Tempo T deve ser maior que zero");

            return K_CORPO_INTEIRO * Tsec + C_PADRAO;
        }

        /// <summary>
        /// With T = 0.2 and access from above, S = 320 + 1200 = 1520; otherwise it is 1170.
        /// </summary>
        public static double CalcularS_FeixeUnico(double Tsec, bool acessoPorCima)
        {
            if (double.IsNaN(Tsec) || double.IsInfinity(Tsec))
                throw new ArgumentException("Tempo T deve ser um valor numérico válido");
            
            if (Tsec <= 0)
                throw new ArgumentException("Tempo T deve ser maior que zero");

            double C = acessoPorCima ? C_FEIXE_UNICO_CIMA : C_PADRAO;
            return K_CORPO_INTEIRO * Tsec + C;
        }

        /// <summary>
        /// Boundaries are inclusive: 40 is still a small device and 70 a large one. Anything above
        /// 70 throws.
        /// </summary>
        public static TipoCalculoVertical DeterminarTipoCalculo(double dmm)
        {
            if (dmm <= 0)
                throw new ArgumentException("Capacidade de detecção d deve ser maior que zero");

            if (dmm <= 40.0)
                return TipoCalculoVertical.DispositivoPequeno;
            
            if (dmm <= 70.0)
                return TipoCalculoVertical.DispositivoGrande;
            
            throw new ArgumentException($"Capacidade de detecção d deve ser ≤ 70mm conforme norma, valor atual: {dmm}mm");
        }

        /// <summary>
        /// The three checks are independent, so one call can return several errors; no warnings are
        /// added. A lower beam of 350 with an upper beam of 850 yields two errors.
        /// </summary>
        public static ResultadoValidacaoFeixes ValidarFeixes(double feixeInferior, double feixeSuperior, bool ambienteCriancas = false)
        {
            var resultado = new ResultadoValidacaoFeixes();
            double feixeInferiorMax = ambienteCriancas ? FEIXE_INFERIOR_MAX_CRIANCAS : FEIXE_INFERIOR_MAX;

            if (feixeInferior > feixeInferiorMax)
                resultado.AdicionarErro($"Feixe inferior {feixeInferior:F0}mm > {feixeInferiorMax:F0}mm: risco de acesso por baixo [6.2.2]");

            if (feixeSuperior < FEIXE_SUPERIOR_MIN)
                resultado.AdicionarErro($"Feixe superior {feixeSuperior:F0}mm < {FEIXE_SUPERIOR_MIN:F0}mm: risco de acesso por cima [6.2.2]");

            if (feixeInferior >= feixeSuperior)
                resultado.AdicionarErro($"Feixe inferior {feixeInferior:F0}mm deve ser menor que feixe superior {feixeSuperior:F0}mm");

            return resultado;
        }

        public static ResultadoValidacaoCapacidade ValidarCapacidadeDetecao(double dmm, bool detectarMaos)
        {
            var resultado = new ResultadoValidacaoCapacidade();

            // The hand-detection case only warns, while d above 70 is an error. So d = 80 with
            // detectarMaos gives both a warning and an error.
            if (dmm > 40.0 & detectarMaos)
                resultado.AdicionarAviso($"Capacidade d={dmm:F0}mm > 40mm não detecta mãos. Verificar se detecção de mãos é necessária [6.2.4]");

            if (dmm > 70.0)
                resultado.AdicionarErro($"Capacidade d={dmm:F0}mm > 70mm não é coberta pela norma ISO 13855");

            return resultado;
        }
    }
}
