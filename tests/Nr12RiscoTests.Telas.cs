/*
 * Drives the NR-12 tools (HRN, SIL/PLr, risk category and the equipment register) the way a user
 * would. Each test finds controls by name, changes them, and then checks the labels, the report
 * texts or the database rows that result. The helpers Achar, Campo and ComDialogos come from the
 * other part of the partial class. ComDialogos runs a timer that closes modal boxes and can first
 * hand each new dialog to a callback. The register test writes to the default MeuDbContext
 * database, which other tests also use, so it avoids clashes through a unique equipment name.
 */
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Gestao.Models;
using Gestao.View.apps_nr12;
using Gestao.View.nr_12;

namespace Gestao.Tests;

// Telas HRN, SIL/PLr, categoria de risco e o cadastro de equipamentos NR-12.
public partial class Nr12RiscoTests
{
    /// <summary>
    /// The HRN product here is 5 × 2,5 × 4 × 2 = 100, and the form rates 100 as "Alto". The form is
    /// never shown, so the combos recompute without a Show.
    /// </summary>
    [Fact]
    public void HRN_5_x_2_5_x_4_x_2_da_100_Alto()
    {
        using var form = new FormApp_nr12_hrn();
        Achar<ComboBoxEdit>(form, "comboBoxEdit8").SelectedIndex = 4; // 5 - Fortuito
        Achar<ComboBoxEdit>(form, "comboBoxEdit7").SelectedIndex = 3; // 2,5 - Diariamente
        Achar<ComboBoxEdit>(form, "comboBoxEdit6").SelectedIndex = 4; // 4 - Fratura / Enfermidade Grave
        Achar<ComboBoxEdit>(form, "comboBoxEdit5").SelectedIndex = 1; // 2 - 3-7 Pessoas

        // The label is parsed with the thread's current culture, which is the culture the form
        // used to format it, so the check holds under a comma or a dot decimal separator.
        Assert.Equal(100.0, double.Parse(Achar<Label>(form, "lbl_resultado_hrn_depois").Text, CultureInfo.CurrentCulture));
        Assert.Equal("Alto", Achar<Label>(form, "label37").Text);
    }

    /// <summary>
    /// Clearing changes only the current-HRN side; the residual panel must keep the colour it had
    /// when the form opened.
    /// </summary>
    [Fact]
    public void Limpar_o_HRN_atual_nao_recolore_o_painel_do_HRN_residual()
    {
        using var form = new FormApp_nr12_hrn();
        var residual = Achar<Panel>(form, "panel14");
        // The colour is captured before any choice is made, so the test compares against the
        // initial state and not against a colour set by a calculation.
        var cor = residual.BackColor;
        Achar<ComboBoxEdit>(form, "comboBoxEdit1").SelectedIndex = 4;

        Achar<SimpleButton>(form, "btn_limpar").PerformClick();

        Assert.Equal(cor, residual.BackColor);
    }

    [Fact]
    public void PLr_de_S2_F2_P2_e_e()
    {
        using var form = new FormApp_nr12_sil_plr();
        // S2, F2 and P2 are the three "2" answers of the PLr graph, and they must yield level "e".
        Achar<RadioButton>(form, "s2").Checked = true;
        Achar<RadioButton>(form, "f2").Checked = true;
        Achar<RadioButton>(form, "p2").Checked = true;

        Assert.Equal("Resultado Plr:e", Achar<Label>(form, "label22").Text);
    }

    // PLr S2 F2 P2; SIL Se 2 com F 5 + Pr 4 + Av 5 = Cl 14.
    private static FormApp_nr12_sil_plr SilPlrSe2Cl14()
    {
        // The caller owns the returned form and disposes it; the tests use it with "using var".
        var form = new FormApp_nr12_sil_plr();
        form.Show(); // ao abrir, a tela desmarca as opções
        foreach (var nome in new[] { "s2", "f2", "p2", "radioButton36", "radioButton26", "radioButton30", "radioButton32" })
            Achar<RadioButton>(form, nome).Checked = true;
        return form;
    }

