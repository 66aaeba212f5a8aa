/*
 * Loads named ISO 13855 tables from a JSON file into one static dictionary keyed by table name,
 * and exposes lookups over that dictionary. CarregarTabelas must run before ObterTabela,
 * ObterTabelas or TabelasCarregadas return anything; each call replaces the previous set. The
 * light curtain calculation does not read the tables: it applies a fixed formula and adds warnings
 * as text. Its calculation steps come back joined into one string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Gestao.Domain;

/// <summary>
/// Represents a result of a position calculation
/// </summary>
public sealed record ResultadoPosicionamento(
    double? DistanciaMinima,
    double? DistanciaMaxima,
    TipoEquipamentoProtecao Equipamento,
    ParteCorpoHumano ParteCorpo,
    StatusPosicionamento Status,
    List<string> Mensagens,
    string MemoriaCalculo,
    string ReferenciaNorma
);

/// <summary>
/// Represents a table from ISO 13855 standard
/// </summary>
public sealed class TabelaIso13855
{
    public string Nome { get; init; }
    public string Descricao { get; init; }
    public Dictionary<string, object> Dados { get; init; }
    public string FiguraReferencia { get; init; }
    public string PaginaNorma { get; init; }
}

/// <summary>
/// Static manager for ISO 13855 tables from JSON
/// </summary>
public static class Iso13855Manager
{
    /// <summary>
    /// Shared by every caller in the process; only CarregarTabelas writes it, and the other members
    /// read it.
    /// </summary>
    private static Dictionary<string, TabelaIso13855> _tabelas = new();

    /// <summary>
    /// Load tables from JSON file
    /// </summary>
    public static void CarregarTabelas(string jsonPath)
    {
        try
        {
            if (!File.Exists(jsonPath))
            {
                throw new FileNotFoundException($"Arquivo de tabelas não encontrado: {jsonPath}");
            }

            var json = File.ReadAllText(jsonPath);
            var jsonObj = JObject.Parse(json);
            
            // Cleared only after the file has been read and parsed, so a bad file leaves the old
            // tables in place. An error later in the loop leaves only the tables added so far.
            _tabelas.Clear();

            // Simple parsing without LINQ conflicts
            foreach (var tabelaToken in jsonObj["tabelas"]!)
            {
                // Entries without a name are skipped, and a repeated name overwrites the earlier
                // entry, so the last one in the file wins.
                var nome = tabelaToken["nome"]?.ToString();
                if (!string.IsNullOrEmpty(nome))
                {
                    _tabelas[nome] = new TabelaIso13855
                    {
                        Nome = nome,
                        Descricao = tabelaToken["descricao"]?.ToString() ?? "",
                        Dados = tabelaToken["dados"]?.ToObject<Dictionary<string, object>>() ?? new Dictionary<string, object>(),
                        FiguraReferencia = tabelaToken["figura"]?.ToString() ?? "",
                        PaginaNorma = tabelaToken["pagina"]?.ToString() ?? ""
                    };
                }
            }
        }
        catch (Exception ex)
        {
            // Every failure is rethrown as InvalidOperationException with the original as the
            // inner exception. This includes a missing file or a missing "tabelas" key, so callers
            // need to catch only this type.
            throw new InvalidOperationException($"Erro ao carregar tabelas da ISO 13855: {ex.Message}", ex);
        }
    }

    /// <summary>
    /// Calculate minimum distance for light curtains
    /// </summary>
    public static ResultadoPosicionamento CalcularDistanciaCortinaLuz(
        double alturaEquipamento,
        double velocidadeAproximacao,
        ParteCorpoHumano parteCorpo,
        double tempoRespostaEquipamento = 0.02)
    {
        var mensagens = new List<string>();
        var memoriaCalculo = new List<string>();

        // Basic calculation
        memoriaCalculo.Add($"Altura do equipamento: {alturaEquipamento} mm");
        memoriaCalculo.Add($"Velocidade de aproximação: {velocidadeAproximacao} mm/s");
        memoriaCalculo.Add($"Tempo de resposta do equipamento: {tempoRespostaEquipamento} s");
        
        // Get additional distance from body part
        var distanciaAdicional = ObterDistanciaAdicional(parteCorpo);
        // Adds a fixed 0.1 s to the device response time before the distance is computed.
        var tempoTotalResposta = tempoRespostaEquipamento + 0.1; // Safety margin
        
        // Example: 2000 mm/s with the default 0.02 s gives 2000 × 0.12 = 240 mm; for CorpoInteiro,
        // 850 is added, giving 1090 mm.
        var distanciaMinima = (velocidadeAproximacao * tempoTotalResposta) + distanciaAdicional;
        
        memoriaCalculo.Add($"Distância adicional (C): {distanciaAdicional} mm");
        memoriaCalculo.Add($"Tempo de resposta total: {tempoTotalResposta} s");
        memoriaCalculo.Add($"Distância mínima calculada: {distanciaMinima:F1} mm");

        // Check validations
        if (alturaEquipamento < 300)
        {
            // Only a warning message is added; the computed distance and the status are unchanged.
            mensagens.Add("Altura muito baixa - verificar aplicabilidade da proteção");
        }
        
        // The threshold is in mm/s, the same unit as velocidadeAproximacao.
        if (velocidadeAproximacao > 2000) // 2 m/s
        {
            mensagens.Add("Velocidade muito alta - considerar proteção adicional");
        }

        // Status is always Ok, even when warnings were added, so callers must inspect Mensagens
        // themselves.
        return new ResultadoPosicionamento(
            DistanciaMinima: distanciaMinima,
            DistanciaMaxima: null,
            Equipamento: TipoEquipamentoProtecao.CortinaLuz,
            ParteCorpo: parteCorpo,
            Status: StatusPosicionamento.Ok,
            Mensagens: mensagens,
            MemoriaCalculo: string.Join("; ", memoriaCalculo),
            ReferenciaNorma: "ISO 13855 - Figura 1"
        );
    }

    /// <summary>
    /// Get additional distance based on body part
    /// </summary>
    private static double ObterDistanciaAdicional(ParteCorpoHumano parteCorpo)
    {
        // Only CorpoInteiro adds a distance; every other part, including unlisted values, adds 0.
        return parteCorpo switch
        {
            ParteCorpoHumano.PontaDedos => 0,
            ParteCorpoHumano.DedoAteArticular => 0,
            ParteCorpoHumano.Mao => 0,
            ParteCorpoHumano.Braco => 0,
            ParteCorpoHumano.CorpoInteiro => 850,
            ParteCorpoHumano.Perna => 0,
            _ => 0
        };
    }

    /// <summary>
    /// Check if tables are loaded
    /// </summary>
    public static bool TabelasCarregadas => _tabelas.Count > 0;

    /// <summary>
    /// Get a specific table by name
    /// </summary>
    public static TabelaIso13855? ObterTabela(string nome)
    {
        // Returns null for an unknown name; the lookup uses the dictionary's default
        // case-sensitive string comparison.
        return _tabelas.TryGetValue(nome, out var tabela) ? tabela : null;
    }

    /// <summary>
    /// Get all available tables
    /// </summary>
    public static IEnumerable<TabelaIso13855> ObterTabelas()
    {
        // This is a live view of the dictionary, so a later CarregarTabelas changes what it
        // yields. Enumerating it while a reload runs throws.
        return _tabelas.Values;
    }
}
