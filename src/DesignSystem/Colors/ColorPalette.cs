using System.Drawing;

namespace Gestao.DesignSystem.Colors
{
    /// <summary>
    /// Paleta de cores do Design System (mesmos tons do tema claro do ThemeManager)
    /// </summary>
    public static class ColorPalette
    {
        public static readonly Color White = Color.FromArgb(255, 255, 255);            // #FFFFFF

        // Tons de cinza
        public static readonly Color Gray50 = Color.FromArgb(248, 250, 252);           // #F8FAFC
        public static readonly Color Gray300 = Color.FromArgb(203, 213, 225);          // #CBD5E1
        public static readonly Color Gray500 = Color.FromArgb(100, 116, 139);          // #64748B
        public static readonly Color Gray700 = Color.FromArgb(51, 65, 85);             // #334155

        // Cor primária
        public static readonly Color PrimaryBlue = Color.FromArgb(37, 99, 235);        // #2563EB
        public static readonly Color PrimaryBlueHover = Color.FromArgb(29, 78, 216);   // #1D4ED8
        public static readonly Color PrimaryBlueLight = Color.FromArgb(219, 234, 254); // #DBEAFE

        // Cores de estado
        public static readonly Color SuccessGreen = Color.FromArgb(5, 150, 105);       // #059669
        public static readonly Color SuccessBackground = Color.FromArgb(236, 253, 245); // #ECFDF5
        public static readonly Color WarningOrange = Color.FromArgb(217, 119, 6);      // #D97706
        public static readonly Color ErrorRed = Color.FromArgb(220, 38, 38);           // #DC2626
        public static readonly Color ErrorBackground = Color.FromArgb(254, 242, 242);  // #FEF2F2
    }
}
