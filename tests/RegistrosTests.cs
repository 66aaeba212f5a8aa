/*
 * Tests the contracts and professionals registers over a fresh program database created inside a
 * ContextoDaThread. ClienteComResponsavel seeds a client and its responsible person, and Abrir
 * shows a form and pumps events while it loads. Digitar sets a field and pushes its bindings as if
 * the field were left. Message boxes are answered and recorded through Dialogos.Responder, and
 * results are checked with a new MeuDbContext.
 */
using DevExpress.XtraEditors;
using Gestao.Models;
using Gestao.View;

namespace Gestao.Tests;

/// <summary>The contracts and professionals registers, opened as the program opens them, over the program's database.</summary>
public class RegistrosTests
{
    private static (int cliente, int responsavel) ClienteComResponsavel()
    {
        // Saving the responsible person also inserts the client through its navigation, so both
        // ids are valid after SaveChanges.
        using var db = new MeuDbContext();
        var cliente = new Cliente { Razao = "ACME Ltda" };
        var responsavel = new ResponsavelCliente { Nome = "Maria", IdCliNavigation = cliente };
        db.ResponsavelClientes.Add(responsavel);
        db.SaveChanges();
        return (cliente.Id, responsavel.Id);
    }

    private static void Abrir(Form form)
    {
        form.Show();
        // The register loads its data on Shown, asynchronously.
        Dialogos.Processar(800);
    }

    private static void Digitar(Form form, string campo, string texto)
    {
        var editor = Tela.Campo<TextEdit>(form, campo);
        editor.Focus();
        editor.EditValue = texto;
        // What leaving the field does: its binding takes the value (focus is not reliable under Xvfb).
        foreach (Binding ligacao in editor.DataBindings) ligacao.WriteValue();
    }

    [Fact]
    public void Contratos_salva_um_contrato_e_o_mostra_ao_reabrir()
    {
        using var contexto = new ContextoDaThread();
        Tela.BancoNovo();
        var (idCliente, idResponsavel) = ClienteComResponsavel();

        using (var form = new FormContratos())
        {
            Abrir(form);
            // "Novo" starts a blank contract for the fields below.
            Tela.Clicar(form, "Novo");
            Tela.Campo<TextEdit>(form, "textNContrato").EditValue = "001";
            Tela.Campo<LookUpEdit>(form, "lookUpCliente").EditValue = idCliente;
            Tela.Campo<LookUpEdit>(form, "lookUpResponsavel").EditValue = idResponsavel;
            Tela.Campo<TextEdit>(form, "textAno").EditValue = "2024";
            Tela.Campo<TextEdit>(form, "textEmail").EditValue = "contato@acme.com.br";
            Tela.Campo<TextEdit>(form, "textTipoContrato").EditValue = "Inspeção NR-13";
            using (Dialogos.Responder(DialogResult.OK, out var textos))
            {
                Tela.Clicar(form, "Salvar");
                // Events are pumped so the save and its message box run before the check.
                Dialogos.Processar(300);
                Assert.Contains("Contrato salvo com sucesso!", textos);
            }
        }

        using (var db = new MeuDbContext())
        {
            // Single asserts that exactly one contract exists for the client.
            var contrato = Assert.Single(db.Contratos.Where(c => c.IdCli == idCliente));
            Assert.Equal("001", contrato.NContrato);
            Assert.Equal(idResponsavel, contrato.IdRc);
            Assert.Equal("2024", contrato.Ano);
        }

        using (var reaberto = new FormContratos())
        {
            Abrir(reaberto);
            var grade = Tela.Campo<DevExpress.XtraGrid.Views.Grid.GridView>(reaberto, "gridView1");
            // After reopening, the grid holds the one contract and the field shows its number.
            Assert.Equal(1, grade.RowCount);
            Assert.Equal("001", Tela.Campo<TextEdit>(reaberto, "textNContrato").EditValue);
        }
    }

    [Fact]
    public void Contratos_recusa_contrato_sem_numero()
    {
        using var contexto = new ContextoDaThread();
        Tela.BancoNovo();
        var (idCliente, idResponsavel) = ClienteComResponsavel();

        using var form = new FormContratos();
        Abrir(form);
        Tela.Clicar(form, "Novo");
        Tela.Campo<LookUpEdit>(form, "lookUpCliente").EditValue = idCliente;
        Tela.Campo<LookUpEdit>(form, "lookUpResponsavel").EditValue = idResponsavel;
        Tela.Campo<TextEdit>(form, "textEmail").EditValue = "contato@acme.com.br";
        Tela.Campo<TextEdit>(form, "textTipoContrato").EditValue = "Inspeção NR-13";
        using (Dialogos.Responder(DialogResult.OK, out var textos))
        {
            // The number was never entered, so saving must be refused with the required-field
            // message.
            Tela.Clicar(form, "Salvar");
            Dialogos.Processar(300);
            Assert.Contains("Campo 'Número do Contrato' é obrigatório!", textos);
        }
        using var db = new MeuDbContext();
        Assert.Empty(db.Contratos);
    }

