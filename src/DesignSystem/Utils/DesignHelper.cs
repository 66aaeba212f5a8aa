using System.Drawing;
using System.Windows.Forms;
using Gestao.DesignSystem.Colors;
using Gestao.DesignSystem.Styles;
using Gestao.DesignSystem.Components;

namespace Gestao.DesignSystem.Utils
{
    /// <summary>
    /// Utilitários para aplicar o design system e melhorar a aparência
    /// </summary>
    public static class DesignHelper
    {
        /// <summary>
        /// Aplica o tema padrão a um formulário
        /// </summary>
        public static void ApplyDefaultTheme(Form form)
        {
            // The default theme fixes the border style and re-enables minimize; anything set on
            // the form earlier is overwritten.
            form.BackColor = ColorPalette.Gray50;
            form.Font = Typography.BaseText;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.FormBorderStyle = FormBorderStyle.FixedSingle;
            form.MaximizeBox = false;
            form.MinimizeBox = true;
        }

        /// <summary>
        /// Aplica o tema modal a um formulário
        /// </summary>
        public static void ApplyModalTheme(Form form)
        {
            form.BackColor = ColorPalette.White;
            form.Font = Typography.BaseText;
            // Modal forms center on their owner and stay off the taskbar.
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
        }

        /// <summary>
        /// Aplica estilo de cartão a um controle
        /// </summary>
        public static void ApplyCardStyle(Control control)
        {
            control.BackColor = ColorPalette.White;
            control.Padding = Spacing.CardPadding;
            
            // Only a Panel gets the border; other controls keep their own border.
            if (control is Panel panel)
            {
                panel.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Aplica estilo de container principal
        /// </summary>
        public static void ApplyContainerStyle(Control control)
        {
            control.BackColor = ColorPalette.Gray50;
            control.Padding = Spacing.ContainerPadding;
        }

        /// <summary>
        /// Cria um botão primário estilizado
        /// </summary>
        public static Button CreatePrimaryButton(string text, Size size)
        {
            var button = new Button
            {
                Text = text,
                Size = size
            };
            // Visual-style back color must be off, or the system theme paints over the custom
            // BackColor.
            button.UseVisualStyleBackColor = false;
            ButtonStyles.ApplyPrimaryStyle(button);
            ButtonStyles.AddPrimaryHoverEffect(button);
            return button;
        }

        /// <summary>
        /// Cria um botão secundário estilizado
        /// </summary>
        public static Button CreateSecondaryButton(string text, Size size)
        {
            var button = new Button
            {
                Text = text,
                Size = size
            };
            button.UseVisualStyleBackColor = false;
            ButtonStyles.ApplySecondaryStyle(button);
            ButtonStyles.AddSecondaryHoverEffect(button);
            return button;
        }

        /// <summary>
        /// Cria um TextBox estilizado
        /// </summary>
        public static TextBox CreateStyledTextBox(string placeholder, Size size)
        {
            var textBox = new TextBox
            {
                Size = size
            };
            FormStyles.ApplyTextBoxStyle(textBox);
            FormStyles.ApplyFocusStyle(textBox);
            return textBox;
        }

        /// <summary>
        /// Cria um Label estilizado
        /// </summary>
        public static Label CreateStyledLabel(string text, Size size)
        {
            var label = new Label
            {
                Text = text,
                Size = size,
                AutoSize = false
            };
            FormStyles.ApplyLabelStyle(label);
            return label;
        }

        /// <summary>
        /// Cria um ComboBox estilizado
        /// </summary>
        public static ComboBox CreateStyledComboBox(Size size)
        {
            // DropDownList prevents free text entry, so only items in the list can be chosen.
            var comboBox = new ComboBox
            {
                Size = size,
                DropDownStyle = ComboBoxStyle.DropDownList
            };
            FormStyles.ApplyComboBoxStyle(comboBox);
            return comboBox;
        }

        /// <summary>
        /// Organiza controles verticalmente com espaçamento padrão
        /// </summary>
        public static void ArrangeControlsVertically(Control parent, Control[] controls, int startY = 0, int spacing = 16)
        {
            // Only Y changes; each control keeps its X. Example: heights 30 and 20, spacing 16,
            // start 0 -> Y = 0 and 46. parent is not read.
            int currentY = startY;
            
            foreach (var control in controls)
            {
                control.Location = new Point(control.Location.X, currentY);
                currentY += control.Height + spacing;
            }
        }

        /// <summary>
        /// Organiza controles horizontalmente com espaçamento padrão
        /// </summary>
        public static void ArrangeControlsHorizontally(Control parent, Control[] controls, int startX = 0, int spacing = 16)
        {
            // Only X advances, by width plus spacing; each control keeps its Y.
            int currentX = startX;
            
            foreach (var control in controls)
            {
                control.Location = new Point(currentX, control.Location.Y);
                currentX += control.Width + spacing;
            }
        }

        /// <summary>
        /// Centraliza um controle no container
        /// </summary>
        public static void CenterControl(Control control, Control parent)
        {
            // Integer division rounds down; a control larger than the parent gets a negative
            // position.
            control.Location = new Point(
                (parent.Width - control.Width) / 2,
                (parent.Height - control.Height) / 2
            );
        }

        /// <summary>
        /// Aplica estilo de erro a um controle
        /// </summary>
        public static void ApplyErrorStyle(Control control)
        {
            // Only TextBox and ComboBox react; other controls are left unchanged.
            if (control is TextBox textBox)
            {
                FormStyles.ApplyTextBoxErrorStyle(textBox);
            }
            else if (control is ComboBox comboBox)
            {
                comboBox.BackColor = ColorPalette.ErrorBackground;
            }
        }

        /// <summary>
        /// Aplica estilo de sucesso a um controle
        /// </summary>
        public static void ApplySuccessStyle(Control control)
        {
            if (control is TextBox textBox)
            {
                FormStyles.ApplyTextBoxSuccessStyle(textBox);
            }
            else if (control is ComboBox comboBox)
            {
                comboBox.BackColor = ColorPalette.SuccessBackground;
            }
        }

        /// <summary>
        /// Remove estilo de validação de um controle
        /// </summary>
        public static void ClearValidationStyle(Control control)
        {
            // A TextBox gets its base style back and a ComboBox goes back to white.
            if (control is TextBox textBox)
            {
                FormStyles.ApplyTextBoxStyle(textBox);
            }
            else if (control is ComboBox comboBox)
            {
                comboBox.BackColor = ColorPalette.White;
            }
        }
    }
}
