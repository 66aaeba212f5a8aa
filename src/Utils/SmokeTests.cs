/*
 * Runs two classification calls with known inputs to see that they complete without throwing;
 * their results are unused.
 */
using System.Diagnostics;

namespace Gestao.Utils
{
    internal static class SmokeTests
    {
        /// <summary>
        /// Conditional("DEBUG") removes calls to Run from builds where DEBUG is not defined.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Run()
        {
            var (fluido, risco, categoria, pv_MPa_m3, pv_kPa_L) = ClassificacaoNR13.DeterminarCategoria(
                tipoFluido: "Combustível (T<200ºC)",
                pressaoValor: 5,
                pressaoUnidade: "Bar",
                volumeValor: 56,
                volumeUnidade: "Litros");

            // Basic enum mapping smoke (no throw expected for known inputs)
            var classe = ClassificacaoNR13.ClassificarFluido("Ar Comprimido");
        }
    }
}
