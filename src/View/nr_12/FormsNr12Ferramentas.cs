using DevExpress.XtraEditors;

namespace Gestao.View.nr_12
{
    // NR-12 tools of the NR-12 page that have no calculation yet: each is a window with a title
    // only, like FormLaudoTecnico.

    /// <summary>Placeholder window for conveyor belts; it has no controls yet, only a title.</summary>
    public class FormCorreiasTransportadoras : XtraForm
    {
        public FormCorreiasTransportadoras() { Text = "Correias Transportadoras"; }
    }

    /// <summary>Placeholder window for the risk assessment; it has no controls yet, only a title.</summary>
    public class FormApreciacaoRisco : XtraForm
    {
        public FormApreciacaoRisco() { Text = "Apreciação de Risco"; }
    }
}
