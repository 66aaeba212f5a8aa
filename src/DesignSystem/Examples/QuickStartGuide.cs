/*
 * Builds a demo form that shows the design-system helpers in use. The constructor sets the window
 * basics and then runs SetupDesignSystem. That method applies the theme and custom colors, creates
 * styled labels, inputs and buttons inside a card panel, arranges the action buttons and wires
 * click handlers. Handlers find their controls by Name through recursive Controls.Find, so the
 * names set at creation are shared keys. The save handler validates the name and email boxes and
 * marks each field as an error or a success. The static ApplyToExistingForm walks any form's
 * control tree and picks a style for each control by its type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gestao.DesignSystem.Components;
using Gestao.DesignSystem.Configuration;

namespace Gestao.DesignSystem.Examples
{
    /// <summary>
    /// Exemplo prático de como usar o Design System em um formulário
    /// </summary>
    public class QuickStartGuide : Form
    {
        public QuickStartGuide()
        {
            InitializeComponent();
            SetupDesignSystem();
        }

        private void InitializeComponent()
        {
            this.Text = "Guia de Início Rápido - Design System";
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void SetupDesignSystem()
        {
            // Aplicar theme padrão
            DesignSystem.ApplyDefaultTheme(this);

            // Configurar cores customizadas (opcional)
            DesignSystemConfig.SetCustomColors(
                primary: Color.FromArgb(0, 123, 255),     // Seu azul corporativo
                success: Color.FromArgb(40, 167, 69)      // Verde sucesso
            );

            // Criar controles de exemplo
            CreateStyledControls();

            // Organizar controles
            ArrangeControls();

            // Configurar eventos
            SetupEvents();
        }

        private void CreateStyledControls()
        {
            // Título do formulário
            var titleLabel = DesignSystem.CreateLabel("Design System - Exemplo Prático", 400, 40);
            // Layout uses absolute pixel coordinates: labels sit at X=20 and inputs at X=120, with
            // rows at Y=30, 80, 130 and 180, each 50 px apart.
            titleLabel.Location = new Point(20, 20);
            DesignSystem.StyleTitleLabel(titleLabel);
            this.Controls.Add(titleLabel);

            // Panel de card para agrupar campos
            var cardPanel = new Panel { Location = new Point(20, 80), Size = new Size(750, 400) };
            DesignSystem.StyleCardPanel(cardPanel);
            // Every field below is added to cardPanel.Controls rather than to the form, so later
            // lookups for them must search nested containers.
            this.Controls.Add(cardPanel);

            // Labels
            var nomeLabel = DesignSystem.CreateLabel("Nome:", 80, 25);
            nomeLabel.Location = new Point(20, 30);
            cardPanel.Controls.Add(nomeLabel);

            var emailLabel = DesignSystem.CreateLabel("Email:", 80, 25);
            emailLabel.Location = new Point(20, 80);
            cardPanel.Controls.Add(emailLabel);

            var statusLabel = DesignSystem.CreateLabel("Status:", 80, 25);
            statusLabel.Location = new Point(20, 130);
            cardPanel.Controls.Add(statusLabel);

            // TextBox (nome)
            var nomeTextBox = DesignSystem.CreateTextBox("Digite seu nome completo", 300, 30);
            nomeTextBox.Location = new Point(120, 30);
            // These Name values (txtNome, btnSalvar and so on) are the keys used by SetupEvents
            // and BtnSalvar_Click; renaming one here requires the same change there.
            nomeTextBox.Name = "txtNome";
            cardPanel.Controls.Add(nomeTextBox);

            // TextBox (email)
            var emailTextBox = DesignSystem.CreateTextBox("Digite seu email", 300, 30);
            emailTextBox.Location = new Point(120, 80);
            emailTextBox.Name = "txtEmail";
            cardPanel.Controls.Add(emailTextBox);

            // ComboBox (status)
            var statusCombo = DesignSystem.CreateComboBox(200, 30);
            statusCombo.Location = new Point(120, 130);
            statusCombo.Items.AddRange(new[] { "Ativo", "Inativo", "Pendente" });
            // Selecting index 0 makes the combo start on "Ativo" instead of empty; it must come
            // after AddRange, because an index past the item count throws
            // ArgumentOutOfRangeException.
            statusCombo.SelectedIndex = 0;
            cardPanel.Controls.Add(statusCombo);

            // CheckBox
            var checkBox = new CheckBox
            {
                Text = "Cliente ativo",
                Location = new Point(120, 180),
                Size = new Size(150, 25)
            };
            DesignSystem.StyleCheckBox(checkBox);
            cardPanel.Controls.Add(checkBox);

            // Buttons
            var saveButton = DesignSystem.CreatePrimaryButton("Salvar", 100, 35);
            // Action buttons sit at Y=250 and status buttons at Y=300, in columns at X=120, 230
            // and 340, which is 110 px apart (100 px width plus a 10 px gap).
            saveButton.Location = new Point(120, 250);
            saveButton.Name = "btnSalvar";
            cardPanel.Controls.Add(saveButton);

            var cancelButton = DesignSystem.CreateSecondaryButton("Cancelar", 100, 35);
            cancelButton.Location = new Point(230, 250);
            cancelButton.Name = "btnCancelar";
            cardPanel.Controls.Add(cancelButton);

            var deleteButton = DesignSystem.CreatePrimaryButton("Excluir", 100, 35);
            deleteButton.Location = new Point(340, 250);
            DesignSystem.StyleErrorButton(deleteButton);
            deleteButton.Name = "btnExcluir";
            cardPanel.Controls.Add(deleteButton);

            // Buttons de status
            var successButton = DesignSystem.CreatePrimaryButton("Sucesso", 100, 35);
            successButton.Location = new Point(120, 300);
            DesignSystem.StyleSuccessButton(successButton);
            successButton.Name = "btnSucesso";
            cardPanel.Controls.Add(successButton);

            var warningButton = DesignSystem.CreatePrimaryButton("Aviso", 100, 35);
            warningButton.Location = new Point(230, 300);
            DesignSystem.StyleWarningButton(warningButton);
            warningButton.Name = "btnAviso";
            cardPanel.Controls.Add(warningButton);

            // This button gets no Name, so SetupEvents attaches no click handler to it.
            var disabledButton = DesignSystem.CreatePrimaryButton("Desabilitado", 120, 35);
            disabledButton.Location = new Point(340, 300);
            DesignSystem.StyleDisabledButton(disabledButton);
            cardPanel.Controls.Add(disabledButton);

            // Buttons com tamanhos diferentes
            var smallButton = DesignSystem.CreatePrimaryButton("Pequeno", 80, 25);
            smallButton.Location = new Point(500, 250);
            DesignSystem.StylePrimaryButton(smallButton);
            cardPanel.Controls.Add(smallButton);

            var largeButton = DesignSystem.CreatePrimaryButton("Grande", 150, 45);
            largeButton.Location = new Point(500, 300);
            DesignSystem.StylePrimaryButton(largeButton);
            cardPanel.Controls.Add(largeButton);
        }

        private void ArrangeControls()
        {
            // Organizar botões horizontalmente
            var cardPanel = this.Controls["pnlCard"] as Panel;
            if (cardPanel != null)
            {
                var buttons = new[]
                {
                    cardPanel.Controls["btnSalvar"] as Button,
                    cardPanel.Controls["btnCancelar"] as Button,
                    cardPanel.Controls["btnExcluir"] as Button
                };

                // The button array can hold null entries if a name is not found, since each
                // as-cast or indexer miss yields null.
                DesignSystem.ArrangeHorizontally(cardPanel, buttons, startX: 120, spacing: 10);
            }
        }

        private void SetupEvents()
        {
            // Eventos dos botões
            var btnSalvar = this.Controls.Find("btnSalvar", true)[0] as Button;
            if (btnSalvar != null)
            {
                btnSalvar.Click += BtnSalvar_Click;
            }

            var btnCancelar = this.Controls.Find("btnCancelar", true)[0] as Button;
            if (btnCancelar != null)
            {
                btnCancelar.Click += BtnCancelar_Click;
            }

            var btnExcluir = this.Controls.Find("btnExcluir", true)[0] as Button;
            if (btnExcluir != null)
            {
                btnExcluir.Click += BtnExcluir_Click;
            }

            var btnSucesso = this.Controls.Find("btnSucesso", true)[0] as Button;
            if (btnSucesso != null)
            {
                btnSucesso.Click += BtnSucesso_Click;
            }

            var btnAviso = this.Controls.Find("btnAviso", true)[0] as Button;
            if (btnAviso != null)
            {
                btnAviso.Click += BtnAviso_Click;
            }
        }

        private void BtnSalvar_Click(object sender, EventArgs e)
        {
            // Both results are used without a null check, so controls named txtNome and txtEmail
            // must exist and be TextBoxes.
            var nomeTextBox = this.Controls.Find("txtNome", true)[0] as TextBox;
            var emailTextBox = this.Controls.Find("txtEmail", true)[0] as TextBox;

            // Validação visual
            bool isValid = true;

            // Each field is checked on its own rather than stopping at the first failure, so the
            // user sees every invalid field marked at once and valid ones cleared.
            if (string.IsNullOrWhiteSpace(nomeTextBox.Text))
            {
                DesignSystem.ShowError(nomeTextBox);
                isValid = false;
            }
            else
            {
                DesignSystem.ClearValidation(nomeTextBox);
            }

            // The email only has to be non-blank and contain '@': "a@b" passes, while "ab.com" and
            // "   " fail.
            if (string.IsNullOrWhiteSpace(emailTextBox.Text) || !emailTextBox.Text.Contains("@"))
            {
                DesignSystem.ShowError(emailTextBox);
                isValid = false;
            }
            else
            {
                DesignSystem.ClearValidation(emailTextBox);
            }

            if (isValid)
            {
                // MessageBox.Show is modal, so the success marks below are applied only after the
                // user closes this dialog.
                MessageBox.Show("Dados salvos com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DesignSystem.ShowSuccess(nomeTextBox);
                DesignSystem.ShowSuccess(emailTextBox);
            }
            else
            {
                MessageBox.Show("Por favor, corrija os erros antes de salvar.", "Erro de Validação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            // Closes the form without reading, clearing or validating any field.
            this.Close();
        }

        private void BtnExcluir_Click(object sender, EventArgs e)
        {
            // Only a Yes answer leads to the second message; No closes the dialog and nothing else
            // happens.
            if (MessageBox.Show("Tem certeza que deseja excluir?", "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                MessageBox.Show("Registro excluído!", "Excluído", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BtnSucesso_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Operação realizada com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnAviso_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Atenção: Esta operação requer confirmação!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Método para aplicar o Design System a um formulário existente
        /// </summary>
        public static void ApplyToExistingForm(Form existingForm)
        {
            // The form itself is themed first; only its direct children are looped here, and
            // ApplyStylesRecursively handles any nesting below them.
            DesignSystem.ApplyDefaultTheme(existingForm);

            foreach (Control control in existingForm.Controls)
            {
                ApplyStylesRecursively(control);
            }
        }

        private static void ApplyStylesRecursively(Control control)
        {
            // The first matching case wins, and it matches derived types too. Every Button gets
            // primary styling whatever its role, and types derived from Panel, such as
            // FlowLayoutPanel and TableLayoutPanel, get card styling.
            switch (control)
            {
                case Button button:
                    DesignSystem.StylePrimaryButton(button);
                    break;
                case TextBox textBox:
                    DesignSystem.StyleTextBox(textBox);
                    break;
                case ComboBox comboBox:
                    DesignSystem.StyleComboBox(comboBox);
                    break;
                case Label label:
                    DesignSystem.StyleLabel(label);
                    break;
                case CheckBox checkBox:
                    DesignSystem.StyleCheckBox(checkBox);
                    break;
                case RadioButton radioButton:
                    DesignSystem.StyleRadioButton(radioButton);
                    break;
                case GroupBox groupBox:
                    DesignSystem.StyleGroupBox(groupBox);
                    break;
                case Panel panel:
                    DesignSystem.StyleCardPanel(panel);
                    break;
                case DataGridView dataGridView:
                    DesignSystem.StyleDataGridView(dataGridView);
                    break;
            }

            // Aplicar recursivamente aos controles filhos
            foreach (Control child in control.Controls)
            {
                // The recursion runs for every control, including the ones matched above, so
                // children of panels, group boxes and any other container are styled as well.
                ApplyStylesRecursively(child);
            }
        }
    }
}
