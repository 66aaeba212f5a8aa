/*
 * Provides a blank DevExpress window with no controls: the constructor only creates a component
 * container, sets font-based scaling and the title, and Dispose frees the container when
 * disposing.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.View.nr_12
{
    public class FormMaquinaFerramenta : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        public FormMaquinaFerramenta()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FormMaquinaFerramenta";
        }
    }
}