    [Fact]
    public void Contratos_nao_salva_a_linha_deixada_sem_numero_ao_salvar_outra()
    {
        using var contexto = new ContextoDaThread();
        Tela.BancoNovo();
        var (idCliente, idResponsavel) = ClienteComResponsavel();
        using (var db = new MeuDbContext())
        {
            // Two complete contracts exist before the form opens.
            db.Contratos.Add(new Contrato { NContrato = "001", IdCli = idCliente, IdRc = idResponsavel, Ano = "2024", Email = "contato@acme.com.br", TipoContrato = "Inspeção NR-13" });
            db.Contratos.Add(new Contrato { NContrato = "002", IdCli = idCliente, IdRc = idResponsavel, Ano = "2024", Email = "contato@acme.com.br", TipoContrato = "Inspeção NR-13" });
            db.SaveChanges();
        }

        using (var form = new FormContratos())
        {
            Abrir(form);
            // The first row's number is blanked and written to the binding before the focus moves.
            Digitar(form, "textNContrato", "");
            // Moving to row 1 leaves the blanked row behind unsaved.
            Tela.Campo<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1").FocusedRowHandle = 1;
            Dialogos.Processar(300);
            // Typed a key at a time: each key after the first is seen as a change
            Digitar(form, "textEmail", "c");
            Digitar(form, "textEmail", "comercial@acme.com.br");
            using (Dialogos.Responder(DialogResult.OK, out var textos))
            {
                Tela.Clicar(form, "Salvar");
                Dialogos.Processar(300);
                // Saving the edited row 1 still reports the blank number of row 0.
                Assert.Contains("Campo 'Número do Contrato' é obrigatório!", textos);
            }
        }

        using var banco = new MeuDbContext();
        // Both stored numbers stay intact: the blank row was not saved.
        Assert.Equal(new[] { "001", "002" }, banco.Contratos.OrderBy(c => c.Id).Select(c => c.NContrato).ToArray());
    }

    [Fact]
    public void Profissionais_recusa_CPF_invalido()
    {
        using var contexto = new ContextoDaThread();
        Tela.BancoNovo();
        using var form = new FormProfissionais();
        Abrir(form);
        Tela.Clicar(form, "Novo");
        // Typed as a user would, leaving each field for the next one (its binding takes the value on leaving).
        Digitar(form, "textNome", "João da Silva");
        // The two test CPFs differ only in the last digit; this one must be rejected and "-25"
        // accepted.
        Digitar(form, "textCPF", "529.982.247-24");
        // Focusing the next field leaves the CPF field, as a user would before saving.
        Tela.Campo<TextEdit>(form, "textCargo").Focus();
        using (Dialogos.Responder(DialogResult.OK, out var textos))
        {
            Tela.Clicar(form, "Salvar");
            Dialogos.Processar(300);
            Assert.Contains("CPF inválido! Verifique os números digitados.", textos);
        }
        using var db = new MeuDbContext();
        // A rejected CPF stores no professional.
        Assert.Empty(db.Profissionais);
    }

    [Fact]
    public void Profissionais_salva_o_ultimo_campo_digitado_sem_sair_dele()
    {
        using var contexto = new ContextoDaThread();
        Tela.BancoNovo();
        using (var form = new FormProfissionais())
        {
            Abrir(form);
            Tela.Clicar(form, "Novo");
            // Typed only: no field is left and no binding is written by hand, as a bar click takes no focus.
            Tela.Campo<TextEdit>(form, "textNome").Text = "João da Silva";
            Tela.Campo<TextEdit>(form, "textCPF").Text = "529.982.247-25";
            Tela.Campo<TextEdit>(form, "textRClasse").Text = "CREA-SP 123";
            using (Dialogos.Responder(DialogResult.OK, out _))
            {
                Tela.Clicar(form, "Salvar");
                Dialogos.Processar(300);
            }
        }
        using var db = new MeuDbContext();
        // The last field typed, never left, must still reach the database.
        Assert.Equal("CREA-SP 123", Assert.Single(db.Profissionais).RegistroClasse);
    }

    [Fact]
    public void Profissionais_novo_com_assinatura_e_gravado_ao_mudar_de_linha()
    {
        using var contexto = new ContextoDaThread();
        Tela.BancoNovo();
        using (var form = new FormProfissionais())
        {
            Abrir(form);
            Tela.Clicar(form, "Novo");
            Digitar(form, "textNome", "João da Silva");
            // What choosing the signature file leaves on the record.
            ((Profissionai)Tela.Campo<BindingSource>(form, "profissionaiBindingSource").Current).CaminhoAssinatura = "Assinatura_Joao.png";
            using (Dialogos.Responder(DialogResult.OK, out _))
                Tela.Chamar(form, "GridView1_FocusedRowChanged", form, null);
        }
        using var db = new MeuDbContext();
        // The new professional is stored with the signature path set on the current record.
        Assert.Equal("Assinatura_Joao.png", Assert.Single(db.Profissionais).CaminhoAssinatura);
    }
}
