/*
 * Sets the look of WinForms Button controls from shared palette, typography and spacing values.
 * Each Apply method is independent and overwrites the same group of properties: colors, flat
 * style, border, font, padding and cursor. Whichever style is applied last decides the look. The
 * two Add…HoverEffect methods subscribe to mouse events and swap BackColor while the pointer is
 * over the button. They only make sense after the matching base style has been applied, and they
 * leave disabled buttons alone. None of the methods checks for null, so a null button throws
 * NullReferenceException on the first assignment.
 */
using System.Windows.Forms;
using Gestao.DesignSystem.Colors;
using Gestao.DesignSystem.Styles;

namespace Gestao.DesignSystem.Components
{
    /// <summary>
    /// Estilos específicos para botões do sistema
    /// </summary>
    public static class ButtonStyles
    {
        /// <summary>
        /// Aplica estilo de botão primário (azul)
        /// </summary>
        public static void ApplyPrimaryStyle(Button button)
        {
            button.BackColor = ColorPalette.PrimaryBlue;
            button.ForeColor = ColorPalette.White;
            // Flat style is required for the FlatAppearance settings on the next line to have any
            // effect; with BorderSize 0 the button draws no border at all.
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Font = Typography.BaseText;
            button.Padding = Spacing.ButtonPadding;
            button.Cursor = Cursors.Hand;
            // With visual styles on, WinForms would paint the system background; turning this off
            // makes the BackColor set above actually show.
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Aplica estilo de botão primário pequeno
        /// </summary>
        public static void ApplyPrimarySmallStyle(Button button)
        {
            button.BackColor = ColorPalette.PrimaryBlue;
            button.ForeColor = ColorPalette.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            // Only font and padding differ from ApplyPrimaryStyle; Size is never touched, so the
            // caller must size the control to fit the smaller or larger text.
            button.Font = Typography.SmallText;
            button.Padding = Spacing.ButtonSmallPadding;
            button.Cursor = Cursors.Hand;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Aplica estilo de botão primário grande
        /// </summary>
        public static void ApplyPrimaryLargeStyle(Button button)
        {
            button.BackColor = ColorPalette.PrimaryBlue;
            button.ForeColor = ColorPalette.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Font = Typography.LargeText;
            button.Padding = Spacing.ButtonLargePadding;
            button.Cursor = Cursors.Hand;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Aplica estilo de botão secundário (contorno)
        /// </summary>
        public static void ApplySecondaryStyle(Button button)
        {
            button.BackColor = ColorPalette.White;
            button.ForeColor = ColorPalette.PrimaryBlue;
            button.FlatStyle = FlatStyle.Flat;
            // The outline uses the same blue as the text; primary styles never reset BorderColor,
            // so a button restyled from secondary keeps this color, hidden only because BorderSize
            // becomes 0.
            button.FlatAppearance.BorderColor = ColorPalette.PrimaryBlue;
            button.FlatAppearance.BorderSize = 1;
            button.Font = Typography.BaseText;
            button.Padding = Spacing.ButtonPadding;
            button.Cursor = Cursors.Hand;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Aplica estilo de botão secundário pequeno
        /// </summary>
        public static void ApplySecondarySmallStyle(Button button)
        {
            button.BackColor = ColorPalette.White;
            button.ForeColor = ColorPalette.PrimaryBlue;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderColor = ColorPalette.PrimaryBlue;
            button.FlatAppearance.BorderSize = 1;
            button.Font = Typography.SmallText;
            button.Padding = Spacing.ButtonSmallPadding;
            button.Cursor = Cursors.Hand;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Aplica estilo de botão de sucesso (verde)
        /// </summary>
        public static void ApplySuccessStyle(Button button)
        {
            // Success, warning and error styles share the primary layout and differ only in
            // BackColor, so the base-text font and normal padding apply to all three.
            button.BackColor = ColorPalette.SuccessGreen;
            button.ForeColor = ColorPalette.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Font = Typography.BaseText;
            button.Padding = Spacing.ButtonPadding;
            button.Cursor = Cursors.Hand;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Aplica estilo de botão de aviso (laranja)
        /// </summary>
        public static void ApplyWarningStyle(Button button)
        {
            button.BackColor = ColorPalette.WarningOrange;
            button.ForeColor = ColorPalette.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Font = Typography.BaseText;
            button.Padding = Spacing.ButtonPadding;
            button.Cursor = Cursors.Hand;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Aplica estilo de botão de erro (vermelho)
        /// </summary>
        public static void ApplyErrorStyle(Button button)
        {
            button.BackColor = ColorPalette.ErrorRed;
            button.ForeColor = ColorPalette.White;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Font = Typography.BaseText;
            button.Padding = Spacing.ButtonPadding;
            button.Cursor = Cursors.Hand;
            button.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Aplica estilo de botão desabilitado
        /// </summary>
        public static void ApplyDisabledStyle(Button button)
        {
            button.BackColor = ColorPalette.Gray300;
            button.ForeColor = ColorPalette.Gray500;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Font = Typography.BaseText;
            button.Padding = Spacing.ButtonPadding;
            button.Cursor = Cursors.No;
            button.UseVisualStyleBackColor = false;
            // Disabling also makes both hover handlers skip their color changes, since they test
            // Enabled; setting Enabled back to true alone keeps the gray colors and No cursor, so
            // another Apply call is needed to restore the look.
            button.Enabled = false;
        }

        /// <summary>
        /// Adiciona efeitos de hover para botão primário
        /// </summary>
        public static void AddPrimaryHoverEffect(Button button)
        {
            // The lambdas capture the button parameter rather than using sender, and each call
            // adds one more pair of handlers with no way to remove them. On leave the color is
            // always reset to PrimaryBlue, so pairing this with the success, warning or error
            // style turns the button blue after the first hover.
            button.MouseEnter += (sender, e) =>
            {
                if (button.Enabled)
                {
                    button.BackColor = ColorPalette.PrimaryBlueHover;
                }
            };

            button.MouseLeave += (sender, e) =>
            {
                if (button.Enabled)
                {
                    button.BackColor = ColorPalette.PrimaryBlue;
                }
            };
        }

        /// <summary>
        /// Adiciona efeitos de hover para botão secundário
        /// </summary>
        public static void AddSecondaryHoverEffect(Button button)
        {
            button.MouseEnter += (sender, e) =>
            {
                if (button.Enabled)
                {
                    // Enter and leave colors mirror ApplySecondaryStyle: light blue while hovered,
                    // back to White afterwards, whatever the background was before.
                    button.BackColor = ColorPalette.PrimaryBlueLight;
                }
            };

            button.MouseLeave += (sender, e) =>
            {
                if (button.Enabled)
                {
                    button.BackColor = ColorPalette.White;
                }
            };
        }
    }
}
