using System.Collections.Generic;
using Gestao.Domain;
using Newtonsoft.Json.Linq;

namespace NR12.Iso13857.Domain
{
    /// <summary>
    /// Uma tabela da ISO 13857 (1 ou 2): HH decrescente nas linhas, HPS crescente nas colunas,
    /// SH[iHH, iHPS] em mm (null = célula sem valor).
    /// </summary>
    public sealed class TableData
    {
        public int[] HHdesc { get; set; }
        public int[] HPSasc { get; set; }
        public int?[,] SH { get; set; }
    }

    public sealed record SolveResult(
        int? valor,
        int HhUsado,
        int HpsUsado,
        int? ShUsado,
        SolveStatus Status,
        List<string> Mensagens
    );

    public static class Iso13857Tables
    {
        /// <summary>
        /// Lê "tabela1" e "tabela2" ({hh_desc, hps_asc, sh}) pelo mesmo leitor de Iso13857Calc.
        /// </summary>
        public static (TableData t1, TableData t2) LoadFromJson(string json)
        {
            var tables = JObject.Parse(json);
            Iso13857Calc.LoadTabela1(tables);
            Iso13857Calc.LoadTabela2(tables);
            return (
                new TableData { HHdesc = Iso13857Calc.GradeHH_Tabela1, HPSasc = Iso13857Calc.GradeHPS_Tabela1, SH = Iso13857Calc.MatrizTabela1_SH },
                new TableData { HHdesc = Iso13857Calc.GradeHH_Tabela2, HPSasc = Iso13857Calc.GradeHPS_Tabela2, SH = Iso13857Calc.MatrizTabela2_SH });
        }
    }
}