    // Clica em imprimir e devolve os textos do relatório aberto em pré-visualização, numa linha só.
    private static string TextosDoRelatorio(Form form)
    {
        // This stays null if no ReportPreviewForm opens during the click, and the later
        // Assert.Contains then fails.
        string textos = null;
        // Each modal form that opens during the click reaches the callback once. Forms that are
        // not the preview are closed unread, and a form already seen is closed on the next tick.
        ComDialogos(() => Campo<SimpleButton>(form, "btnImprimir").PerformClick(), f =>
        {
            if (f is ReportPreviewForm)
                textos = string.Join(" ", Campo<XtraReport>(f, "report").Pages.SelectMany(p => p.Texts)).Replace("\n", " ");
            f.Close();
        });
        return textos;
    }

    [Fact]
    public void SIL_de_Se_2_com_Cl_14_e_SIL_2()
    {
        using var form = SilPlrSe2Cl14();

        Assert.Equal("SIL 2", Achar<Label>(form, "label62").Text);
    }

    [Fact]
    public void Relatorio_SIL_PLr_recebe_o_PLr_e_a_escolha_de_cada_grupo()
    {
        using var form = SilPlrSe2Cl14();

        var textos = TextosDoRelatorio(form);

        // The PLr line and one "number. label" entry per SIL group must reach the report: F 5, Pr
        // 4 and Av 5 from the helper's choices.
        Assert.Contains("requer PLr e.", textos);
        Assert.Contains("Frequência: 5. 0h à 24h", textos);
        Assert.Contains("Probabilidade: 4. Alta", textos);
        Assert.Contains("Capacidade de Evitar: 5. Impossível", textos);
    }

    [Fact]
    public void Relatorio_do_HRN_recebe_faixa_avaliacao_e_justificativas_no_lugar()
    {
        using var form = new FormApp_nr12_hrn();
        // The form is shown before the choices, as the SIL/PLr helper does, and then gets the same
        // four inputs as the first HRN test (result 100, "Alto").
        form.Show();
        Achar<ComboBoxEdit>(form, "comboBoxEdit8").SelectedIndex = 4; // 5 - Fortuito
        Achar<ComboBoxEdit>(form, "comboBoxEdit7").SelectedIndex = 3; // 2,5 - Diariamente
        Achar<ComboBoxEdit>(form, "comboBoxEdit6").SelectedIndex = 4; // 4 - Fratura / Enfermidade Grave
        Achar<ComboBoxEdit>(form, "comboBoxEdit5").SelectedIndex = 1; // 2 - 3-7 Pessoas

        var textos = TextosDoRelatorio(form);

        Assert.Contains("Classificação de Risco: Alto", textos);
        Assert.Contains("Avaliação: Devem ser realizadas ações para reduzir ou eliminar o risco.", textos);
        // "[^•]*" keeps the match inside the Frequência bullet, so the justification only counts
        // if it sits under its own heading and not under a later bullet.
        Assert.Matches("• Frequência: [^•]*Operador exposto 1 a 3 vezes ao dia", textos);
        Assert.Matches("• Severidade: [^•]*esmagamento do pé", textos);
    }

    [Fact]
    public void Categoria_de_S2_F2_P1_e_3()
    {
        // On this form the S, F and P options are CheckEdits even though they are named
        // RadioButtonN.
        using var form = new FormApp_nr12_cat_risco();
        Achar<CheckEdit>(form, "RadioButton2").Checked = true; // S2
        Achar<CheckEdit>(form, "RadioButton4").Checked = true; // F2
        Achar<CheckEdit>(form, "RadioButton5").Checked = true; // P1

        // S2, F2 and P1 give category 3.
        Assert.Equal("3", Achar<Label>(form, "label1").Text);

        // S1 and S2 share a radio group: choosing S1 clears S2 and the category follows.
        Achar<CheckEdit>(form, "RadioButton1").Checked = true;
        Assert.False(Achar<CheckEdit>(form, "RadioButton2").Checked);
        Assert.NotEqual("3", Achar<Label>(form, "label1").Text);
    }

