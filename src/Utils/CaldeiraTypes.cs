namespace Gestao.Utils
{
    /// <summary>
    /// Tipos de caldeiras conforme NR13
    /// </summary>
    public enum TipoCaldeira
    {
        Aquatubular,
        Flamotubular,
        Mista,
        /// <summary>
        /// Spelled with an accent, unlike TipoCombustivel.Eletrica, so the two names do not match.
        /// </summary>
        Elétrica,
        Recuperadora,
        RecuperadoraAlcalis,
        Outros
    }

    /// <summary>
    /// Tipos de combustível para caldeiras
    /// </summary>
    public enum TipoCombustivel
    {
        GasNatural,
        GasLiquefeito,
        OleoCombustivel,
        Lenha,
        Carvao,
        Eletrica,
        Outros
    }

    /// <summary>
    /// Categorias de caldeiras conforme NR13
    /// </summary>
    public enum CategoriaCaldeira
    {
        /// <summary>
        /// A is the zero value, so an unset category reads as A.
        /// </summary>
        A,

        B,

        C,

        D
    }
}
