/*
 * Gathers all inputs of one safety-distance evaluation for a machine: identification, response
 * times, the K factor, Z additions, button geometry, bypass flags, performance level and
 * attachments. It holds no logic, so other code reads and fills these fields.
 */
using System;
using System.Collections.Generic;

namespace Gestao.Models
{
    public class EntradaCalculoModel
    {
        public string Cliente { get; set; }
        public string Maquina { get; set; }
        public string LocalInstalacao { get; set; }
        public DateTime DataAvaliacao { get; set; }
        public string ResponsavelTecnico { get; set; }
        public TipoPenetracaoEnum TipoPenetracao { get; set; }
        public bool ConfirmacaoAnteparo { get; set; }
        /// <summary>
        /// Times are decimals in milliseconds, per the suffixes; TempoFoiMedido records whether
        /// they were measured.
        /// </summary>
        public decimal TempoResposta_T_ms { get; set; }
        public decimal ToleranciaTempoResposta_tF_ms { get; set; }
        public decimal TempoTotal_ms { get; set; }
        public bool TempoFoiMedido { get; set; }
        public int FatorK_mm_s { get; set; }
        public string JustificativaK1600 { get; set; }
        public decimal DDS_mm { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so callers can add items at once.
        /// </summary>
        public List<FatorZModel> FatoresZ { get; set; } = new List<FatorZModel>();
        /// <summary>
        /// ZTotal_mm is its own field; nothing here keeps it equal to the sum of FatoresZ.
        /// </summary>
        public decimal ZTotal_mm { get; set; }
        public decimal AlturaBotoes_mm { get; set; }
        public decimal DistanciaEntreBotoes_mm { get; set; }
        public bool ExisteDesnivel { get; set; }
        public string DescricaoReferenciaPiso { get; set; }
        public bool PossivelContornoCima { get; set; }
        public bool PossivelContornoBaixo { get; set; }
        public bool PossivelContornoLateral { get; set; }
        public string PerformanceLevel { get; set; }
        public List<AnexoInfo> Anexos { get; set; } = new List<AnexoInfo>();
    }
}
