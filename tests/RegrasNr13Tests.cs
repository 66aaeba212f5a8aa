/*
 * Checks the classification helpers: a vessel's risk group, category and its two PV products, the
 * rejection of zero pressure by both overloads, boiler category by operating pressure, and the
 * bar-and-litre PV conversion.
 */
using Gestao.Utils;

namespace Gestao.Tests;

public class RegrasNr13Tests
{
    [Fact]
    public void Vaso_de_ar_comprimido_a_5_bar_e_56_litros_e_categoria_V()
    {
        var r = ClassificacaoNR13.DeterminarCategoria("Ar comprimido", 5, "bar", 56, "litros");

        Assert.Equal("G5", r.GrupoDeRisco);
        Assert.Equal("V", r.Categoria);
        // 5 bar is 0.5 MPa and 56 litres is 0.056 m³, so PV is 0.5 × 0.056 = 0.028, compared to
        // six decimal places.
        Assert.Equal(0.028, r.pv_MPa_m3, 6);
        // The same product in kPa and litres: 500 × 56 = 28000.
        Assert.Equal(28000, r.pv_kPa_L, 6);
    }

    [Fact]
    public void Vaso_sem_pressao_positiva_e_recusado()
    {
        // The overload taking units throws on zero pressure, while the three-argument overload
        // reports the same case as three empty strings.
        Assert.Throws<ArgumentException>(() => ClassificacaoNR13.DeterminarCategoria("Ar comprimido", 0, "bar", 56, "litros"));
        Assert.Equal(("", "", ""), ClassificacaoNR13.DeterminarCategoria("Ar comprimido", 0, 0.056));
    }

    [Theory]
    [InlineData(1960, CategoriaCaldeira.A)]
    [InlineData(1000, CategoriaCaldeira.B)]
    [InlineData(60, CategoriaCaldeira.C)]
    public void Categoria_da_caldeira_segue_a_pressao_de_operacao(double kPa, CategoriaCaldeira esperada)
    {
        Assert.Equal(esperada, ClassificacaoCaldeirasNR13.DeterminarCategoria(kPa, 100));
    }

    [Fact]
    public void PV_converte_bar_e_litros_para_MPa_m3()
    {
        // 10 bar is 1 MPa and 500 litres is 0.5 m³, giving 1 × 0.5 = 0.5.
        double pv = ConversaoUnidades.CalcularPV_MPa_m3(10, ConversaoUnidades.UnidadePressao.Bar, 500, ConversaoUnidades.UnidadeVolume.Litros);

        Assert.Equal(0.5, pv, 9);
    }
}
