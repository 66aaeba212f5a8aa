using DevExpress.XtraEditors;

namespace Gestao.View.apps_nr13
{
    // NR-13 tools of the App-NR13 page that have no calculation yet: each is a window with a
    // title only, like View/nr_12/FormLaudoTecnico.

    /// <summary>Placeholder window for storage tanks; it has no controls yet, only a title.</summary>
    public class FormApp_nr13_tanques : XtraForm
    {
        public FormApp_nr13_tanques() { Text = "Tanques"; }
    }

    /// <summary>Placeholder window for piping; it has no controls yet, only a title.</summary>
    public class FormApp_nr13_tubulacao : XtraForm
    {
        public FormApp_nr13_tubulacao() { Text = "Tubulação"; }
    }

    /// <summary>Placeholder window for the register-book cover; it has no controls yet, only a title.</summary>
    public class FormNr13_capa_livro : XtraForm
    {
        public FormNr13_capa_livro() { Text = "Capa do Livro"; }
    }

    /// <summary>Placeholder window for the opening statement of the register book; it has no controls yet, only a title.</summary>
    public class FormNr13_termo_abertura : XtraForm
    {
        public FormNr13_termo_abertura() { Text = "Termo de Abertura"; }
    }

    /// <summary>Placeholder window for the online record; it has no controls yet, only a title.</summary>
    public class FormNr13_prontuario : XtraForm
    {
        public FormNr13_prontuario() { Text = "Prontuário Online"; }
    }

    /// <summary>Placeholder window for volumes; it has no controls yet, only a title.</summary>
    public class FormNr13_volumes : XtraForm
    {
        public FormNr13_volumes() { Text = "Volumes"; }
    }

    /// <summary>Placeholder window for flanges; it has no controls yet, only a title.</summary>
    public class FormNr13_flanges : XtraForm
    {
        public FormNr13_flanges() { Text = "Flanges"; }
    }
}
