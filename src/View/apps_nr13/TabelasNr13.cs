/*
 * Declares the NR-13 auxiliary table windows, each a FormCadastroTabela over one model type that
 * passes only a window title and string pairs; in every pair the first string is written like a
 * member name of the entity and the second like its display caption.
 */
using Gestao.Models;

namespace Gestao.View.apps_nr13
{
    // NR-13 auxiliary tables (Tabelas menu of the NR-13 page), each a register of its entity.

    public class Form_tab_Nr13_Material : FormCadastroTabela<GeralMaterial>
    {
        public Form_tab_Nr13_Material() : base("Materiais", ("Material", "Material")) { }
    }

    public class Form_tab_Nr13_Tipo_Vaso : FormCadastroTabela<Nr13TipoVaso>
    {
        public Form_tab_Nr13_Tipo_Vaso() : base("Tipos de Vaso", ("Descricao", "Descrição"), ("Desenho", "Desenho")) { }
    }

    public class Form_tab_Nr13_Componentes : FormCadastroTabela<Nr13Componente>
    {
        public Form_tab_Nr13_Componentes() : base("Componentes", ("Componentes", "Componente")) { }
    }

    public class Form_tab_Nr13_Cod_Projeto : FormCadastroTabela<Nr13Codigoprojeto>
    {
        public Form_tab_Nr13_Cod_Projeto() : base("Códigos de Projeto", ("Codigoprojeto", "Código de projeto")) { }
    }

    public class Form_tab_Erro_Manometro : FormCadastroTabela<ErrosManometro>
    {
        /// <summary>
        /// The only register here given three pairs; Tipo Vaso has two and the rest one.
        /// </summary>
        public Form_tab_Erro_Manometro() : base("Erros de Manômetro", ("Classe", "Classe"), ("Valor1", "Valor 1"), ("Valor2", "Valor 2")) { }
    }

    public class Form_tab_Nr13_Fab_Vaso : FormCadastroTabela<Nr13Fabricante>
    {
        public Form_tab_Nr13_Fab_Vaso() : base("Fabricantes", ("Fabricante", "Fabricante")) { }
    }
}
