/*
 * Drives three WinForms screens through their named controls, with message boxes answered by
 * Dialogos so that no test blocks. The converter's label is checked against a direct
 * ConversaoUnidades call. The material register must persist a new row that a fresh form instance
 * shows again. The client register must reject a CNPJ with the model's message and store nothing.
 * Both database tests call Tela.BancoNovo first, and their counts of one row and of no clients
 * depend on the store it leaves.
 */
using DevExpress.XtraEditors;
using Gestao.Utils;
using Gestao.View;
using Gestao.View.apps_nr13;

namespace Gestao.Tests;

public class FormulariosTests
{
    [Fact]
    public void Conversor_da_o_resultado_de_ConversaoUnidades()
    {
        using var form = new FormNr13_conversor();
        var valor = (DevExpress.XtraEditors.TextEdit)Controle(form, "textValor");
        var de = (DevExpress.XtraEditors.ComboBoxEdit)Controle(form, "cmbDe");
        var para = (DevExpress.XtraEditors.ComboBoxEdit)Controle(form, "cmbPara");
        var resultado = (DevExpress.XtraEditors.LabelControl)Controle(form, "lblResultado");

        valor.Text = 10.ToString();
        de.EditValue = ConversaoUnidades.UnidadePressao.Bar;
        para.EditValue = ConversaoUnidades.UnidadePressao.Psi;
        // The form's conversion is invoked directly, and the expected value comes from the same
        // ConversaoUnidades call, so the test checks the label's formatting and unit name rather
        // than a fixed number.
        form.Converter();

        double esperado = ConversaoUnidades.ConverterPressao(10, ConversaoUnidades.UnidadePressao.Bar, ConversaoUnidades.UnidadePressao.Psi);
        // EndsWith leaves everything before the equals sign unchecked; G6 rounds the expected
        // value to six significant digits, so it matches only if the form formats the same way.
        Assert.EndsWith($"= {esperado:G6} Psi", resultado.Text);
    }

    /// <summary>
    /// Returns the named control as a plain Control, and each caller casts it to the DevExpress
    /// type it expects.
    /// </summary>
    internal static Control Controle(Control raiz, string nome) => Tela.Campo<Control>(raiz, nome);

    [Fact]
    public void Cadastro_salva_um_registro_novo_e_o_mostra_ao_reabrir()
    {
        Tela.BancoNovo();
        using (var form = new Form_tab_Nr13_Material())
        {
            // The form is shown first so its Load runs before Novo is clicked.
            form.Show();
            Tela.Clicar(form, "Novo");
            form.Controls.Find("editMaterial", true)[0].Text = "Aço carbono";
            // Responder answers the dialogs raised inside the block with OK and collects their
            // texts, so the success message can be asserted.
            using (Dialogos.Responder(DialogResult.OK, out var textos))
            {
                Tela.Clicar(form, "Salvar");
                Assert.Contains("Registro salvo com sucesso!", textos);
            }
        }

        // A second instance reads back from storage; one grid row and the edit filled from it show
        // that Salvar persisted the record, not just the first form.
        using (var reaberto = new Form_tab_Nr13_Material())
        {
            reaberto.Show();
            var grade = Tela.Campo<DevExpress.XtraGrid.Views.Grid.GridView>(reaberto, "gridView1");
            Assert.Equal(1, grade.RowCount);
            Assert.Equal("Aço carbono", grade.GetRowCellValue(0, "Material"));
            Assert.Equal("Aço carbono", reaberto.Controls.Find("editMaterial", true)[0].Text);
        }
    }

    [Fact]
    public async Task Cadastro_de_clientes_recusa_CNPJ_invalido_com_a_mensagem_do_modelo()
    {
        // The context object lives for the whole test, so the awaited CarregarAsync and
        // SalvarAsync both run with it in place.
        using var contexto = new ContextoDaThread();
        Tela.BancoNovo();
        using var form = new FormClientes();
        form.Show();
        await form.CarregarAsync();
        Tela.Clicar(form, "Novo");
        form.Controls.Find("editRazao", true)[0].Text = "ACME Ltda";
        form.Controls.Find("editCnpj", true)[0].Text = "11.222.333/0001-80";

        using (Dialogos.Responder(DialogResult.OK, out var textos))
        {
            await form.SalvarAsync();
            // Processar pumps pending messages so that a dialog raised after the await is shown,
            // answered and recorded before the assertion.
            Dialogos.Processar(200);
            Assert.Contains("CNPJ inválido.", textos);
        }
        // A fresh context queries the database directly, confirming that the rejected client was
        // never written.
        using var db = new Gestao.Models.MeuDbContext();
        Assert.Empty(db.Clientes);
    }
}
