/*
 * Tests PromptRepository over a fresh in-memory EF Core database per test, covering trimming,
 * search, required fields, duplicate titles and updates. Two form tests follow:
 * FormGerenciarPrompts on the program database, checking which buttons are enabled as rows are
 * chosen, added and deleted; and FormBrowserIA_Simples, checking that its three docked panels meet
 * edge to edge.
 */
using Gestao.Core.Exceptions;
using Gestao.Models;
using Gestao.Services;
using Microsoft.EntityFrameworkCore;

namespace Gestao.Tests;

public class PromptTests
{
    /// <summary>
    /// A new GUID in the database name means no two contexts share data.
    /// </summary>
    private static MeuDbContext NovoContexto() =>
        new MeuDbContext(new DbContextOptionsBuilder<MeuDbContext>().UseInMemoryDatabase("prompts-" + Guid.NewGuid()).Options);

    [Fact]
    public async Task Prompt_e_salvo_aparado_e_encontrado_na_busca()
    {
        using var ctx = NovoContexto();
        var repo = new PromptRepository(ctx);

        var salvo = await repo.SalvarAsync(new Prompt { Titulo = "  Laudo NR-12  ", Texto = " Resuma o laudo " });

        // The saved entity gets its key on save.
        Assert.NotEqual(0, salvo.Id);
        var lido = await repo.ObterPorIdAsync(salvo.Id);
        Assert.Equal("Laudo NR-12", lido.Titulo);
        Assert.Equal("Resuma o laudo", lido.Texto);
        // The search matches one prompt for "laudo" and none for "caldeira".
        Assert.Single(await repo.BuscarAsync("laudo"));
        Assert.Empty(await repo.BuscarAsync("caldeira"));
    }

    [Fact]
    public async Task Prompt_vazio_e_titulo_repetido_sao_recusados()
    {
        using var ctx = NovoContexto();
        var repo = new PromptRepository(ctx);

        var vazio = await Assert.ThrowsAsync<ValidationException>(() => repo.SalvarAsync(new Prompt { Titulo = "   ", Texto = "" }));
        // A title of spaces counts as empty; the errors list Titulo before Texto.
        Assert.Equal(new[] { "Titulo", "Texto" }, vazio.Erros.Select(e => e.Campo));
        // A rejected save leaves nothing stored.
        Assert.Empty(await repo.ObterTodosAsync());

        var primeiro = await repo.SalvarAsync(new Prompt { Titulo = "Resumo", Texto = "a" });
        // A second prompt with the same title is rejected.
        await Assert.ThrowsAsync<ValidationException>(() => repo.SalvarAsync(new Prompt { Titulo = "Resumo", Texto = "b" }));

        primeiro.Texto = "editado";
        await repo.SalvarAsync(primeiro); // its own title does not clash
        // Updating an existing prompt sets DataModificacao.
        Assert.NotNull(primeiro.DataModificacao);
        Assert.Single(await repo.ObterTodosAsync());
    }

    [Fact]
    public void Editar_e_excluir_voltam_quando_um_prompt_e_escolhido_depois_de_cancelar()
    {
        using var contexto = new ContextoDaThread();
        Tela.BancoNovo();
        using (var db = new MeuDbContext())
        {
            // The schema is created before the repository writes to the fresh database.
            db.Database.EnsureCreated();
            var repo = new PromptRepository(db);
            repo.SalvarAsync(new Prompt { Titulo = "Resumo", Texto = "a" }).GetAwaiter().GetResult();
            repo.SalvarAsync(new Prompt { Titulo = "Laudo", Texto = "b" }).GetAwaiter().GetResult();
        }
        using var form = new Gestao.View.IA.FormGerenciarPrompts();
        form.Show();
        var grade = Tela.Campo<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gvPrompts");
        // The rows are waited for rather than read at once; Esperar's result is asserted.
        Assert.True(Dialogos.Esperar(() => grade.RowCount == 2));
        Tela.Campo<Button>(form, "btnNovo").PerformClick();
        Tela.Campo<Button>(form, "btnCancelar").PerformClick();
        // After Novo and Cancelar, no row is chosen, so Editar is disabled.
        Assert.False(Tela.Campo<Button>(form, "btnEditar").Enabled);

        // Focusing a row re-enables Editar and Excluir.
        grade.FocusedRowHandle = 1;

        Assert.True(Tela.Campo<Button>(form, "btnEditar").Enabled);
        Assert.True(Tela.Campo<Button>(form, "btnExcluir").Enabled);

        // A row picked while a new prompt is typed leaves the new prompt in the fields, and Save adds it
        Tela.Campo<Button>(form, "btnNovo").PerformClick();
        Tela.Campo<TextBox>(form, "txtTitulo").Text = "Checklist";
        Tela.Campo<TextBox>(form, "txtTexto").Text = "c";
        // Focusing another row while a new prompt is typed must not load that row over the typed
        // fields.
        grade.FocusedRowHandle = 0;
        Assert.Equal("Checklist", Tela.Campo<TextBox>(form, "txtTitulo").Text);
        using (Dialogos.Responder(DialogResult.OK, out _))
        {
            Tela.Campo<Button>(form, "btnSalvar").PerformClick();
            Assert.True(Dialogos.Esperar(() => grade.RowCount == 3));
        }

        // After a delete nothing stays selected, though the focused row stays the first
        grade.FocusedRowHandle = 1;
        grade.FocusedRowHandle = 0;
        // Yes answers the delete confirmation.
        using (Dialogos.Responder(DialogResult.Yes, out _))
        {
            Tela.Campo<Button>(form, "btnExcluir").PerformClick();
            Assert.True(Dialogos.Esperar(() => grade.RowCount == 2));
        }
        Assert.False(Tela.Campo<Button>(form, "btnEditar").Enabled);
        Assert.False(Tela.Campo<Button>(form, "btnExcluir").Enabled);
    }

    [Fact]
    public void Navegador_simples_fica_entre_os_paineis_de_prompts_e_de_imagens()
    {
        using var form = new Gestao.View.IA.FormBrowserIA_Simples();
        form.Show();
        // Panels are keyed by Dock; ToDictionary throws if two panels share a dock style.
        var paineis = form.Controls.OfType<Panel>().ToDictionary(p => p.Dock);

        // The fill panel must start where the left panel ends and end where the right panel
        // begins.
        Assert.Equal(paineis[DockStyle.Left].Right, paineis[DockStyle.Fill].Left);
        Assert.Equal(paineis[DockStyle.Right].Left, paineis[DockStyle.Fill].Right);
    }
}
