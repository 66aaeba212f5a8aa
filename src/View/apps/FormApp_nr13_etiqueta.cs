/*
 * Builds the designer layout, then turns the form into a non-top-level, fill-docked child so
 * another container can host it.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Gestao.DesignSystem;

namespace Gestao.View.apps
{
    /// <summary>
    /// Apps para impressões em etiquetas de NR13
    /// </summary>
    public partial class FormApp_nr13_etiqueta : XtraFormBase
    {
        public FormApp_nr13_etiqueta()
        {
            InitializeComponent();
            // A form left as TopLevel cannot be added to another control's Controls collection.
            this.TopLevel = false;
            this.Dock = DockStyle.Fill;
            this.Text = "Etiquetas de Livro de Registros NR13";
        }
    }
}
