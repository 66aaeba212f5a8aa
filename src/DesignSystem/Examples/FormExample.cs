/*
 * Builds a client-registration form entirely in code and styles it through the Design System
 * helpers. The constructor first creates every control and then walks the control tree to restyle
 * it, so each control gets a style when it is created and may get another on the walk. Each
 * control except the title and the card sits inside the card panel at fixed pixel positions. Save
 * checks the name and email and marks each field, Cancel closes the form, and Delete asks for
 * confirmation before showing a message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gestao.DesignSystem;
using Gestao.DesignSystem.Colors;
using Gestao.DesignSystem.Styles;

namespace Gestao.DesignSystem.Examples
{
    /// <summary>
    /// Exemplo de formulário usando o Design System
    /// </summary>
    public class FormExample : FormBase
    {
        /// <summary>
        /// Every field is assigned in CreateControls, which the constructor runs before any handler
        /// can fire, so the null! placeholders are never read.
        /// </summary>
        private Button btnSalvar = null!;
        private Button btnCancelar = null!;
        private Button btnExcluir = null!;
        private TextBox txtNome = null!;
        private TextBox txtEmail = null!;
        private ComboBox cmbStatus = null!;
        private Label lblNome = null!;
        private Label lblEmail = null!;
        private Label lblStatus = null!;
        private Label lblTitulo = null!;
        private Panel pnlCard = null!;
        private CheckBox chkAtivo = null!;

        public FormExample()
        {
            InitializeComponent();
            // Must follow InitializeComponent: the walk iterates this.Controls, so running it
            // first would find no controls to style.
            ApplyDesignSystem();
        }

        private void InitializeComponent()
        {
            this.Text = "Exemplo - Design System";
            this.Size = new Size(600, 500);
            
            CreateControls();
        }

        private void CreateControls()
        {
            // Título
            lblTitulo = DesignSystem.CreateLabel("Cadastro de Cliente", 300, 40);
            lblTitulo.Location = new Point(20, 20);
            // The title also contains "Cadastro", so ApplyStylesToControl later applies
            // StyleTitleLabel to it a second time.
            DesignSystem.StyleTitleLabel(lblTitulo);
            this.Controls.Add(lblTitulo);

            // Card principal
            pnlCard = new Panel();
            pnlCard.Location = new Point(20, 80);
            // The card spans y 80 to 380, under the 40-pixel title that starts at y 20.
            pnlCard.Size = new Size(550, 300);
            DesignSystem.StyleCardPanel(pnlCard);
            this.Controls.Add(pnlCard);

            // Labels
            lblNome = DesignSystem.CreateLabel("Nome:", 80, 25);
            // Labels step down by 50 pixels (30, 80, 130); each is 80 wide from x 20, so the
            // inputs start at x 120.
            lblNome.Location = new Point(20, 30);
            pnlCard.Controls.Add(lblNome);

            lblEmail = DesignSystem.CreateLabel("Email:", 80, 25);
            lblEmail.Location = new Point(20, 80);
            pnlCard.Controls.Add(lblEmail);

            lblStatus = DesignSystem.CreateLabel("Status:", 80, 25);
            lblStatus.Location = new Point(20, 130);
            pnlCard.Controls.Add(lblStatus);

            // TextBoxes
            txtNome = DesignSystem.CreateTextBox("Digite o nome completo", 300, 30);
            txtNome.Location = new Point(120, 30);
            pnlCard.Controls.Add(txtNome);

            txtEmail = DesignSystem.CreateTextBox("Digite o email", 300, 30);
            txtEmail.Location = new Point(120, 80);
            pnlCard.Controls.Add(txtEmail);

            // ComboBox
            cmbStatus = DesignSystem.CreateComboBox(200, 30);
            cmbStatus.Location = new Point(120, 130);
            cmbStatus.Items.AddRange(new[] { "Ativo", "Inativo", "Pendente" });
            // Must come after AddRange: with an empty item list, index 0 would throw. It selects
            // "Ativo".
            cmbStatus.SelectedIndex = 0;
            pnlCard.Controls.Add(cmbStatus);

            // CheckBox
            chkAtivo = new CheckBox();
            chkAtivo.Text = "Cliente ativo";
            chkAtivo.Location = new Point(120, 180);
            chkAtivo.Size = new Size(150, 25);
            DesignSystem.StyleCheckBox(chkAtivo);
            pnlCard.Controls.Add(chkAtivo);

            // Botões
            btnSalvar = DesignSystem.CreatePrimaryButton("Salvar", 100, 35);
            // The buttons share y 250 and are spaced 110 pixels apart: Excluir at 240, Salvar at
            // 350, Cancelar at 460.
            btnSalvar.Location = new Point(350, 250);
            btnSalvar.Click += BtnSalvar_Click;
            pnlCard.Controls.Add(btnSalvar);

            btnCancelar = DesignSystem.CreateSecondaryButton("Cancelar", 100, 35);
            btnCancelar.Location = new Point(460, 250);
            btnCancelar.Click += BtnCancelar_Click;
            pnlCard.Controls.Add(btnCancelar);

            btnExcluir = DesignSystem.CreatePrimaryButton("Excluir", 100, 35);
            btnExcluir.Location = new Point(240, 250);
            // Created with the primary style, then overwritten with the error style.
            DesignSystem.StyleErrorButton(btnExcluir);
            btnExcluir.Click += BtnExcluir_Click;
            pnlCard.Controls.Add(btnExcluir);
        }

        /// <summary>
        /// Aplica o Design System a todos os controles
        /// </summary>
        private void ApplyDesignSystem()
        {
            // Aplicar estilos específicos a cada tipo de controle
            foreach (Control control in this.Controls)
            {
                // Only the top-level controls are visited here; ApplyStylesToControl recurses into
                // their children.
                ApplyStylesToControl(control);
            }
        }

        private void ApplyStylesToControl(Control control)
        {
            // CheckBox derives from ButtonBase, not Button, so it falls through to its own case
            // and is not caught by the Button case.
            switch (control)
            {
                case Button button:
                    // Contains is case-sensitive, and a button matching none of the three words
                    // keeps its current style.
                    if (button.Text.Contains("Salvar"))
                        DesignSystem.StylePrimaryButton(button);
                    else if (button.Text.Contains("Cancelar"))
                        DesignSystem.StyleSecondaryButton(button);
                    else if (button.Text.Contains("Excluir"))
                        DesignSystem.StyleErrorButton(button);
                    break;

                case TextBox textBox:
                    DesignSystem.StyleTextBox(textBox);
                    break;

                case ComboBox comboBox:
                    DesignSystem.StyleComboBox(comboBox);
                    break;

                case Label label:
                    if (label.Text.Contains("Cadastro"))
                        DesignSystem.StyleTitleLabel(label);
                    else
                        DesignSystem.StyleLabel(label);
                    break;

                case CheckBox checkBox:
                    DesignSystem.StyleCheckBox(checkBox);
                    break;

                case Panel panel:
                    DesignSystem.StyleCardPanel(panel);
                    break;
            }

            // Aplicar estilos recursivamente aos controles filhos
            foreach (Control child in control.Controls)
            {
                // This recursion is what reaches the controls inside pnlCard; without it only the
                // title and the card would be restyled.
                ApplyStylesToControl(child);
            }
        }

        private void BtnSalvar_Click(object? sender, EventArgs e)
        {
            // Simular validação
            bool isValid = true;

            // Both fields are checked independently, so both can show an error after a single
            // click.
            if (string.IsNullOrWhiteSpace(txtNome.Text))
            {
                DesignSystem.ShowError(txtNome);
                isValid = false;
            }
            else
            {
                DesignSystem.ClearValidation(txtNome);
            }

            // The email only needs to be non-blank and contain "@"; for example "a@" passes.
            if (string.IsNullOrWhiteSpace(txtEmail.Text) || !txtEmail.Text.Contains("@"))
            {
                DesignSystem.ShowError(txtEmail);
                isValid = false;
            }
            else
            {
                DesignSystem.ClearValidation(txtEmail);
            }

            if (isValid)
            {
                // MessageBox.Show is modal, so the success markers appear on the fields only after
                // the dialog is closed.
                MessageBox.Show("Dados salvos com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DesignSystem.ShowSuccess(txtNome);
                DesignSystem.ShowSuccess(txtEmail);
            }
        }

        private void BtnCancelar_Click(object? sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnExcluir_Click(object? sender, EventArgs e)
        {
            var result = MessageBox.Show("Tem certeza que deseja excluir?", "Confirmação", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            
            // Any answer other than Yes ends the handler without further action.
            if (result == DialogResult.Yes)
            {
                MessageBox.Show("Registro excluído!", "Excluído", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
