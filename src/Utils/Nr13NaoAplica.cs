using System;
using System.Collections.Generic;

namespace Gestao.Utils
{
    // NR-13 13.2.2 — justificativas visíveis para os itens "Não Aplicável"
    // da ficha de inspeção vaso de pressão. A justificativa aparece no próprio
    // checklist (ao marcar), não só no relatório impresso.
    public static class Nr13NaoAplica
    {
        /// <summary>
        /// The keys are control names. Looking up a name that is not present throws
        /// KeyNotFoundException, so use TryGetValue for unknown controls.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, string> Justificativa =
            new Dictionary<string, string>
        {
            { "checkDiametroInterno",  "Fora do escopo: diâmetro interno < 150 mm, independente do fluido. NR-13 13.2.2(f)." },
            { "checkFibraVidro",       "Fora do escopo: vaso fabricado em PRFV (inclusive sob vácuo). NR-13 13.2.2(j)." },
            { "checkSistemaAuxiliar",  "Fora do escopo: integrante de sistema auxiliar de pacote de máquinas. NR-13 13.2.2(c)." },
            { "checkOcupacaoHumana",   "Fora do escopo: destinado à ocupação humana. NR-13 13.2.2(b)." },
            { "checkAcumuladores",     "Fora do escopo: acumuladores e blocos hidráulicos. NR-13 13.2.2(p)." },
            { "checkTrocadorPlacas",   "Fora do escopo: trocador de calor de placas corrugadas gaxetadas e brasadas. NR-13 13.2.2(r)." },
            { "checkVasoSubmarino",    "Fora do escopo: vaso/acumulador de equipamento submarino de E&P. NR-13 13.2.2(m)." },
            { "checkPanelasCoccao",    "Fora do escopo: panelas de cocção. NR-13 13.2.2(o)." },
            { "checkApenasVacuo",      "Fora do escopo se exclusivamente vácuo ≤ 5 kPa e sem fluido classe A. NR-13 13.2.2(s)." },
        };

        // Instalação não fixa (portátil / transportável): não é vaso de pressão —
        // recipiente transportável (NR-13 13.1.6), reservatório portátil (13.1.7) ou
        // vaso destinado ao transporte de produto (13.1.8), que são outros equipamentos.
        // Fora do escopo (NR-13 13.2.2(a)).
        public static string JustificativaTipoInstalacao(string tipo)
        {
            // Case-insensitive match on these two texts only. Any other type, including null,
            // returns null, meaning no justification applies.
            if (string.Equals(tipo, "Portátil", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(tipo, "Transportáveis", StringComparison.OrdinalIgnoreCase))
                return "Fora do escopo: recipiente transportável, reservatório portátil ou vaso destinado ao transporte de produto. NR-13 13.2.2(a).";
            return null;
        }
    }
}
