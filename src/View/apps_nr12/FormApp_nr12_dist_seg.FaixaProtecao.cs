/*
 * Declares, for this part of the form, a shared class logger and a private record pairing an
 * opening range with three distances, one per opening shape, plus a body part, image file name and
 * note flag.
 */
using System.Windows.Forms;
using NLog;
using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System.Net.Http;
using DevExpress.XtraReports.UI;

namespace Gestao.View.apps_nr12
{
    public partial class FormApp_nr12_dist_seg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static, so a single logger named after this class serves every form instance.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        // Classe para armazenar as faixas de aberturas
        private class FaixaProtecao
        {
            public string ParteCorpo { get; set; }
            public string ImagemArquivo { get; set; }
            /// <summary>
            /// The lower and upper bounds of the opening range this entry covers.
            /// </summary>
            public double AberturaMin { get; set; }
            public double AberturaMax { get; set; }
            public double DistanciaFenda { get; set; }
            public double DistanciaQuadrado { get; set; }
            public double DistanciaCircular { get; set; }
            public bool TemNotaEspecial { get; set; }  // Indica se tem alguma nota especial
        }
    }
}
