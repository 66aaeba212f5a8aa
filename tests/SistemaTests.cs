/*
 * Drives the update manager and release upload forms against the in-process update server that the
 * collection fixture shares with every test class. Releases reach the server either directly
 * through UploadReleaseManager or by filling the upload form's private controls and clicking its
 * button. The manager form then lists the server's versions in its grid. Message boxes are
 * answered through Dialogos.Responder, and Dialogos.Esperar waits for a condition. Since the
 * server is shared, rows are always located by version string rather than by position.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Gestao.Services;
using Gestao.View.configuracao;

namespace Gestao.Tests;

/// <summary>The system forms the main window opens: update manager and release upload.</summary>
[Collection(ServidorAtualizacoesLocal.Colecao)]
public class SistemaTests
{
    /// <summary>
    /// Fixture folder: the server is built on it, and the fixture deletes it on disposal.
    /// </summary>
    private readonly string _pasta;

    public SistemaTests(ServidorAtualizacoesLocal servidor)
    {
        _pasta = servidor.Pasta;
    }

    /// <summary>
    /// Writes the bytes to a file of that name in the fixture folder, overwriting any existing one,
    /// and returns the full path.
    /// </summary>
    private string Arquivo(string nome, params byte[] conteudo)
    {
        var caminho = Path.Combine(_pasta, nome);
        File.WriteAllBytes(caminho, conteudo);
        return caminho;
    }

    /// <summary>Sends a release straight through UploadReleaseManager, as the server's content for a test.</summary>
    private void Enviar(string versao, List<string> notas, params byte[] conteudo)
    {
        // .Result blocks until the upload finishes, so the release is on the server before any
        // form is opened.
        var envio = UploadReleaseManager.UploadReleaseAsync(new ReleaseUploadData
        {
            Version = versao, Description = "Novas funcionalidades", FilePath = Arquivo($"g-{versao}.zip", conteudo), ReleaseNotes = notas
        }).Result;
        Assert.True(envio.Success, envio.ErrorMessage);
    }

    /// <summary>Opens the update manager and waits until it lists the server's versions.</summary>
    private static FormUpdateManager AbrirGerenciador(out GridView grade)
    {
        var form = new FormUpdateManager();
        form.Show();
        grade = Tela.Campo<GridView>(form, "gridViewVersoes");
        // An out parameter can't be captured by a lambda, so it is copied to a local first.
        var g = grade;
        // Fails the test if no row appears, rather than returning a form with an empty grid.
        Assert.True(Dialogos.Esperar(() => g.RowCount > 0));
        return form;
    }

    /// <summary>
    /// First throws when no row has that version, failing the test instead of yielding an invalid
    /// index.
    /// </summary>
    private static int Linha(GridView grade, string versao) =>
        Enumerable.Range(0, grade.RowCount).First(i => (string)grade.GetRowCellValue(i, "Version") == versao);

    [Fact]
    public void Gerenciador_mostra_a_versao_atual_a_verificacao_e_as_versoes_do_servidor()
    {
        Enviar("1.1.0", new List<string> { "Nova tela de contratos" }, 7, 8, 9);
        using var contexto = new ContextoDaThread();
        using var form = AbrirGerenciador(out var grade);

        // The expected text comes from the program assembly's own version, so it matches whatever
        // is built.
        var atual = typeof(FormUpdateManager).Assembly.GetName().Version.ToString();
        Assert.Equal($"Versão atual: {atual}", Tela.Campo<LabelControl>(form, "lblVersaoAtual").Text);
        // Only the prefix is checked; the version named after it depends on what the shared server
        // holds.
        Assert.StartsWith("Nova versão disponível: ", Tela.Campo<LabelControl>(form, "lblStatus").Text);

        grade.FocusedRowHandle = Linha(grade, "1.1.0");
        // Three bytes were sent, so the listed size is 3, stored as a long.
        Assert.Equal(3L, grade.GetRowCellValue(grade.FocusedRowHandle, "FileSizeBytes"));
        Assert.Equal("Nova tela de contratos", Tela.Campo<MemoEdit>(form, "memoNotas").Text);
    }

    [Fact]
    public void Formulario_de_upload_envia_a_release_que_passa_a_constar_na_lista()
    {
        using var contexto = new ContextoDaThread();
        using (var upload = new FormUploadRelease())
        {
            upload.Show();
            // Setting Text on the form's private controls does what typing would.
            Tela.Campo<TextEdit>(upload, "textArquivo").Text = Arquivo("g-1.1.5.zip", 1, 2);
            Tela.Campo<TextEdit>(upload, "textVersao").Text = "1.1.5";
            Tela.Campo<TextEdit>(upload, "textDescricao").Text = "Correção de bugs";
            // Two notes separated by a blank line; the later check expects exactly these two
            // entries.
            Tela.Campo<MemoEdit>(upload, "memoNotas").Text = "Corrige exportação\r\n\r\nCorrige filtro";
            Tela.Campo<CheckEdit>(upload, "checkPreRelease").Checked = true;

            using (Dialogos.Responder(DialogResult.OK, out var textos))
            {
                Tela.Campo<SimpleButton>(upload, "btnEnviar").PerformClick();
                // Waits, with a 30000 limit passed to Esperar, until a message box has been
                // recorded.
                Assert.True(Dialogos.Esperar(() => textos.Count > 0, 30000));
                Assert.StartsWith("Release 1.1.5 enviada com sucesso.", textos[1]);
            }
        }

        // The manager is opened only after the upload form is disposed, and it must list 1.1.5 as
        // a pre-release with the two notes.
        using var gerenciador = AbrirGerenciador(out var grade);
        var linha = Linha(grade, "1.1.5");
        Assert.Equal(true, grade.GetRowCellValue(linha, "IsPreRelease"));
        Assert.Equal(new[] { "Corrige exportação", "Corrige filtro" }, ((VersionInfo)grade.GetRow(linha)).Notes);
    }

    [Fact]
    public void Formulario_de_upload_mostra_o_erro_quando_o_arquivo_nao_existe()
    {
        using var contexto = new ContextoDaThread();
        using var upload = new FormUploadRelease();
        upload.Show();
        // A path in the fixture folder that no file was written to.
        Tela.Campo<TextEdit>(upload, "textArquivo").Text = Path.Combine(_pasta, "nao-existe.zip");
        Tela.Campo<TextEdit>(upload, "textVersao").Text = "8.0.0";

        using (Dialogos.Responder(DialogResult.OK, out var textos))
        {
            Tela.Campo<SimpleButton>(upload, "btnEnviar").PerformClick();
            Assert.True(Dialogos.Esperar(() => textos.Count > 0));
            Assert.Equal("Erro no upload da release:\nArquivo não encontrado", textos[1]);
        }
        // A failed upload must leave no folder for that version on the server side.
        Assert.False(Directory.Exists(Path.Combine(_pasta, "8.0.0")));
    }

    [Fact]
    public void Gerenciador_baixa_a_versao_escolhida()
    {
        // Four distinct bytes let the downloaded file be compared exactly with what was sent.
        Enviar("1.0.5", new List<string>(), 4, 5, 6, 7);
        using var contexto = new ContextoDaThread();
        using var form = AbrirGerenciador(out var grade);
        grade.FocusedRowHandle = Linha(grade, "1.0.5");

        using (Dialogos.Responder(DialogResult.OK, out var textos))
        {
            Tela.Campo<SimpleButton>(form, "btnBaixar").PerformClick();
            Assert.True(Dialogos.Esperar(() => textos.Count > 0));
            // The second line of the message text is taken as the saved file's path.
            var caminho = textos[1].Split('\n')[1];
            Assert.Equal(new byte[] { 4, 5, 6, 7 }, File.ReadAllBytes(caminho));
            // Removed after the check so the downloaded file does not remain after the run.
            File.Delete(caminho);
        }
    }
}
