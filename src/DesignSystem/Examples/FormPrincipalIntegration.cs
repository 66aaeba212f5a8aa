using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gestao.DesignSystem;
using Gestao.DesignSystem.Colors;
using Gestao.DesignSystem.Styles;
using Gestao.DesignSystem.Components;

namespace Gestao.DesignSystem.Examples
{
    /// <summary>
    /// Exemplo de como integrar o Design System no FormPrincipal
    /// </summary>
    public class FormPrincipalIntegration
    {
        /// <summary>
        /// Aplica o Design System ao FormPrincipal existente
        /// </summary>
        public static void ApplyDesignSystemToFormPrincipal(Form formPrincipal)
        {
            // Any exception stops the remaining steps and is swallowed, so the form can be left
            // partly styled.
            try
            {
                // Aplicar tema padrão
                DesignSystem.ApplyDefaultTheme(formPrincipal);

                // Aplicar estilos a todos os controles
                ApplyStylesToAllControls(formPrincipal);

                // Configurar cores do formulário
                ConfigureFormColors(formPrincipal);

                // Aplicar estilos específicos do DevExpress se disponível
                ApplyDevExpressStyles(formPrincipal);
            }
            catch (Exception)
            {
                // Em caso de erro, continuar sem o Design System
            }
        }

        /// <summary>
        /// Aplica estilos a todos os controles do formulário
        /// </summary>
        private static void ApplyStylesToAllControls(Control parent)
        {
            // The form passed in is not styled itself here, only its descendants, and they are
            // styled depth first.
            foreach (Control control in parent.Controls)
            {
                ApplyControlStyle(control);
                
                // Aplicar recursivamente a controles filhos
                ApplyStylesToAllControls(control);
            }
        }

        /// <summary>
        /// Aplica estilo baseado no tipo do controle
        /// </summary>
        private static void ApplyControlStyle(Control control)
        {
            // A failure on one control is swallowed so that the walk still reaches its children
            // and siblings.
            try
            {
                switch (control)
                {
                    // RadioButton and CheckBox derive from ButtonBase, not Button, so they reach
                    // their own cases.
                    case Button button:
                        ApplyButtonStyle(button);
                        break;

                    case TextBox textBox:
                        DesignSystem.StyleTextBox(textBox);
                        break;

                    case ComboBox comboBox:
                        DesignSystem.StyleComboBox(comboBox);
                        break;

                    case Label label:
                        ApplyLabelStyle(label);
                        break;

                    case CheckBox checkBox:
                        DesignSystem.StyleCheckBox(checkBox);
                        break;

                    case RadioButton radioButton:
                        DesignSystem.StyleRadioButton(radioButton);
                        break;

                    // GroupBox is tested before Panel, and DataGridView is not a Panel, so each
                    // gets its own style.
                    case GroupBox groupBox:
                        DesignSystem.StyleGroupBox(groupBox);
                        break;

                    case Panel panel:
                        ApplyPanelStyle(panel);
                        break;

                    case DataGridView dataGridView:
                        DesignSystem.StyleDataGridView(dataGridView);
                        break;
                }
            }
            catch (Exception)
            {
                // Ignorar erros de estilo individual
            }
        }

        /// <summary>
        /// Aplica estilo específico para botões
        /// </summary>
        private static void ApplyButtonStyle(Button button)
        {
            // Determinar tipo de botão baseado no texto
            if (button.Text.Contains("Salvar") || button.Text.Contains("Confirmar") || button.Text.Contains("OK"))
            {
                DesignSystem.StylePrimaryButton(button);
            }
            else if (button.Text.Contains("Cancelar") || button.Text.Contains("Fechar"))
            {
                DesignSystem.StyleSecondaryButton(button);
            }
            else if (button.Text.Contains("Excluir") || button.Text.Contains("Remover"))
            {
                DesignSystem.StyleErrorButton(button);
            }
            else if (button.Text.Contains("Editar") || button.Text.Contains("Alterar"))
            {
                DesignSystem.StyleSuccessButton(button);
            }
            else
            {
                // Aplicar estilo primário como padrão
                DesignSystem.StylePrimaryButton(button);
            }
        }

