/*
 * Answers questions about reaching over a protective structure using a grid table and a JSON table
 * of openings, always without interpolation. In the grid, rows follow HHdesc, columns follow
 * HPSasc, and each SH cell holds a nullable millimetre value. Each solver first snaps its inputs
 * onto grid values with one of the three Snap helpers. It then finds the row, column or cell and
 * scans it for the first entry that meets the limit. It returns a record with a status (Ok,
 * Atencao or Erro), notes in Portuguese and, in some methods, a printable calculation report. No
 * state is shared: every method depends only on its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace NR12.Iso13857.Domain;

/// <summary>
/// Núcleo determinístico, sem terceiros, para .NET 8
/// </summary>
public static class Iso13857TableSolver
{
    /// <summary>
    /// Rounds hh down to a grid value, assuming HHdesc is in descending order: the first entry not
    /// above hh is the largest grid HH that is ≤ hh. For example, with {2700, 2600, 2400} and
    /// hh=2500 the result is 2400. An hh below every entry falls through and gets the smallest
    /// entry. An empty array throws at the index.
    /// </summary>
    public static int SnapHH_ForSolveSh(int hh, int[] HHdesc)
    {
        foreach (var hhReq in HHdesc)
        {
            if (hhReq <= hh)
                return hhReq;
        }
        return HHdesc[HHdesc.Length - 1];
    }

    /// <summary>
    /// Rounds hh up instead, scanning from the smallest entry at the end of the descending array:
    /// with {2700, 2600, 2400} and hh=2500 it returns 2600. Any hh above the top entry returns
    /// HHdesc[0], the maximum.
    /// </summary>
    public static int SnapHH_ForSolveHps(int hh, int[] HHdesc)
    {
        // Controle de erro. Se passar acima do máx definido, retorna o máx. Não produzo erro.
        for (int i = HHdesc.Length - 1; i >= 0; i--)
            if (HHdesc[i] >= hh)
                return HHdesc[i];
        return HHdesc[0]; // KISS, evita erro quando HH < mínimo desta tabela
    }

    /// <summary>
    /// Rounds hps down to the largest grid edge ≤ hps, assuming HPSasc is ascending. With {1000,
    /// 1200, 1400}, hps=1300 returns 1200 and hps=1500 returns 1400. An hps below the first edge
    /// returns HPSasc[0], so the result can lie above the input. An empty array throws.
    /// </summary>
    public static int SnapHPS_Conservador(int hps, int[] HPSasc)
    {
        var prev = HPSasc[0];
        foreach (var edge in HPSasc)
        {
            if (edge > hps)
                return prev;
            prev = edge;
        }
        return prev;
    }

    /// <summary>
    /// Calcula o HPS mínimo para um dado HH e SH, ou HpsMin = hps, na árvore de decisão = Calcular menor altura (HPS) pelo HH
    /// </summary>
    public static SolveResult SolveHpsMin(TableData t, int hh, int sh)
    {
        var mensagens = new List<string>();
        if (sh < 0) { return new(null, hh, 0, sh, SolveStatus.Erro, new() { "SH inválido" }); }

        // The warning is added before any early return below, so it also shows up in the failure
        // result.
        if (t.HPSasc[0] < 1000) // Aviso antes de iniciar cálculo
            { mensagens.Add("HPS mínimo da tabela é menor que 1000mm. Verificar dados da tabela."); }
        // HH is rounded up here, so the row read is for a structure at least as high as requested.
        int HH = Iso13857TableSolver.SnapHH_ForSolveHps(hh, t.HHdesc);
        int iH = Array.IndexOf(t.HHdesc, HH);
        if (iH == -1) { return new(null, HH, 0, sh, SolveStatus.Erro, new() { "HH não encontrado na tabela" }); }

        // De baixo para cima, pega o menor HPS onde SH da tabela <= SH informado, Sem interpolação
        for (int j = 0; j < t.HPSasc.Length; j++)
        {
            // Walks the HH row from the lowest HPS column upward, so the first cell that is
            // present and ≤ sh gives the smallest usable HPS. Null cells are skipped as
            // combinations not covered by the table.
            var shVal = t.SH[iH, j];
            if (shVal.HasValue && shVal.Value <= sh)
            {
                mensagens.Add("Sem interpolação. HH ajustado para cima por segurança.");
                // The snapped HPS goes into both the second and the third numeric slot of the
                // result.
                return new(t.HPSasc[j], HH, t.HPSasc[j], sh, SolveStatus.Ok, mensagens);
            }
        }
        // Reached when every cell in the row is null or above sh. This includes a row that is
        // entirely null.
        mensagens.Add("Não foi possível atender com HPS disponível. Aumente HPS ou recuo SH.");
        return new(null, HH, 0, sh, SolveStatus.Erro, mensagens);
    }

    /// <summary>
    /// Calcula o SH mínimo para um dado HH e HPS, ou ShMin = sh, na árvore de decisão = Calcular recuo mínimo (SH) pelo HH
    /// </summary>
    public static SolveResult SolveShMin_ComNotas(TableData t, int hh, int hps)
    {
        var mensagens = new List<string>();
        // hps is checked against the 1000 mm floor before any snapping. The table is therefore
        // never read for lower values, even though SnapHPS_Conservador would lift them to
        // HPSasc[0].
        if (hps < 1000) { return new(null, hh, hps, null, SolveStatus.Erro, new() { "HPS abaixo de 1000 mm. Esta tabela não se aplica. Eleve a proteção." }); }
        // The note only warns here. The final status check on the original hps is what downgrades
        // this case to Atencao.
        if (hps < 1400) { mensagens.Add("HPS entre 1000 e 1399 mm. Não convém sem medidas adicionais."); } // Guardrail OCORRE AQUI
        // Both inputs are rounded down: HH to the grid row not above hh and HPS to the column not
        // above hps. The cell is read exactly, with no search.
        int HH = Iso13857TableSolver.SnapHH_ForSolveSh(hh, t.HHdesc);
        int HPS = Iso13857TableSolver.SnapHPS_Conservador(hps, t.HPSasc);
        int iH = Array.IndexOf(t.HHdesc, HH);
        int iP = Array.IndexOf(t.HPSasc, HPS);
        if (iH == -1 || iP == -1) { return new(null, HH, HPS, null, SolveStatus.Erro, new() { "HH ou HPS não encontrados na tabela" }); }
        var shVal = t.SH[iH, iP];
        // A null cell means the table has no value for that pair, so no SH is reported.
        if (shVal == null) { return new(null, HH, HPS, null, SolveStatus.Erro, new() { "Combinação HH x HPS não contemplada. Aumente HPS ou revise a estratégia." }); }

        // The adjusted flags compare the snapped values with the raw inputs. They only choose
        // between the two wording variants below and do not affect status.
        bool hhAjustado = HH != hh;
        bool hpsAjustado = HPS != hps;
        if (HH > 2700) { mensagens.Add("HH acima de 2700 mm. Avalie barreira vertical 4.2.1."); }
        if (shVal.Value == 0) { mensagens.Add("SH=0. Altura já impede alcance por cima. Verifique aberturas e contornos."); }

        SolveStatus status;
        if (hhAjustado || hpsAjustado)
        {
            var ajustes = new List<string>();
            if (hhAjustado) { ajustes.Add($"HH ajustado de {hh} para {HH} mm"); }
            if (hpsAjustado) { ajustes.Add($"HPS ajustado de {hps} para {HPS} mm"); }
            mensagens.Add("Leitura sem interpolação. " + string.Join(" e ", ajustes) + " por segurança.");
        }
        else
        {
            mensagens.Add("Leitura exata da tabela. Valores informados correspondem exatamente aos valores da tabela.");
        }
        // Status uses the raw hps and the snapped HH. For example, hps=1300 snapped to a 1200
        // column gives Atencao even when a cell was found, and so does an HH row above 2700.
        status = (hps >= 1400 && HH <= 2700) ? SolveStatus.Ok : SolveStatus.Atencao;
        return new(shVal.Value, HH, HPS, shVal.Value, status, mensagens);
    }

    /// <summary>
    /// (Iso2) Entradas: Hps e Sh, Saída: Hh
    /// </summary>
    public static SolveResult SolveHhMin_ComNotas(TableData t, int hps, int sh)
    {
        var mensagens = new List<string>();
        if (hps < 1000) { return new(null, 0, hps, sh, SolveStatus.Erro, new() { "HPS abaixo de 1000 mm. Esta tabela não se aplica. Eleve a proteção." }); }
        if (hps < 1400) { mensagens.Add("HPS entre 1000 e 1399 mm. Não convém sem medidas adicionais."); } // Guardrail OCORRE AQUI
        // HPS is rounded down to a column. The rows are then searched for the lowest HH that works
        // with that column.
        int HPSsnap = Iso13857TableSolver.SnapHPS_Conservador(hps, t.HPSasc);
        int iP = Array.IndexOf(t.HPSasc, HPSsnap);
        if (iP == -1) { return new(null, 0, HPSsnap, sh, SolveStatus.Erro, new() { "HPS não encontrado na tabela" }); }
        // pega o menor HH, de baixo para cima, tal que SH <= Sh
        int? hhAchado = null;
        int iHsaida = -1; // valor padrão caso não seja encontrado
        // The index runs from the end of HHdesc, the smallest HH, toward the start. Stopping at
        // the first cell that is present and ≤ sh gives the minimum qualifying HH. iHsaida keeps
        // that row so its exact cell can be returned.
        for (int i = t.HHdesc.Length - 1; i >= 0; i--)
        {
            var shLim = t.SH[i, iP];
            if (shLim.HasValue && shLim.Value <= sh)
            {
                hhAchado = t.HHdesc[i];
                iHsaida = i;
                break;
            }
        }
        if (hhAchado == null) { return new(null, 0, HPSsnap, sh, SolveStatus.Erro, new() { "Não foi encontrada combinação que atenda. Aumente HPS ou recuo SH." }); }
        if (hhAchado > 2700) { mensagens.Add("HH exigido supera 2700 mm. Avalie barreira vertical 4.2.1."); }
        mensagens.Add($"Solução possível. HPS usado na leitura: {HPSsnap} mm. Sem interpolação.");
        // Padrão do controle de erro
        SolveStatus status = (hps >= 1400 && hhAchado <= 2700) ? SolveStatus.Ok : SolveStatus.Atencao;
        // The found HH fills both the first and the second slot. The last numeric slot carries the
        // table's SH at that cell, which can be smaller than the requested sh.
        return new(hhAchado, hhAchado.Value, HPSsnap, t.SH[iHsaida, iP], status, mensagens);
    }

    // (Iso1) Entradas: Hh e Sh, Saída: Hps
    public static SolveResultHps Solve_HpsMin(TableData t, int hh, int sh)
    {
        // Uses the same search as SolveHpsMin: round HH up, then find the first HPS column in that
        // row whose cell is ≤ sh. It returns the richer SolveResultHps, which adds a calculation
        // report, and it has no check on the table's first HPS value.
        var mensagens = new List<string>();

        if (sh < 0)
        {
            return new SolveResultHps(
                null,
                hh,
                sh,
                0,
                SolveStatus.Erro,
                new List<string> { "SH inválido" },
                "SH negativo, cálculo interrompido."
            );
        }

        // Snap do HH na grade ascendente
        int hhSnap = Iso13857TableSolver.SnapHH_ForSolveHps(hh, t.HHdesc);
        int iH = Array.IndexOf(t.HHdesc, hhSnap);
        if (iH == -1)
        {
            return new SolveResultHps(
                null,
                hhSnap,
                sh,
                0,
                SolveStatus.Erro,
                new List<string> { "HH não encontrado na tabela" },
                "HH fora da grade."
            );
        }

        // Busca HPS mínimo, onde SH da tabela <= SH informado
        int? hpsAchado = null;
        // Starts at 0 and, on success, receives the HPS value itself. The fourth field of the
        // result therefore equals HpsMin when a solution exists and 0 when none does.
        int hpsIndice = 0;

        for (int j = 0; j < t.HPSasc.Length; j++)
        {
            var shVal = t.SH[iH, j];
            if (shVal.HasValue && shVal.Value <= sh)
            {
                hpsAchado = t.HPSasc[j];
                hpsIndice = t.HPSasc[j];
                break;
            }
        }

        // Even on failure the report is built, with the HPS line printed as "-".
        if (hpsAchado == null)
        {
            mensagens.Add("Não foi possível atender com HPS disponível. Aumente HPS ou recuo SH.");
            return new SolveResultHps(
                null,
                hhSnap,
                sh,
                0,
                SolveStatus.Erro,
                mensagens,
                BuildMemoriaHps(hh, hhSnap, sh, null, "Tabela 2, sem solução, aumentar HPS ou SH.")
            );
        }

        mensagens.Add("Leitura sem interpolação. HH ajustado para cima por segurança.");
        string memoria = BuildMemoriaHps(hh, hhSnap, sh, hpsAchado, "Tabela 2, HH + SH → HPS mínimo, snap conservador.");

        return new SolveResultHps(
            hpsAchado,
            hhSnap,
            sh,
            hpsIndice,
            SolveStatus.Ok,
            mensagens,
            memoria
        );
    }

    /// <summary>
    /// Builds the fixed-layout report text. The raw and snapped HH are shown side by side as "hhInf
    /// mm → hhSnap mm", a null hps prints as "-", and the caller's extra text is appended last with
    /// no trailing newline.
    /// </summary>
    private static string BuildMemoriaHps(int hhInf, int hhSnap, int sh, int? hps, string extra)
    {
        return
            $"=== MEMÓRIA DE CÁLCULO ===\n" +
            $"Tabela, Tabela 2, Lesões graves ou alta probabilidade\n" +
            $"Modo, HH + SH → HPS mínimo\n\n" +

            $"DADOS DE ENTRADA,\n" +
            $"  HH informado, {hhInf} mm\n" +
            $"  SH informado, {sh} mm\n\n" +

            $"VALORES UTILIZADOS,\n" +
            $"  HH, {hhInf} mm → {hhSnap} mm (snap)\n" +
            $"  SH, {sh} mm\n" +
            $"  HPS calculado, {(hps.HasValue ? hps + " mm" : "-")}\n\n" +

            $"OBSERVAÇÕES,\n" +
            $"  Sem interpolação, HH ajustado para cima por segurança.\n\n" +

            extra;
    }

    /// <summary>
    /// Result of Solve_HpsMin: HhUsado is the snapped HH, ShUsado echoes the input, and
    /// MemoriaCalculo holds the report text, or a short reason on the early error paths.
    /// </summary>
    public sealed record SolveResultHps(
        int? HpsMin,
        int HhUsado,
        int ShUsado,
        int HpsEncontrado,
        SolveStatus Status,
        List<string> Mensagens,
        string MemoriaCalculo
    );

    // (Iso3) Aberturas regulares
    // (Iso3) Entradas: e, grupo e aberturas, Saída: Sr (Iso3)
    public static SolveAberturaResult SolveAberturaRegular(
        JsonElement aberturasRoot,
        string tipo,      // "frontal", "lateral", "abertura"
        string grupo,     // "GrupoI" ... "GrupoIV"
        int e,            // mm
        int h             // mm (H grande, só para memória e checagens)
    )
    {
        var mens = new List<string>();

        if (e < 0)
        {
            return new SolveAberturaResult(
                tipo, grupo, e,
                null, null,
                SolveStatus.Erro,
                new List<string> { "Abertura (e) inválida" },
                "e negativo"
            );
        }

        // Only the type key is normalised by trimming and lower-casing. grupo is looked up exactly
        // as given, so TryGetProperty's match on it is case-sensitive.
        string tipoKey = tipo.Trim().ToLower();

        if (!aberturasRoot.TryGetProperty(tipoKey, out var tipoEl))
        {
            return new SolveAberturaResult(
                tipo, grupo, e,
                null, null,
                SolveStatus.Erro,
                new List<string> { $"Tipo '{tipo}' não encontrado" },
                ""
            );
        }

        // The group property must be a JSON array of objects, each holding integer e_max and
        // sr_min. Any other shape makes EnumerateArray, GetProperty or GetInt32 throw instead of
        // returning an Erro result.
        if (!tipoEl.TryGetProperty(grupo, out var grupoEl))
        {
            return new SolveAberturaResult(
                tipo, grupo, e,
                null, null,
                SolveStatus.Erro,
                new List<string> { $"Grupo '{grupo}' não encontrado para '{tipo}'" },
                ""
            );
        }

        int? eMaxUsado = null;
        int? srUsado = null;

        // SEM interpolação, pega o primeiro e_max que cobre "e"
        foreach (var item in grupoEl.EnumerateArray())
        {
            int eMax = item.GetProperty("e_max").GetInt32();
            int srMin = item.GetProperty("sr_min").GetInt32();

            if (e <= eMax)
            {
                eMaxUsado = eMax;
                srUsado = srMin;
                break;
            }
        }

        // No band covers e when e exceeds every e_max or the array is empty.
        if (!srUsado.HasValue)
        {
            mens.Add("Abertura fora das faixas da norma. Reduza e ou adote proteção adicional.");
            return new SolveAberturaResult(
                tipo, grupo, e,
                null, null,
                SolveStatus.Erro,
                mens,
                "fora do escopo"
            );
        }

        // Avisos que habitualmente importam, tipo "luz", e H grande pequeno
        if (h < 1000)
            mens.Add("H < 1000 mm: não recomendável sem medidas adicionais (nota da norma).");

        if (srUsado.Value == 0)
            mens.Add("SR_min = 0: verificar contornos e impossibilidade de alcance.");

        string memoria =
            $"=== MEMÓRIA DE CÁLCULO — Abertura Regular ===\n" +
            $"Tipo: {tipo}; Grupo: {grupo}\n" +
            $"Modo: e → SR_min (sem interpolação)\n\n" +
            $"DADOS DE ENTRADA:\n" +
            $"  e informado: {e} mm\n" +
            $"  H (barreira): {h} mm\n\n" +
            $"VALORES UTILIZADOS:\n" +
            $"  Faixa aplicada: e_max = {eMaxUsado.Value} mm\n" +
            $"  SR_min: {srUsado.Value} mm\n\n" +
            $"MÉTODO:\n" +
            $"  • Sem interpolação — primeiro e_max ≥ e\n" +
            $"  • Baseado na NBR ISO 13857 (aberturas regulares)";

        // Any note makes the status Atencao, because every note added so far is a warning. A clean
        // lookup with h ≥ 1000 and a nonzero SR gives Ok.
        return new SolveAberturaResult(
            tipo, grupo, e,
            eMaxUsado, srUsado,
            mens.Count > 0 ? SolveStatus.Atencao : SolveStatus.Ok,
            mens,
            memoria
        );
    }

    /// <summary>
    /// Result of SolveAberturaRegular: it echoes the raw tipo, grupo and e, and both band fields
    /// are null on every error path.
    /// </summary>
    public sealed record SolveAberturaResult(
        string Tipo,
        string Grupo,
        int EInformado,
        int? EMaxDaFaixa,
        int? SrMin,
        SolveStatus Status,
        List<string> Mensagens,
        string MemoriaCalculo
    );

    // (Iso4 - T2) Hps + Sh, Saída: faixas possíveis de HH, e o HH mínimo sugerido
    // Varre em ordem crescente de HH e agrupa. SEM interpolação
    public sealed record HhInterval(int Min, int Max);

    /// <summary>
    /// Result of SolveHh_Faixas_ComNotas: Faixas lists the runs of grid HH values, in ascending
    /// order, whose cell meets the SH limit, and HpsUsado is the snapped column. HhMinSugerido is
    /// null whenever Status is Erro.
    /// </summary>
    public sealed record SolveHhFaixasOutput(
        List<HhInterval> Faixas,
        int HpsUsado,
        int ShUsado,
        int? HhMinSugerido,
        SolveStatus Status,
        List<string> Mensagens
    );

    public static SolveHhFaixasOutput SolveHh_Faixas_ComNotas(
        TableData t,
        int hps,
        int sh)
    {
        var mens = new List<string>();

        // Guardrail HPS
        if (hps < 1000)
        {
            mens.Add("HPS abaixo de 1000 mm. Esta tabela não se aplica. Eleve a proteção.");
            return new SolveHhFaixasOutput(
                new List<HhInterval>(), hps, sh, null,
                SolveStatus.Erro, mens
            );
        }

        // As in the other solvers, hps below 1400 only adds a note here and later forces Atencao.
        if (hps < 1400)
            mens.Add("HPS entre 1000 e 1399 mm. Não convém sem medidas adicionais.");

        // HPS por conservadorismo TOP
        int hpsSnap = SnapHPS_Conservador(hps, t.HPSasc);

        int iP = Array.IndexOf(t.HPSasc, hpsSnap);
        if (iP == -1)
        {
            return new SolveHhFaixasOutput(
                new List<HhInterval>(), hpsSnap, sh, null,
                SolveStatus.Erro, new List<string> { "HPS não encontrado na tabela" }
            );
        }

        // Varredura CRESCENTE de HH
        var faixas = new List<HhInterval>();
        // A run is open while faixaMin is set. faixaMax follows the latest qualifying HH, so when
        // the run closes it holds the highest grid HH in that run.
        int? faixaMax = null;   // topo da faixa atual
        int? faixaMin = null;   // base da faixa atual

        // Itera do menor HH para o maior
        for (int i = t.HHdesc.Length - 1; i >= 0; i--)
        {
            int hhAtual = t.HHdesc[i];
            var shVal = t.SH[i, iP];

            // A null cell counts as not meeting the limit, so it closes any open run just like a
            // value above sh.
            bool atende = (shVal.HasValue && shVal.Value <= sh);

            if (atende)
            {
                faixaMin ??= hhAtual;
                faixaMax = hhAtual; // sobe até onde atende
            }

            // Quando NÃO atende e já havia faixa aberta, feche faixa
            // Quando chegarmos no último elemento (i==0) e estiver atendendo, também feche faixa
            if ((!atende && faixaMin is not null) || (atende && i == 0))
            {
                // A run closes when the first non-qualifying row after it appears, or at i == 0 on
                // a qualifying row, so the top row cannot leave a run open. For example, with rows
                // 2200 ok, 2400 ok, 2600 fails and 2700 ok, the scan yields [2200..2400] and then
                // [2700..2700].
                faixas.Add(new HhInterval(faixaMin!.Value, faixaMax!.Value));
                faixaMax = faixaMin = null;
            }
        }

        if (faixas.Count == 0)
        {
            mens.Add("Não foi encontrada combinação que atenda. Aumente HPS ou recuo SH.");
            return new SolveHhFaixasOutput(
                new List<HhInterval>(), hpsSnap, sh, null,
                SolveStatus.Erro, mens
            );
        }

        // Runs with Max above 2700 are only flagged, not removed, and they turn the status into
        // Atencao.
        if (faixas.Any(f => f.Max > 2700))
            mens.Add("Há faixa acima de 2700 mm. Avalie barreira vertical 4.2.1.");

        mens.Add($"Leitura sem interpolação. HPS usado {hpsSnap} mm. SH limite {sh} mm.");

        var status = (hps >= 1400 && !faixas.Any(f => f.Max > 2700))
            ? SolveStatus.Ok
            : SolveStatus.Atencao;

        // Sugere o HH mínimo da faixa mais alta
        var menor = faixas.OrderByDescending(f => f.Max).First();
        int hhMinSugerido = menor.Min;

        // Se tiver APENAS uma faixa e Min == 0 (ampla), ajuste a sugestão para o topo da faixa
        if (faixas.Count == 1 && faixas[0].Min == 0)
        {
            hhMinSugerido = faixas[0].Max;
            mens.Add($"Faixa única ampla (0..{faixas[0].Max} mm). Sugerido usar o topo da faixa ({hhMinSugerido} mm) por critério conservador.");
        }


        return new SolveHhFaixasOutput(
            faixas, hpsSnap, sh, hhMinSugerido, status, mens
        );
    }
}
