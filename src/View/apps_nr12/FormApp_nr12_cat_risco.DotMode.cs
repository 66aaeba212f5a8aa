using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_cat_risco : XtraForm
    {
        // Modo visual de cada ponto
        private enum DotMode
        {
            /// <summary>
            /// None is zero, so a default-initialized DotMode value is None.
            /// </summary>
            None = 0,
            RingWhite,       // Anel branco
            FilledBlack,     // Bolinha preta
            FilledWhite,     // Bolinha branca
            SmallBlack       // Bolinha preta pequena
        }
    }
}
