using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Gestao.Utils
{
    /// <summary>
    /// Classe responsável por carregar e consultar a tabela CRO conforme ISO 13855
    /// </summary>
    public static class TabelaCRO
    {
        private static readonly object _lock = new object();
        private const string ARQUIVO_TABELA = "tabela_cro_iso13855.json";
        private static TabelaCROCompleta _tabelaCompleta;

        /// <summary>
        /// Carrega a tabela CRO do arquivo JSON
        /// </summary>
        private static TabelaCROCompleta CarregarTabela()
        {
            // Lazy load with double-checked locking. The first check avoids the lock once loading
            // has finished, and the second check stops two threads from both reading the file.
            if (_tabelaCompleta != null)
                return _tabelaCompleta;

            lock (_lock)
            {
                if (_tabelaCompleta != null)
                    return _tabelaCompleta;

                try
                {
                    // The candidates are tried in this order and the first file that exists wins.
                    // The "..\..\.." entry reaches a Resources folder three levels above the
                    // executable's folder.
                    string[] caminhosPossiveis = new[]
                    {
                        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ARQUIVO_TABELA),
                        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", ARQUIVO_TABELA),
                        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Resources", ARQUIVO_TABELA),
                        Path.Combine(Directory.GetCurrentDirectory(), "Resources", ARQUIVO_TABELA),
                        Path.Combine(Directory.GetCurrentDirectory(), ARQUIVO_TABELA)
                    };

                    string caminhoArquivo = null;
                    foreach (var caminho in caminhosPossiveis)
                    {
                        if (File.Exists(caminho))
                        {
                            caminhoArquivo = caminho;
                            break;
                        }
                    }

                    if (caminhoArquivo == null)
                    {
                        // A failed load is not cached, so every later call searches the disk again
                        // until the file appears.
                        return null;
                    }

                    var jsonContent = File.ReadAllText(caminhoArquivo);
                    // The file must have the top-level keys tabela_1 and tabela_1_continuacao.
                    // Each one is re-serialized and then deserialized into the typed class.
                    dynamic jsonData = JsonConvert.DeserializeObject<dynamic>(jsonContent);

                    _tabelaCompleta = new TabelaCROCompleta
                    {
                        tabela_1 = JsonConvert.DeserializeObject<TabelaCROData>(
                            jsonData["tabela_1"].ToString()),
                        tabela_1_continuacao = JsonConvert.DeserializeObject<TabelaCROData>(
                            jsonData["tabela_1_continuacao"].ToString()),
                    };

                    return _tabelaCompleta;
                }
                catch (Exception)
                {
                    // A missing key or malformed JSON lands here, and callers see it the same way
                    // as a missing file.
                    return null;
                }
            }
        }

        /// <summary>
        /// Consulta o valor CRO com verificação precisa de pontos
        /// </summary>
        public static int ConsultarCRO(int alturaZonaPerigo, int alturaBordaSuperior)
        {
            try
            {
                var tabela = CarregarTabela();
                if (tabela == null)
                {
                    // -1 means table unavailable, row not found, column not found, or an
                    // exception. Callers cannot tell these apart.
                    return -1;
                }

                // Rows at or above 1600 come from tabela_1 and everything below from
                // tabela_1_continuacao, so a height is only found if its row sits in the table
                // chosen by this threshold.
                var tabelaApropriada = alturaZonaPerigo >= 1600 ? tabela.tabela_1 : tabela.tabela_1_continuacao;
                
                // Only an exact row match counts. For values between rows, use
                // ConsultarCROInterpolado.
                var linha = tabelaApropriada.dados.FirstOrDefault(d => d.altura_zona_perigo == alturaZonaPerigo);
                if (linha == null)
                {
                    return -1;
                }

                // Columns are matched by position: valores_cro[i] pairs with
                // altura_borda_superior[i], so each row's value array must be in the same order
                // and at least as long as the header.
                int indexColuna = Array.IndexOf(tabelaApropriada.altura_borda_superior, alturaBordaSuperior);
                if (indexColuna == -1)
                {
                    return -1;
                }

                // Any failure here, including a value array shorter than the header, is caught and
                // turned into -1, the single error value callers must check.
                return linha.valores_cro[indexColuna];
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Consulta o valor CRO com interpolação bilinear para valores intermediários
        /// </summary>
        public static double ConsultarCROInterpolado(double alturaZonaPerigo, double alturaBordaSuperior)
        {
            try
            {
                var tabela = CarregarTabela();
                if (tabela == null)
                    return -1;

                // Seleciona a tabela apropriada baseada na altura da zona de perigo
                var tabelaApropriada = alturaZonaPerigo >= 1600 ? tabela.tabela_1 : tabela.tabela_1_continuacao;
                
                // Ordena os dados por altura da zona de perigo para garantir ordem crescente
                var dadosOrdenados = tabelaApropriada.dados.OrderBy(d => d.altura_zona_perigo).ToArray();
                // Columns are sorted separately from the rows, and their positions are then mapped
                // back with IndexOf, because valores_cro keeps the order of the JSON header, not
                // the sorted order.
                var alturasOrdenadas = tabelaApropriada.altura_borda_superior.OrderBy(x => x).ToArray();

                // Encontra os índices dos valores mais próximos para interpolação bilinear
                int indiceInferior = -1, indiceSuperior = -1;
                int indiceColunaInferior = -1, indiceColunaSuperior = -1;

                // Encontra índices das linhas (altura zona de perigo)
                for (int i = 0; i < dadosOrdenados.Length - 1; i++)
                {
                    // Both ends are inclusive, so an exact table height matches the first bracket
                    // that contains it. With rows 1000 and 1200, a height of 1200 falls in
                    // [1000,1200] and gets weight 1 on the upper row.
                    if (alturaZonaPerigo >= dadosOrdenados[i].altura_zona_perigo && 
                        alturaZonaPerigo <= dadosOrdenados[i + 1].altura_zona_perigo)
                    {
                        indiceInferior = i;
                        indiceSuperior = i + 1;
                        break;
                    }
                }

                // Encontra índices das colunas (altura borda superior)
                for (int i = 0; i < alturasOrdenadas.Length - 1; i++)
                {
                    if (alturaBordaSuperior >= alturasOrdenadas[i] && 
                        alturaBordaSuperior <= alturasOrdenadas[i + 1])
                    {
                        indiceColunaInferior = i;
                        indiceColunaSuperior = i + 1;
                        break;
                    }
                }

                // Se não encontrou os índices, retorna erro
                if (indiceInferior == -1 || indiceColunaInferior == -1)
                {
                    // Points outside the smallest or largest row or column, or a table with fewer
                    // than two rows or columns, leave an index at -1 and return -1. No
                    // extrapolation is done.
                    return -1;
                }

                // Obtém os 4 valores para interpolação bilinear
                var linhaInferior = dadosOrdenados[indiceInferior];
                var linhaSuperior = dadosOrdenados[indiceSuperior];
                
                double alturaInferior = alturasOrdenadas[indiceColunaInferior];
                double alturaSuperior = alturasOrdenadas[indiceColunaSuperior];
                
                // Obtém os índices das colunas na tabela original
                var indiceColunaInferiorOriginal = Array.IndexOf(tabelaApropriada.altura_borda_superior, (int)alturaInferior);
                var indiceColunaSuperiorOriginal = Array.IndexOf(tabelaApropriada.altura_borda_superior, (int)alturaSuperior);

                // Obtém os 4 valores de CRO
                double valorQ11 = linhaInferior.valores_cro[indiceColunaInferiorOriginal]; // Inferior esquerdo
                double valorQ12 = linhaInferior.valores_cro[indiceColunaSuperiorOriginal]; // Inferior direito
                double valorQ21 = linhaSuperior.valores_cro[indiceColunaInferiorOriginal]; // Superior esquerdo
                double valorQ22 = linhaSuperior.valores_cro[indiceColunaSuperiorOriginal]; // Superior direito

                // Interpolação bilinear
                // Primeiro interpola na direção da altura da borda (horizontal)
                double valorInferiorInterpolado = valorQ11 + (valorQ12 - valorQ11) * (alturaBordaSuperior - alturaInferior) / (alturaSuperior - alturaInferior);
                double valorSuperiorInterpolado = valorQ21 + (valorQ22 - valorQ21) * (alturaBordaSuperior - alturaInferior) / (alturaSuperior - alturaInferior);

                // Depois interpola na direção da altura da zona de perigo (vertical)
                double resultado = valorInferiorInterpolado + (valorSuperiorInterpolado - valorInferiorInterpolado) * 
                    (alturaZonaPerigo - linhaInferior.altura_zona_perigo) / (linhaSuperior.altura_zona_perigo - linhaInferior.altura_zona_perigo);

                // The -1 error value cannot come out of the interpolation, because a negative
                // result is clamped to 0 first.
                return Math.Max(0, resultado); // Garante que o resultado não seja negativo
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Verifica se os valores estão dentro dos limites da tabela
        /// </summary>
        public static bool ValidarLimites(int alturaZonaPerigo, int alturaBordaSuperior)
        {
            // These are fixed bounds and are not read from the loaded table, so a value inside
            // them can still be missing from the JSON.
            return alturaZonaPerigo >= 0 && alturaZonaPerigo <= 2600 &&
                   alturaBordaSuperior >= 900 && alturaBordaSuperior <= 2600;
        }

        /// <summary>
        /// Obtém os valores disponíveis para altura da zona de perigo
        /// </summary>
        public static int[] ObterAlturasZonaPerigoDisponiveis()
        {
            var tabela = CarregarTabela();
            if (tabela == null)
                return new int[0];

            // Combina valores de ambas as tabelas
            var alturas1 = tabela.tabela_1.dados.Select(d => d.altura_zona_perigo).ToArray();
            var alturas2 = tabela.tabela_1_continuacao.dados.Select(d => d.altura_zona_perigo).ToArray();
            
            // Heights that appear in both tables show up only once, in ascending order.
            return alturas1.Concat(alturas2).Distinct().OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Obtém os valores disponíveis para altura da borda superior
        /// </summary>
        public static int[] ObterAlturasBordaSuperiorDisponiveis()
        {
            var tabela = CarregarTabela();
            if (tabela == null)
                return new int[0];

            // Usa os valores da primeira tabela
            return tabela.tabela_1.altura_borda_superior.Distinct().OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Classe para representar os dados da tabela CRO
        /// </summary>
        public class DadosCRO
        {
            public int altura_zona_perigo { get; set; }
            public int[] valores_cro { get; set; }
        }

        /// <summary>
        /// Classe para representar a estrutura da tabela CRO
        /// </summary>
        public class TabelaCROData
        {
            public DadosCRO[] dados { get; set; }
            public int[] altura_borda_superior { get; set; }
        }

        /// <summary>
        /// Classe para representar as duas tabelas completas
        /// </summary>
        public class TabelaCROCompleta
        {
            public TabelaCROData tabela_1 { get; set; }
            public TabelaCROData tabela_1_continuacao { get; set; }
        }
    }
}
