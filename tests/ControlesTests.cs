/*
 * Checks the custom input controls and two forms on real, shown WinForms windows. FormCom puts a
 * field beside a second box so focus can leave it, and DigitarESair types, moves focus and returns
 * the texts of the warning boxes that Dialogos answers meanwhile. The tests cover CPF, CNPJ, phone
 * and required-field validation, a loading form that is updated and closed from another thread,
 * and the NR-13 vessel form's status.
 */
using Gestao._controles;
using Gestao.View;

namespace Gestao.Tests;

[Collection("Formularios")]
public class ControlesTests
{
    /// <summary>Puts the field on a shown form beside a plain box, so focus can leave it.</summary>
    private static Form FormCom(Control campo, out TextBox outro)
    {
        var form = new Form();
        outro = new TextBox { Top = 40 };
        form.Controls.Add(campo);
        form.Controls.Add(outro);
        // The form must be shown and its messages pumped, or setting ActiveControl does not move
        // focus and Leave never fires.
        form.Show();
        Dialogos.Processar(100);
        return form;
    }

    /// <summary>Types into the field, then moves focus to the other box (the controls validate on Leave).</summary>
    private static List<string> DigitarESair(Form form, Control campo, string texto, Control outro)
    {
        using (Dialogos.Responder(DialogResult.OK, out var textos))
        {
            form.ActiveControl = campo;
            campo.Text = texto;
            // Moving focus away fires the field's Leave, where the validation runs.
            form.ActiveControl = outro;
            // Pumping messages lets any warning box open and be answered, so its texts are in the
            // list before it is returned.
            Dialogos.Processar();
            return textos;
        }
    }

    [Fact]
    public void CPF_valido_e_aceito_e_invalido_e_marcado_e_avisado()
    {
        var cpf = new ESTextCPF();
        using var form = FormCom(cpf, out var outro);
        // A fresh control supplies the unmarked background color to compare against.
        var corNormal = new ESTextCPF().BackColor;

        var avisos = DigitarESair(form, cpf, "52998224725", outro);
        Assert.Empty(avisos);
        // Typing only digits is enough: on leave, a valid CPF is shown with its mask.
        Assert.Equal("529.982.247-25", cpf.Text);
        Assert.True(cpf.CPFValido);
        Assert.Equal(corNormal, cpf.BackColor);

        using (Dialogos.Responder(DialogResult.OK, out avisos))
        {
            form.ActiveControl = cpf;
            cpf.Text = "52998224726";
            form.ActiveControl = outro;
            // The red marking is already in place right after focus leaves, before any message is
            // pumped, while the warning only appears after Processar.
            Assert.Equal(Color.LightCoral, cpf.BackColor);
            Assert.Equal(Color.Red, cpf.Properties.Appearance.BorderColor);
            Assert.False(cpf.CPFValido);

            Dialogos.Processar();
            Assert.Equal(new[] { "Atenção", "CPF inválido!" }, avisos);
            Assert.True(cpf.Focused);   // after the warning the user is put back in the field
        }
    }

    [Fact]
    public void CPF_repetido_e_recusado_e_incompleto_pede_11_digitos()
    {
        var cpf = new ESTextCPF();
        using var form = FormCom(cpf, out var outro);

        // All-same digits are reported as invalid, 7 digits as incomplete, and an empty field
        // produces no warning at all.
        Assert.Equal(new[] { "Atenção", "CPF inválido!" }, DigitarESair(form, cpf, "11111111111", outro));
        Assert.Equal(new[] { "Atenção", "CPF incompleto! Digite os 11 dígitos." }, DigitarESair(form, cpf, "5299822", outro));
        Assert.Empty(DigitarESair(form, cpf, "", outro));   // CPF is optional
    }

    [Fact]
    public void CNPJ_valido_e_aceito_e_incompleto_pede_14_digitos()
    {
        var cnpj = new ESTextCNPJ();
        using var form = FormCom(cnpj, out var outro);

        Assert.Empty(DigitarESair(form, cnpj, "11222333000181", outro));
        Assert.Equal("11.222.333/0001-81", cnpj.Text);
        Assert.Equal("11222333000181", cnpj.CNPJSemMascara);
        Assert.True(cnpj.CNPJValido);

        Assert.Equal(new[] { "Atenção", "CNPJ inválido!" }, DigitarESair(form, cnpj, "11222333000180", outro));
        Assert.Equal(new[] { "Atenção", "CNPJ incompleto! Digite os 14 dígitos." }, DigitarESair(form, cnpj, "1122233300", outro));
        Assert.False(cnpj.CNPJValido);
    }

    [Fact]
    public void Telefone_de_registro_sem_telefone_limpa_o_do_registro_anterior()
    {
        var telefone = new ESTextTelefone();
        // The masked number is stored as its 11 digits alone; setting null afterwards must clear
        // it rather than keep the previous record's number.
        telefone.SetTelefone("(11) 98765-4321");
        Assert.Equal("11987654321", telefone.TelefoneSemMascara);

        telefone.SetTelefone(null);

        Assert.Equal("", telefone.TelefoneSemMascara);
    }

    [Fact]
    public void Campo_obrigatorio_vazio_e_avisado_e_Validar_o_recusa()
    {
        var campo = new ESTexedit { _Obrigatorio = true };
        using var form = FormCom(campo, out var outro);

        // An empty required field warns on leave, Validar returns false and the field turns
        // LightCoral; after a name is typed, both pass.
        Assert.Equal(new[] { "Atenção", "Este campo é obrigatório!" }, DigitarESair(form, campo, "", outro));
        Assert.False(campo.Validar());
        Assert.Equal(Color.LightCoral, campo.BackColor);

        Assert.Empty(DigitarESair(form, campo, "Maria", outro));
        Assert.True(campo.Validar());
    }

    [Fact]
    public void Tela_de_carregamento_recebe_mensagem_e_fecha_de_outra_thread()
    {
        using var form = new FormLoadingClientes();
        var mensagem = form.Controls.OfType<Label>().Single();
        form.Show();
        Dialogos.Processar(100);

        // The update and the close are called from a worker thread, and the loop pumps the UI
        // messages until the worker ends, so any calls the form hands to its own thread run here.
        var tarefa = Task.Run(() =>
        {
            form.AtualizarMensagem("Carregando 120 clientes...");
            form.Fechar();
        });
        while (!tarefa.IsCompleted) Dialogos.Processar(20);

        // No exception from the worker, the new text on the label and a disposed form show that
        // both calls took effect from the other thread.
        Assert.Null(tarefa.Exception);
        Assert.Equal("Carregando 120 clientes...", mensagem.Text);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Editor_ja_tem_o_valor_novo_no_seu_TextChanged()
    {
        // The vessel form's status reads each editor's EditValue from the editor's own TextChanged.
        using var form = new Gestao.View.apps_nr13.FormApp_nr13_vasos_pressao();
        form.Show();
        Tela.Campo<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboFluidoTrabalho").EditValue = "Ar comprimido";
        Tela.Campo<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboUnidadePmo").EditValue = "Bar";
        Tela.Campo<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboUnidadeVolume").EditValue = "Litros";
        Tela.Campo<DevExpress.XtraEditors.TextEdit>(form, "textPmo").Text = "5";
        Tela.Campo<DevExpress.XtraEditors.TextEdit>(form, "textVolume").Text = "56";

        // A PMO of 5 bar and a volume of 56 L must lead the status to report the vessel as
        // covered.
        Assert.StartsWith("🔴 Enquadrado", Tela.Campo<ToolStripStatusLabel>(form, "statusLabelMessage1").Text);
    }
}
