using System.Globalization;
using System.Threading;
using DevExpress.XtraEditors;
using Gestao.Utils;
using Gestao.View.apps_nr13;

namespace Gestao.Tests;

// The NR-13 tools opened directly (in the program they sit behind the licence check), driven
// through their controls as a user would.
public class Nr13FormTests
{
    public Nr13FormTests()
    {
        Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
    }

    private static T Campo<T>(Control form, string nome) where T : Control => (T)form.Controls.Find(nome, true).Single();

    [Fact]
    public void Caldeira_a_1000_kPa_e_categoria_B_com_prazo_de_30_meses_pelo_SGC()
    {
        using var form = new FormApp_nr13_caldeiras();
        form.Show();
        var tipo = Campo<ComboBoxEdit>(form, "tipo_caldeira");
        tipo.EditValue = "Aquatubular";
        Campo<ComboBoxEdit>(form, "comboUnidadePressao").EditValue = "kPa";
        Campo<TextEdit>(form, "textPressaoOperacao").Text = "1000";
        Campo<CheckEdit>(form, "checkSGC").Checked = true;
        tipo.EditValue = "Flamotubular";

        Assert.Equal("B", Campo<TextEdit>(form, "textCategoriaResultado").Text);
        Assert.Equal("30", Campo<TextEdit>(form, "textPrazoInspecao").Text);

        var calcular = Campo<SimpleButton>(form, "btn_calcular");
        calcular.PerformClick();
        var memo = Campo<MemoEdit>(form, "memoResultado");
        Assert.Contains("Enquadrada na NR-13: Sim", memo.Text);

        calcular.PerformClick();
        Assert.Contains("Teste Hidrostático", memo.Text);
        Assert.DoesNotContain("Caldeiras Elétricas", memo.Text);
    }

    [Fact]
    public void Caldeira_categoria_A_com_SPIE_tem_48_meses_so_com_o_SIS_marcado()
    {
        using var form = new FormApp_nr13_caldeiras();
        form.Show();
        var tipo = Campo<ComboBoxEdit>(form, "tipo_caldeira");
        tipo.EditValue = "Aquatubular";
        Campo<ComboBoxEdit>(form, "comboUnidadePressao").EditValue = "kPa";
        Campo<TextEdit>(form, "textPressaoOperacao").Text = "2000";
        Campo<CheckEdit>(form, "checkSPIE").Checked = true;
        Campo<CheckEdit>(form, "checksis").Checked = true;
        tipo.EditValue = "Flamotubular";

        Assert.Equal("A", Campo<TextEdit>(form, "textCategoriaResultado").Text);
        Assert.Equal("48", Campo<TextEdit>(form, "textPrazoInspecao").Text);

        Campo<CheckEdit>(form, "checksis").Checked = false;
        tipo.EditValue = "Aquatubular";
        Assert.Equal("30", Campo<TextEdit>(form, "textPrazoInspecao").Text);
    }

    [Fact]
    public void Caldeira_recuperadora_de_alcalis_sem_SPIE_tem_18_meses()
    {
        using var form = new FormApp_nr13_caldeiras();
        form.Show();
        Campo<ComboBoxEdit>(form, "comboUnidadePressao").EditValue = "kPa";
        Campo<TextEdit>(form, "textPressaoOperacao").Text = "1000";
        Campo<ComboBoxEdit>(form, "tipo_caldeira").EditValue = "Recuperadora de álcalis";

        Assert.Equal("18", Campo<TextEdit>(form, "textPrazoInspecao").Text);
    }

    private static FormApp_nr13_vasos_pressao Vaso(string tipo, string fluido, string pmo, string unidadePmo, string volume, string unidadeVolume)
    {
        var form = new FormApp_nr13_vasos_pressao();
        form.Show();
        Campo<ComboBoxEdit>(form, "comboBoxEdit1").EditValue = tipo;
        Campo<ComboBoxEdit>(form, "comboFluidoTrabalho").EditValue = fluido;
        Campo<ComboBoxEdit>(form, "comboUnidadePmo").EditValue = unidadePmo;
        Campo<TextEdit>(form, "textPmo").Text = pmo;
        Campo<ComboBoxEdit>(form, "comboUnidadeVolume").EditValue = unidadeVolume;
        Campo<TextEdit>(form, "textVolume").Text = volume;
        return form;
    }

    [Fact]
    public void Vaso_de_ar_a_5_bar_e_56_litros_e_categoria_V_com_seus_prazos()
    {
        using var form = Vaso("Fixo", "Ar comprimido", "5", "Bar", "56", "Litros");
        Campo<DateEdit>(form, "dateVisualExterno").EditValue = new DateTime(2024, 3, 15);
        Campo<SimpleButton>(form, "btnCalcular").PerformClick();

        Assert.Contains("**Categoria resultante: V**", Campo<MemoEdit>(form, "memoResultado").Text);
        Assert.Equal("5", Campo<TextEdit>(form, "textVisualExternoSemSpie").Text);
        Assert.Equal("10", Campo<TextEdit>(form, "textVisualInternoSemSpie").Text);
        Assert.Equal("7", Campo<TextEdit>(form, "textVisualExternoCOMSpie").Text);
        Assert.Equal("a critério", Campo<TextEdit>(form, "textVisualInternoComSpie").Text);
        Assert.Equal(new DateTime(2029, 3, 15), Campo<DateEdit>(form, "dateVisualExternoSemSpie").EditValue);
        Assert.Equal("28,00", Campo<TextEdit>(form, "textPvKpa").Text);
    }

    [Fact]
    public void Vaso_a_1000_kPa_com_0_01_m3_enquadra_na_NR13()
    {
        using var form = Vaso("Fixo", "Ar comprimido", "1000", "kPa", "0,01", "m³");
        Campo<SimpleButton>(form, "btnCalcular").PerformClick();

        Assert.Contains("Resultado de escopo: **Enquadra**", Campo<MemoEdit>(form, "memoResultado").Text);
    }

    [Fact]
    public void Vaso_portatil_nao_enquadra_na_NR13()
    {
        using var form = Vaso("Portátil", "Ar comprimido", "5", "Bar", "56", "Litros");
        Campo<SimpleButton>(form, "btnCalcular").PerformClick();

        var memo = Campo<MemoEdit>(form, "memoResultado").Text;
        Assert.Contains("Recipiente portátil", memo);
        Assert.DoesNotContain("Categoria resultante", memo);
    }

    [Fact]
    public void Vaso_apenas_de_vacuo_com_ar_fica_fora_mas_com_hidrogenio_tem_categoria()
    {
        using var ar = Vaso("Fixo", "Ar comprimido", "3", "kPa", "2", "m³");
        Campo<CheckEdit>(ar, "checkApenasVacuo").Checked = true;
        Campo<SimpleButton>(ar, "btnCalcular").PerformClick();
        Assert.Contains(Nr13NaoAplica.Justificativa["checkApenasVacuo"], Campo<MemoEdit>(ar, "memoResultado").Text);

        using var hidrogenio = Vaso("Fixo", "Hidrogênio", "3", "kPa", "2", "m³");
        Campo<CheckEdit>(hidrogenio, "checkApenasVacuo").Checked = true;
        Campo<SimpleButton>(hidrogenio, "btnCalcular").PerformClick();
        Assert.Contains("Categoria resultante", Campo<MemoEdit>(hidrogenio, "memoResultado").Text);
    }
}
