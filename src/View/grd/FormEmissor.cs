using Gestao.Models;

namespace Gestao.View.grd
{
    /// <summary>
    /// Register of the issuers of document transmittals (GRD).
    /// </summary>
    public class FormEmissor : FormCadastroTabela<Emissor>
    {
        public FormEmissor() : base("Emissor", ("Nome", "Nome"), ("Cpf", "CPF")) { }
    }
}
