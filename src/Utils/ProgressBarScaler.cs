using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace Gestao.Utils
{
    /// <summary>
    /// Escala das barras do HRN: cada valor da tabela ocupa um passo igual da barra, seja 0,033 ou 15.
    /// </summary>
    public static class ProgressBarScaler
    {
        public class ScaleConfig
        {
            // Valores na ordem dos itens do combo correspondente (índice do combo = índice aqui).
            public IList<double> Values { get; set; }
        }

        // Os itens do combo de probabilidade incluem "2 - Possível", que falta em ObterValoresHRN.
        public static ScaleConfig CreateProbabilityConfig() => new ScaleConfig { Values = new[] { 0.033, 1.0, 1.5, 2.0, 5.0, 8.0, 10.0, 15.0 } };

        public static ScaleConfig CreateFrequencyConfig() => new ScaleConfig { Values = HRNCalculator.ObterValoresHRN()["Frequencia"] };

        public static ScaleConfig CreateSeverityConfig() => new ScaleConfig { Values = HRNCalculator.ObterValoresHRN()["Severidade"] };

        public static ScaleConfig CreatePeopleConfig() => new ScaleConfig { Values = HRNCalculator.ObterValoresHRN()["NumeroPessoas"] };

        public static void ApplyNonLinearScale(ProgressBarControl barra, ScaleConfig config)
        {
            barra.Properties.Minimum = 0;
            barra.Properties.Maximum = config.Values.Count;
        }

        /// <summary>
        /// Posiciona a barra no número de valores da tabela que não passam de <paramref name="valor"/> (0 se nenhum).
        /// </summary>
        public static void SetValue(ProgressBarControl barra, double valor, ScaleConfig config)
        {
            barra.Position = config.Values.Count(v => v <= valor);
        }
    }
}
