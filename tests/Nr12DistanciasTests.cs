/*
 * Pins the NR-12 safety-distance calculations to worked values. These cover ISO 13857 table
 * lookups for the safety distance over a protective structure and for maximum openings, the
 * two-hand control minimum distance, and the ISO 13855 light-curtain formulas. The table tests
 * load JSON files shipped under Resources next to the test binaries, so their results depend on
 * those files. Each test calls a solver or service directly with numbers whose expected result is
 * stated in its name.
 */
using System.IO;
using Gestao.Models;
using Gestao.Services;
using Gestao.Utils;
using NR12.Iso13857.Domain;

namespace Gestao.Tests;

public class Nr12DistanciasTests
{
    /// <summary>
    /// Reads from the output folder, so the JSON files must be copied there with the build.
    /// </summary>
    private static string LerRecurso(string nome) =>
        File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", nome));

    [Fact]
    public void Recuo_sobre_protecao_de_1400_com_perigo_a_2000_e_1100_mm_na_tabela_2()
    {
        // LoadFromJson returns two tables; only the second is used here.
        var (_, t2) = Iso13857Tables.LoadFromJson(LerRecurso("tabelas_iso13857.json"));

        // Hh 2000 and Hps 1400 lie exactly on grid values, so the cell is read directly and gives
        // 1100.
        var r = Iso13857TableSolver.SolveShMin_ComNotas(t2, 2000, 1400);

        Assert.Equal(1100, r.valor);
        Assert.Equal(SolveStatus.Ok, r.Status);
    }

    [Fact]
    public void Altura_maxima_do_perigo_e_a_maior_da_grade_que_o_recuo_atende()
    {
        // The returned tables are discarded, so the Iso13857Calc calls below rely on state this
        // load leaves behind.
        Iso13857Tables.LoadFromJson(LerRecurso("tabelas_iso13857.json"));

        // For table 1 with (1000, 600) the largest grid height met is 2500; for table 2 with
        // (1000, 900) it is 2700.
        Assert.Equal(2500, Gestao.Domain.Iso13857Calc.CalcularHhMaxTabela1(1000, 600));
        Assert.Equal(2700, Gestao.Domain.Iso13857Calc.CalcularHhMaxTabela2(1000, 900));
    }

    [Fact]
    public void Alturas_fora_da_grade_sao_lidas_pela_linha_e_coluna_abaixo()
    {
        var (_, t2) = Iso13857Tables.LoadFromJson(LerRecurso("tabelas_iso13857.json"));

        // 2100 and 1500 fall between grid values; the lookup drops to the row 2000 and the column
        // 1400, giving the same 1100 as the exact case.
        var r = Iso13857TableSolver.SolveShMin_ComNotas(t2, 2100, 1500);

        Assert.Equal((2000, 1400, 1100), (r.HhUsado, r.HpsUsado, r.valor.Value));
        Assert.Equal(SolveStatus.Ok, r.Status);
    }

    [Fact]
    public void Protecao_abaixo_de_1400_da_resultado_com_atencao()
    {
        var (_, t2) = Iso13857Tables.LoadFromJson(LerRecurso("tabelas_iso13857.json"));

        // Hps 1200 lies below 1400, and the lookup still returns a value, 1300, but marks it
        // Atencao instead of Ok.
        var r = Iso13857TableSolver.SolveShMin_ComNotas(t2, 2000, 1200);

        Assert.Equal(1300, r.valor);
        Assert.Equal(SolveStatus.Atencao, r.Status);
    }

    [Fact]
    public void Celula_vazia_da_tabela_da_erro_sem_valor()
    {
        // HHdesc is descending and HPSasc ascending; with SH indexed by Hh row and Hps column, Hh
        // 2200 and Hps 1000 land on the null in the last row's first column.
        var t = new TableData
        {
            HHdesc = new[] { 2500, 2400, 2200 },
            HPSasc = new[] { 1000, 1400, 1600 },
            SH = new int?[,] { { 400, 300, 200 }, { 350, 250, 150 }, { null, 200, 100 } }
        };

        var r = Iso13857TableSolver.SolveShMin_ComNotas(t, 2200, 1000);

        Assert.Equal(SolveStatus.Erro, r.Status);
        Assert.Null(r.valor);
    }

    [Fact]
    public void Fenda_a_150_mm_admite_abertura_de_ate_20_mm()
    {
        // At distance 150 the selected range is Faixa(12, 20, 120), and e_max is its 20.
        var faixas = AberturasRepo.GetFaixas_14Mais("Fenda", LerRecurso("tabela4_14_inversa.json"));

        var r = AberturasSolver.CalcularEMaxPorDistancia("Fenda", 150, faixas);

        Assert.Equal(20, r.e_max);
        Assert.Equal(new Faixa(12, 20, 120), r.faixaSelecionada);
    }

    [Fact]
    public void Tipo_de_abertura_fora_da_tabela_nao_da_abertura()
    {
        var faixas = AberturasRepo.GetFaixas_14Mais("hexagonal", LerRecurso("tabelas_iso13857.json"));

        // An unknown opening type yields null for both e_max and the range rather than an
        // exception.
        var r = AberturasSolver.CalcularEMaxPorDistancia("hexagonal", 900, faixas);

        Assert.Null(r.e_max);
        Assert.Null(r.faixaSelecionada);
    }

