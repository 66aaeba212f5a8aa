/*
 * Computes the ISO 13855 minimum safety distance S = K×T + DDS + Z from one input model. It
 * returns S with a readable step-by-step breakdown and a list of warnings. Time arrives in
 * milliseconds and is converted to seconds before it is multiplied by K in mm/s, so every term
 * ends up in millimetres. The result is always marked Conforme. An out-of-range button height, an
 * out-of-range button spacing or an unconfirmed §10.2 guard only add warnings.
 */
using System;
using System.Linq;
using Gestao.Models;
using Gestao.Utilities;

namespace Gestao.Services
{
    public class CalculoService
    {
        /// <summary>
        /// Example: K 2000 mm/s, TempoTotal 150 ms, DDS 0 and Z 50 give T = 0.150 s, K×T = 300 and
        /// S = 350.00 mm. Rounding applies only to the stored S (two places) and T (three places);
        /// the breakdown prints the unrounded values through F2/F3 formatting.
        /// </summary>
        public ResultadoCalculoModel CalcularDistanciaMinima(EntradaCalculoModel entrada)
        {
            // Null is rejected. Other values are used as given, with no range checks on K, time,
            // DDS or Z.
            if (entrada == null)
                throw new ArgumentNullException(nameof(entrada));

            // FÓRMULA ISO 13855 §5.2:
            // S = (K × T) + DDS + Z
            // 
            // Onde:
            // S = Distância mínima de segurança (mm)
            // K = Fator de velocidade de aproximação (mm/s)
            // T = Tempo total de resposta (T + tF) em segundos
            // DDS = Distância mínima associada ao dispositivo de segurança (mm)
            // Z = Fatores suplementares (Z1, Z2, ..., Zn) (mm)

            // 1. Converter tempo para segundos (T está em ms)
            decimal T_segundos = entrada.TempoTotal_ms / 1000.0m;

            // 2. Calcular componente K × T
            decimal K_vezes_T = entrada.FatorK_mm_s * T_segundos;

            // 3. Somar todos os componentes
            decimal S_calculado = K_vezes_T + entrada.DDS_mm + entrada.ZTotal_mm;

            // 4. Criar resultado
            var resultado = new ResultadoCalculoModel
            {
                DistanciaMinima_S_mm = Math.Round(S_calculado, 2),
                FatorKUtilizado = entrada.FatorK_mm_s,
                TempoTotalUtilizado_s = Math.Round(T_segundos, 3),
                DDSUtilizado_mm = entrada.DDS_mm,
                ZTotalUtilizado_mm = entrada.ZTotal_mm,
                TipoPenetracao = entrada.TipoPenetracao,
                DataCalculo = DateTime.Now,
                Conforme = true
            };

            // 5. Montar detalhamento
            resultado.DetalhamentoCalculo.Add("Cálculo conforme ISO 13855 §5.2");
            // Empty strings act as blank lines in the breakdown.
            resultado.DetalhamentoCalculo.Add("");
            resultado.DetalhamentoCalculo.Add("Fórmula: S = (K × T) + DDS + Z");
            resultado.DetalhamentoCalculo.Add("");
            resultado.DetalhamentoCalculo.Add($"1. Fator K (velocidade de aproximação): {entrada.FatorK_mm_s} mm/s");
            
            // The justification is printed only when K is exactly 1600 and text is present; for
            // any other K it is ignored.
            if (entrada.FatorK_mm_s == 1600 && !string.IsNullOrEmpty(entrada.JustificativaK1600))
            {
                resultado.DetalhamentoCalculo.Add($"   Justificativa para K=1600: {entrada.JustificativaK1600}");
            }
            
            // T and tF are listed separately, but only TempoTotal_ms enters the formula.
            resultado.DetalhamentoCalculo.Add($"2. Tempo total de resposta T: {entrada.TempoResposta_T_ms} ms");
            resultado.DetalhamentoCalculo.Add($"   Tolerância tF: {entrada.ToleranciaTempoResposta_tF_ms} ms");
            resultado.DetalhamentoCalculo.Add($"   T total (T + tF): {entrada.TempoTotal_ms} ms = {T_segundos:F3} s");
            resultado.DetalhamentoCalculo.Add($"3. DDS (alcance associado): {entrada.DDS_mm} mm");
            resultado.DetalhamentoCalculo.Add($"4. Z total (fatores suplementares): {entrada.ZTotal_mm} mm");
            
            // The itemised Z factors are only displayed here; the formula uses ZTotal_mm.
            if (entrada.FatoresZ.Any())
            {
                resultado.DetalhamentoCalculo.Add("   Detalhamento dos fatores Z:");
                foreach (var fator in entrada.FatoresZ)
                {
                    resultado.DetalhamentoCalculo.Add($"     - {fator.Descricao}: {fator.Valor_mm} mm");
                }
            }
            
            resultado.DetalhamentoCalculo.Add("");
            resultado.DetalhamentoCalculo.Add("Cálculo:");
            // F3/F2 and the decimal interpolations follow the current culture, so a comma-decimal
            // culture prints 0,150 instead of 0.150.
            resultado.DetalhamentoCalculo.Add($"  S = ({entrada.FatorK_mm_s} × {T_segundos:F3}) + {entrada.DDS_mm} + {entrada.ZTotal_mm}");
            resultado.DetalhamentoCalculo.Add($"  S = {K_vezes_T:F2} + {entrada.DDS_mm} + {entrada.ZTotal_mm}");
            resultado.DetalhamentoCalculo.Add($"  S = {S_calculado:F2} mm");
            
            // Any penetration type other than Impede_10_2 is reported as §10.1. S is computed the
            // same way for both types.
            if (entrada.TipoPenetracao == TipoPenetracaoEnum.Impede_10_2)
            {
                resultado.DetalhamentoCalculo.Add("");
                resultado.DetalhamentoCalculo.Add("Tipo aplicado: ISO 13855 §10.2 (Impede penetração com anteparo)");
                
                // An unconfirmed guard adds a warning but leaves Conforme true.
                if (!entrada.ConfirmacaoAnteparo)
                {
                    resultado.Avisos.Add("⚠ ATENÇÃO: Tipo 10.2 requer confirmação de anteparo efetivo");
                }
            }
            else
            {
                resultado.DetalhamentoCalculo.Add("");
                resultado.DetalhamentoCalculo.Add("Tipo aplicado: ISO 13855 §10.1 (Não impede penetração - cálculo completo)");
            }

            // Validações de altura
            if (entrada.AlturaBotoes_mm < 900m || entrada.AlturaBotoes_mm > 1100m)
            {
                // The bounds are inclusive: 900 and 1100 mm pass without a warning, and 1100.1 mm
                // triggers one.
                resultado.Avisos.Add($"⚠ Altura dos botões ({entrada.AlturaBotoes_mm} mm) fora da faixa recomendada (900-1100 mm)");
            }

            // Also inclusive: 260 and 600 mm pass.
            if (entrada.DistanciaEntreBotoes_mm < 260m || entrada.DistanciaEntreBotoes_mm > 600m)
            {
                resultado.Avisos.Add($"⚠ Distância entre botões ({entrada.DistanciaEntreBotoes_mm} mm) fora da faixa (260-600 mm)");
            }

            return resultado;
        }
    }
}
