/*
 * Sets up the company's own-data form by passing the generic table-register base a title and
 * thirteen text pairs, each an identifier beside readable Portuguese text.
 */
using Gestao.Models;

namespace Gestao.View
{
    /// <summary>
    /// Register of the consultancy's own company data.
    /// </summary>
    public class FormMinhaEmpresa : FormCadastroTabela<MinhaEmpresa>
    {
        /// <summary>
        /// The base class receives the pairs in exactly this order.
        /// </summary>
        public FormMinhaEmpresa() : base("Minha Empresa",
            ("RazaoSocial", "Razão social"), ("NomeFantasia", "Nome fantasia"), ("Cnpj", "CNPJ"),
            ("Endereco", "Endereço"), ("Numero", "Número"), ("Complemento", "Complemento"), ("Bairro", "Bairro"),
            ("Cep", "CEP"), ("Cidade", "Cidade"), ("Uf", "UF"), ("Telefone", "Telefone"), ("Email", "E-mail"),
            ("Site", "Site")) { }
    }
}
