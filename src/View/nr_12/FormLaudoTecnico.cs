/*
 * Defines an empty DevExpress form whose only setup is a component container, font-based
 * autoscaling and its window title; Dispose releases that container before the base form cleans
 * up.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.View.nr_12
{
    public class FormLaudoTecnico : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        public FormLaudoTecnico()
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
            this.Text = "FormLaudoTecnico";
        }
    }
}
