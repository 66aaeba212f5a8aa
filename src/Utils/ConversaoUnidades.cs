using System;

namespace Gestao.Utils
{
    /// <summary>
    /// Converts through a base unit, Pascal for pressure and m³ for volume, so each unit needs one
    /// factor pair instead of one per pair of units.
    /// </summary>
    public static class ConversaoUnidades
    {
        /// <summary>
        /// Adding a member requires a case in both pressure switches and a name in
        /// StringParaUnidadePressao. Otherwise it reaches the default branch and throws.
        /// </summary>
        public enum UnidadePressao
        {
            Bar,
            KgfCm2,
            MPa,
            KPa,
            Psi,
            Atm,
            MmH2O
        }

        /// <summary>
        /// Adding a member requires a case in both volume switches and a name in
        /// StringParaUnidadeVolume.
        /// </summary>
        public enum UnidadeVolume
        {
            Litros,
            M3,
            Galoes
        }

        /// <summary>
        /// Converte uma pressão de qualquer unidade para Pascal (unidade base)
        /// </summary>
        /// <param name="valor">Valor da pressão</param>
        /// <param name="unidade">Unidade original da pressão</param>
        /// <returns>Valor em Pascal</returns>
        public static double ConverterPressaoParaPascal(double valor, UnidadePressao unidade)
        {
            // Pressure validation lives only here. Every pressure conversion between different
            // units passes through it, so NaN and infinity are rejected before any scaling.
            if (double.IsNaN(valor) || double.IsInfinity(valor))
            {
                throw new ArgumentException("Valor de pressão inválido");
            }

            // Every factor here must stay the exact reciprocal of its divisor in ConverterPressao,
            // or a round trip drifts.
            switch (unidade)
            {
                case UnidadePressao.Bar:
                    return valor * 100000.0; // 1 bar = 100000 Pa
                case UnidadePressao.KgfCm2:
                    return valor * 98066.5; // 1 kgf/cm² = 98066.5 Pa
                case UnidadePressao.MPa:
                    return valor * 1000000.0; // 1 MPa = 10^6 Pa
                case UnidadePressao.KPa:
                    return valor * 1000.0; // 1 kPa = 1000 Pa
                case UnidadePressao.Psi:
                    return valor * 6894.757; // 1 PSI = 6894.757 Pa
                case UnidadePressao.Atm:
                    return valor * 101325.0; // 1 atm = 101325 Pa
                case UnidadePressao.MmH2O:
                    // An approximate factor, so results in mmH2O carry more relative error than
                    // the other units.
                    return valor * 9.80638; // 1 mmH2O = 9.80638 Pa (aproximadamente)
                default:
                    throw new ArgumentException("Unidade de pressão desconhecida");
            }
        }

        /// <summary>
        /// Converte uma pressão de uma unidade para outra
        /// </summary>
        /// <param name="valor">Valor da pressão</param>
        /// <param name="unidadeOrigem">Unidade original da pressão</param>
        /// <param name="unidadeDestino">Unidade de destino da pressão</param>
        /// <returns>Valor na unidade de destino</returns>
        public static double ConverterPressao(double valor, UnidadePressao unidadeOrigem, UnidadePressao unidadeDestino)
        {
            // Returns before validation, so NaN or infinity with equal units comes back unchanged
            // instead of throwing.
            if (unidadeOrigem == unidadeDestino)
            {
                // Skips the round trip through Pascal, so the value returns bit-for-bit unchanged.
                return valor;
            }

            // Converter para Pascal primeiro
            double valorPascal = ConverterPressaoParaPascal(valor, unidadeOrigem);

            // Converter de Pascal para a unidade de destino
            switch (unidadeDestino)
            {
                case UnidadePressao.Bar:
                    return valorPascal / 100000.0;
                case UnidadePressao.KgfCm2:
                    return valorPascal / 98066.5;
                case UnidadePressao.MPa:
                    return valorPascal / 1000000.0;
                case UnidadePressao.KPa:
                    return valorPascal / 1000.0;
                case UnidadePressao.Psi:
                    return valorPascal / 6894.757;
                case UnidadePressao.Atm:
                    return valorPascal / 101325.0;
                case UnidadePressao.MmH2O:
                    return valorPascal / 9.80638;
                default:
                    throw new ArgumentException("Unidade de pressão de destino desconhecida");
            }
        }

        /// <summary>
        /// Converte uma unidade de pressão de string para enum
        /// </summary>
        public static UnidadePressao StringParaUnidadePressao(string nomeUnidade)
        {
            // Matching ignores case but not spacing or alternative spellings. A null name matches
            // nothing and ends in the ArgumentException below.
            if (string.Equals(nomeUnidade, "Bar", StringComparison.OrdinalIgnoreCase))
                return UnidadePressao.Bar;
            // The "²" must stay the superscript character. "kgf/cm2" with a plain 2 is not
            // recognised.
            if (string.Equals(nomeUnidade, "kgf/cm²", StringComparison.OrdinalIgnoreCase))
                return UnidadePressao.KgfCm2;
            if (string.Equals(nomeUnidade, "MPa", StringComparison.OrdinalIgnoreCase))
                return UnidadePressao.MPa;
            if (string.Equals(nomeUnidade, "kPa", StringComparison.OrdinalIgnoreCase))
                return UnidadePressao.KPa;
            if (string.Equals(nomeUnidade, "PSI", StringComparison.OrdinalIgnoreCase))
                return UnidadePressao.Psi;
            if (string.Equals(nomeUnidade, "ATM", StringComparison.OrdinalIgnoreCase))
                return UnidadePressao.Atm;
            if (string.Equals(nomeUnidade, "mmH2O", StringComparison.OrdinalIgnoreCase))
                return UnidadePressao.MmH2O;

            // An unknown or null name always throws rather than falling back to a default unit.
            throw new ArgumentException($"Unidade de pressão desconhecida: {nomeUnidade}");
        }

