/*
 * Loads safety-distance lookup tables from a JSON file into static grades and matrices, then
 * answers lookups by snapping each input to a grade value, finding its index and reading the
 * matching matrix cell. LoadTables must run before the table-based calculators; until it does,
 * their matrices are null and they return null. Every method reads the same static properties, so
 * a later load replaces only the sections present in the new file and leaves the rest as they
 * were. The arm-support, barrier-height, opening and under-guard calculators never read the tables
 * and return fixed values from their own switches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Gestao.Domain
{
    public static class Iso13857Calc
    {
        /// <summary>
        /// GradeHH and GradeHPS are never assigned by any loader here, so they stay empty unless
        /// set elsewhere.
        /// </summary>
        public static int[] GradeHH { get; private set; } = Array.Empty<int>();
        public static int[] GradeHPS { get; private set; } = Array.Empty<int>();
        /// <summary>
        /// Filled from the hh_desc and hps_asc arrays of the tabela1 section; they are the row and
        /// column axes of MatrizTabela1_SH.
        /// </summary>
        public static int[] GradeHH_Tabela1 { get; private set; } = Array.Empty<int>();
        public static int[] GradeHPS_Tabela1 { get; private set; } = Array.Empty<int>();
        public static int[] GradeHH_Tabela2 { get; private set; } = Array.Empty<int>();
        public static int[] GradeHPS_Tabela2 { get; private set; } = Array.Empty<int>();
        public static int[] GradeAbertura { get; private set; } = Array.Empty<int>();
        
        /// <summary>
        /// Matrices are indexed [HH row, HPS column] (Tabela 7: [L row, H column]); a null cell
        /// holds no value and is skipped by the scans.
        /// </summary>
        public static int?[,]? MatrizTabela1_SH { get; private set; }
        public static int?[,]? MatrizTabela2_SH { get; private set; }
        public static int?[,]? MatrizTabela7 { get; private set; }
        
        // Tabela 3 - Distâncias de apoio do braço
        public static Dictionary<string, int>? ApoioBracoDistances { get; private set; }

        // Tabela 5 - Aberturas regulares
        public static Dictionary<string, Dictionary<string, List<Tuple<int, int>>>>? AberturasRegularesData { get; private set; }
        
        // Anexo B - Fórmulas para alturas de barreira verticais
        public static Dictionary<string, Dictionary<string, string>>? AnexoBFormulas { get; private set; }
        
        // Alturas de barreira vertical pré-calculadas
        public static Dictionary<string, int>? AlturaBarreiraVerticalData { get; private set; }
        /// <summary>
        /// Row and column axes of MatrizTabela7, read from grade_l and grade_h.
        /// </summary>
        public static int[] GradeL { get; private set; } = Array.Empty<int>();
        public static int[] GradeH { get; private set; } = Array.Empty<int>();

        /// <summary>
        /// Checks that the file exists, parses it, then fills Tabela 1, Tabela 2, the openings and
        /// Tabela 7 in that order. Any exception, including the FileNotFoundException thrown here,
        /// reaches the caller wrapped in an InvalidOperationException. Sections loaded before a
        /// failure stay loaded.
        /// </summary>
        public static void LoadTables(string jsonPath)
        {
            try
            {
                if (!File.Exists(jsonPath))
                {
                    throw new FileNotFoundException($"Arquivo de tabelas não encontrado: {jsonPath}");
                }

                var jsonContent = File.ReadAllText(jsonPath);
                var tables = JObject.Parse(jsonContent);

                LoadTabela1(tables);
                LoadTabela2(tables);
                LoadAberturas(tables);
                LoadTabela7(tables);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Erro ao carregar tabelas: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// A missing tabela1 section leaves every Tabela 1 property untouched. If sh is missing but
        /// the grades are present, the grades are replaced and the previous matrix is kept.
        /// </summary>
        internal static void LoadTabela1(JObject tables)
        {
            var tabela1Data = tables["tabela1"];
            if (tabela1Data != null)
            {
                GradeHH_Tabela1 = tabela1Data["hh_desc"]?.ToObject<int[]>() ?? Array.Empty<int>();
                GradeHPS_Tabela1 = tabela1Data["hps_asc"]?.ToObject<int[]>() ?? Array.Empty<int>();
                var matrizData = tabela1Data["sh"]?.ToObject<int?[][]>();
                
                if (matrizData != null && GradeHH_Tabela1.Length > 0 && GradeHPS_Tabela1.Length > 0)
                {
                    // The matrix is sized by the grades, not by the JSON data. Cells past the end
                    // of a short data row stay null, and extra data rows or columns are dropped.
                    // With 3 HH and 4 HPS values and a 2-row sh array, row 2 is all null.
                    MatrizTabela1_SH = new int?[GradeHH_Tabela1.Length, GradeHPS_Tabela1.Length];
                    for (int i = 0; i < GradeHH_Tabela1.Length && i < matrizData.Length; i++)
                    {
                        for (int j = 0; j < GradeHPS_Tabela1.Length && j < matrizData[i].Length; j++)
                        {
                            MatrizTabela1_SH[i, j] = matrizData[i][j];
                        }
                    }
                }
            }
        }

        internal static void LoadTabela2(JObject tables)
        {
            var tabela2Data = tables["tabela2"];
            if (tabela2Data != null)
            {
                GradeHH_Tabela2 = tabela2Data["hh_desc"]?.ToObject<int[]>() ?? Array.Empty<int>();
                GradeHPS_Tabela2 = tabela2Data["hps_asc"]?.ToObject<int[]>() ?? Array.Empty<int>();
                var matrizData = tabela2Data["sh"]?.ToObject<int?[][]>();
                
                if (matrizData != null && GradeHH_Tabela2.Length > 0 && GradeHPS_Tabela2.Length > 0)
                {
                    MatrizTabela2_SH = new int?[GradeHH_Tabela2.Length, GradeHPS_Tabela2.Length];
                    for (int i = 0; i < GradeHH_Tabela2.Length && i < matrizData.Length; i++)
                    {
                        for (int j = 0; j < GradeHPS_Tabela2.Length && j < matrizData[i].Length; j++)
                        {
                            MatrizTabela2_SH[i, j] = matrizData[i][j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh dictionary on each load that has the section, keyed by opening type and
        /// then by length key. Each key holds its (e_max, sr_min) pairs in JSON order.
        /// </summary>
        private static void LoadAberturas(JObject tables)
        {
            var aberturasData = tables["aberturas"];
            if (aberturasData != null)
            {
                AberturasRegularesData = new Dictionary<string, Dictionary<string, List<Tuple<int, int>>>>();
                
                foreach (var tipoKv in ((JObject)aberturasData).Properties())
                {
                    var tipo = tipoKv.Name;
                    var comprimentos = new Dictionary<string, List<Tuple<int, int>>>();
                    
                    foreach (var compKv in ((JObject)tipoKv.Value).Properties())
                    {
                        var comprimento = compKv.Name;
                        var pares = new List<Tuple<int, int>>();
                        
                        foreach (JObject par in ((JArray)compKv.Value))
                        {
                            var eMax = par["e_max"].ToObject<int>();
                            var srMin = par["sr_min"].ToObject<int>();
                            pares.Add(new Tuple<int, int>(eMax, srMin));
                        }
                        
                        comprimentos[comprimento] = pares;
                    }
                    
                    AberturasRegularesData[tipo] = comprimentos;
                }
            }
        }

        private static void LoadTabela7(JObject tables)
        {
            var tabela7Data = tables["tabela7_membros_inferiores"];
            if (tabela7Data != null)
            {
                GradeL = tabela7Data["grade_l"]?.ToObject<int[]>() ?? Array.Empty<int>();
                GradeH = tabela7Data["grade_h"]?.ToObject<int[]>() ?? Array.Empty<int>();
                var matrizData = tabela7Data["valores"]?.ToObject<int?[][]>();
                
                if (matrizData != null && GradeL.Length > 0 && GradeH.Length > 0)
                {
                    MatrizTabela7 = new int?[GradeL.Length, GradeH.Length];
                    for (int i = 0; i < GradeL.Length && i < matrizData.Length; i++)
                    {
                        for (int j = 0; j < GradeH.Length && j < matrizData[i].Length; j++)
                        {
                            MatrizTabela7[i, j] = matrizData[i][j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans from index 0 and returns the first grade entry not above value. For the descending
        /// grade {2500, 2400, 2200}, 2300 gives 2200 and 3000 gives 2500. A value below every entry
        /// gives the last entry, here 2200. An empty or null grade returns the input unchanged.
        /// </summary>
        public static int SnapDownDesc(int value, int[] grade)
        {
            if (grade == null || grade.Length == 0) return value;
            
            for (int i = 0; i < grade.Length; i++)
            {
                if (value >= grade[i])
                    return grade[i];
            }
            return grade[grade.Length - 1];
        }

        /// <summary>
        /// Uses the same test and scan order as SnapDownDesc, so both return the same entry for the
        /// same grade and value.
        /// </summary>
        public static int SnapUpAsc(int value, int[] grade)
        {
            if (grade == null || grade.Length == 0) return value;
            
            for (int i = 0; i < grade.Length; i++)
            {
                if (grade[i] <= value)
                    return grade[i];
            }
            return grade[grade.Length - 1];
        }

        /// <summary>
        /// Scans from the end and returns the last entry not above value. For the ascending grade
        /// {1000, 1200, 1400}, 1300 gives 1200 and 1500 gives 1400. A value below every entry falls
        /// back to grade[0], here 1000, which is larger than the input.
        /// </summary>
        public static int SnapDownAsc(int value, int[] grade)
        {
            if (grade == null || grade.Length == 0) return value;
            
            for (int i = grade.Length - 1; i >= 0; i--)
            {
                if (value >= grade[i])
                    return grade[i];
            }
            return grade[0];
        }

        // Tabela 2 - HPS mínimo para atingir o patamar sobre a borda
        public static int? CalcularHpsMinTabela2(int hh, int sh)
        {
            // Returns null when Tabela 2 was not loaded or its grades are empty.
            if (MatrizTabela2_SH == null || GradeHH_Tabela2.Length == 0 || GradeHPS_Tabela2.Length == 0)
                return null;
                
            int hhSnapped = SnapUpAsc(hh, GradeHH_Tabela2);
            // The snap returns an element of the non-empty grade, so IndexOf finds it. With
            // repeated grade values, IndexOf gives the first occurrence.
            int hhIndex = Array.IndexOf(GradeHH_Tabela2, hhSnapped);
            
            if (hhIndex == -1) return null;
            
            // Varredura em ordem de HPS crescente
            for (int hpsIndex = 0; hpsIndex < GradeHPS_Tabela2.Length; hpsIndex++)
            {
                // Returns the smallest-index HPS whose cell is non-null and not above sh. Example:
                // cells {2400, 1800, null} at HPS {1000, 1200, 1400} with sh 2000 skip 2400 and
                // return 1200. If no cell qualifies, the result is null.
                var shValue = MatrizTabela2_SH[hhIndex, hpsIndex];
                if (shValue != null && sh >= shValue.Value)
                {
                    return GradeHPS_Tabela2[hpsIndex]; // Primeiro hit ≥ SH
                }
            }
            
            return null;
        }

        public static int? CalcularShMinTabela2(int hh, int hps)
        {
            // Checks and indexes the Tabela 2 grades, which match the Tabela 2 matrix dimensions.
            if (MatrizTabela2_SH == null || GradeHH_Tabela2.Length == 0 || GradeHPS_Tabela2.Length == 0)
                return null;
                
            // Snap-down duplo (conservador)
            var shHH = SnapDownDesc(hh, GradeHH_Tabela2);
            // HH is snapped with the descending scan and HPS with the ascending one. With HPS
            // grade {1000, 1200}, hps 1100 reads column 1000.
            var shHPS = SnapDownAsc(hps, GradeHPS_Tabela2);
            
            var hhIndex = Array.IndexOf(GradeHH_Tabela2, shHH);
            var hpsIndex = Array.IndexOf(GradeHPS_Tabela2, shHPS);
            
            if (hhIndex == -1 || hpsIndex == -1) return null;
            
            // The cell itself may be null, which callers receive as no value.
            return MatrizTabela2_SH[hhIndex, hpsIndex];
        }

        // Tabela 1 - HPS mínimo para atingir o patamar sobre a borda
        public static int? CalcularHpsMinTabela1(int hh, int sh)
        {
            if (MatrizTabela1_SH == null || GradeHH_Tabela1.Length == 0 || GradeHPS_Tabela1.Length == 0)
                return null;
                
            // Same row choice and column scan as the Tabela 2 version, but over the Tabela 1
            // grades and MatrizTabela1_SH.
            int hhSnapped = SnapUpAsc(hh, GradeHH_Tabela1);
            int hhIndex = Array.IndexOf(GradeHH_Tabela1, hhSnapped);
            
            if (hhIndex == -1) return null;
            
            for (int hpsIndex = 0; hpsIndex < GradeHPS_Tabela1.Length; hpsIndex++)
            {
                var shValue = MatrizTabela1_SH[hhIndex, hpsIndex];
                if (shValue != null && sh >= shValue.Value)
                {
                    return GradeHPS_Tabela1[hpsIndex];
                }
            }
            
            return null;
        }

        public static int? CalcularShMinTabela1(int hh, int hps)
        {
            // Uses the Tabela 1 grades to index MatrizTabela1_SH; the indices must fall inside that
            // matrix or the access throws.
            if (MatrizTabela1_SH == null || GradeHH_Tabela1.Length == 0 || GradeHPS_Tabela1.Length == 0)
                return null;
                
            // Same double snap as CalcularShMinTabela2, applied to the Tabela 1 grades.
            var shHH = SnapDownDesc(hh, GradeHH_Tabela1);
            var shHPS = SnapDownAsc(hps, GradeHPS_Tabela1);
            
            var hhIndex = Array.IndexOf(GradeHH_Tabela1, shHH);
            var hpsIndex = Array.IndexOf(GradeHPS_Tabela1, shHPS);
            
            if (hhIndex == -1 || hpsIndex == -1) return null;
            
            return MatrizTabela1_SH[hhIndex, hpsIndex];
        }

        // Tabela 1 - HH máximo para atingir o patamar sobre a borda
        public static int? CalcularHhMaxTabela1(int hps, int sh)
        {
            // Scans GradeHH_Tabela1 from the start and returns the first row whose SH is at most sh; on a
            // descending grade that row holds the largest HH.
            if (MatrizTabela1_SH == null || GradeHH_Tabela1.Length == 0 || GradeHPS_Tabela1.Length == 0)
                return null;
                
            // The HPS column is fixed first; only the HH row varies in the scan below.
            int hpsSnapped = SnapDownAsc(hps, GradeHPS_Tabela1); // Snap-down para HPS
            int hpsIndex = Array.IndexOf(GradeHPS_Tabela1, hpsSnapped);
            
            if (hpsIndex == -1) return null;
            
            // Varredura da grade de HH, do maior para o menor
            for (int hhIndex = 0; hhIndex < GradeHH_Tabela1.Length; hhIndex++)
            {
                // Example: column cells {2600, 2300, 2000} at HH {2500, 2400, 2200} with sh 2300
                // skip 2600 and return 2400.
                var shValue = MatrizTabela1_SH[hhIndex, hpsIndex];
                if (shValue != null && sh >= shValue.Value)
                {
                    return GradeHH_Tabela1[hhIndex];
                }
            }
            
            return null; // Nenhum HH atende aos critérios
        }

        // Tabela 2 - HH máximo para atingir o patamar sobre a borda
        public static int? CalcularHhMaxTabela2(int hps, int sh)
        {
            // Same scan as the Tabela 1 version, reading MatrizTabela2_SH.
            if (MatrizTabela2_SH == null || GradeHH_Tabela2.Length == 0 || GradeHPS_Tabela2.Length == 0)
                return null;
                
            // Picks the column with the ascending snap, then scans the rows of MatrizTabela2_SH
            // from index 0.
            int hpsSnapped = SnapDownAsc(hps, GradeHPS_Tabela2); // Snap-down para HPS
            int hpsIndex = Array.IndexOf(GradeHPS_Tabela2, hpsSnapped);
            
            if (hpsIndex == -1) return null;
            
            // Varredura da grade de HH, do maior para o menor
            for (int hhIndex = 0; hhIndex < GradeHH_Tabela2.Length; hhIndex++)
            {
                var shValue = MatrizTabela2_SH[hhIndex, hpsIndex];
                if (shValue != null && sh >= shValue.Value)
                {
                    return GradeHH_Tabela2[hhIndex];
                }
            }
            
            return null; // Nenhum HH atende aos critérios
        }

        // Anexo B - Cálculo da altura de barreira vertical conforme ISO 13857:2019
        public static int CalcularAlturaBarreiraVertical(bool riscoBaixo)
        {
            // Fixed heights in millimetres chosen only by the flag; no loaded table is read.
            return riscoBaixo ? 1100 : 1400;
        }

        // Tabela 5 - Cálculo do SR mínimo para aberturas regulares
        public static int? CalcularSrAbertura(string tipo, int eMm, bool populacao3plus)
        {
            // The result depends only on tipo, compared after ToLower, so "Fenda" and "fenda" both
            // give 0 and any other type gives null. A null tipo throws, because ToLower is called
            // on it.
            return tipo.ToLower() switch
            {
                "fenda" => 0,
                "quadrada" or "circular" => 0,
                _ => null
            };
        }

        // Tabela 3 - Verificação de distância de apoio do braço
        public static int? CalcularSrApoioBraco(string apoio)
        {
            // Fixed millimetre distances per support point, matched after ToLower. An unknown name
            // gives null, and a null name throws.
            return apoio.ToLower() switch
            {
                "ombro" => 850,
                "cotovelo" => 550, 
                "punho" => 230,
                "junta" => 130,
                _ => null
            };
        }

        // Tabela 7 - DISTÂNCIA_MINIMA_PARA_ALCANCE (membros inferiores)
        public static int? CalcularDistMinMembroInferior(int l, int h)
        {
            // Returns null when Tabela 7 was not loaded or one of its grades is empty.
            if (MatrizTabela7 == null || GradeL.Length == 0 || GradeH.Length == 0)
                return null;

            // Aplicar snap-down: usar valores ≤ informado (conservador)
            var lSnapped = SnapDownDesc(l, GradeL);
            // Both axes use SnapDownDesc, the first entry from index 0 not above the input. On an
            // ascending grade such as {0, 100, 200}, an input of 150 gives 0, not 100.
            var hSnapped = SnapDownDesc(h, GradeH);

            var lIndex = Array.IndexOf(GradeL, lSnapped);
            var hIndex = Array.IndexOf(GradeH, hSnapped);

            if (lIndex == -1 || hIndex == -1) return null;

            // May return null when the cell has no value in the data.
            return MatrizTabela7[lIndex, hIndex];
        }

        // Anexo C - Restrição Sob a Proteção (Alcance para baixo)
        public static int? CalcularRestricaoSobProtecao(int h, int l, int caso)
        {
            switch (caso)
            {
                // h 999 gives null; h 1000 or more gives 0, whatever l is.
                case 1:
                    // Caso 1: h ≥ 1000 mm (sem restrição obrigatória)
                    return h >= 1000 ? 0 : null; // 0 = sem restrição obrigatória, null = inválido
                
                // Both limits must hold. h 600 with l 250 gives 0, while h 600 with l 150 gives
                // null.
                case 2:
                    // Caso 2: h ≥ 500 mm E l ≥ 200 mm (sem restrição obrigatória)
                    return (h >= 500 && l >= 200) ? 0 : null; // 0 = sem restrição obrigatória, null = inválido
                
                // This is the complement of case 2. h 600 with l 250 gives null, while h 400 with
                // any l, or l 150 with any h, gives 0.
                case 3:
                    // Caso 3: h < 500 mm OU l < 200 mm
                    // Se as condições do Caso 2 são atendidas, usar Caso 2 ao invés do Caso 3
                    return (h >= 500 && l >= 200) ? null : 0; // 0 = requer medidas de segurança, null = inválido
                
                default:
                    return null; // Caso inválido
            }
        }

        /// <summary>
        /// Reports whether the Tabela 1 or Tabela 2 grades were filled by a load.
        /// </summary>
        public static bool IsLoaded => (GradeHH_Tabela1.Length > 0 && GradeHPS_Tabela1.Length > 0)
            || (GradeHH_Tabela2.Length > 0 && GradeHPS_Tabela2.Length > 0);

        /// <summary>
        /// Picks the Tabela 1 grades only when tabela is exactly "Tabela 1", case-sensitive; any
        /// other text uses the Tabela 2 grades. HPS is snapped with SnapUpAsc here, unlike the
        /// SnapDownAsc used for the same axis in CalcularShMinTabela2. Empty grades leave the
        /// inputs unsnapped in the text, and no matrix cell is read.
        /// </summary>
        public static string GetCellInfo(int hh, int hps, string tabela = "Tabela 2")
        {
            var shHH = SnapDownDesc(hh, tabela == "Tabela 1" ? GradeHH_Tabela1 : GradeHH_Tabela2);
            var shHPS = SnapUpAsc(hps, tabela == "Tabela 1" ? GradeHPS_Tabela1 : GradeHPS_Tabela2);
            
            return $"{tabela} ativa, HH {shHH} mm, HPS {shHPS} mm, sem interpolação";
        }
    }
}
