using System.Drawing;
using System.Windows.Forms;

namespace Gestao.Theme
{
    /// <summary>
    /// Gerenciador de temas modernos para a aplicação GestaoDocs
    /// </summary>
    public static class ThemeManager
    {
        #region Light Theme Colors
        /// <summary>
        /// Cores do tema claro moderno
        /// </summary>
        public static readonly Color Light_Primary = Color.FromArgb(37, 99, 235);          // #2563EB
        /// <summary>
        /// The dark hover colour reuses this light primary colour, so changing one changes how the
        /// two themes relate.
        /// </summary>
        public static readonly Color Light_PrimaryHover = Color.FromArgb(29, 78, 216);     // #1D4ED8
        public static readonly Color Light_Success = Color.FromArgb(5, 150, 105);         // #059669
        public static readonly Color Light_Warning = Color.FromArgb(217, 119, 6);         // #D97706
        public static readonly Color Light_Error = Color.FromArgb(220, 38, 38);           // #DC2626
        public static readonly Color Light_Background = Color.FromArgb(248, 250, 252);     // #F8FAFC
        public static readonly Color Light_Text = Color.FromArgb(15, 23, 42);              // #0F172A
        #endregion

        #region Dark Theme Colors
        /// <summary>
        /// Cores do tema escuro moderno
        /// </summary>
        public static readonly Color Dark_Primary = Color.FromArgb(59, 130, 246);         // #3B82F6
        public static readonly Color Dark_PrimaryHover = Color.FromArgb(37, 99, 235);     // #2563EB
        public static readonly Color Dark_Success = Color.FromArgb(16, 185, 129);         // #10B981
        public static readonly Color Dark_Warning = Color.FromArgb(245, 158, 11);         // #F59E0B
        public static readonly Color Dark_Error = Color.FromArgb(239, 68, 68);            // #EF4444
        public static readonly Color Dark_Background = Color.FromArgb(11, 18, 32);         // #0B1220
        public static readonly Color Dark_Text = Color.FromArgb(226, 232, 240);            // #E2E8F0
        #endregion

        #region Theme State
        /// <summary>
        /// Flag para indicar se o tema atual é escuro
        /// </summary>
        private static bool _isDarkMode = false;
        #endregion

        #region Theme Methods

        /// <summary>
        /// Alterna entre o tema claro e escuro modernos
        /// </summary>
        public static void ToggleTheme()
        {
            // Toggling only flips the flag; controls already on screen keep their colours until
            // ApplyTheme is called again.
            _isDarkMode = !_isDarkMode;
        }

        /// <summary>
        /// Define o tema moderno específico
        /// </summary>
        /// <param name="isDarkMode">True para tema escuro, False para tema claro</param>
        public static void SetTheme(bool isDarkMode)
        {
            // Like ToggleTheme, this has no visible effect on its own until ApplyTheme runs again.
            _isDarkMode = isDarkMode;
        }

        /// <summary>
        /// Verifica se o tema moderno atual é escuro
        /// </summary>
        public static bool IsDarkMode => _isDarkMode;
        #endregion

        #region Theme Application Methods

        /// <summary>
        /// Aplica o tema moderno atual a todos os controles de forma recursiva
        /// </summary>
        /// <param name="root">Controle raiz para aplicar o tema moderno</param>
        public static void ApplyTheme(Control root)
        {
            // The recursion covers only the Controls collection, so ToolStrip items and menu items
            // are not recoloured individually.
            if (root == null) return;
            ApplyThemeToControl(root);
            // Each child is visited after its parent, so a child's own case always takes
            // precedence over a colour inherited from the parent.
            foreach (Control c in root.Controls)
                ApplyTheme(c);
        }

        /// <summary>
        /// Aplica o tema moderno atual a um controle específico
        /// </summary>
        private static void ApplyThemeToControl(Control control)
        {
            if (_isDarkMode)
                ApplyDarkTheme(control);
            else
                ApplyLightTheme(control);
        }