        /// <summary>
        /// Aplica estilo específico para labels
        /// </summary>
        private static void ApplyLabelStyle(Label label)
        {
            // Labels que parecem títulos
            if (label.Text.Contains("Título") || label.Text.Contains("Cadastro") || label.Text.Contains("Relatório"))
            {
                DesignSystem.StyleTitleLabel(label);
            }
            else
            {
                DesignSystem.StyleLabel(label);
            }
        }

        /// <summary>
        /// Aplica estilo específico para painéis
        /// </summary>
        private static void ApplyPanelStyle(Panel panel)
        {
            // Painéis que parecem cards
            if (panel.Name.Contains("Card") || panel.Name.Contains("Container"))
            {
                DesignSystem.StyleCardPanel(panel);
            }
            else
            {
                DesignSystem.StyleContainerPanel(panel);
            }
        }

        /// <summary>
        /// Configura cores específicas do formulário
        /// </summary>
        private static void ConfigureFormColors(Form form)
        {
            // Cor de fundo padrão
            form.BackColor = ColorPalette.Gray50;
        }

        /// <summary>
        /// Aplica estilos específicos do DevExpress se disponível
        /// </summary>
        private static void ApplyDevExpressStyles(Form form)
        {
            try
            {
                // Procurar por controles DevExpress e aplicar estilos
                var simpleButtons = FindControlsByType<DevExpress.XtraEditors.SimpleButton>(form);
                foreach (var button in simpleButtons)
                {
                    button.Appearance.BackColor = ColorPalette.PrimaryBlue;
                    button.Appearance.ForeColor = ColorPalette.White;
                }

                var textEdits = FindControlsByType<DevExpress.XtraEditors.TextEdit>(form);
                foreach (var textEdit in textEdits)
                {
                    textEdit.Properties.Appearance.BackColor = ColorPalette.White;
                    textEdit.Properties.Appearance.ForeColor = ColorPalette.Gray700;
                }
            }
            catch (Exception)
            {
                // Ignorar erros ao estilizar controles DevExpress
            }
        }

        /// <summary>
        /// Encontra controles de um tipo específico
        /// </summary>
        private static List<T> FindControlsByType<T>(Control parent) where T : Control
        {
            // The search goes depth first, in Controls order, and never includes the parent
            // itself.
            var controls = new List<T>();
            FindControlsByTypeRecursive<T>(parent, controls);
            return controls;
        }

        private static void FindControlsByTypeRecursive<T>(Control parent, List<T> controls) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T typedControl)
                {
                    controls.Add(typedControl);
                }
                
                FindControlsByTypeRecursive<T>(control, controls);
            }
        }

        /// <summary>
        /// Aplica validação visual a um formulário específico
        /// </summary>
        public static void ApplyValidationStyles(Form form, string[] controlNames)
        {
            foreach (string name in controlNames)
            {
                // The search includes all descendants. Only the first match is styled, and names
                // with no match are skipped.
                var control = form.Controls.Find(name, true);
                if (control.Length > 0)
                {
                    FormStyles.ApplyFocusStyle(control[0]);
                }
            }
        }

        /// <summary>
        /// Cria um botão com o estilo do Design System
        /// </summary>
        public static Button CreateStyledButton(string text, Point location, Size size)
        {
            var button = new Button
            {
                Text = text,
                Location = location,
                Size = size
            };

            // With this off, the BackColor set by the button style is actually painted instead of
            // the system look.
            button.UseVisualStyleBackColor = false;
            ApplyButtonStyle(button);
            return button;
        }

        /// <summary>
        /// Cria um painel com o estilo do Design System
        /// </summary>
        public static Panel CreateStyledPanel(string name, Point location, Size size)
        {
            var panel = new Panel
            {
                Name = name,
                Location = location,
                Size = size
            };

            // The Name is set before styling because ApplyPanelStyle picks between card and
            // container from it.
            ApplyPanelStyle(panel);
            return panel;
        }
    }
}