    [Fact]
    public void Cadastro_salva_equipamento_com_risco_e_o_acha_de_novo()
    {
        // An 8-hex-digit suffix makes the name unique, so the Single queries at the end find only
        // this run's equipment even when the shared database keeps rows from earlier runs.
        string nome = "Prensa " + Guid.NewGuid().ToString("N").Substring(0, 8);
        // The area and its new client are saved together, so area.Id and area.IdCli hold real keys
        // after SaveChanges and can be fed to the lookups.
        var area = new Area { Area1 = "Estamparia", IdCliNavigation = new Cliente { Razao = "ACME Ltda" } };
        using (var cadastro = new MeuDbContext())
        {
            cadastro.Areas.Add(area);
            // The extra equipment gives the grid a row other than the new one, which the focus
            // switch below needs.
            cadastro.Nr12Equipamentos.Add(new Nr12Equipamentos { Nome = "Outra máquina" });
            cadastro.SaveChanges();
        }
        using (var form = new FormEquipamentosNR12())
        {
            form.Show();
            // The toolbar buttons are collected from each child of botoesUS1 and that child's
            // direct children (two levels only), keeping the ToolStrips and flattening their
            // items.
            var barra = Achar<Control>(form, "botoesUS1").Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Prepend(c)).OfType<ToolStrip>()
                .SelectMany(t => t.Items.Cast<ToolStripItem>()).ToList();
            // "Novo" starts a blank record before the fields are typed.
            barra.First(i => i.Text == "Novo").PerformClick();
            Achar<Control>(form, "txtNome").Text = nome;
            Achar<LookUpEdit>(form, "lueCliente").EditValue = area.IdCli;
            Achar<LookUpEdit>(form, "lueArea").EditValue = area.Id;
            // With no callback, every modal box raised by the save is simply closed.
            ComDialogos(() => barra.First(i => i.Text == "Salvar").PerformClick());

            // Como o usuário, escolhe na grade o equipamento salvo
            var grade = (DevExpress.XtraGrid.Views.Grid.GridView)Achar<DevExpress.XtraGrid.GridControl>(form, "gridControlEquipamentos").MainView;
            // LocateByValue returns the row handle of the row whose Nome equals the new name.
            int linha = grade.LocateByValue("Nome", nome);
            // Focus first moves to a different row (1 if the target is 0, otherwise 0), so the
            // next assignment is a real change. For example, if linha is 0, focus goes 0 → 1 → 0.
            grade.FocusedRowHandle = linha == 0 ? 1 : 0;
            grade.FocusedRowHandle = linha;

            // Only the risk editor is filled; every other modal is closed. If the editor stays
            // open after btnSalvar, it is already in the seen set, so the next tick closes it.
            ComDialogos(() => Achar<SimpleButton>(form, "btnNovoRisco").PerformClick(), dialogo =>
            {
                if (!(dialogo is FormEditarRiscoNR12)) { dialogo.Close(); return; }
                Achar<Control>(dialogo, "txtItemRisco").Text = "Esmagamento no martelo";
                Achar<SimpleButton>(dialogo, "btnSalvar").PerformClick();
            });

            // Em edição, marca Manual no abastecimento e salva de novo
            barra.First(i => i.Text == "Editar").PerformClick();
            var modos = (DevExpress.XtraGrid.Views.Grid.GridView)Achar<DevExpress.XtraGrid.GridControl>(form, "gridControlModoOperacao").MainView;
            // Row 0 of the operation-modes grid gets Manual = true, which should be saved as
            // AbastecimentoModo "Manual".
            modos.SetRowCellValue(0, modos.Columns["Manual"], true);
            ComDialogos(() => barra.First(i => i.Text == "Salvar").PerformClick());
        }

        // A fresh context reads only what the form committed, not entities cached by the form.
        using var db = new MeuDbContext();
        var equipamento = db.Nr12Equipamentos.Single(e => e.Nome == nome);
        Assert.Equal("Esmagamento no martelo", db.Nr12Riscos.Single(r => r.EquipamentoId == equipamento.Id).ItemRisco);
        // Single also proves that the two saves produced exactly one risk row and one operation
        // row for the equipment.
        Assert.Equal("Manual", db.Nr12Operacao.Single(o => o.EquipamentoId == equipamento.Id).AbastecimentoModo);
    }
}
