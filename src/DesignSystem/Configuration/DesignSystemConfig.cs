using System;
using System.Drawing;
using System.Windows.Forms;
using Gestao.DesignSystem.Colors;
using Gestao.DesignSystem.Styles;

namespace Gestao.DesignSystem.Configuration
{
    /// <summary>
    /// Configurações globais do Design System
    /// </summary>
    public static class DesignSystemConfig
    {
        /// <summary>
        /// Tamanho padrão dos botões
        /// </summary>
        public static Size DefaultButtonSize { get; set; } = new Size(120, 35);

        /// <summary>
        /// Tamanho padrão dos textboxes
        /// </summary>
        public static Size DefaultTextBoxSize { get; set; } = new Size(200, 30);

        /// <summary>
        /// Tamanho padrão dos labels
        /// </summary>
        public static Size DefaultLabelSize { get; set; } = new Size(100, 25);

        /// <summary>
        /// Tamanho padrão dos comboboxes
        /// </summary>
        public static Size DefaultComboBoxSize { get; set; } = new Size(200, 30);

        /// <summary>
        /// Habilita ou desabilita a aplicação automática dos estilos
        /// </summary>
        public static bool AutoApplyStyles { get; set; } = true;

        /// <summary>
        /// Habilita ou desabilita o logging de debug
        /// </summary>
        public static bool EnableDebugLogging { get; set; } = false;

        /// <summary>
        /// Habilita ou desabilita efeitos de hover nos botões
        /// </summary>
        public static bool EnableHoverEffects { get; set; } = true;

        /// <summary>
        /// Habilita ou desabilita validação visual em campos inválidos
        /// </summary>
        public static bool EnableVisualValidation { get; set; } = true;

        /// <summary>
        /// Espaçamento padrão entre controles
        /// </summary>
        public static int DefaultSpacing { get; set; } = 8;

        /// <summary>
        /// Padding padrão para containers
        /// </summary>
        public static Padding DefaultContainerPadding { get; set; } = new Padding(16);

        /// <summary>
        /// Padding padrão para cards/panels
        /// </summary>
        public static Padding DefaultCardPadding { get; set; } = new Padding(24);

        /// <summary>
        /// Tema atual do Design System
        /// </summary>
        public static DesignSystemTheme CurrentTheme { get; set; } = DesignSystemTheme.Light;

        /// <summary>
        /// Aplica um theme específico
        /// </summary>
        public static void ApplyTheme(DesignSystemTheme theme)
        {
            // The theme is stored before the switch, so CurrentTheme changes even for a value that
            // matches no case.
            CurrentTheme = theme;

            // An unknown enum value falls through with no effect beyond updating CurrentTheme.
            switch (theme)
            {
                case DesignSystemTheme.Light:
                    ApplyLightTheme();
                    break;
                case DesignSystemTheme.Dark:
                    ApplyDarkTheme();
                    break;
                case DesignSystemTheme.HighContrast:
                    ApplyHighContrastTheme();
                    break;
            }
        }

        private static void ApplyLightTheme()
        {
        }

        private static void ApplyDarkTheme()
        {
        }

        private static void ApplyHighContrastTheme()
        {
        }

        /// <summary>
        /// Cores customizadas do sistema
        /// </summary>
        public static Color? CustomPrimaryColor { get; set; }
        public static Color? CustomSecondaryColor { get; set; }
        public static Color? CustomSuccessColor { get; set; }
        public static Color? CustomErrorColor { get; set; }

        /// <summary>
        /// Define cores customizadas
        /// </summary>
        public static void SetCustomColors(
            Color? primary = null,
            Color? secondary = null,
            Color? success = null,
            Color? error = null)
        {
            // All four colours are assigned together, so any argument left out resets that colour
            // to null.
            CustomPrimaryColor = primary;
            CustomSecondaryColor = secondary;
            CustomSuccessColor = success;
            CustomErrorColor = error;
        }

        /// <summary>
        /// Define tamanhos padrão customizados
        /// </summary>
        public static void SetDefaultSizes(
            Size? buttonSize = null,
            Size? textBoxSize = null,
            Size? labelSize = null,
            Size? comboBoxSize = null)
        {
            // Unlike SetCustomColors, a missing size leaves the current value in place.
            if (buttonSize.HasValue)
                DefaultButtonSize = buttonSize.Value;

            if (textBoxSize.HasValue)
                DefaultTextBoxSize = textBoxSize.Value;

            if (labelSize.HasValue)
                DefaultLabelSize = labelSize.Value;

            if (comboBoxSize.HasValue)
                DefaultComboBoxSize = comboBoxSize.Value;
        }

        /// <summary>
        /// Configurações de comportamento
        /// </summary>
        public static void SetBehaviors(
            bool? autoApply = null,
            bool? debugLogging = null,
            bool? hoverEffects = null,
            bool? visualValidation = null)
        {
            // A null flag leaves the current setting unchanged; only given values are written.
            if (autoApply.HasValue)
                AutoApplyStyles = autoApply.Value;

            if (debugLogging.HasValue)
                EnableDebugLogging = debugLogging.Value;

            if (hoverEffects.HasValue)
                EnableHoverEffects = hoverEffects.Value;

            if (visualValidation.HasValue)
                EnableVisualValidation = visualValidation.Value;
        }

        /// <summary>
        /// Reset para configurações padrão
        /// </summary>
        public static void ResetToDefaults()
        {
            // Null custom colours mean no override is set.
            CustomPrimaryColor = null;
            CustomSecondaryColor = null;
            CustomSuccessColor = null;
            CustomErrorColor = null;

            // These values must match the property initializers above, or a reset would differ
            // from a fresh start.
            DefaultButtonSize = new Size(120, 35);
            DefaultTextBoxSize = new Size(200, 30);
            DefaultLabelSize = new Size(100, 25);
            DefaultComboBoxSize = new Size(200, 30);

            AutoApplyStyles = true;
            EnableDebugLogging = false;
            EnableHoverEffects = true;
            EnableVisualValidation = true;

            DefaultSpacing = 8;
            DefaultContainerPadding = new Padding(16);
            DefaultCardPadding = new Padding(24);

            // Sets the theme field directly without calling ApplyTheme.
            CurrentTheme = DesignSystemTheme.Light;
        }

        /// <summary>
        /// Método interno para logging de debug
        /// </summary>
        public static void LogDebug(string message)
        {
            // Nothing is written unless debug logging has been turned on.
            if (EnableDebugLogging)
            {
                // Output goes through Debug.WriteLine, which writes only in builds where the DEBUG
                // symbol is defined.
                System.Diagnostics.Debug.WriteLine($"[DesignSystem] {DateTime.Now:HH:mm:ss.fff} - {message}");
            }
        }

        /// <summary>
        /// Método interno para logging de erros
        /// </summary>
        public static void LogError(string message, Exception exception = null)
        {
            // Errors are written regardless of EnableDebugLogging.
            string logMessage = $"[DesignSystem ERROR] {message}";
            if (exception != null)
            {
                // Only the exception message is kept; the stack trace and inner exceptions are
                // dropped.
                logMessage += $" - {exception.Message}";
            }

            System.Diagnostics.Debug.WriteLine(logMessage);
        }
    }
}
