/*
 * Ten PMOC register windows, each only a constructor. Each one hands the base FormCadastroTabela,
 * typed by the model it registers, a window title and an ordered list of pairs, each pairing a
 * name with the Portuguese caption shown for it. Five of them pass a single pair and the others
 * pass five to eight. The base type argument is all that tells the windows' record kinds apart.
 */
using Gestao.Models;

namespace Gestao.View.pmoc
{
    // PMOC registers (PMOC page and its Tabelas menu).

    public class Form_pmoc_tipo_equipamento : FormCadastroTabela<TipoEquipamentoPmoc>
    {
        /// <summary>
        /// This is the first of the four one-pair lookup windows, together with gases,
        /// manufacturers and activities.
        /// </summary>
        public Form_pmoc_tipo_equipamento() : base("Tipos de Equipamento", ("TipoEquipamento", "Tipo de equipamento")) { }
    }

    public class Form_pmoc_Gas : FormCadastroTabela<GasPmoc>
    {
        public Form_pmoc_Gas() : base("Gases", ("Gas", "Gás")) { }
    }

    /// <summary>
    /// The title says Fabricantes, but the model is MarcaEquipamentoPmoc and its one pair is Marca.
    /// </summary>
    public class Form_pmoc_fabricante : FormCadastroTabela<MarcaEquipamentoPmoc>
    {
        public Form_pmoc_fabricante() : base("Fabricantes", ("Marca", "Marca")) { }
    }

    public class Form_pmoc_atividade : FormCadastroTabela<AtividadePmoc>
    {
        public Form_pmoc_atividade() : base("Atividades", ("Atividade", "Atividade")) { }
    }

    public class FormArCondicionado : FormCadastroTabela<PmocAparelhoAr>
    {
        /// <summary>
        /// Eight pairs are passed. Most of their names start with Str, while Tag, Modelo and Status
        /// do not.
        /// </summary>
        public FormArCondicionado() : base("Ar Condicionado",
            ("Tag", "Tag"), ("StrTipo", "Tipo"), ("StrMarca", "Marca"), ("Modelo", "Modelo"),
            ("StrCargaBtu", "Carga (BTU)"), ("StrGas", "Gás"), ("StrAtividade", "Atividade"), ("Status", "Status")) { }
    }

    public class FormAnaliseAgua : FormCadastroTabela<PmocAnaliseAgua>
    {
        public FormAnaliseAgua() : base("Análise de Água",
            ("Matriz", "Matriz"), ("DataAmostragem", "Data da amostragem"), ("Ph", "pH"), ("Cor", "Cor"),
            ("Turbiidez", "Turbidez"), ("CloroResidual", "Cloro residual"), ("DurezaTotal", "Dureza total"),
            ("ColiformesTotais", "Coliformes totais")) { }
    }

    public class FormAnaliseAr : FormCadastroTabela<PmocRelAnaliseAr>
    {
        /// <summary>
        /// Three dates are passed: collection, report (Data) and next analysis.
        /// </summary>
        public FormAnaliseAr() : base("Análise do Ar",
            ("Sequencial", "Sequencial"), ("DataColeta", "Data da coleta"), ("Data", "Data do relatório"),
            ("DataProximaAnalise", "Próxima análise"), ("Co2", "CO₂"), ("FungosExterno", "Fungos (externo)"),
            ("Conclusao", "Conclusão")) { }
    }

    public class FormMedidores : FormCadastroTabela<PmocEquiMedicao>
    {
        public FormMedidores() : base("Medidores",
            ("Nome", "Nome"), ("TipoEquipamento", "Tipo"), ("Marca", "Marca"), ("Modelo", "Modelo"),
            ("NumeroSerie", "Nº de série"), ("NumeroInventario", "Nº de inventário"),
            ("CertificadoCalibracao", "Certificado de calibração")) { }
    }

    public class FormPlanoInspecao : FormCadastroTabela<PmocPlanoManutencao>
    {
        /// <summary>
        /// The title is Planos de Manutenção, while the class is named FormPlanoInspecao. It passes
        /// one pair, NomeModelo.
        /// </summary>
        public FormPlanoInspecao() : base("Planos de Manutenção", ("NomeModelo", "Nome do plano")) { }
    }

    public class FormManutencoes : FormCadastroTabela<PmocManutencaoExecucao>
    {
        /// <summary>
        /// Date and time of execution are passed as two separate pairs, DataExecucao and
        /// HoraExecucao.
        /// </summary>
        public FormManutencoes() : base("Manutenções",
            ("TipoManutencao", "Tipo de manutenção"), ("DataExecucao", "Data"), ("HoraExecucao", "Hora"),
            ("Status", "Status"), ("Observacoes", "Observações")) { }
    }
}
