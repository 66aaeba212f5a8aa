using System.Drawing;

namespace Gestao.DesignSystem.Styles
{
    /// <summary>
    /// Sistema de tipografia do Gestão Comercial
    /// </summary>
    public static class Typography
    {
        /// <summary>
        /// Família de fonte padrão do sistema
        /// </summary>
        public static readonly FontFamily DefaultFontFamily = new FontFamily("Segoe UI");
        
        /// <summary>
        /// Família de fonte para títulos
        /// </summary>
        public static readonly FontFamily HeadingFontFamily = new FontFamily("Segoe UI");
        
        /// <summary>
        /// Família de fonte para código
        /// </summary>
        public static readonly FontFamily CodeFontFamily = new FontFamily("Consolas");

        /// <summary>
        /// Tamanhos de fonte do sistema
        /// </summary>
        public const float TextExtraSmall = 12f;
        /// <summary>
        /// Sizes are in points, the default unit of the Font constructor used below, so these are
        /// larger on screen than the same numbers in pixels.
        /// </summary>
        public const float TextSmall = 14f;
        public const float TextBase = 16f;
        public const float TextLarge = 18f;
        public const float TextExtraLarge = 20f;
        public const float Text2XL = 24f;
        public const float Text3XL = 30f;

        /// <summary>
        /// Pesos de fonte do sistema
        /// </summary>
        public const FontStyle FontNormal = FontStyle.Regular;
        /// <summary>
        /// FontStyle has no weights, so Medium is the same as Normal and SemiBold the same as Bold.
        /// </summary>
        public const FontStyle FontMedium = FontStyle.Regular;
        public const FontStyle FontSemiBold = FontStyle.Bold;
        public const FontStyle FontBold = FontStyle.Bold;

        /// <summary>
        /// Estilos de fonte pré-definidos para textos
        /// </summary>
        public static Font SmallText => new Font(DefaultFontFamily, TextSmall, FontNormal);
        public static Font BaseText => new Font(DefaultFontFamily, TextBase, FontNormal);
        public static Font LargeText => new Font(DefaultFontFamily, TextLarge, FontNormal);

        /// <summary>
        /// Estilos de fonte pré-definidos para títulos
        /// </summary>
        public static Font SmallHeading => new Font(HeadingFontFamily, TextLarge, FontBold);
        public static Font MediumHeading => new Font(HeadingFontFamily, TextExtraLarge, FontBold);
        public static Font LargeHeading => new Font(HeadingFontFamily, Text2XL, FontBold);
        public static Font MainHeading => new Font(HeadingFontFamily, Text3XL, FontBold);

        /// <summary>
        /// Estilos de fonte pré-definidos para labels
        /// </summary>
        public static Font Label => new Font(DefaultFontFamily, TextSmall, FontSemiBold);

        /// <summary>
        /// Estilos de fonte pré-definidos para código
        /// </summary>
        public static Font Code => new Font(CodeFontFamily, TextSmall, FontNormal);

        /// <summary>
        /// Cria uma fonte customizada
        /// </summary>
        /// <param name="size">Tamanho da fonte</param>
        /// <param name="style">Estilo da fonte</param>
        /// <returns>Font customizada</returns>
        public static Font CreateFont(float size, FontStyle style = FontNormal)
        {
            return new Font(DefaultFontFamily, size, style);
        }

        /// <summary>
        /// Cria uma fonte de título customizada
        /// </summary>
        /// <param name="size">Tamanho da fonte</param>
        /// <param name="style">Estilo da fonte</param>
        /// <returns>Font de título customizada</returns>
        public static Font CreateHeadingFont(float size, FontStyle style = FontBold)
        {
            return new Font(HeadingFontFamily, size, style);
        }
    }
}
