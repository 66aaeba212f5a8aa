/*
 * Defines an otherwise empty form on the shared base class with a light gray background,
 * font-based scaling and a fixed client size, and disposes its component container.
 */
using Gestao.DesignSystem;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao.View
{
    public class FormGRD : XtraFormBase
    {
        private System.ComponentModel.IContainer components = null;

        public FormGRD() : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // FormGRD
            // 
            Appearance.BackColor = Color.FromArgb(249, 250, 251);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(12F, 30F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(533, 324);
            Margin = new Padding(7, 6, 7, 6);
            Name = "FormGRD";
            Text = "FormGRD";
            ResumeLayout(false);
        }
    }
}
