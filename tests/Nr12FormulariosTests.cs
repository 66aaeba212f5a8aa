using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Gestao.Models;
using Gestao.Relatorios;
using Gestao.Services;
using Gestao.View.apps_nr12;

namespace Gestao.Tests;

public class Nr12FormulariosTests
{
    private static T Campo<T>(object obj, string nome) => Tela.Campo<T>(obj, nome);

    private static void Chamar(object obj, string metodo, params object[] args) => Tela.Chamar(obj, metodo, args);

    private static FormApp_nr12_cortina_luz CortinaVerticalMaoBraco(int tEspe, int tMecanico)
    {
        var form = new FormApp_nr12_cortina_luz();
        Campo<ComboBox>(form, "comboxPosicionamento").SelectedItem = "Vertical";
        Campo<ComboBox>(form, "cmbAproximacao").SelectedItem = "Mão/Braço";
        Campo<CheckBox>(form, "chkAlcancePorCima").Checked = false;
        Campo<NumericUpDown>(form, "numT_ESPE_ms").Value = tEspe;
        Campo<NumericUpDown>(form, "numT_Controle_ms").Value = 0;
        Campo<NumericUpDown>(form, "numT_Mecanico_ms").Value = tMecanico;
        Campo<NumericUpDown>(form, "numT_Outros_ms").Value = 0;
        Chamar(form, "CalcularAutomaticamente");
        return form;
    }

    [Fact]
    public void Cortina_vertical_mao_braco_com_T_100_ms_da_S_408_mm()
    {
        // Mão/Braço fixa d = 40: S = 2000 × 0,1 + 8 × (40 − 14) = 200 + 208
        using var form = CortinaVerticalMaoBraco(30, 70);

        Assert.Equal("408", Campo<TextBox>(form, "txtS_mm").Text);
    }

    [Fact]
    public void Relatorio_da_cortina_recebe_K_C_S_e_memorial_calculados()
    {
        // T = 0,28 s: com K = 2000 S passaria de 500, então K = 1600; com alcance por cima
        // (Hh 800, Hps 1400) C é o CRO de 450 e S = 448 + 450 = 898
        using var form = CortinaVerticalMaoBraco(30, 250);
        Campo<NumericUpDown>(form, "numAlturaZonaPerigo_mm").Value = 800;
        Campo<NumericUpDown>(form, "numAlturaBordaSuperior_mm").Value = 1400;
        Campo<CheckBox>(form, "chkAlcancePorCima").Checked = true;
        string[] textos = null;
        string memorial = null;
        using var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var preview = System.Windows.Forms.Application.OpenForms.OfType<ReportPreviewForm>().FirstOrDefault();
            if (preview == null) return;
            timer.Stop();
            textos = Campo<XtraReport>(preview, "report").Pages.SelectMany(p => p.Texts).ToArray();
            memorial = Campo<DadosCalculoCortinaLuz>(Campo<XtraReport>(preview, "report"), "_dados").MemorialCalculo;
            preview.Close();
        };
        timer.Start();

        Chamar(form, "BtnExportar_Click", null, EventArgs.Empty);