        /// <summary>
        /// Aplica o tema claro moderno a um controle específico
        /// </summary>
        private static void ApplyLightTheme(Control control)
        {
            // Order matters: TabPage is tested before Panel because TabPage derives from Panel,
            // and StatusStrip before ToolStrip for the same reason; swapping them would send the
            // subclass to the base case.
            switch (control)
            {
                case TabPage tabPage:
                    tabPage.BackColor = Light_Background;
                    tabPage.ForeColor = Light_Text;
                    break;
                case Form form:
                    form.BackColor = Light_Background;
                    form.ForeColor = Light_Text;
                    break;
                case Panel panel:
                    panel.BackColor = Light_Background;
                    panel.ForeColor = Light_Text;
                    break;
                case GroupBox groupBox:
                    groupBox.BackColor = Light_Background;
                    groupBox.ForeColor = Light_Text;
                    break;
                case Button button:
                    button.BackColor = Light_Primary;
                    button.ForeColor = Color.White;
                    // A flat style with no border is needed because standard button rendering
                    // largely ignores BackColor.
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    break;
                case ComboBox comboBox:
                    comboBox.BackColor = Color.White;
                    comboBox.ForeColor = Light_Text;
                    break;
                case NumericUpDown numericUpDown:
                    numericUpDown.BackColor = Color.White;
                    numericUpDown.ForeColor = Light_Text;
                    break;
                case TextBox textBox:
                    textBox.BackColor = Color.White;
                    textBox.ForeColor = Light_Text;
                    break;
                case StatusStrip statusStrip:
                    statusStrip.BackColor = Light_Background;
                    statusStrip.ForeColor = Light_Text;
                    break;
                case ToolStrip toolStrip:
                    toolStrip.BackColor = Light_Background;
                    toolStrip.ForeColor = Light_Text;
                    break;
                default:
                    control.BackColor = Light_Background;
                    control.ForeColor = Light_Text;
                    break;
            }
        }

        /// <summary>
        /// Aplica o tema escuro moderno a um controle específico
        /// </summary>
        private static void ApplyDarkTheme(Control control)
        {
            switch (control)
            {
                case TabPage tabPage:
                    tabPage.BackColor = Dark_Background;
                    tabPage.ForeColor = Dark_Text;
                    break;
                case Form form:
                    form.BackColor = Dark_Background;
                    form.ForeColor = Dark_Text;
                    break;
                case Panel panel:
                    panel.BackColor = Dark_Background;
                    panel.ForeColor = Dark_Text;
                    break;
                case GroupBox groupBox:
                    groupBox.BackColor = Dark_Background;
                    groupBox.ForeColor = Dark_Text;
                    break;
                case Button button:
                    button.BackColor = Dark_Primary;
                    button.ForeColor = Color.White;
                    button.FlatStyle = FlatStyle.Flat;
                    button.FlatAppearance.BorderSize = 0;
                    break;
                case ComboBox comboBox:
                    // Input fields use a slate tone a little lighter than the background so their
                    // edges stay visible in dark mode.
                    comboBox.BackColor = Color.FromArgb(30, 41, 59);
                    comboBox.ForeColor = Dark_Text;
                    break;
                case NumericUpDown numericUpDown:
                    numericUpDown.BackColor = Color.FromArgb(30, 41, 59);
                    numericUpDown.ForeColor = Dark_Text;
                    break;
                case TextBox textBox:
                    textBox.BackColor = Color.FromArgb(30, 41, 59);
                    textBox.ForeColor = Dark_Text;
                    break;
                case StatusStrip statusStrip:
                    statusStrip.BackColor = Dark_Background;
                    statusStrip.ForeColor = Dark_Text;
                    break;
                case ToolStrip toolStrip:
                    toolStrip.BackColor = Dark_Background;
                    toolStrip.ForeColor = Dark_Text;
                    break;
                default:
                    control.BackColor = Dark_Background;
                    control.ForeColor = Dark_Text;
                    break;
            }
        }
        #endregion

        #region Theme Colors Access

        /// <summary>
        /// Retorna a cor primária atual do tema modernos
        /// </summary>
        public static Color GetPrimaryColor()
        {
            // These getters read the flag each time they are called, so a caller that caches the
            // returned colour will not follow later theme changes.
            return _isDarkMode ? Dark_Primary : Light_Primary;
        }

        /// <summary>
        /// Retorna a cor de sucesso atual do tema modernos
        /// </summary>
        public static Color GetSuccessColor()
        {
            return _isDarkMode ? Dark_Success : Light_Success;
        }

        /// <summary>
        /// Retorna a cor de aviso atual do tema modernos
        /// </summary>
        public static Color GetWarningColor()
        {
            return _isDarkMode ? Dark_Warning : Light_Warning;
        }

        /// <summary>
        /// Retorna a cor de erro atual do tema modernos
        /// </summary>
        public static Color GetErrorColor()
        {
            return _isDarkMode ? Dark_Error : Light_Error;
        }
        #endregion
    }
}
