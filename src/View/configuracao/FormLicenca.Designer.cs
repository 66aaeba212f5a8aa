using System.Windows.Forms;

namespace Gestao.View.configuracao
{
    partial class FormLicenca
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            txtStatus = new TextBox();
            txtMachineCode = new TextBox();
            txtFingerprint = new TextBox();
            txtActivation = new TextBox();
            txtExpiration = new TextBox();
            txtFilePath = new TextBox();
            btnCopyMachine = new Button();
            btnCopyHash = new Button();
            btnDeactivate = new Button();
            SuspendLayout();
            // 
            // txtStatus
            // 
            txtStatus.Location = new System.Drawing.Point(20, 20);
            txtStatus.Name = "txtStatus";
            txtStatus.ReadOnly = true;
            txtStatus.Size = new System.Drawing.Size(300, 23);
            txtStatus.TabIndex = 0;
            // 
            // txtMachineCode
            // 
            txtMachineCode.Location = new System.Drawing.Point(20, 60);
            txtMachineCode.Name = "txtMachineCode";
            txtMachineCode.ReadOnly = true;
            txtMachineCode.Size = new System.Drawing.Size(420, 23);
            txtMachineCode.TabIndex = 1;
            // 
            // txtFingerprint
            // 
            txtFingerprint.Location = new System.Drawing.Point(20, 100);
            txtFingerprint.Name = "txtFingerprint";
            txtFingerprint.ReadOnly = true;
            txtFingerprint.Size = new System.Drawing.Size(420, 23);
            txtFingerprint.TabIndex = 2;
            // 
            // txtActivation
            // 
            txtActivation.Location = new System.Drawing.Point(20, 140);
            txtActivation.Name = "txtActivation";
            txtActivation.ReadOnly = true;
            txtActivation.Size = new System.Drawing.Size(300, 23);
            txtActivation.TabIndex = 3;
            // 
            // txtExpiration
            // 
            txtExpiration.Location = new System.Drawing.Point(20, 180);
            txtExpiration.Name = "txtExpiration";
            txtExpiration.ReadOnly = true;
            txtExpiration.Size = new System.Drawing.Size(300, 23);
            txtExpiration.TabIndex = 4;
            // 
            // txtFilePath
            // 
            txtFilePath.Location = new System.Drawing.Point(20, 220);
            txtFilePath.Name = "txtFilePath";
            txtFilePath.ReadOnly = true;
            txtFilePath.Size = new System.Drawing.Size(420, 23);
            txtFilePath.TabIndex = 5;
            // 
            // btnCopyMachine
            // 
            btnCopyMachine.Location = new System.Drawing.Point(450, 60);
            btnCopyMachine.Name = "btnCopyMachine";
            btnCopyMachine.Size = new System.Drawing.Size(90, 23);
            btnCopyMachine.TabIndex = 6;
            btnCopyMachine.Text = "Copiar Código";
            btnCopyMachine.UseVisualStyleBackColor = true;
            btnCopyMachine.Click += btnCopyMachine_Click;
            // 
            // btnCopyHash
            // 
            btnCopyHash.Location = new System.Drawing.Point(450, 100);
            btnCopyHash.Name = "btnCopyHash";
            btnCopyHash.Size = new System.Drawing.Size(90, 23);
            btnCopyHash.TabIndex = 7;
            btnCopyHash.Text = "Copiar Hash";
            btnCopyHash.UseVisualStyleBackColor = true;
            btnCopyHash.Click += btnCopyHash_Click;
            // 
            // btnDeactivate
            // 
            btnDeactivate.Location = new System.Drawing.Point(20, 260);
            btnDeactivate.Name = "btnDeactivate";
            btnDeactivate.Size = new System.Drawing.Size(120, 28);
            btnDeactivate.TabIndex = 8;
            btnDeactivate.Text = "Desativar Licença";
            btnDeactivate.UseVisualStyleBackColor = true;
            btnDeactivate.Click += btnDeactivate_Click;
            // 
            // FormLicenca
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(560, 310);
            Controls.Add(btnDeactivate);
            Controls.Add(btnCopyHash);
            Controls.Add(btnCopyMachine);
            Controls.Add(txtFilePath);
            Controls.Add(txtExpiration);
            Controls.Add(txtActivation);
            Controls.Add(txtFingerprint);
            Controls.Add(txtMachineCode);
            Controls.Add(txtStatus);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormLicenca";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Informações da Licença";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TextBox txtStatus;
        private TextBox txtMachineCode;
        private TextBox txtFingerprint;
        private TextBox txtActivation;
        private TextBox txtExpiration;
        private TextBox txtFilePath;
        private Button btnCopyMachine;
        private Button btnCopyHash;
        private Button btnDeactivate;
    }
}
