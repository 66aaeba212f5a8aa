using System.Drawing;
using System.Windows.Forms;
using Gestao.DesignSystem.Components;
using Gestao.DesignSystem.Utils;

namespace Gestao.DesignSystem
{
    /// <summary>
    /// Ponto de entrada principal para o sistema de design
    /// Fornece métodos convenientes para aplicar estilos modernos
    /// </summary>
    public static class DesignSystem
    {
        /// <summary>
        /// Aplica o tema padrão a um formulário
        /// </summary>
        public static void ApplyDefaultTheme(Form form)
        {
            // Both methods forward to DesignHelper, so the look is defined in one place.
            DesignHelper.ApplyDefaultTheme(form);
        }

        /// <summary>
        /// Aplica o tema modal a um formulário
        /// </summary>
        public static void ApplyModalTheme(Form form)
        {
            DesignHelper.ApplyModalTheme(form);
        }

        /// <summary>
        /// Aplica estilo moderno a um botão primário
        /// </summary>
        public static void StylePrimaryButton(Button button)
        {
            // Applies the style before attaching the hover handlers; calling this twice attaches
            // the handlers twice.
            ButtonStyles.ApplyPrimaryStyle(button);
            ButtonStyles.AddPrimaryHoverEffect(button);
        }

        /// <summary>
        /// Aplica estilo moderno a um botão secundário
        /// </summary>
        public static void StyleSecondaryButton(Button button)
        {
            ButtonStyles.ApplySecondaryStyle(button);
            ButtonStyles.AddSecondaryHoverEffect(button);
        }

        /// <summary>
        /// Aplica estilo moderno a um botão de sucesso
        /// </summary>
        public static void StyleSuccessButton(Button button)
        {
            // Only static styling here: success, warning, error and disabled buttons get no hover
            // effect.
            ButtonStyles.ApplySuccessStyle(button);
        }

        /// <summary>
        /// Aplica estilo moderno a um botão de aviso
        /// </summary>
        public static void StyleWarningButton(Button button)
        {
            ButtonStyles.ApplyWarningStyle(button);
        }

        /// <summary>
        /// Aplica estilo moderno a um botão de erro
        /// </summary>
        public static void StyleErrorButton(Button button)
        {
            ButtonStyles.ApplyErrorStyle(button);
        }

        /// <summary>
        /// Aplica estilo moderno a um botão desabilitado
        /// </summary>
        public static void StyleDisabledButton(Button button)
        {
            ButtonStyles.ApplyDisabledStyle(button);
        }

        /// <summary>
        /// Aplica estilo moderno a um TextBox
        /// </summary>
        public static void StyleTextBox(TextBox textBox)
        {
            // Sets the base style first, then the focus behavior, matching CreateTextBox.
            FormStyles.ApplyTextBoxStyle(textBox);
            FormStyles.ApplyFocusStyle(textBox);
        }

        /// <summary>
        /// Aplica estilo moderno a um ComboBox
        /// </summary>
        public static void StyleComboBox(ComboBox comboBox)
        {
            FormStyles.ApplyComboBoxStyle(comboBox);
        }

        /// <summary>
        /// Aplica estilo moderno a um Label
        /// </summary>
        public static void StyleLabel(Label label)
        {
            FormStyles.ApplyLabelStyle(label);
        }

        /// <summary>
        /// Aplica estilo moderno a um Label de título
        /// </summary>
        public static void StyleTitleLabel(Label label)
        {
            FormStyles.ApplyTitleLabelStyle(label);
        }

        /// <summary>
        /// Aplica estilo moderno a um CheckBox
        /// </summary>
        public static void StyleCheckBox(CheckBox checkBox)
        {
            FormStyles.ApplyCheckBoxStyle(checkBox);
        }

        /// <summary>
        /// Aplica estilo moderno a um RadioButton
        /// </summary>
        public static void StyleRadioButton(RadioButton radioButton)
        {
            FormStyles.ApplyRadioButtonStyle(radioButton);
        }

        /// <summary>
        /// Aplica estilo moderno a um GroupBox
        /// </summary>
        public static void StyleGroupBox(GroupBox groupBox)
        {
            FormStyles.ApplyGroupBoxStyle(groupBox);
        }

        /// <summary>
        /// Aplica estilo moderno a um Panel de cartão
        /// </summary>
        public static void StyleCardPanel(Panel panel)
        {
            FormStyles.ApplyCardStyle(panel);
        }

