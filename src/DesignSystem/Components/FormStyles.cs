using System.Windows.Forms;
using Gestao.DesignSystem.Colors;
using Gestao.DesignSystem.Styles;

namespace Gestao.DesignSystem.Components
{
    /// <summary>
    /// Estilos para campos, rótulos e containers dos formulários
    /// </summary>
    public static class FormStyles
    {
        /// <summary>
        /// Aplica estilo padrão a um TextBox (também devolve o estilo normal após erro/sucesso)
        /// </summary>
        public static void ApplyTextBoxStyle(TextBox textBox)
        {
            textBox.BackColor = ColorPalette.White;
            textBox.ForeColor = ColorPalette.Gray700;
            textBox.BorderStyle = BorderStyle.FixedSingle;
            textBox.Font = Typography.BaseText;
        }

        /// <summary>
        /// Aplica estilo de erro a um TextBox
        /// </summary>
        public static void ApplyTextBoxErrorStyle(TextBox textBox)
        {
            textBox.BackColor = ColorPalette.ErrorBackground;
            textBox.ForeColor = ColorPalette.ErrorRed;
        }

        /// <summary>
        /// Aplica estilo de sucesso a um TextBox
        /// </summary>
        public static void ApplyTextBoxSuccessStyle(TextBox textBox)
        {
            textBox.BackColor = ColorPalette.SuccessBackground;
            textBox.ForeColor = ColorPalette.Gray700;
        }

        /// <summary>
        /// Destaca o controle em azul claro enquanto ele tem o foco
        /// </summary>
        public static void ApplyFocusStyle(Control control)
        {
            control.Enter += (sender, e) => control.BackColor = ColorPalette.PrimaryBlueLight;
            control.Leave += (sender, e) => control.BackColor = ColorPalette.White;
        }

        /// <summary>
        /// Aplica estilo padrão a um ComboBox
        /// </summary>
        public static void ApplyComboBoxStyle(ComboBox comboBox)
        {
            comboBox.BackColor = ColorPalette.White;
            comboBox.ForeColor = ColorPalette.Gray700;
            comboBox.FlatStyle = FlatStyle.Flat;
            comboBox.Font = Typography.BaseText;
        }

        /// <summary>
        /// Aplica estilo padrão a um Label
        /// </summary>
        public static void ApplyLabelStyle(Label label)
        {
            label.ForeColor = ColorPalette.Gray700;
            label.Font = Typography.Label;
        }

        /// <summary>
        /// Aplica estilo de título a um Label
        /// </summary>
        public static void ApplyTitleLabelStyle(Label label)
        {
            label.ForeColor = ColorPalette.Gray700;
            label.Font = Typography.LargeHeading;
        }

        /// <summary>
        /// Aplica estilo padrão a um CheckBox
        /// </summary>
        public static void ApplyCheckBoxStyle(CheckBox checkBox)
        {
            checkBox.ForeColor = ColorPalette.Gray700;
            checkBox.Font = Typography.BaseText;
            checkBox.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Aplica estilo padrão a um RadioButton
        /// </summary>
        public static void ApplyRadioButtonStyle(RadioButton radioButton)
        {
            radioButton.ForeColor = ColorPalette.Gray700;
            radioButton.Font = Typography.BaseText;
            radioButton.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Aplica estilo padrão a um GroupBox
        /// </summary>
        public static void ApplyGroupBoxStyle(GroupBox groupBox)
        {
            groupBox.BackColor = ColorPalette.White;
            groupBox.ForeColor = ColorPalette.Gray700;
            groupBox.Font = Typography.Label;
            groupBox.Padding = Spacing.ContainerPadding;
        }

        /// <summary>
        /// Aplica estilo de cartão a um Panel
        /// </summary>
        public static void ApplyCardStyle(Panel panel)
        {
            panel.BackColor = ColorPalette.White;
            panel.Padding = Spacing.CardPadding;
            panel.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Aplica estilo de container a um Panel
        /// </summary>
        public static void ApplyContainerStyle(Panel panel)
        {
            panel.BackColor = ColorPalette.Gray50;
            panel.Padding = Spacing.ContainerPadding;
        }

        /// <summary>
        /// Aplica estilo padrão a um DataGridView
        /// </summary>
        public static void ApplyDataGridViewStyle(DataGridView dataGridView)
        {
            dataGridView.BackgroundColor = ColorPalette.White;
            dataGridView.BorderStyle = BorderStyle.None;
            dataGridView.GridColor = ColorPalette.Gray300;
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ColorPalette.Gray50;
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ColorPalette.Gray700;
            dataGridView.ColumnHeadersDefaultCellStyle.Font = Typography.Label;
            dataGridView.DefaultCellStyle.Font = Typography.SmallText;
            dataGridView.DefaultCellStyle.ForeColor = ColorPalette.Gray700;
            dataGridView.DefaultCellStyle.SelectionBackColor = ColorPalette.PrimaryBlueLight;
            dataGridView.DefaultCellStyle.SelectionForeColor = ColorPalette.Gray700;
        }
    }
}
