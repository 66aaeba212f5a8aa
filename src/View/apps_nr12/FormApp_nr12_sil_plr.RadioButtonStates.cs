using DevExpress.XtraEditors;

namespace Gestao.View.apps_nr12
{
    /// <summary>
    /// Formulário para cálculo de SIL (Safety Integrity Level) e PLr (Performance Level Requirement)
    /// </summary>
    public partial class FormApp_nr12_sil_plr : XtraForm
    {
        /// <summary>
        /// Estrutura para armazenar o estado dos RadioButtons
        /// </summary>
        private struct RadioButtonStates
        {
            /// <summary>
            /// One flag per option, in pairs for the severity, frequency and possibility groups.
            /// </summary>
            public bool S1 { get; set; }
            public bool S2 { get; set; }
            public bool F1 { get; set; }
            public bool F2 { get; set; }
            public bool P1 { get; set; }
            public bool P2 { get; set; }
        }
    }
}