        /// <summary>
        /// Aplica estilo moderno a um Panel de container
        /// </summary>
        public static void StyleContainerPanel(Panel panel)
        {
            FormStyles.ApplyContainerStyle(panel);
        }

        /// <summary>
        /// Aplica estilo moderno a um DataGridView
        /// </summary>
        public static void StyleDataGridView(DataGridView dataGridView)
        {
            FormStyles.ApplyDataGridViewStyle(dataGridView);
        }

        /// <summary>
        /// Cria um botão primário estilizado
        /// </summary>
        public static Button CreatePrimaryButton(string text, int width = 120, int height = 35)
        {
            // Width and height default to 120x35 and feed a Size for DesignHelper.
            var button = DesignHelper.CreatePrimaryButton(text, new Size(width, height));
            return button;
        }

        /// <summary>
        /// Cria um botão secundário estilizado
        /// </summary>
        public static Button CreateSecondaryButton(string text, int width = 120, int height = 35)
        {
            var button = DesignHelper.CreateSecondaryButton(text, new Size(width, height));
            return button;
        }

        /// <summary>
        /// Cria um TextBox estilizado
        /// </summary>
        public static TextBox CreateTextBox(string placeholder = "", int width = 200, int height = 30)
        {
            // An empty placeholder shows no hint text.
            var textBox = DesignHelper.CreateStyledTextBox(placeholder, new Size(width, height));
            return textBox;
        }

        /// <summary>
        /// Cria um Label estilizado
        /// </summary>
        public static Label CreateLabel(string text, int width = 100, int height = 25)
        {
            var label = DesignHelper.CreateStyledLabel(text, new Size(width, height));
            return label;
        }

        /// <summary>
        /// Cria um ComboBox estilizado
        /// </summary>
        public static ComboBox CreateComboBox(int width = 200, int height = 30)
        {
            var comboBox = DesignHelper.CreateStyledComboBox(new Size(width, height));
            return comboBox;
        }

        /// <summary>
        /// Aplica estilo de erro a um controle
        /// </summary>
        public static void ShowError(Control control)
        {
            DesignHelper.ApplyErrorStyle(control);
        }

        /// <summary>
        /// Aplica estilo de sucesso a um controle
        /// </summary>
        public static void ShowSuccess(Control control)
        {
            DesignHelper.ApplySuccessStyle(control);
        }

        /// <summary>
        /// Remove estilo de validação de um controle
        /// </summary>
        public static void ClearValidation(Control control)
        {
            DesignHelper.ClearValidationStyle(control);
        }

        /// <summary>
        /// Organiza controles verticalmente com espaçamento padrão
        /// </summary>
        public static void ArrangeVertically(Control parent, Control[] controls, int startY = 0, int spacing = 8)
        {
            // Defaults to 8px spacing, while DesignHelper defaults to 16px; callers going through
            // this class get 8 unless they pass a value.
            DesignHelper.ArrangeControlsVertically(parent, controls, startY, spacing);
        }

        /// <summary>
        /// Organiza controles horizontalmente com espaçamento padrão
        /// </summary>
        public static void ArrangeHorizontally(Control parent, Control[] controls, int startX = 0, int spacing = 8)
        {
            DesignHelper.ArrangeControlsHorizontally(parent, controls, startX, spacing);
        }

        /// <summary>
        /// Centraliza um controle no container
        /// </summary>
        public static void CenterControl(Control control, Control parent)
        {
            // The parent is only used for its size; the control is not added to it.
            DesignHelper.CenterControl(control, parent);
        }
    }

    /// <summary>
    /// Classe base para formulários com design moderno
    /// </summary>
    public class FormBase : Form
    {
        /// <summary>
        /// Derived forms start centered, fixed-size and without maximize/minimize.
        /// </summary>
        public FormBase()
        {
            // Aplicar configurações padrão
            StartPosition = FormStartPosition.CenterScreen;
            // ApplyDefaultTheme runs after these settings and sets MinimizeBox back to true, so
            // the theme's values win.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;

            // Aplicar design system
            DesignSystem.ApplyDefaultTheme(this);
        }
    }

    /// <summary>
    /// Classe base para formulários XtraForm com design moderno
    /// </summary>
    public class XtraFormBase : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Same setup as FormBase for DevExpress XtraForm, with the same override of MinimizeBox by
        /// the theme.
        /// </summary>
        public XtraFormBase()
        {
            // Aplicar configurações padrão
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;

            // Aplicar design system
            DesignSystem.ApplyDefaultTheme(this);
        }
    }
}
