/*
 * Holds the outcome of the two-hand control calculation: S, the K, T, DDS and Z behind it, the
 * penetration type, the date, a conformity flag and text lines.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models
{
    /// <summary>
    /// Resultado do cálculo S = (K × T) + DDS + Z do comando bimanual (CalculoService).
    /// </summary>
    public class ResultadoCalculoModel
    {
        public decimal DistanciaMinima_S_mm { get; set; }
        public int FatorKUtilizado { get; set; }
        public decimal TempoTotalUtilizado_s { get; set; }
        public decimal DDSUtilizado_mm { get; set; }
        public decimal ZTotalUtilizado_mm { get; set; }
        public TipoPenetracaoEnum TipoPenetracao { get; set; }
        public DateTime DataCalculo { get; set; }
        public bool Conforme { get; set; }
        /// <summary>
        /// Both lists start empty, so callers can add lines without a null check.
        /// </summary>
        public List<string> DetalhamentoCalculo { get; set; } = new List<string>();
        public List<string> Avisos { get; set; } = new List<string>();
    }
}
