using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Gestao.Utils
{
    /// <summary>
    /// Classificação de vasos de pressão NR-13 (Portaria 778/2025)
    /// </summary>
    public static class ClassificacaoNR13
    {
        // Matriz de categorias com base nos seguintes parâmetros:
        // - Classe de fluido: A, B, C ou D
        // - Grupo de Risco: G1, G2, G3, G4 ou G5
        private static readonly Dictionary<(FluidClass, RiskGroup), Category> categoryMatrix = new()
        {
            { (FluidClass.A, RiskGroup.G1), Category.I }, { (FluidClass.A, RiskGroup.G2), Category.I },
            { (FluidClass.A, RiskGroup.G3), Category.II }, { (FluidClass.A, RiskGroup.G4), Category.III }, { (FluidClass.A, RiskGroup.G5), Category.III },

            { (FluidClass.B, RiskGroup.G1), Category.I }, { (FluidClass.B, RiskGroup.G2), Category.II },
            { (FluidClass.B, RiskGroup.G3), Category.III }, { (FluidClass.B, RiskGroup.G4), Category.IV }, { (FluidClass.B, RiskGroup.G5), Category.IV },

            { (FluidClass.C, RiskGroup.G1), Category.I }, { (FluidClass.C, RiskGroup.G2), Category.II },
            { (FluidClass.C, RiskGroup.G3), Category.III }, { (FluidClass.C, RiskGroup.G4), Category.IV }, { (FluidClass.C, RiskGroup.G5), Category.V },

            { (FluidClass.D, RiskGroup.G1), Category.II }, { (FluidClass.D, RiskGroup.G2), Category.III },
            { (FluidClass.D, RiskGroup.G3), Category.IV }, { (FluidClass.D, RiskGroup.G4), Category.V }, { (FluidClass.D, RiskGroup.G5), Category.V }
        };

        public static Category MapearCategoria(FluidClass fluidClass, RiskGroup riskGroup)
        {
            if (categoryMatrix.TryGetValue((fluidClass, riskGroup), out var category))
                return category;
            // Any pair outside the 20 listed, such as an undefined value cast to either enum, ends
            // here.
            throw new ArgumentException("Combinação de classe de fluido e grupo de risco inválida.");
        }

        // Normaliza string: trim, lower, remove acentos
        private static string Norm(string s)
        {
            // Null, empty or whitespace input becomes an empty string, which matches no case in
            // the callers' switches, so they throw their "unknown" exception instead of a null
            // error.
            if (string.IsNullOrWhiteSpace(s)) return string.Empty;
            s = s.Trim().ToLowerInvariant();
            // FormD splits an accented letter into its base letter plus a combining mark, the loop
            // drops the marks, and FormC recomposes what is left, so "Água" becomes "agua".
            // Characters such as º and ² have no canonical decomposition and survive, which is why
            // the switches list both "ºc" and "oc", and both "cm2" and "cm²".
            var normalized = s.Normalize(System.Text.NormalizationForm.FormD);
            var sb = new System.Text.StringBuilder();
            foreach (var c in normalized)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(System.Text.NormalizationForm.FormC);
        }

        /// <summary>
        /// Matching is exact on the normalized text: only the ends are trimmed, so inner spacing
        /// and punctuation must match a case. For example, "Combustível (T&lt;200ºC)" becomes
        /// "combustivel (t&lt;200ºc)" and gives class B. The exception message carries the caller's
        /// original, unnormalized text.
        /// </summary>
        public static FluidClass ClassificarFluido(string tipoFluido)
        {
            var f = Norm(tipoFluido);
            // Tolerância a variações de acento e ª/º
            return f switch
            {
                // Classe A (Perigoso)
                "inflamaveis" => FluidClass.A,
                "hidrogenio" => FluidClass.A,
                "acetileno" => FluidClass.A,
                "toxico (ppm =< 20)" or "toxico (ppm <= 20)" => FluidClass.A,
                "combustivel t>=200" or "combustivel (t>=200ºc)" or "combustivel (t>=200oc)" => FluidClass.A,
                // Classe B (Perigoso)
                "combustivel (t<200ºc)" or "combustivel (t<200oc)" or "combustivel t<200" => FluidClass.B,
                "toxico (ppm > 20)" => FluidClass.B,
                // Classe C (Não Perigoso)
                "vapor de agua" => FluidClass.C,
                "gases asfixiantes simples" => FluidClass.C,
                "ar comprimido" => FluidClass.C,
                "nitrogenio" => FluidClass.C,
                // Classe D (Não Perigoso)
                "agua" => FluidClass.D,
                "outros" => FluidClass.D,
                _ => throw new ArgumentException("Tipo de fluido desconhecido: " + tipoFluido, nameof(tipoFluido))
            };
        }

        /// <summary>
        /// Every bound is exclusive, so a value exactly on a limit falls to the next group: 100
        /// gives G2, 30 gives G3, 2.5 gives G4, 1 gives G5. Zero or negative values also give G5.
        /// </summary>
        public static RiskGroup DeterminarGrupoDeRisco(double pvMPa_m3)
        {
            if (pvMPa_m3 > 100) return RiskGroup.G1;
            if (pvMPa_m3 > 30) return RiskGroup.G2;
            if (pvMPa_m3 > 2.5) return RiskGroup.G3;
            if (pvMPa_m3 > 1) return RiskGroup.G4;
            return RiskGroup.G5;
        }

        /// <summary>
        /// Units are compared after Norm, so "Bar", " BAR " and "bar" all match. For example, 5 bar
        /// × 0.1 gives 0.5 MPa. An unrecognized or null unit throws.
        /// </summary>
        public static double ParaMPa(double pressaoValor, string unidade)
        {
            var u = Norm(unidade);
            return u switch
            {
                "mpa" => pressaoValor,
                "kpa" => pressaoValor * 0.001,
                "bar" => pressaoValor * 0.1,
                "kgf/cm2" or "kgf/cm²" => pressaoValor * 0.0980665,
                "psi" => pressaoValor * 0.006894757,
                _ => throw new ArgumentException("Unidade de pressão inválida: " + unidade)
            };
        }

        /// <summary>
        /// Only "m3", "m³" and "litros" are accepted, in any case and with or without accents.
        /// Other spellings such as "l" or "litro" throw. 56 litros / 1000 gives 0.056 m³.
        /// </summary>
        public static double ParaM3(double volumeValor, string unidade)
        {
            var u = Norm(unidade);
            return u switch
            {
                "m3" or "m³" => volumeValor,
                "litros" => volumeValor / 1000.0,
                _ => throw new ArgumentException("Unidade de volume inválida: " + unidade)
            };
        }

        public static (string Fluido, string GrupoDeRisco, string Categoria, double pv_MPa_m3, double pv_kPa_L) DeterminarCategoria(
            string tipoFluido,
            double pressaoValor,
            string pressaoUnidade,
            double volumeValor,
            string volumeUnidade)
        {
            if (string.IsNullOrWhiteSpace(tipoFluido)) throw new ArgumentException("Informe o fluido.");
            // Zero is rejected as well as negatives, before any unit is converted.
            if (pressaoValor <= 0) throw new ArgumentException("Informe pressão positiva.");
            if (volumeValor <= 0) throw new ArgumentException("Informe volume positivo.");

            var pMPa = ParaMPa(pressaoValor, pressaoUnidade);
            var v_m3 = ParaM3(volumeValor, volumeUnidade);
            // Units are converted before the fluid is classified, so a bad unit is reported ahead
            // of an unknown fluid. Worked example: 5 bar → 0.5 MPa and 56 L → 0.056 m³, so PV =
            // 0.028 MPa·m³. That gives G5, and with class B the matrix gives IV.
            var pv_MPa_m3 = pMPa * v_m3; // MPa·m³
            // 1 MPa·m³ equals 1000 kPa × 1000 L, hence the factor 10⁶; the example above gives
            // 28000 kPa·L.
            var pv_kPa_L = pv_MPa_m3 * 1000000d; // calculado para informação, não é usado para decisão

            var fluidClass = ClassificarFluido(tipoFluido);
            var risco = DeterminarGrupoDeRisco(pv_MPa_m3);
            var categoria = MapearCategoria(fluidClass, risco);

            // Class, group and category come back as enum names, for example "B", "G5", "IV".
            return (fluidClass.ToString(), risco.ToString(), categoria.ToString(), pv_MPa_m3, pv_kPa_L);
        }

        /// <summary>
        /// This overload takes values already in MPa and m³ and never throws from classification.
        /// Blank or non-positive input, and any exception from ClassificarFluido or
        /// MapearCategoria, yield three empty strings, so callers must test for empty results.
        /// </summary>
        public static (string Fluido, string GrupoDeRisco, string Categoria) DeterminarCategoria(
            string tipoFluido,
            double pressaoMPa,
            double volume_m3)
        {
            if (string.IsNullOrWhiteSpace(tipoFluido) || pressaoMPa <= 0 || volume_m3 <= 0)
                return ("", "", "");

            try
            {
                var pv_MPa_m3 = pressaoMPa * volume_m3;
                var fluidClass = ClassificarFluido(tipoFluido);
                var risco = DeterminarGrupoDeRisco(pv_MPa_m3);
                var categoria = MapearCategoria(fluidClass, risco);

                return (fluidClass.ToString(), risco.ToString(), categoria.ToString());
            }
            catch
            {
                return ("", "", "");
            }
        }

        /// <summary>
        /// Verifica se o vaso está enquadrado na NR-13
        /// </summary>
        public static bool IsEnquadradoNR13(
            double pressaoKPa,
            double volumeM3,
            FluidClass fluidClass,
            double? diametroMm = null,
            bool isVacuo = false,
            double vacuoKPa = 0.0)
        {
            // NR-13: Exclusões
            if (diametroMm.HasValue && diametroMm.Value < 150)
                return false;

            // The diameter check above runs first, so a vessel under 150 mm is out of scope even
            // for class A. For other classes, the PV below is kPa·m³, not the MPa·m³ used by
            // DeterminarCategoria.
            if (isVacuo && vacuoKPa <= 5 && fluidClass != FluidClass.A) // exceto Classe A (perigoso)
                return false;

            // Classe A sempre enquadra
            if (fluidClass == FluidClass.A)
                return true;

            // Demais classes: PV > 8 kPa·m³
            var pvKPa_m3 = pressaoKPa * volumeM3;
            // The limit is exclusive. For example, 1000 kPa with 0.008 m³ gives exactly 8 kPa·m³,
            // which returns false.
            return pvKPa_m3 > 8.0;
        }

        /// <summary>
        /// Calcula prazos de inspeção por categoria (NR-13, Item 13.6)
        /// </summary>
        public static (int ExternaAnos, int InternaAnos, int HidrostaticoAnos, int ValvulasAnos) CalcularPrazosInspecao(
            Category categoria,
            bool isCriogenico = false,
            bool isSemCodigos = false)
        {
            // Vasos criogênicos
            if (isCriogenico)
                return (2, -1, 2, -1); // Somente inspeção externa a cada 2 anos

            // Vasos sem códigos normatizados
            if (isSemCodigos)
                return (1, 3, 1, 3); // Todas as categorias: 1 ano externa, 3 anos interna

            // Vasos com códigos
            return categoria switch
            {
                Category.I => (1, 3, 3, 6),   // Categoria I
                Category.II => (2, 4, 4, 8),  // Categoria II
                Category.III => (3, 6, 5, 10), // Categoria III
                Category.IV => (4, 8, 6, 12),  // Categoria IV
                Category.V => (5, 10, 7, -1),  // Categoria V
                _ => (3, 6, 5, 10) // Default
            };
        }

        /// <summary>
        /// Calcula prazos de inspeção por categoria (versão string)
        /// </summary>
        public static (int ExternaAnos, int InternaAnos, int HidrostaticoAnos, int ValvulasAnos) CalcularPrazosInspecao(
            string categoria,
            bool isCriogenico = false,
            bool isSemCodigos = false)
        {
            // A failed parse ignores the cryogenic and no-code flags and returns the same tuple as
            // the enum switch's default, which equals Category III's intervals. TryParse also
            // accepts numeric strings, so an undefined number reaches that switch default.
            if (Enum.TryParse<Category>(categoria, out var categoriaEnum))
                return CalcularPrazosInspecao(categoriaEnum, isCriogenico, isSemCodigos);

            return (3, 6, 5, 10); // Default
        }

        /// <summary>
        /// Verifica se o vaso está excluído do escopo da NR-13
        /// </summary>
        public static bool IsExcluidoEscopoNR13(
            double? diametroInternoMm = null,
            bool isFibraVidro = false,
            bool isSistemaAuxiliar = false,
            bool isOcupacaoHumana = false,
            bool isAcumuladores = false,
            bool isTrocadorPlacas = false,
            bool isVasoSubmarino = false,
            bool isPanelasCoccao = false,
            bool isApenasVacuo = false,
            double vacuoKPa = 0.0,
            FluidClass? fluidClass = null)
        {
            // Diâmetro interno < 150 mm
            if (diametroInternoMm.HasValue && diametroInternoMm.Value < 150)
                return true;

            // Fibra de vidro ou plásticos reforçados
            if (isFibraVidro)
                return true;

            // Sistemas auxiliares
            if (isSistemaAuxiliar)
                return true;

            // Ocupação humana
            if (isOcupacaoHumana)
                return true;

            // Acumuladores hidráulicos/pneumáticos de veículos
            if (isAcumuladores)
                return true;

            // Trocadores de placas
            if (isTrocadorPlacas)
                return true;

            // Vasos submarinos
            if (isVasoSubmarino)
                return true;

            // Panelas de cocção
            if (isPanelasCoccao)
                return true;

            // Apenas vácuo até 5 kPa, exceto Classe A (perigoso)
            if (isApenasVacuo && vacuoKPa <= 5 && fluidClass.HasValue && fluidClass.Value != FluidClass.A)
                return true;

            // Checks run in order and the first true one excludes the vessel. The vacuum rule also
            // needs fluidClass; when it is null, a vacuum-only vessel is never excluded on that
            // ground.
            return false;
        }
    }
}