        /// <summary>
        /// Converte um volume de qualquer unidade para m³ (unidade base)
        /// </summary>
        /// <param name="valor">Valor do volume</param>
        /// <param name="unidade">Unidade original do volume</param>
        /// <returns>Valor em m³</returns>
        public static double ConverterVolumeParaM3(double valor, UnidadeVolume unidade)
        {
            // Volumes are not validated, so negative, NaN or infinite values are scaled and
            // returned.
            switch (unidade)
            {
                case UnidadeVolume.Litros:
                    return valor / 1000.0; // 1000 litros = 1 m³
                case UnidadeVolume.M3:
                    return valor; // Já está em m³
                case UnidadeVolume.Galoes:
                    // Uses the US liquid gallon. Example: 10 gallons = 0.0378541 m³.
                    return valor * 0.00378541; // 1 galão = 0.00378541 m³
                default:
                    throw new ArgumentException("Unidade de volume desconhecida");
            }
        }

        /// <summary>
        /// Converte um volume de uma unidade para outra
        /// </summary>
        /// <param name="valor">Valor do volume</param>
        /// <param name="unidadeOrigem">Unidade original do volume</param>
        /// <param name="unidadeDestino">Unidade de destino do volume</param>
        /// <returns>Valor na unidade de destino</returns>
        public static double ConverterVolume(double valor, UnidadeVolume unidadeOrigem, UnidadeVolume unidadeDestino)
        {
            if (unidadeOrigem == unidadeDestino)
            {
                return valor;
            }

            // Converter para m³ primeiro
            double valorM3 = ConverterVolumeParaM3(valor, unidadeOrigem);

            // Converter de m³ para a unidade de destino
            switch (unidadeDestino)
            {
                case UnidadeVolume.Litros:
                    return valorM3 * 1000.0;
                case UnidadeVolume.M3:
                    return valorM3;
                case UnidadeVolume.Galoes:
                    // Divides by the same factor used toward m³, so gallons to litres is 1 gal ≈
                    // 3.78541 L.
                    return valorM3 / 0.00378541;
                default:
                    throw new ArgumentException("Unidade de volume de destino desconhecida");
            }
        }

        /// <summary>
        /// Converte uma unidade de volume de string para enum
        /// </summary>
        public static UnidadeVolume StringParaUnidadeVolume(string nomeUnidade)
        {
            if (string.Equals(nomeUnidade, "Litros", StringComparison.OrdinalIgnoreCase))
                return UnidadeVolume.Litros;
            // Both the superscript and the plain-digit spelling are accepted, unlike the pressure
            // names.
            if (string.Equals(nomeUnidade, "m³", StringComparison.OrdinalIgnoreCase) || 
                string.Equals(nomeUnidade, "m3", StringComparison.OrdinalIgnoreCase))
                return UnidadeVolume.M3;
            // Accepts the name with and without the accent, since ordinal comparison treats "õ"
            // and "o" as different.
            if (string.Equals(nomeUnidade, "galões", StringComparison.OrdinalIgnoreCase) || 
                string.Equals(nomeUnidade, "galoes", StringComparison.OrdinalIgnoreCase))
                return UnidadeVolume.Galoes;

            throw new ArgumentException($"Unidade de volume desconhecida: {nomeUnidade}");
        }

        /// <summary>
        /// Calcula P×V (pressão × volume) - produto para comparação
        /// </summary>
        /// <param name="pressao">Valor da pressão</param>
        /// <param name="unidadePressao">Unidade da pressão</param>
        /// <param name="volume">Valor do volume</param>
        /// <param name="unidadeVolume">Unidade do volume</param>
        /// <returns>Produto P×V em MPa×m³</returns>
        public static double CalcularPV_MPa_m3(double pressao, UnidadePressao unidadePressao, double volume, UnidadeVolume unidadeVolume)
        {
            // Pressure goes through ConverterPressao, so NaN or infinite input throws here unless
            // the unit is already MPa, where the value passes through unchecked. Example: 10 bar
            // and 500 L give 1 MPa × 0.5 m³ = 0.5 MPa×m³.
            double pressaoMPa = ConverterPressao(pressao, unidadePressao, UnidadePressao.MPa);
            // Volume has no NaN or infinity check, so such values reach the product as they are.
            double volumeM3 = ConverterVolumeParaM3(volume, unidadeVolume);

            return pressaoMPa * volumeM3;
        }

        /// <summary>
        /// Calcula P×V (pressão × volume) para comparação
        /// </summary>
        /// <param name="pressao">Valor da pressão</param>
        /// <param name="unidadePressao">Unidade da pressão</param>
        /// <param name="volume">Valor do volume</param>
        /// <param name="unidadeVolume">Unidade do volume</param>
        /// <returns>Produto P×V em kPa×m³</returns>
        public static double CalcularPV_kPa_m3(double pressao, UnidadePressao unidadePressao, double volume, UnidadeVolume unidadeVolume)
        {
            // Only rescales the MPa result: 1 MPa = 1000 kPa. The 0.5 MPa×m³ example becomes 500
            // kPa×m³.
            return CalcularPV_MPa_m3(pressao, unidadePressao, volume, unidadeVolume) * 1000.0;
        }
    }
}
