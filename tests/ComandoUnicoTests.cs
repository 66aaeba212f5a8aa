/*
 * Drives FormEntradasComandoUnico through reflection helpers. Calcular fills every field, runs the
 * click handler of the Calcular button and collects the texts of the message boxes it opens. One
 * test checks the distance label and the warnings memo for the base case, and the other checks
 * that the second penetration type, chosen without confirming the guard, blocks the calculation.
 */
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Gestao.Models;
using Gestao.View.apps_nr12;

namespace Gestao.Tests;

public class ComandoUnicoTests
{
    private static T Campo<T>(object obj, string nome) => Tela.Campo<T>(obj, nome);

    /// <summary>Fills the form with K 2000 mm/s, T 150 ms, no tF, DDS or Z, then presses Calcular.</summary>
    private static FormEntradasComandoUnico Calcular(List<string> textos, Action<FormEntradasComandoUnico> ajuste = null)
    {
        FormEntradasComandoUnico form;
        // The constructor may open a dialog; it is answered OK and its texts are discarded.
        using (Dialogos.Responder(DialogResult.OK, out var abertura))
            form = new FormEntradasComandoUnico();
        Campo<ComboBoxEdit>(form, "cboCliente").Text = "Cliente Teste";
        Campo<TextEdit>(form, "txtMaquina").Text = "Prensa 1";
        Campo<ComboBoxEdit>(form, "cboK").SelectedIndex = 0;
        Campo<SpinEdit>(form, "numT").EditValue = 150m;
        Campo<SpinEdit>(form, "numTolerancia").EditValue = 0m;
        Campo<SpinEdit>(form, "numDDS").EditValue = 0m;
        Campo<GridControl>(form, "gridFatoresZ").DataSource = new List<FatorZModel>();
        ajuste?.Invoke(form);
        // The responder only covers the click, so textos holds only the messages raised by the
        // calculation.
        using (Dialogos.Responder(DialogResult.OK, out var mensagens))
        {
            Tela.Chamar(form, "BtnCalcular_Click", null, EventArgs.Empty);
            textos.AddRange(mensagens);
        }
        return form;
    }

    [Fact]
    public void K_2000_e_T_150_ms_mostra_S_de_300_mm_sem_avisos_de_bimanual()
    {
        var cultura = CultureInfo.CurrentCulture;
        // Under pt-BR the label uses a decimal comma; the culture is restored in finally so later
        // tests on this thread keep theirs.
        CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        try
        {
            using var form = Calcular(new List<string>());

            // 2000 mm/s times 0.150 s gives 300 mm, and with no tF, DDS or Z factor nothing is
            // added.
            Assert.Equal("S = 300,00 mm", Campo<LabelControl>(form, "lblDistanciaMinima").Text);
            // Button height/spacing and ISO 13851's PLd belong to the two-hand control.
            Assert.Equal("Nenhum aviso.", Campo<MemoEdit>(form, "memoAvisos").Text);
        }
        finally { CultureInfo.CurrentCulture = cultura; }
    }

    [Fact]
    public void Tipo_10_2_sem_confirmar_o_anteparo_nao_calcula()
    {
        var textos = new List<string>();
        using var form = Calcular(textos, f => Campo<RadioGroup>(f, "rgTipoPenetracao").SelectedIndex = 1);

        Assert.Contains(textos, t => t.Contains("confirmar a existência do anteparo"));
        // S left at 0,00 shows that no distance was computed after the warning.
        Assert.Equal("S = 0,00 mm", Campo<LabelControl>(form, "lblDistanciaMinima").Text);
    }
}
