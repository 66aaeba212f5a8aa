/*
 * Drives the NR-12 calculator screens through their private controls and handlers, checking that
 * what they show and pass to reports matches the service results. Campo and Chamar wrap Tela's
 * reflection helpers, and CortinaVerticalMaoBraco builds the shared light-curtain setup. Handlers
 * that open modal windows are answered either by a timer or by Dialogos.Responder. Decimal text
 * depends on the current culture, so the tests that check formatted numbers set pt-BR and restore
 * the old culture in finally.
 */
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

    /// <summary>
    /// Sets vertical mounting, hand/arm approach and no reach-over, and fills T from the ESPE and
    /// mechanical times with the other two at 0. The caller disposes the returned form.
    /// </summary>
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
        // The recalculation is called explicitly so that the result is in place before the form is
        // returned.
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
        // (Hh 2000, Hps 1100) C é o CRO de 150 e S = 448 + 150 = 598
        using var form = CortinaVerticalMaoBraco(30, 250);
        // Hh 2000 and Hps 1100 are the heights the reach-over lookup uses once the box below is
        // ticked.
        Campo<NumericUpDown>(form, "numAlturaZonaPerigo_mm").Value = 2000;
        Campo<NumericUpDown>(form, "numAlturaBordaSuperior_mm").Value = 1100;
        Campo<CheckBox>(form, "chkAlcancePorCima").Checked = true;
        string[] textos = null;
        string memorial = null;
        // BtnExportar_Click blocks in the report preview's modal loop. This timer ticks inside
        // that loop, reads the rendered texts and the report's private data, then closes the
        // preview so the click can return.
        using var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var preview = System.Windows.Forms.Application.OpenForms.OfType<ReportPreviewForm>().FirstOrDefault();
            if (preview == null) return;
            timer.Stop();
            // Texts are gathered from every page, since the values need not all be on the first.
            textos = Campo<XtraReport>(preview, "report").Pages.SelectMany(p => p.Texts).ToArray();
            memorial = Campo<DadosCalculoCortinaLuz>(Campo<XtraReport>(preview, "report"), "_dados").MemorialCalculo;
            preview.Close();
        };
        timer.Start();

        Chamar(form, "BtnExportar_Click", null, EventArgs.Empty);

        // The memorial is matched only in parts; "= (1600 × 0" matches the start of the K × T term
        // whatever digits follow the zero.
        var resumo = string.Join("\n", textos);
        Assert.Contains("K (velocidade): 1600 mm/s", resumo);
        Assert.Contains("C: 150 mm", resumo);
        Assert.Contains("S: 598 mm", resumo);
        Assert.Contains("CONSIDERAÇÃO ESPECÍFICA PARA MÃO/BRAÇO", memorial);
        Assert.Contains("CRO consultado na Tabela 1 = 150mm", memorial);
        Assert.Contains("= (1600 × 0", memorial);
        Assert.Contains("requerida é S = 598mm", memorial);
    }

    [Fact]
    public void Alcance_por_cima_sem_alturas_da_tabela_nao_da_S_e_Hh_800_com_Hps_1400_tem_CRO_0()
    {
        using var form = CortinaVerticalMaoBraco(30, 250);
        Campo<CheckBox>(form, "chkAlcancePorCima").Checked = true;

        // Hh and Hps left at 0: Hps is below the table's 900 mm, so no CRO and no S
        Assert.Equal("", Campo<TextBox>(form, "txtS_mm").Text);
        // The missing S is explained by an error on the upper-edge field that names Tabela A.1.
        Assert.Contains("Tabela A.1", Campo<ErrorProvider>(form, "errorProvider").GetError(Campo<NumericUpDown>(form, "numAlturaBordaSuperior_mm")));

        // With Hh 800 and Hps 1400 the CRO is 0: 2000 × 0.28 = 560 passes 500, so K is 1600 and S
        // = 1600 × 0.28 + 0 = 448.
        Campo<NumericUpDown>(form, "numAlturaZonaPerigo_mm").Value = 800;
        Campo<NumericUpDown>(form, "numAlturaBordaSuperior_mm").Value = 1400;
        Assert.Equal("448", Campo<TextBox>(form, "txtS_mm").Text);
        Assert.Equal(0, Gestao.Utils.TabelaA1.ConsultarCRO(800, 1400));
    }

    [Fact]
    public void Cortina_horizontal_sincroniza_H_e_d_sem_acumular_tratadores()
    {
        using var form = new FormApp_nr12_cortina_luz();
        Campo<ComboBox>(form, "comboxPosicionamento").SelectedItem = "Horizontal";
        var h = Campo<NumericUpDown>(form, "numH_mm");
        var d = Campo<NumericUpDown>(form, "numResolucao_d_mm");
        // Counts the delegates stored under NumericUpDown's private ValueChanged key in the
        // control's Events list, found by reflection; equal counts before and after show the sync
        // adds no handlers.
        int Tratadores(Control c) =>
            ((System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(c))
            [typeof(NumericUpDown).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Single(f => f.Name.IndexOf("ValueChanged", StringComparison.OrdinalIgnoreCase) >= 0).GetValue(null)]
            .GetInvocationList().Length;
        int antesH = Tratadores(h), antesD = Tratadores(d);

        // Several changes to d and one to H exercise the two-way sync; after H is set to 450, d
        // still holds its last value, 80.
        foreach (var valor in new[] { 60m, 70m, 80m }) d.Value = valor;
        h.Value = 450;

        Assert.Equal(80m, d.Value);
        Assert.Equal(antesH, Tratadores(h));
        Assert.Equal(antesD, Tratadores(d));
    }

    [Fact]
    public void Grafico_vertical_desenha_os_dois_feixes_dentro_da_cortina()
    {
        // The control is drawn offscreen into a bitmap of its own size, so no window has to be
        // shown.
        using var grafico = new Gestao.Controls.PlotCortinaLuz();
        grafico.AtualizarParametros(Gestao.Controls.PlotCortinaLuz.TipoMontagem.Vertical, 200, 0.1, 2000, 0);
        using var imagem = new System.Drawing.Bitmap(grafico.Width, grafico.Height);
        grafico.DrawToBitmap(imagem, new System.Drawing.Rectangle(0, 0, imagem.Width, imagem.Height));

        // 500 × 400: the curtain runs from y = 100 to 300, so beams at 300 and 900 mm lie at y = 240
        // and y = 120; the beam colour is yellow, with little blue
        Assert.True(imagem.GetPixel(290, 240).B < 180);
        Assert.True(imagem.GetPixel(290, 120).B < 180);
    }

    [Fact]
    public void Resultados_do_bimanual_mostram_S_de_300_mm()
    {
        var entrada = new EntradaCalculoModel { FatorK_mm_s = 2000, TempoTotal_ms = 150, AlturaBotoes_mm = 1000, DistanciaEntreBotoes_mm = 300 };
        var resultado = new CalculoService().CalcularDistanciaMinima(entrada);
        // The label is formatted with the current culture; pt-BR gives the comma in 300,00.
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
        // The constructor raises a dialog, which is answered here so that construction does not
        // block.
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
            // An empty Z list keeps S at K × T = 2000 × 0.15 = 300.
            Campo<DevExpress.XtraGrid.GridControl>(form, "gridFatoresZ").DataSource = new List<FatorZModel>();
            Campo<ComboBoxEdit>(form, "cboPerformanceLevel").EditValue = "PLc - Categoria 2";
            // BtnCalcular_Click leaves a results form open; Single below finds it, and its using
            // disposes it.
            using (Dialogos.Responder(DialogResult.OK, out _))
                Chamar(form, "BtnCalcular_Click", null, EventArgs.Empty);

            using var resultados = Application.OpenForms.OfType<FormResultadosBimanual>().Single();
            Assert.Equal("S = 300,00 mm", Campo<LabelControl>(resultados, "lblDistanciaMinima").Text);
            var itens = (List<ItemChecklistModel>)Campo<DevExpress.XtraGrid.GridControl>(resultados, "gridChecklist").DataSource;
            // PLc does not meet the checklist's Performance Level item, so that item stays
            // unverified.
            Assert.False(itens.Single(i => i.Descricao.StartsWith("Performance Level")).Verificado);
        }
        finally { form.Dispose(); CultureInfo.CurrentCulture = cultura; }
    }

    [Fact]
    public void Fenda_menor_que_65_mm_so_reduz_a_faixa_de_20_a_30_mm()
    {
        // Com Sr 300 a nota "fenda < 65 mm" leva 20 < e ≤ 30 de 850 a 200; o braço (30 < e ≤ 120) segue pedindo 850
        FormApp_nr12_dist_seg form;
        // The constructor raises a dialog, which is answered here; the form is then disposed by
        // the using below.
        using (Dialogos.Responder(DialogResult.OK, out var textos))
            form = new FormApp_nr12_dist_seg();
        using (form)
        using (Dialogos.Responder(DialogResult.OK, out var mensagens))
        {
            Campo<ComboBoxEdit>(form, "cmbAberturaTipo").SelectedItem = "fenda";
            Campo<CheckEdit>(form, "chkNotaAFenda").Checked = true;
            Campo<SpinEdit>(form, "nudDistanciaD").Value = 300;

            // With the slot note ticked and distance 300, label3 shows a maximum opening of 30 mm.
            Assert.Equal("30 mm", Campo<Label>(form, "label3").Text);

            // Unticked, the slot length is not known, so 20 < e ≤ 30 keeps its 850
            Campo<CheckEdit>(form, "chkNotaAFenda").Checked = false;
            Chamar(form, "CalcularProtecao");
            Assert.NotEqual("30 mm", Campo<Label>(form, "label3").Text);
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
            // Selecting the Sh solve mode comes first, then the two heights are set.
            Campo<RadioButton>(form, "rbSolveSh").Checked = true;
            Campo<SpinEdit>(form, "nudHh").Value = 2000;
            Campo<SpinEdit>(form, "nudHps").Value = 1400;

            // The automatic calculation may show messages, so they are answered with OK.
            using (Dialogos.Responder(DialogResult.OK, out var mensagens))
                Chamar(form, "TentarCalculoAutomaticoCompleto");

            // 1100 matches the table solver's result for Hh 2000 and Hps 1400.
            Assert.Equal(1100m, Campo<SpinEdit>(form, "nudSh").Value);
        }
    }
}