    [Fact]
    public void Bimanual_K_2000_e_150_ms_da_300_mm()
    {
        var entrada = new EntradaCalculoModel { FatorK_mm_s = 2000, TempoTotal_ms = 150, AlturaBotoes_mm = 1000, DistanciaEntreBotoes_mm = 300 };

        // S = K × T = 2000 mm/s × 0.150 s = 300 mm, and these inputs raise no warnings.
        var r = new CalculoService().CalcularDistanciaMinima(entrada);

        Assert.Equal(300.00m, r.DistanciaMinima_S_mm);
        Assert.Empty(r.Avisos);
    }

    [Fact]
    public void Bimanual_soma_DDS_e_Z_ao_K_vezes_T()
    {
        var entrada = new EntradaCalculoModel { FatorK_mm_s = 1600, TempoTotal_ms = 250, DDS_mm = 250, ZTotal_mm = 50, AlturaBotoes_mm = 1000, DistanciaEntreBotoes_mm = 300 };

        // 1600 × 0.25 = 400, and adding DDS 250 and Z 50 gives 700.
        Assert.Equal(700.00m, new CalculoService().CalcularDistanciaMinima(entrada).DistanciaMinima_S_mm);
    }

    [Fact]
    public void Tipo_de_penetracao_fora_do_enum_segue_o_calculo_completo_10_1()
    {
        // Casting 7 gives a value outside the enum's named members; the service then follows the
        // full §10.1 calculation, and validation adds no 10.2 items.
        var entrada = new EntradaCalculoModel { FatorK_mm_s = 2000, TempoTotal_ms = 150, TipoPenetracao = (TipoPenetracaoEnum)7 };

        var r = new CalculoService().CalcularDistanciaMinima(entrada);

        Assert.Contains(r.DetalhamentoCalculo, l => l.Contains("§10.1"));
        Assert.DoesNotContain(new ValidacaoService().ValidarConformidade(entrada, r), l => l.Contains("10.2"));
    }

    [Fact]
    public void Cortina_mao_braco_d30_e_100_ms_da_S_328_mm()
    {
        // SomarT_ms takes milliseconds and returns seconds: 30 + 0 + 70 + 0 = 100 ms becomes 0.1,
        // since 2000 × T + 128 must equal 328.
        double T = SafetyDistance.SomarT_ms(30, 0, 70, 0);
        // For hand/arm with d 30, C = 8 × (30 − 14) = 128.
        double C = SafetyDistance.CVertical(false, 0, "Mão/Braço", 30);
        // The lambda gives S with K 2000: 2000 × 0.1 + 128 = 328, which is not above 500, so K
        // stays 2000.
        double K = SafetyDistance.SelecionarK(true, "", "Mão/Braço", () => 2000 * T + C);

        double S = SafetyDistance.CalcularS(K, T, C);

        Assert.Equal((2000.0, 128.0), (K, C));
        Assert.Equal(328.0, S, 6);
        Assert.True(SafetyDistance.ValidarS(S));
    }

    [Fact]
    public void Cortina_com_S_acima_de_500_refaz_com_K_1600()
    {
        // T is 0.28 s: 2000 × 0.28 + 128 = 688 exceeds 500, so K drops to 1600 and S = 448 + 128 =
        // 576.
        double T = SafetyDistance.SomarT_ms(30, 0, 250, 0);
        double C = SafetyDistance.CVertical(false, 0, "Mão/Braço", 30);
        double K = SafetyDistance.SelecionarK(true, "", "Mão/Braço", () => 2000 * T + C);

        Assert.Equal(1600.0, K);
        Assert.Equal(576.0, SafetyDistance.CalcularS(K, T, C), 6);
    }

    [Fact]
    public void Cortina_que_passa_a_K_1600_nao_fica_abaixo_de_500_mm()
    {
        // d 14, T 0,3 s: 2000 × 0,3 = 600 passa de 500; com K 1600 daria 480, e fica em 500
        var r = Iso13855Vertical.CalcularS_DispositivoPequenoDetalhado(14, 0.3);

        Assert.Equal((1600.0, 500.0), (r.K_Usado, r.S_Final));
    }

    [Fact]
    public void Cortina_corpo_usa_C_850_e_resolucao_grande_tambem()
    {
        // C is 850 for the body approach and for d 50; when the first argument is true, the given
        // 700 is used instead.
        Assert.Equal(850.0, SafetyDistance.CVertical(false, 0, "Corpo", 30));
        Assert.Equal(850.0, SafetyDistance.CVertical(false, 0, "Mão/Braço", 50));
        Assert.Equal(700.0, SafetyDistance.CVertical(true, 700, "Mão/Braço", 30));
    }

    [Fact]
    public void Alcance_por_cima_vence_quando_o_CRO_da_tabela_passa_de_C()
    {
        // SRT 200 is 2000 × 0.1; adding CRO 400 gives SRO 600, and the final S takes that larger
        // value.
        var r = SafetyDistance.CalcularSExemploA4(2000, 0.1, 0, 14, 2500, 900);

        Assert.Equal((400.0, 200.0, 600.0, 600.0), (r.CRO, r.SRTFinal, r.SRO, r.SFinal));
    }

    [Theory]
    [InlineData(45.0, "Vertical")]
    [InlineData(30.0, "Horizontal")]
    public void Zona_inclinada_acima_de_30_graus_usa_a_formula_vertical(double alpha, string esperado)
    {
        // At the boundary, 30° still counts as horizontal; only angles above it use the vertical
        // formula.
        Assert.Equal(esperado, SafetyDistance.DeterminarCenarioInclinado(alpha));
    }
}
