using System.Windows.Forms;

namespace Gestao.DesignSystem.Styles
{
    /// <summary>
    /// Sistema de espaçamento moderno - baseado em múltiplos de 4px para consistência
    /// </summary>
    public static class Spacing
    {
        // Unidades base de espaçamento
        public const int Space1 = 4;   // 4px
        /// <summary>
        /// Each step is a multiple of 4; new values should keep that.
        /// </summary>
        public const int Space2 = 8;   // 8px
        public const int Space3 = 12;  // 12px
        public const int Space4 = 16;  // 16px
        public const int Space5 = 20;  // 20px
        public const int Space6 = 24;  // 24px
        public const int Space8 = 32;  // 32px
        public const int Space10 = 40; // 40px

        // Espaçamentos específicos para componentes
        public const int ElementMarginSmall = 8;
        public const int ElementMargin = 16;
        public const int ElementMarginLarge = 24;
        public const int SectionMargin = 32;

        // Padding padrão
        public static readonly Padding ButtonSmallPadding = new Padding(8, 4, 8, 4);
        public static readonly Padding ButtonPadding = new Padding(16, 8, 16, 8);
        public static readonly Padding ButtonLargePadding = new Padding(24, 12, 24, 12);
        public static readonly Padding InputPadding = new Padding(12, 8, 12, 8);
        public static readonly Padding CardPadding = new Padding(24, 24, 24, 24);
        public static readonly Padding ContainerPadding = new Padding(16, 16, 16, 16);
        public static readonly Padding ModalPadding = new Padding(32, 24, 32, 24);

        /// <summary>
        /// Cria um Padding com valores iguais em todos os lados
        /// </summary>
        public static Padding CreatePadding(int value)
        {
            return new Padding(value);
        }

        /// <summary>
        /// Cria um Padding com valores específicos
        /// </summary>
        public static Padding CreatePadding(int left, int top, int right, int bottom)
        {
            return new Padding(left, top, right, bottom);
        }

        /// <summary>
        /// Cria um Padding horizontal e vertical
        /// </summary>
        public static Padding CreatePadding(int horizontal, int vertical)
        {
            // Horizontal goes to left and right, vertical to top and bottom: (16, 8) -> (16, 8,
            // 16, 8).
            return new Padding(horizontal, vertical, horizontal, vertical);
        }
    }
}
