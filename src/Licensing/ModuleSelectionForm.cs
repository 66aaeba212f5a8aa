/*
 * Lets the user tick modules to buy, prices the selection, and builds purchase request text for
 * chat or email. SetupForm creates one checkbox per price entry, with the module name in Tag.
 * Every toggle runs UpdateSelection, which rebuilds SelectedModules and TotalValue from the
 * checked boxes and refreshes the total label, which it finds by name. The message builders read
 * those properties, so they reflect the last toggle. MachineCode must be set by the caller before
 * a message is built, or the serial number line is left blank.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.Licensing
{
    /// <summary>
    /// Formulário para seleção de módulos para compra
    /// </summary>
    public class ModuleSelectionForm : XtraForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each key is both the checkbox label text and its Tag, and it is used to index prices.
        /// The combo messages repeat these three names as fixed text.
        /// </summary>
        private static readonly Dictionary<string, decimal> _modulePrices = new Dictionary<string, decimal>
        {
            { "App NR-12", 300.00m },
            { "App NR-13", 100.00m },
            { "Distâncias NR-12", 100.00m }
        };

        /// <summary>
        /// Bought separately, the three modules cost 300 + 100 + 100 = 500. Ticking all three
        /// charges this price instead.
        /// </summary>
        private const decimal COMBO_PRICE = 290.00m;

        /// <summary>
        /// SetupForm runs after InitializeComponent, so its size and title settings are applied
        /// last.
        /// </summary>
        public ModuleSelectionForm()
        {
            InitializeComponent();
            SelectedModules = new List<string>();
            SetupForm();
        }

        /// <summary>
        /// The same list instance is cleared and refilled on every toggle and is never replaced.
        /// </summary>
        public List<string> SelectedModules { get; private set; }
        /// <summary>
        /// Stays 0 until the first checkbox toggle.
        /// </summary>
        public decimal TotalValue { get; private set; }

        /// <summary>
        /// Número de Série do cliente para incluir nas mensagens de compra
        /// </summary>
        public string MachineCode { get; set; }

        /// <summary>
        /// Configura o formulário
        /// </summary>
        private void SetupForm()
        {
            // Configuração visual
            this.Text = "Selecionar Módulos";
            this.Size = new System.Drawing.Size(450, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // KeyPreview lets the form see Escape before the focused control does.
            this.KeyPreview = true;
            this.KeyDown += ModuleSelectionForm_KeyDown;

            // Adicionar checkboxes para cada módulo
            int yPos = 20;
            // Rows are 35 px apart. With three modules the boxes sit at y 20, 55 and 90, the combo
            // label at 125, the total label at 165 and the buttons at 215.
            foreach (var module in _modulePrices)
            {
                var checkBox = new CheckBox
                {
                    Text = $"{module.Key} - R$ {module.Value:F2}",
                    Location = new System.Drawing.Point(20, yPos),
                    Size = new System.Drawing.Size(400, 25),
                    Font = new System.Drawing.Font("Segoe UI", 10f, System.Drawing.FontStyle.Bold),
                    ForeColor = System.Drawing.Color.FromArgb(73, 80, 87)
                };
                // The total is recomputed from every checkbox on each change rather than adjusted
                // incrementally.
                checkBox.CheckedChanged += (s, e) => UpdateSelection();
                // UpdateSelection reads this Tag as the price key.
                checkBox.Tag = module.Key;
                this.Controls.Add(checkBox);
                yPos += 35;
            }

            // Label do combo
            var lblCombo = new System.Windows.Forms.Label
            {
                Text = $"💎 Combo Completo (3 módulos) - R$ {COMBO_PRICE:F2}",
                Location = new System.Drawing.Point(20, yPos),
                Size = new System.Drawing.Size(400, 25),
                Font = new System.Drawing.Font("Segoe UI", 10f, System.Drawing.FontStyle.Bold),
                ForeColor = System.Drawing.Color.FromArgb(220, 53, 69)
            };
            this.Controls.Add(lblCombo);
            yPos += 40;

            // Label de total
            var lblTotal = new System.Windows.Forms.Label
            {
                Name = "lblTotal",
                Text = "Total: R$ 0,00",
                Location = new System.Drawing.Point(20, yPos),
                Size = new System.Drawing.Size(400, 30),
                Font = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Bold),
                ForeColor = System.Drawing.Color.FromArgb(25, 118, 210)
            };
            // UpdateSelection finds this label through its Name "lblTotal", so renaming it stops
            // the total from refreshing.
            this.Controls.Add(lblTotal);
            yPos += 50;

            // Botões
            var btnContinue = new System.Windows.Forms.Button
            {
                Text = "Continuar",
                Location = new System.Drawing.Point(200, yPos),
                Size = new System.Drawing.Size(100, 35),
                BackColor = System.Drawing.Color.FromArgb(25, 118, 210),
                ForeColor = System.Drawing.Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new System.Drawing.Font("Segoe UI", 10f, System.Drawing.FontStyle.Bold),
                DialogResult = System.Windows.Forms.DialogResult.OK
            };
            btnContinue.FlatAppearance.BorderSize = 0;
            this.Controls.Add(btnContinue);

            var btnCancel = new System.Windows.Forms.Button
            {
                Text = "Cancelar",
                Location = new System.Drawing.Point(310, yPos),
                Size = new System.Drawing.Size(100, 35),
                BackColor = System.Drawing.Color.FromArgb(108, 117, 125),
                ForeColor = System.Drawing.Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new System.Drawing.Font("Segoe UI", 10f, System.Drawing.FontStyle.Bold),
                DialogResult = System.Windows.Forms.DialogResult.Cancel
            };
            btnCancel.FlatAppearance.BorderSize = 0;
            this.Controls.Add(btnCancel);

            // Enter triggers Continue and Esc triggers Cancel, and each closes the dialog with the
            // matching DialogResult.
            this.AcceptButton = btnContinue;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Atualiza a seleção e o total
        /// </summary>
        private void UpdateSelection()
        {
            // Selection order follows the order of the form's Controls, which is the checkbox
            // creation order.
            SelectedModules.Clear();
            decimal total = 0;

            foreach (var control in this.Controls)
            {
                if (control is CheckBox checkBox && checkBox.Checked)
                {
                    var module = checkBox.Tag?.ToString();
                    if (!string.IsNullOrEmpty(module))
                    {
                        SelectedModules.Add(module);
                        // Every checkbox Tag must be a key in _modulePrices, or the indexer throws
                        // KeyNotFoundException.
                        total += _modulePrices[module];
                    }
                }
            }

            // Verificar se todos os módulos foram selecionados (combo completo)
            if (SelectedModules.Count == 3)
            {
                // Only three checkboxes exist, so a count of 3 means every module is ticked. The
                // 500 sum is then replaced by 290.
                total = COMBO_PRICE;
            }

            TotalValue = total;

            // Atualizar label de total
            if (this.Controls.Find("lblTotal", false).FirstOrDefault() is System.Windows.Forms.Label label)
            {
                // The label switches to combo wording and red, or back to the plain total in blue.
                if (SelectedModules.Count == 3)
                {
                    label.Text = $"💎 Combo Completo: R$ {total:F2}";
                    label.ForeColor = System.Drawing.Color.FromArgb(220, 53, 69);
                }
                else
                {
                    label.Text = $"Total: R$ {total:F2}";
                    label.ForeColor = System.Drawing.Color.FromArgb(25, 118, 210);
                }
            }
        }

        /// <summary>
        /// Fecha o formulário com ESC
        /// </summary>
        private void ModuleSelectionForm_KeyDown(object sender, KeyEventArgs e)
        {
            // This sets the same Cancel result the Cancel button gives, so callers see one outcome
            // for both.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Gera a mensagem de compra para WhatsApp
        /// </summary>
        public string GenerateWhatsAppMessage()
        {
            // An empty string means nothing is selected. The email builder follows the same rule.
            if (SelectedModules.Count == 0)
                return string.Empty;

            var message = "Olá! Gostaria de adquirir as seguintes licenças:\n\n";
            
            // The combo branch lists the module names as fixed text rather than reading
            // SelectedModules.
            if (SelectedModules.Count == 3)
            {
                message += $"💎 Combo Completo (3 módulos) - R$ {COMBO_PRICE:F2}\n";
                message += "• App NR-12\n";
                message += "• App NR-13\n";
                message += "• Distâncias NR-12\n\n";
            }
            else
            {
                foreach (var module in SelectedModules)
                {
                    // Each line shows its own list price, and the total line below uses TotalValue
                    // from the last UpdateSelection.
                    message += $"• {module} - R$ {_modulePrices[module]:F2}\n";
                }
                message += $"\nTotal: R$ {TotalValue:F2}\n\n";
            }

            // Incluir Número de Série
            message += $"Número de Série: {MachineCode}\n\n";
            message += "Obrigado!";

            return message;
        }

        /// <summary>
        /// Gera a mensagem de compra para email
        /// </summary>
        public string GenerateEmailMessage()
        {
            if (SelectedModules.Count == 0)
                return string.Empty;

            var isCombo = SelectedModules.Count == 3;
            // The greeting goes to a fixed recipient, and the text mirrors the chat message apart
            // from its opening and sign-off.
            var message = "Prezado(a) Eng. Carlos M. Exemplo,\n\n";
            message += "Gostaria de adquirir as seguintes licenças:\n\n";
            
            if (isCombo)
            {
                message += $"💎 Combo Completo (3 módulos) - R$ {COMBO_PRICE:F2}\n";
                message += "• App NR-12\n";
                message += "• App NR-13\n";
                message += "• Distâncias NR-12\n\n";
            }
            else
            {
                foreach (var module in SelectedModules)
                {
                    message += $"• {module} - R$ {_modulePrices[module]:F2}\n";
                }
                message += $"\nTotal: R$ {TotalValue:F2}\n\n";
            }

            // Incluir Número de Série
            message += $"Número de Série: {MachineCode}\n\n";
            message += "Atenciosamente,\n";
            message += "[Seu Nome]";

            return message;
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the base form properties. SetupForm then adds all controls and re-applies its own
        /// size and dialog settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ModuleSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 400);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Selecionar Módulos";
            this.ResumeLayout(false);

        }
    }
}
