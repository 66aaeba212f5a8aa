/*
 * Exercises the NR-13 boiler, pressure-vessel and fluid-register forms through their named
 * controls under the pt-BR culture, which gives the decimal commas in inputs like "0,01" and
 * outputs like "28,00". Boiler tests check category, inspection deadline, future date and
 * warnings. Vessel tests use Vaso and Preencher to fill type, fluid, PMO and volume, then read the
 * memo, deadlines, status bar or report text. The fluid-register test replaces the program's "bd"
 * folder with a symbolic link to a temp folder, so it needs the "ln" and "rm" commands. It deletes
 * any existing "bd" folder first.
 */
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.Models;
using Gestao.Utils;
using Gestao.View.apps_nr13;

// The form tests share one UI and the "bd" folder beside the program, so test classes run one at a time.

namespace Gestao.Tests;

// The NR-13 tools opened directly (in the program they sit behind the licence check), driven
// through their controls as a user would.
public class Nr13FormTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts on pt-BR; the culture is not
    /// restored afterwards.
    /// </summary>
    public Nr13FormTests()
    {
        Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
    }

    /// <summary>
    /// Single throws when the name matches zero controls or more than one, which is stricter than
    /// the First used in the NR-12 tests.
    /// </summary>
    private static T Campo<T>(Control form, string nome) where T : Control => (T)form.Controls.Find(nome, true).Single();

    [Fact]
    public void Caldeira_a_1000_kPa_e_categoria_B_com_prazo_de_30_meses_pelo_SGC()
    {
        using var form = new FormApp_nr13_caldeiras();
        form.Show();
        // The type is set once here and changed again at the end, after pressure and SGC are
        // entered; category and deadline are read only after that last change.
        var tipo = Campo<ComboBoxEdit>(form, "tipo_caldeira");
        tipo.EditValue = "Aquatubular";
        Campo<ComboBoxEdit>(form, "comboUnidadePressao").EditValue = "kPa";
        Campo<TextEdit>(form, "textPressaoOperacao").Text = "1000";
        Campo<CheckEdit>(form, "checkSGC").Checked = true;
        tipo.EditValue = "Flamotubular";

        // 1000 kPa gives category B, and with SGC the deadline is 30 months.
        Assert.Equal("B", Campo<TextEdit>(form, "textCategoriaResultado").Text);
        Assert.Equal("30", Campo<TextEdit>(form, "textPrazoInspecao").Text);

        var calcular = Campo<SimpleButton>(form, "btn_calcular");
        calcular.PerformClick();
        var memo = Campo<MemoEdit>(form, "memoResultado");
        Assert.Contains("Enquadrada na NR-13: Sim", memo.Text);

        // After a second Calcular the memo must still have the hydrostatic-test section and no
        // electric-boiler section.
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
        // 2000 kPa gives category A; SPIE together with SIS gives 48 months.
        Campo<CheckEdit>(form, "checkSPIE").Checked = true;
        Campo<CheckEdit>(form, "checksis").Checked = true;
        tipo.EditValue = "Flamotubular";

        Assert.Equal("A", Campo<TextEdit>(form, "textCategoriaResultado").Text);
        Assert.Equal("48", Campo<TextEdit>(form, "textPrazoInspecao").Text);

        // With SIS unchecked, a type change drops the deadline back to 30 months.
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
        // The type is chosen last, after pressure, so the deadline is computed for this boiler
        // type with SPIE unchecked: 18 months.
        Campo<ComboBoxEdit>(form, "tipo_caldeira").EditValue = "Recuperadora de álcalis";

        Assert.Equal("18", Campo<TextEdit>(form, "textPrazoInspecao").Text);
    }

    [Fact]
    public void Caldeira_a_10_bar_com_SGC_fica_em_30_meses_apos_Calcular_e_projeta_a_data_em_meses()
    {
        using var form = new FormApp_nr13_caldeiras();
        form.Show();
        Campo<ComboBoxEdit>(form, "comboUnidadePressao").EditValue = "bar";
        Campo<TextEdit>(form, "textPressaoOperacao").Text = "10";
        Campo<CheckEdit>(form, "checkSGC").Checked = true;
        Campo<ComboBoxEdit>(form, "tipo_caldeira").EditValue = "Flamotubular";
        Campo<SimpleButton>(form, "btn_calcular").PerformClick();
        // The date is entered after Calcular: 15 Mar 2024 plus 30 months is 15 Sep 2026.
        Campo<DateEdit>(form, "dateUltimaInspecao").EditValue = new DateTime(2024, 3, 15);

        Assert.Equal("30", Campo<TextEdit>(form, "textPrazoInspecao").Text);
        Assert.Equal(new DateTime(2026, 9, 15), Campo<DateEdit>(form, "dateInspecaoFutura").EditValue);
    }

    [Fact]
    public void Caldeira_com_PMO_acima_da_PMTA_avisa_uma_vez_por_mudanca()
    {
        using var form = new FormApp_nr13_caldeiras();
        form.Show();
        Campo<ComboBoxEdit>(form, "comboUnidadePressao").EditValue = "kPa";
        Campo<ComboBoxEdit>(form, "comboUnidadePressaoPMTA").EditValue = "kPa";
        Campo<TextEdit>(form, "textpmta").Text = "500";
        // While the responder is active, boxes are answered OK and recorded in avisos; disposing
        // it ends that.
        using (Dialogos.Responder(DialogResult.OK, out var avisos))
        {
            // A PMO of 1000 kPa above a PMTA of 500 kPa raises exactly one safety warning.
            Campo<TextEdit>(form, "textPressaoOperacao").Text = "1000";
            Assert.Single(avisos, t => t == "Aviso de Segurança");
            Campo<ComboBoxEdit>(form, "tipo_caldeira").EditValue = "Aquatubular";
            Campo<ComboBoxEdit>(form, "comboUnidadePressao").EditValue = "bar";
            // Each of the two later changes, type and then unit, raises one more warning: 1 + 2 =
            // 3.
            Assert.Equal(3, avisos.Count(t => t == "Aviso de Segurança"));
        }
    }

    /// <summary>
    /// The type combo is set before the remaining fields; the caller owns and disposes the shown
    /// form.
    /// </summary>
    private static FormApp_nr13_vasos_pressao Vaso(string tipo, string fluido, string pmo, string unidadePmo, string volume, string unidadeVolume)
    {
        var form = new FormApp_nr13_vasos_pressao();
        form.Show();
        Campo<ComboBoxEdit>(form, "comboBoxEdit1").EditValue = tipo;
        Preencher(form, fluido, pmo, unidadePmo, volume, unidadeVolume);
        return form;
    }

    /// <summary>
    /// Each unit combo is set before its value field (PMO unit before PMO, volume unit before
    /// volume).
    /// </summary>
    private static void Preencher(Form form, string fluido, string pmo, string unidadePmo, string volume, string unidadeVolume)
    {
        Campo<ComboBoxEdit>(form, "comboFluidoTrabalho").EditValue = fluido;
        Campo<ComboBoxEdit>(form, "comboUnidadePmo").EditValue = unidadePmo;
        Campo<TextEdit>(form, "textPmo").Text = pmo;
        Campo<ComboBoxEdit>(form, "comboUnidadeVolume").EditValue = unidadeVolume;
        Campo<TextEdit>(form, "textVolume").Text = volume;
    }

    [Fact]
    public void Vaso_de_ar_a_5_bar_e_56_litros_e_categoria_V_com_seus_prazos()
    {
        // 5 bar is 500 kPa and 56 litres is 0,056 m³, so P×V = 28 kPa·m³, shown as "28,00"; this
        // lands in category V.
        using var form = Vaso("Fixo", "Ar comprimido", "5", "Bar", "56", "Litros");
        Campo<DateEdit>(form, "dateVisualExterno").EditValue = new DateTime(2024, 3, 15);
        Campo<SimpleButton>(form, "btnCalcular").PerformClick();

        Assert.Contains("**Categoria resultante: V**", Campo<MemoEdit>(form, "memoResultado").Text);
        Assert.Equal("5", Campo<TextEdit>(form, "textVisualExternoSemSpie").Text);
        Assert.Equal("10", Campo<TextEdit>(form, "textVisualInternoSemSpie").Text);
        Assert.Equal("7", Campo<TextEdit>(form, "textVisualExternoCOMSpie").Text);
        Assert.Equal("a critério", Campo<TextEdit>(form, "textVisualInternoComSpie").Text);
        // Five years for the external visual inspection without SPIE, counted from 15 Mar 2024,
        // gives 15 Mar 2029.
        Assert.Equal(new DateTime(2029, 3, 15), Campo<DateEdit>(form, "dateVisualExternoSemSpie").EditValue);
        Assert.Equal("28,00", Campo<TextEdit>(form, "textPvKpa").Text);
    }

    [Fact]
    public void Relatorio_do_vaso_de_ar_a_5_bar_e_56_litros_conclui_por_PV_maior_que_8()
    {
        using var form = Vaso("Fixo", "Ar comprimido", "5", "Bar", "56", "Litros");
        string textos = null;
        // The timer polls every 200 ms for a report preview. It stops at the first one found,
        // reads its texts and closes it; textos stays null if no preview appears.
        using var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var preview = Application.OpenForms.OfType<DevExpress.XtraReports.UI.ReportPreviewForm>().FirstOrDefault();
            if (preview == null) return;
            timer.Stop();
            textos = string.Join(" ", Tela.Campo<DevExpress.XtraReports.UI.XtraReport>(preview, "report").Pages.SelectMany(p => p.Texts)).Replace("\n", " ");
            preview.Close();
        };
        timer.Start();

        Campo<SimpleButton>(form, "simpleButton1").PerformClick();

        // P×V = 28 kPa·m³ here, above the 8 kPa·m³ limit, so the report gives that as the scope
        // reason.
        Assert.Contains("enquadrado no escopo da NR-13 por P×V > 8 kPa·m³.", textos);
    }

    [Fact]
    public void Vaso_a_1000_kPa_com_0_01_m3_enquadra_na_NR13()
    {
        // 1000 kPa × 0,01 m³ = 10 kPa·m³, which is above 8, so the vessel is in scope.
        using var form = Vaso("Fixo", "Ar comprimido", "1000", "kPa", "0,01", "m³");
        Campo<SimpleButton>(form, "btnCalcular").PerformClick();

        Assert.Contains("Resultado de escopo: **Enquadra**", Campo<MemoEdit>(form, "memoResultado").Text);
    }

    [Fact]
    public void Vaso_de_PV_acima_de_8_com_diametro_menor_que_150_mm_fica_sem_prazos_na_tela_larga()
    {
        using var form = Vaso("Fixo", "Ar comprimido", "5", "Bar", "56", "Litros");
        Campo<SimpleButton>(form, "btnCalcular").PerformClick();
        // Widened by the user, the window rebuilds the detailed memo on each change
        form.Width = 1100;
        Campo<CheckEdit>(form, "checkDiametroInterno").Checked = true; // empties the data fields
        // The same data is refilled because checking the diameter box emptied it.
        Preencher(form, "Ar comprimido", "5", "Bar", "56", "Litros");
        Campo<CheckEdit>(form, "checkSemCodigos").Checked = true;

        var memo = Campo<MemoEdit>(form, "memoResultado").Text;
        Assert.Contains("**Não enquadra** pelas exclusões do campo de aplicação", memo);
        Assert.DoesNotContain("Categoria resultante", memo);
        // Out of scope, the deadline fields are left empty.
        Assert.Equal("", Campo<TextEdit>(form, "textVisualExternoSemSpie").Text);
    }

    [Fact]
    public void Vaso_portatil_nao_enquadra_na_NR13()
    {
        using var form = Vaso("Portátil", "Ar comprimido", "5", "Bar", "56", "Litros");
        Campo<SimpleButton>(form, "btnCalcular").PerformClick();

        var memo = Campo<MemoEdit>(form, "memoResultado").Text;
        Assert.Contains("Recipiente portátil", memo);
        Assert.DoesNotContain("Categoria resultante", memo);
        // The status bar shows the portable exclusion with dashes for category, GPR and class.
        Assert.Equal("NR13 : Recipiente portátil | Categoria: -- | GPR: -- | Classe: --", Tela.Campo<ToolStripStatusLabel>(form, "statusLabelNr13").Text);
    }

    [Fact]
    public void Vaso_panela_de_coccao_fica_fora_do_escopo()
    {
        using var form = Vaso("Fixo", "Ar comprimido", "5", "Bar", "56", "Litros");
        Campo<CheckEdit>(form, "checkPanelasCoccao").Checked = true;
        Campo<SimpleButton>(form, "btnCalcular").PerformClick();

        Assert.Contains("Não enquadra no escopo da NR-13", Campo<MemoEdit>(form, "memoResultado").Text);
    }

    [Fact]
    public void Vaso_apenas_de_vacuo_com_ar_fica_fora_mas_com_hidrogenio_tem_categoria()
    {
        // 3 kPa with 2 m³ marked as vacuum only: with compressed air the exclusion text is
        // expected, with hydrogen a category.
        using var ar = Vaso("Fixo", "Ar comprimido", "3", "kPa", "2", "m³");
        Campo<CheckEdit>(ar, "checkApenasVacuo").Checked = true;
        Campo<SimpleButton>(ar, "btnCalcular").PerformClick();
        // The expected text is the justification that Nr13NaoAplica keeps under the checkbox's
        // name.
        Assert.Contains(Nr13NaoAplica.Justificativa["checkApenasVacuo"], Campo<MemoEdit>(ar, "memoResultado").Text);

        using var hidrogenio = Vaso("Fixo", "Hidrogênio", "3", "kPa", "2", "m³");
        Campo<CheckEdit>(hidrogenio, "checkApenasVacuo").Checked = true;
        Campo<SimpleButton>(hidrogenio, "btnCalcular").PerformClick();
        Assert.Contains("Categoria resultante", Campo<MemoEdit>(hidrogenio, "memoResultado").Text);
    }

    /// <summary>
    /// No shell is used, so the arguments string goes to the program as written; the call blocks
    /// until the process exits.
    /// </summary>
    private static void Executar(string programa, string argumentos) =>
        Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false }).WaitForExit();

    /// <summary>
    /// Returns the first ToolStrip item with that text anywhere below the form; it throws if none
    /// exists.
    /// </summary>
    private static ToolStripItem Botao(Control form, string texto) =>
        Todos(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == texto);

    /// <summary>
    /// Lists every descendant in depth-first pre-order: a control comes before its children, and
    /// the root itself is left out.
    /// </summary>
    private static IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Todos(k)));

    [Fact]
    public void Cadastro_de_fluidos_salva_um_fluido_e_o_lista_ao_reabrir()
    {
        // MeuDbContext() opens <program folder>/bd/gestao.db; "bd" is pointed at a temp folder here.
        var pastaBd = Path.Combine(Path.GetDirectoryName(typeof(MeuDbContext).Assembly.Location), "bd");
        // A GUID in the folder name keeps each run's temp database apart.
        var pastaTemp = Path.Combine(Path.GetTempPath(), "gestao-fluidos-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(pastaTemp);
        // Any existing "bd" folder beside the program is deleted recursively with its database, so
        // the link can take its path.
        if (Directory.Exists(pastaBd)) Directory.Delete(pastaBd, true);
        // With "bd" as a symbolic link, the path MeuDbContext opens resolves inside the temp
        // folder.
        Executar("ln", $"-s \"{pastaTemp}\" \"{pastaBd}\"");
        var avisos = new List<string>();
        try
        {
            using (var form = new Form_tab_Nr13_fluidos())
            {
                form.Show();
                Botao(form, "Novo").PerformClick();
                Campo<TextEdit>(form, "textFluido").Text = "Amônia";
                // The success message is a modal box; it is closed as a user would press OK.
                using var fechaAviso = new System.Windows.Forms.Timer { Interval = 200 };
                fechaAviso.Tick += (s, e) =>
                {
                    foreach (var aviso in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        avisos.Add(aviso.Text);
                        aviso.Close();
                    }
                };
                // The timer runs only around the Salvar click, collecting the title of each modal
                // box before closing it.
                fechaAviso.Start();
                Botao(form, "Salvar").PerformClick();
                fechaAviso.Stop();
            }

            using (var form = new Form_tab_Nr13_fluidos())
            {
                form.Show();
                var lista = (GridView)Campo<GridControl>(form, "gridControlFluidos").MainView;
                // The temp database starts empty, so the reopened grid must hold exactly the one
                // saved fluid.
                Assert.Equal(1, lista.RowCount);
                Assert.Equal("Amônia", lista.GetRowCellValue(0, "Fluido"));
            }
            // The save must raise exactly one box, titled "Sucesso", and nothing else.
            Assert.Equal(new[] { "Sucesso" }, avisos);
            // The database file was created in the temp folder through the link.
            Assert.True(File.Exists(Path.Combine(pastaTemp, "gestao.db")));
        }
        finally
        {
            // Removing the link leaves its target alone, and the temp folder is deleted next; "bd"
            // is not recreated.
            Executar("rm", $"\"{pastaBd}\"");
            Directory.Delete(pastaTemp, true);
        }
    }
}
