using System;

namespace Gestao.Utils
{
    /// <summary>
    /// Distância de segurança S = K × T + C da cortina de luz (ISO 13855), para os cenários que o
    /// formulário não manda a Iso13855Horizontal/Iso13855Vertical. Comprimentos em mm, K em mm/s, T em s.
    /// </summary>
    public static class SafetyDistance
    {
        public class ResultadoCalculoA4
        {
            public double SFinal { get; set; }
            public double SRTFinal { get; set; }
            public double SRO { get; set; }
            public double CRO { get; set; }
            public string EquacaoUsada { get; set; }
            public string RegraAplicada { get; set; }
        }

        /// <summary>
        /// Soma os tempos em ms e devolve T em segundos, e.g. 30 + 0 + 250 + 0 → 0,28 s.
        /// </summary>
        public static double SomarT_ms(double tEspe, double tControle, double tMecanico, double tOutros)
        {
            return Iso13855Horizontal.ConverterTemposParaSegundos(tEspe, tControle, tMecanico, tOutros);
        }

        /// <summary>
        /// K como em Iso13855Horizontal.SelecionarK; no automático, K = 2000 passa a 1600 quando o S
        /// estimado com 2000 passa de 500 mm.
        /// </summary>
        public static double SelecionarK(bool kAuto, string kManualSelecionado, string aproximacao, Func<double> estimarS)
        {
            double k = Iso13855Horizontal.SelecionarK(kAuto, kManualSelecionado, aproximacao);
            if (kAuto && k == Iso13855Horizontal.K_MAO_BRACO && estimarS() > Iso13855Vertical.LIMITE_S_500MM)
                return Iso13855Horizontal.K_CORPO_PADRAO;
            return k;
        }

        public static double CalcularS(double K, double T, double C)
        {
            return K * T + C;
        }

        /// <summary>
        /// S abaixo de 100 mm não é aceito.
        /// </summary>
        public static bool ValidarS(double S)
        {
            return S >= Iso13855Vertical.S_MIN_DISPOSITIVO_PEQUENO;
        }

        /// <summary>
        /// Alcance por cima: C é o CRO informado. Senão, Mão/Braço com d ≤ 40: C = 8(d − 14); demais: 850.
        /// </summary>
        public static double CVertical(bool alcanceCima, double alturaCima, string aproximacao, double resolucao)
        {
            if (alcanceCima)
                return alturaCima;
            if (aproximacao == "Mão/Braço" && resolucao <= 40.0)
                return Iso13855Vertical.CalcularC_DispositivoPequeno(resolucao);
            return Iso13855Vertical.C_PADRAO;
        }

        /// <summary>
        /// C = max(1200 − 0,4·H, 850).
        /// </summary>
        public static double CHorizontal(double H)
        {
            return Iso13855Horizontal.CalcularC(H);
        }

        /// <summary>
        /// Zona inclinada de α graus em relação ao piso: acima de 30° vale a fórmula vertical, até 30° a horizontal.
        /// </summary>
        public static string DeterminarCenarioInclinado(double alpha)
        {
            return alpha > 30.0 ? "Vertical" : "Horizontal";
        }

        /// <summary>
        /// Alcance através (SRT = K×T + C) e por cima (SRO = K×T + CRO, CRO da tabela A.1 por a e b);
        /// S é o maior dos dois.
        /// </summary>
        public static ResultadoCalculoA4 CalcularSExemploA4(double K, double T, double C, double d, double alturaZonaPerigo, double alturaBordaSuperior)
        {
            double cro = Math.Max(0.0, TabelaCRO.ConsultarCROInterpolado(alturaZonaPerigo, alturaBordaSuperior));
            double srt = CalcularS(K, T, C);
            double sro = CalcularS(K, T, cro);
            return new ResultadoCalculoA4
            {
                SFinal = Math.Max(srt, sro),
                SRTFinal = srt,
                SRO = sro,
                CRO = cro,
                EquacaoUsada = $"K×T + C, d = {d:F0} mm",
                RegraAplicada = srt >= sro ? "S = SRT (SRT ≥ SRO)" : "S = SRO (SRO > SRT)"
            };
        }
    }
}
