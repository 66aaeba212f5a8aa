/*
 * Reads a JSON table that maps each opening type to sr values, each with intervals of e, and turns
 * one type's intervals into flat Faixa rows. LoadFromJson skips JSON comments and trailing commas,
 * reads the "tipos" object into a case-insensitive dictionary and sorts each type's entries
 * ascending by sr. GetFaixas_14Mais parses the whole JSON again on every call, looks up the type
 * and makes one Faixa per interval, with a missing bound replaced by 0 or int.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace NR12.Iso13857.Domain
{
    public record IntervaloAB
    {
        /// <summary>
        /// A bound absent from the JSON stays null here; GetFaixas_14Mais later reads gt as the
        /// exclusive lower and lte as the inclusive upper end.
        /// </summary>
        public int? gt { get; init; }
        public int? lte { get; init; }
        public string? condicao { get; init; }
    }

    public record SrParaE
    {
        public int sr { get; init; }
        public List<IntervaloAB> intervalos { get; init; } = new();
        public string? nota { get; init; }
    }

    public record TipoAberturaMap
    {
        public List<SrParaE> sr_to_e { get; init; } = new();
    }

    public record Tabela4Inversa
    {
        public Dictionary<string, TipoAberturaMap> tipos { get; init; } = new();
    }

    public static class Tabela4Repo
    {
        public static Tabela4Inversa LoadFromJson(string json)
        {
            var opts = new JsonDocumentOptions
            {
                CommentHandling = JsonCommentHandling.Skip,
                AllowTrailingCommas = true
            };
            using var doc = JsonDocument.Parse(json, opts);
            var root = doc.RootElement; // root object with key "tipos"
            // Type names differing only in case share one key, and the later one in the file
            // overwrites the earlier at the indexer assignment below.
            var tiposOut = new Dictionary<string, TipoAberturaMap>(StringComparer.OrdinalIgnoreCase);
            if (root.TryGetProperty("tipos", out var tiposEl) && tiposEl.ValueKind == JsonValueKind.Object)
            {
                foreach (var tipoProp in tiposEl.EnumerateObject())
                {
                    var lista = new List<SrParaE>();
                    // A type without an "sr_to_e" array still gets an entry, with an empty list.
                    if (tipoProp.Value.TryGetProperty("sr_to_e", out var arr) && arr.ValueKind == JsonValueKind.Array)
                    {
                        foreach (var item in arr.EnumerateArray())
                        {
                            // A missing "sr", or a value that is not an Int32 number, throws and
                            // aborts the whole load.
                            var sr = item.GetProperty("sr").GetInt32();
                            List<IntervaloAB> intervalos = new();
                            if (item.TryGetProperty("intervalos", out var itvArr) && itvArr.ValueKind == JsonValueKind.Array)
                            {
                                foreach (var itv in itvArr.EnumerateArray())
                                {
                                    intervalos.Add(new IntervaloAB
                                    {
                                        gt = itv.TryGetProperty("gt", out var g) ? g.GetInt32() : (int?)null,
                                        lte = itv.TryGetProperty("lte", out var l) ? l.GetInt32() : (int?)null,
                                        condicao = itv.TryGetProperty("condicao", out var c) ? c.GetString() : null
                                    });
                                }
                            }
                            var nota = item.TryGetProperty("nota", out var n) ? n.GetString() : null;
                            lista.Add(new SrParaE { sr = sr, intervalos = intervalos, nota = nota });
                        }
                    }

                    // OrderBy is stable, so entries with equal sr keep their file order.
                    tiposOut[tipoProp.Name] = new TipoAberturaMap { sr_to_e = lista.OrderBy(x => x.sr).ToList() };
                }
            }

            return new Tabela4Inversa { tipos = tiposOut };
        }
    }

    /// <summary>
    /// Uma faixa da Tabela 4 (população 14+): e_min &lt; e ≤ e_max exige sr.
    /// </summary>
    public sealed record Faixa(int e_min, int e_max, int sr);

    public static class AberturasRepo
    {
        /// <summary>
        /// As faixas do tipo ("fenda", "quadrada", "circular"; sem diferenciar maiúsculas) lidas de
        /// "tipos" por Tabela4Repo, por sr e depois e_max; tipo desconhecido dá lista vazia.
        /// </summary>
        public static List<Faixa> GetFaixas_14Mais(string tipo, string json)
        {
            // A null tipo makes TryGetValue throw instead of returning an empty list.
            if (!Tabela4Repo.LoadFromJson(json).tipos.TryGetValue(tipo, out var mapa))
                return new List<Faixa>();
            // An interval {lte:6} under sr 10 becomes Faixa(0, 6, 10), and {gt:6} becomes Faixa(6,
            // int.MaxValue, 10); condicao and nota are dropped.
            return mapa.sr_to_e
                .SelectMany(s => s.intervalos.Select(i => new Faixa(i.gt ?? 0, i.lte ?? int.MaxValue, s.sr)))
                .OrderBy(f => f.sr).ThenBy(f => f.e_max)
                .ToList();
        }
    }
}
