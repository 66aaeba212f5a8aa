/*
 * Unit tests for the NR-13 scope rules of ClassificacaoNR13 and the exclusion texts of
 * Nr13NaoAplica. They cover the P×V limit at exactly 8 kPa·m³, the 150 mm diameter cut, the
 * installation types and the vacuum-only and fibreglass exclusions.
 */
using Gestao.Utils;

namespace Gestao.Tests;

public class Nr13Tests
{
    [Fact]
    public void Vaso_a_1000_kPa_com_10_litros_esta_no_escopo()
    {
        // 1000 kPa × 0.01 m³ = 10 kPa·m³, above 8.
        Assert.True(ClassificacaoNR13.IsEnquadradoNR13(1000, 0.01, FluidClass.C));
    }

    [Fact]
    public void Vaso_com_PV_de_exatamente_8_kPa_m3_fica_fora_do_escopo()
    {
        // 1000 × 0.008 = 8 exactly, which is not above the limit, so the vessel is out of scope.
        Assert.False(ClassificacaoNR13.IsEnquadradoNR13(1000, 0.008, FluidClass.C));
    }

    [Fact]
    public void Vaso_de_diametro_menor_que_150_mm_fica_fora_mesmo_com_classe_A()
    {
        // A 149 mm diameter excludes the vessel even at 1e6 kPa with a class A fluid.
        Assert.False(ClassificacaoNR13.IsEnquadradoNR13(1e6, 1, FluidClass.A, 149));
    }

    [Theory]
    [InlineData("portátil")]
    [InlineData("Transportáveis")]
    public void Vaso_portatil_ou_transportavel_nao_se_aplica(string tipo)
    {
        Assert.NotNull(Nr13NaoAplica.JustificativaTipoInstalacao(tipo));
    }

    [Fact]
    public void Vaso_fixo_nao_tem_justificativa_de_exclusao()
    {
        Assert.Null(Nr13NaoAplica.JustificativaTipoInstalacao("Fixo"));
    }

    [Fact]
    public void Vaso_apenas_de_vacuo_e_excluido_salvo_com_fluido_classe_A()
    {
        // At 5 kPa vacuum, class B is excluded and class A is not; at 6 kPa even class B is not
        // excluded.
        Assert.True(ClassificacaoNR13.IsExcluidoEscopoNR13(isApenasVacuo: true, vacuoKPa: 5, fluidClass: FluidClass.B));
        Assert.False(ClassificacaoNR13.IsExcluidoEscopoNR13(isApenasVacuo: true, vacuoKPa: 5, fluidClass: FluidClass.A));
        Assert.False(ClassificacaoNR13.IsExcluidoEscopoNR13(isApenasVacuo: true, vacuoKPa: 6, fluidClass: FluidClass.B));
    }

    [Fact]
    public void Vaso_apenas_de_vacuo_sem_classe_de_fluido_nao_e_excluido()
    {
        // With no fluid class given, vacuum only is not enough to exclude the vessel.
        Assert.False(ClassificacaoNR13.IsExcluidoEscopoNR13(isApenasVacuo: true));
    }

    [Fact]
    public void Vaso_de_fibra_de_vidro_e_excluido()
    {
        Assert.True(ClassificacaoNR13.IsExcluidoEscopoNR13(isFibraVidro: true));
    }
}
