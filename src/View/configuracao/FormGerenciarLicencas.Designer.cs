namespace Gestao.View.configuracao
{
    partial class FormGerenciarLicencas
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
            listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            btnAtivar = new DevExpress.XtraEditors.SimpleButton();
            btnFechar = new DevExpress.XtraEditors.SimpleButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)listBoxControl1).BeginInit();
            SuspendLayout();
            // 
            // listBoxControl1
            // 
            listBoxControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            listBoxControl1.Location = new System.Drawing.Point(12, 40);
            listBoxControl1.Name = "listBoxControl1";
            listBoxControl1.Size = new System.Drawing.Size(560, 300);
            listBoxControl1.TabIndex = 0;
            // 
            // btnAtivar
            // 
            btnAtivar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAtivar.Location = new System.Drawing.Point(416, 356);
            btnAtivar.Name = "btnAtivar";
            btnAtivar.Size = new System.Drawing.Size(75, 23);
            btnAtivar.TabIndex = 1;
            btnAtivar.Text = "Ativar";
            btnAtivar.Click += btnAtivar_Click;
            // 
            // btnFechar
            // 
            btnFechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnFechar.Location = new System.Drawing.Point(497, 356);
            btnFechar.Name = "btnFechar";
            btnFechar.Size = new System.Drawing.Size(75, 23);
            btnFechar.TabIndex = 2;
            btnFechar.Text = "Fechar";
            btnFechar.Click += btnFechar_Click;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(200, 13);
            labelControl1.TabIndex = 3;
            labelControl1.Text = "Selecione uma feature para ativar:";
            // 
            // FormGerenciarLicencas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 391);
            Controls.Add(labelControl1);
            Controls.Add(btnFechar);
            Controls.Add(btnAtivar);
            Controls.Add(listBoxControl1);
            Name = "FormGerenciarLicencas";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Gerenciar Licenças";
            ((System.ComponentModel.ISupportInitialize)listBoxControl1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.SimpleButton btnAtivar;
        private DevExpress.XtraEditors.SimpleButton btnFechar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