        var resumo = string.Join("\n", textos);
        Assert.Contains("K (velocidade): 1600 mm/s", resumo);
        Assert.Contains("C: 450 mm", resumo);
        Assert.Contains("S: 898 mm", resumo);
        Assert.Contains("CONSIDERAÇÃO ESPECÍFICA PARA MÃO/BRAÇO", memorial);
        Assert.Contains("CRO consultado na Tabela 1 = 450mm", memorial);
        Assert.Contains("= (1600 × 0", memorial);
        Assert.Contains("requerida é S = 898mm", memorial);
    }

    [Fact]
    public void Resultados_do_bimanual_mostram_S_de_300_mm()
    {
        var entrada = new EntradaCalculoModel { FatorK_mm_s = 2000, TempoTotal_ms = 150, AlturaBotoes_mm = 1000, DistanciaEntreBotoes_mm = 300 };
        var resultado = new CalculoService().CalcularDistanciaMinima(entrada);
        var cultura = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        try
        {
            using var form = new FormResultadosBimanual(entrada, resultado);

            Assert.Equal("S = 300,00 mm", Campo<LabelControl>(form, "lblDistanciaMinima").Text);
        }
        finally { CultureInfo.CurrentCulture = cultura; }
    }

    [Fact]
    public void Bimanual_com_K_digitado_usa_2000_mm_s_e_PLc_nao_cumpre_o_checklist()
    {
        var cultura = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        FormEntradasBimanual form;
        using (Dialogos.Responder(DialogResult.OK, out _))
            form = new FormEntradasBimanual();
        try
        {
            Campo<ComboBoxEdit>(form, "cboCliente").Text = "Cliente Teste";
            Campo<TextEdit>(form, "txtMaquina").Text = "Prensa 1";
            // Typed, not picked from the list: no item is selected.
            Campo<ComboBoxEdit>(form, "cboK").Text = "2000";
            Campo<SpinEdit>(form, "numT").EditValue = 150m;
            Campo<SpinEdit>(form, "numTolerancia").EditValue = 0m;
            Campo<DevExpress.XtraGrid.GridControl>(form, "gridFatoresZ").DataSource = new List<FatorZModel>();
            Campo<ComboBoxEdit>(form, "cboPerformanceLevel").EditValue = "PLc - Categoria 2";
            using (Dialogos.Responder(DialogResult.OK, out _))
                Chamar(form, "BtnCalcular_Click", null, EventArgs.Empty);

            using var resultados = Application.OpenForms.OfType<FormResultadosBimanual>().Single();
            Assert.Equal("S = 300,00 mm", Campo<LabelControl>(resultados, "lblDistanciaMinima").Text);
            var itens = (List<ItemChecklistModel>)Campo<DevExpress.XtraGrid.GridControl>(resultados, "gridChecklist").DataSource;
            Assert.False(itens.Single(i => i.Descricao.StartsWith("Performance Level")).Verificado);
        }
        finally { form.Dispose(); CultureInfo.CurrentCulture = cultura; }
    }

    [Fact]
    public void Fenda_menor_que_65_mm_so_reduz_a_faixa_de_20_a_30_mm()
    {
        // Com Sr 300 a nota "fenda < 65 mm" leva 20 < e ≤ 30 de 850 a 200; o braço (30 < e ≤ 120) segue pedindo 850
        FormApp_nr12_dist_seg form;
        using (Dialogos.Responder(DialogResult.OK, out var textos))
            form = new FormApp_nr12_dist_seg();
        using (form)
        using (Dialogos.Responder(DialogResult.OK, out var mensagens))
        {
            Campo<ComboBoxEdit>(form, "cmbAberturaTipo").SelectedItem = "fenda";
            Campo<CheckEdit>(form, "chkNotaAFenda").Checked = true;
            Campo<SpinEdit>(form, "nudDistanciaD").Value = 300;

            Assert.Equal("30 mm", Campo<Label>(form, "label3").Text);
        }
    }

    [Fact]
    public void Distancia_de_seguranca_com_HH_2000_e_HPS_1400_da_SH_1100()
    {
        FormApp_nr12_dist_seg form;
        using (Dialogos.Responder(DialogResult.OK, out var textos))
            form = new FormApp_nr12_dist_seg();
        using (form)
        {
            Campo<RadioButton>(form, "rbSolveSh").Checked = true;
            Campo<SpinEdit>(form, "nudHh").Value = 2000;
            Campo<SpinEdit>(form, "nudHps").Value = 1400;

            using (Dialogos.Responder(DialogResult.OK, out var mensagens))
                Chamar(form, "TentarCalculoAutomaticoCompleto");

            Assert.Equal(1100m, Campo<SpinEdit>(form, "nudSh").Value);
        }
    }
}
