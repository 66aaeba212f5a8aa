/*
 * Takes a pasted license code, passes it to LicensingManager.AnalyzeLicenseCode and shows the
 * returned text in a read-only memo. That text can then be copied to the clipboard, or cleared
 * together with the input. Each button handler works only on the two memo fields, so nothing is
 * kept between clicks beyond their text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gestao.Licensing;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Formulário para analisar códigos de licença
    /// </summary>
    public class FormAnalisarLicenca : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private MemoEdit memoEditLicenseCode;
        private MemoEdit memoEditAnalysis;
        private SimpleButton btnAnalisar;
        private SimpleButton btnLimpar;
        private SimpleButton btnCopiarAnalise;
        private LabelControl labelLicense;
        private LabelControl labelAnalysis;

        public FormAnalisarLicenca()
        {
            InitializeComponent();
        }

        private void btnAnalisar_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimming first means input made only of spaces or line breaks counts as empty
                // and is rejected below.
                string licenseCode = memoEditLicenseCode.Text.Trim();
                
                if (string.IsNullOrEmpty(licenseCode))
                {
                    XtraMessageBox.Show("Por favor, insira um código de licença para analisar.", 
                        "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Any exception from the analysis lands in the catch below, and the previous
                // analysis text stays in place.
                string analysis = LicensingManager.AnalyzeLicenseCode(licenseCode);
                memoEditAnalysis.Text = analysis;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao analisar licença: {ex.Message}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            memoEditLicenseCode.Text = "";
            memoEditAnalysis.Text = "";
        }

        private void btnCopiarAnalise_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty analysis is skipped silently, because Clipboard.SetText rejects an
                // empty string. Clipboard failures, such as the clipboard being held by another
                // process, are reported by the catch.
                if (!string.IsNullOrEmpty(memoEditAnalysis.Text))
                {
                    Clipboard.SetText(memoEditAnalysis.Text);
                    XtraMessageBox.Show("Análise copiada para a área de transferência!", 
                        "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"Erro ao copiar: {ex.Message}", 
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when called from Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.memoEditLicenseCode = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditAnalysis = new DevExpress.XtraEditors.MemoEdit();
            this.btnAnalisar = new DevExpress.XtraEditors.SimpleButton();
            this.btnLimpar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopiarAnalise = new DevExpress.XtraEditors.SimpleButton();
            this.labelLicense = new DevExpress.XtraEditors.LabelControl();
            this.labelAnalysis = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLicenseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditAnalysis.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEditLicenseCode
            // 
            this.memoEditLicenseCode.Location = new System.Drawing.Point(12, 35);
            this.memoEditLicenseCode.Name = "memoEditLicenseCode";
            this.memoEditLicenseCode.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEditLicenseCode.Size = new System.Drawing.Size(760, 100);
            this.memoEditLicenseCode.TabIndex = 0;
            // 
            // memoEditAnalysis
            // 
            this.memoEditAnalysis.Location = new System.Drawing.Point(12, 180);
            this.memoEditAnalysis.Name = "memoEditAnalysis";
            this.memoEditAnalysis.Properties.ReadOnly = true;
            this.memoEditAnalysis.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEditAnalysis.Size = new System.Drawing.Size(760, 200);
            this.memoEditAnalysis.TabIndex = 1;
            // 
            // btnAnalisar
            // 
            this.btnAnalisar.Location = new System.Drawing.Point(12, 141);
            this.btnAnalisar.Name = "btnAnalisar";
            this.btnAnalisar.Size = new System.Drawing.Size(100, 32);
            this.btnAnalisar.TabIndex = 2;
            this.btnAnalisar.Text = "Analisar";
            this.btnAnalisar.Click += new System.EventHandler(this.btnAnalisar_Click);
            // 
            // btnLimpar
            // 
            this.btnLimpar.Location = new System.Drawing.Point(118, 141);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(100, 32);
            this.btnLimpar.TabIndex = 3;
            this.btnLimpar.Text = "Limpar";
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // btnCopiarAnalise
            // 
            this.btnCopiarAnalise.Location = new System.Drawing.Point(224, 141);
            this.btnCopiarAnalise.Name = "btnCopiarAnalise";
            this.btnCopiarAnalise.Size = new System.Drawing.Size(120, 32);
            this.btnCopiarAnalise.TabIndex = 4;
            this.btnCopiarAnalise.Text = "Copiar Análise";
            this.btnCopiarAnalise.Click += new System.EventHandler(this.btnCopiarAnalise_Click);
            // 
            // labelLicense
            // 
            this.labelLicense.Location = new System.Drawing.Point(12, 12);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(200, 13);
            this.labelLicense.TabIndex = 5;
            this.labelLicense.Text = "Código da Licença para Analisar:";
            // 
            // labelAnalysis
            // 
            this.labelAnalysis.Location = new System.Drawing.Point(12, 161);
            this.labelAnalysis.Name = "labelAnalysis";
            this.labelAnalysis.Size = new System.Drawing.Size(200, 13);
            this.labelAnalysis.TabIndex = 6;
            this.labelAnalysis.Text = "Análise da Licença:";
            // 
            // FormAnalisarLicenca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 401);
            this.Controls.Add(this.labelAnalysis);
            this.Controls.Add(this.labelLicense);
            this.Controls.Add(this.btnCopiarAnalise);
            this.Controls.Add(this.btnLimpar);
            this.Controls.Add(this.btnAnalisar);
            this.Controls.Add(this.memoEditAnalysis);
            this.Controls.Add(this.memoEditLicenseCode);
            this.Name = "FormAnalisarLicenca";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analisar Licença";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLicenseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditAnalysis.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
