/*
 * Three NR-13 register windows, for pressure gauges, safety valves and inspections. Each one is
 * only a constructor. It hands the base FormCadastroTabela, typed by the model it registers, a
 * window title and an ordered list of pairs, each pairing a name with the Portuguese caption shown
 * for it.
 */
using Gestao.Models;

namespace Gestao.View.nr_13
{
    // NR-13 registers of the instruments and inspections (NR-13 page).

    public class FormManometros : FormCadastroTabela<Nr13ManometroPadrao>
    {
        public FormManometros() : base("Manômetros",
            ("Tag", "Tag"), ("Descricao", "Descrição"), ("Escala", "Escala"),
            ("NCertificado", "Nº certificado"), ("ValidadeCertificado", "Validade do certificado")) { }
    }

    public class FormValvulaSeguranca : FormCadastroTabela<Nr13Psv>
    {
        /// <summary>
        /// This window passes nine pairs, the most of the three. The pairs go to the base in the
        /// order written.
        /// </summary>
        public FormValvulaSeguranca() : base("Válvulas de Segurança",
            ("Tag", "Tag"), ("TipoInstrumento", "Tipo"), ("Fabricante", "Fabricante"), ("Modelo", "Modelo"),
            ("Sn", "Nº de série"), ("DEntrada", "Diâmetro de entrada"), ("DSaida", "Diâmetro de saída"),
            ("Conexao", "Conexão"), ("Localizacao", "Localização")) { }
    }

    public class FormInspecoes : FormCadastroTabela<Nr13InspecaoSeguranca>
    {
        /// <summary>
        /// Five of these eight pairs are dates: start, end and emission of the inspection, then the
        /// next external and the next internal inspection.
        /// </summary>
        public FormInspecoes() : base("Inspeções",
            ("TipoInspecao", "Tipo de inspeção"), ("Sequencial", "Sequencial"),
            ("DtInspecaoInicial", "Início"), ("DtInspecaoFinal", "Fim"), ("DtEmissao", "Emissão"),
            ("DtProximaInspecaoVe", "Próxima inspeção externa"), ("DtProximaInspecaoVi", "Próxima inspeção interna"),
            ("Conclusao", "Conclusão")) { }
    }
}
