/*
 * Finds the largest opening size e_max allowed for an opening type at a given available distance,
 * using a table that maps each safety distance sr to opening intervals. CalcularEMax subtracts the
 * margin from the distance, may add the note-a interval for short slots, picks the largest sr that
 * fits, and takes the smallest upper bound among that sr's intervals, logging each step as
 * messages. CalcularEMaxPorDistancia wraps flat Faixa rows into a one-type table, runs
 * CalcularEMax, then attaches the matching row. The two private helpers only format interval text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NR12.Iso13857.Domain
{
    /// <summary>
    /// Resultado do cálculo de Emax conforme a abertura (ISO).
    /// </summary>
    public sealed record EMaxResult(
        int? e_max,
        string descricaoFaixa,
        int srUsado,
        List<string> mensagens,
        Faixa faixaSelecionada = null
    );

    public static class AberturasSolver
    {
        /// <summary>
        /// Ignores tipo and looks only at the upper bound: listed values get a body-part label, and
        /// any other value, or a missing bound, gives null so the description stays bare.
        /// </summary>
        private static string? LabelIntervalo(string tipo, IntervaloAB i)
        {
            if (!i.lte.HasValue) return null;
            int e = i.lte.Value;

            if (e == 4 || e == 6)
                return "Ponta dos dedos";
            if (e == 8 || e == 10)
                return "Dedo até a junta articular";
            if (e == 12 || e == 20 || e == 30)
                return "Mão";
            if (e == 40 || e == 120)
                return "Braço até a junção com o ombro";

            return null;
        }

        private static string DescreverIntervalo(string tipo, IntervaloAB i)
        {
            // A missing upper bound prints as an empty value, for example "e ≤ ".
            string basePart = i.gt.HasValue
                ? $"e > {i.gt} e ≤ {i.lte}"
                : $"e ≤ {i.lte}";

            string? ae = LabelIntervalo(tipo, i);
            if (ae != null)
                return $"{basePart} ({ae})";

            return basePart;
        }

        public static EMaxResult CalcularEMax(
            Tabela4Inversa mapa,
            string tipo,
            int Ddisponivel,
            bool fendaComprimentoMenor65mm = false,
            int margem = 0)
        {
            var trace = new List<string>();

            if (mapa == null || mapa.tipos == null || !mapa.tipos.ContainsKey(tipo))
            {
                return new EMaxResult(
                    null,
                    "",
                    0,
                    new List<string> { "Tipo de abertura inválido." }
                );
            }

            // A negative margin counts as zero, and the result never goes below zero. Example: D =
            // 150 and margem = 30 give 120.
            int Defetiva = Math.Max(0, Ddisponivel - Math.Max(0, margem));

            var candidatos = mapa.tipos[tipo].sr_to_e.ToList();

            // Adds the interval 20 < e ≤ 30 at sr = 200 only for a "fenda" (any letter case) with
            // the short-length flag, and only if that interval is not already present. The note
            // message is logged either way.
            if (tipo.Equals("fenda", StringComparison.OrdinalIgnoreCase) && fendaComprimentoMenor65mm)
            {
                bool temNova = candidatos.Any(s =>
                    s.sr == 200 &&
                    s.intervalos.Any(i => i.gt == 20 && i.lte == 30)
                );

                if (!temNova)
                {
                    candidatos.Add(new SrParaE
                    {
                        sr = 200,
                        intervalos = new List<IntervaloAB>
                        {
                            new IntervaloAB { gt = 20, lte = 30, condicao = "fenda_comprimento<65mm" }
                        },
                        nota = "a"
                    });
                    // Re-sorts so the added entry sits in sr order with the table's entries.
                    candidatos = candidatos.OrderBy(x => x.sr).ToList();
                }
                trace.Add("Nota a aplicada, fenda com comprimento menor que 65 mm.");
            }

            var elegiveis = candidatos
                .Where(s => s.sr <= Defetiva)
                .OrderBy(s => s.sr)
                .ToList();

            // Takes the largest sr not above the effective distance. Example: sr values 100 and
            // 200 with D = 180 pick 100.
            SrParaE? escolhido = elegiveis.LastOrDefault();
            if (escolhido == null)
            {
                return new EMaxResult(
                    null,
                    "",
                    0,
                    new List<string> { "Nenhuma faixa atende a distância disponível. Reduza a abertura ou aumente a distância." }
                );
            }

            // Merges the intervals of every entry with the chosen sr, so a note-a entry and a
            // table entry at 200 are considered together.
            var faixas = candidatos
                .Where(s => s.sr == escolhido.sr)
                .SelectMany(s => s.intervalos)
                .OrderBy(i => i.lte ?? int.MaxValue)
                .ToList();

            // The smallest upper bound is the conservative choice; a missing bound counts as
            // int.MaxValue, so e_max is int.MaxValue only if every interval lacks one.
            int emax = faixas.Min(i => i.lte ?? int.MaxValue);

            string descFaixa = faixas
                .Where(i => (i.lte ?? int.MaxValue) == emax)
                .Select(i => DescreverIntervalo(tipo, i))
                .DefaultIfEmpty("")
                .First();

            var todasDescricoes = faixas
                .Select(i => DescreverIntervalo(tipo, i))
                .Distinct()
                .ToList();

            // Lists the alternatives in the trace only when the distinct descriptions differ.
            if (todasDescricoes.Count > 1)
            {
                trace.Add($"Observação: Para sr = {escolhido.sr} há múltiplas faixas:");
                for (int k = 0; k < todasDescricoes.Count; k++)
                {
                    trace.Add($"{k + 1}. {todasDescricoes[k]}");
                }
                trace.Add($"Seleção conservadora aplicada (e_max = {emax} mm), assim:");
            }

            trace.Add($"Tipo {tipo}, população 14+, sr usado {escolhido.sr} mm, D {Defetiva} mm. Sem interpolação.");

            return new EMaxResult(emax, descFaixa, escolhido.sr, trace);
        }

        /// <summary>
        /// O mesmo cálculo de CalcularEMax sobre as faixas já lidas de um tipo (AberturasRepo),
        /// devolvendo também a faixa escolhida.
        /// </summary>
        public static EMaxResult CalcularEMaxPorDistancia(string tipo, int d, List<Faixa> faixas)
        {
            var mapa = new Tabela4Inversa();
            // The rows' e_min and e_max become the intervals' lower and upper bounds, grouped by
            // sr.
            mapa.tipos[tipo] = new TipoAberturaMap
            {
                sr_to_e = faixas.GroupBy(f => f.sr)
                    .Select(g => new SrParaE { sr = g.Key, intervalos = g.Select(f => new IntervaloAB { gt = f.e_min, lte = f.e_max }).ToList() })
                    .ToList()
            };
            var r = CalcularEMax(mapa, tipo, d);
            // Attaches the first row whose sr and e_max match the result. When no sr fits, srUsado
            // is 0 and e_max is null, so usually no row matches and the field stays null.
            return r with { faixaSelecionada = faixas.FirstOrDefault(f => f.sr == r.srUsado && f.e_max == r.e_max) };
        }
    }
}
