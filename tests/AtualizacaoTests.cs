/*
 * Tests the release upload and the update client against a local update server that an xunit
 * collection fixture supplies. The first test uploads a release from a file in the server's
 * folder, then uses the HTTP client to check for updates, list versions and download the file,
 * comparing its bytes and hash. The second test shows that uploading a missing file fails and
 * leaves no folder for that version on the server.
 */
using Gestao.Services;

namespace Gestao.Tests;

[Collection(ServidorAtualizacoesLocal.Colecao)]
public class AtualizacaoTests
{
    private readonly string _pasta;

    public AtualizacaoTests(ServidorAtualizacoesLocal servidor)
    {
        // Files written here are what the upload reads, and the second test looks here for a
        // folder named after the version.
        _pasta = servidor.Pasta;
    }

    [Fact]
    public async Task Release_enviada_aparece_na_verificacao_e_na_lista_e_baixa_com_hash_conferido()
    {
        var arquivo = Path.Combine(_pasta, "Gestao-1.2.0.zip");
        File.WriteAllBytes(arquivo, new byte[] { 1, 2, 3, 4, 5 });

        var envio = await UploadReleaseManager.UploadReleaseAsync(new ReleaseUploadData
        {
            Version = "1.2.0",
            Description = "Correção de bugs",
            ReleaseNotes = new List<string> { "Corrige cálculo", "Melhora relatório" },
            FilePath = arquivo
        });
        Assert.True(envio.Success, envio.ErrorMessage);
        Assert.StartsWith("http://127.0.0.1:", envio.DownloadUrl);

        var config = new UpdateApiConfig { MaxRetries = 1 };
        using var http = new HttpClientService(config);

        // The installed version 1.0.0 is older than the uploaded 1.2.0, so an update must be
        // offered with the 5-byte size and the notes; at the end, asking with 1.2.0 itself must
        // report none.
        var check = await http.CheckForUpdatesAsync("1.0.0");
        Assert.True(check!.UpdateAvailable);
        Assert.Equal("1.2.0", check.LatestVersion);
        Assert.Equal(5, check.FileSizeBytes);
        Assert.Contains("Corrige cálculo", check.ReleaseNotes);

        var lista = await http.ListVersionsAsync();
        Assert.Equal(new[] { "Corrige cálculo", "Melhora relatório" }, lista!.Versions.Single(v => v.Version == "1.2.0").Notes);

        // The client picks where the file is stored and returns that path, which is read back and
        // deleted afterwards.
        var download = await http.DownloadFileAsync(check.DownloadUrl!, "baixado.zip");
        Assert.True(download.Success, download.ErrorMessage);
        Assert.True(download.HashValid);
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(download.FilePath!));
        File.Delete(download.FilePath!);

        var emDia = await http.CheckForUpdatesAsync("1.2.0");
        Assert.False(emDia!.UpdateAvailable);
    }

    [Fact]
    public async Task Envio_de_arquivo_inexistente_e_recusado_sem_chamar_o_servidor()
    {
        var r = await UploadReleaseManager.UploadReleaseAsync(new ReleaseUploadData
        {
            Version = "9.9.9",
            Description = "x",
            FilePath = Path.Combine(_pasta, "nao-existe.zip")
        });

        // The error comes from the local file check, and since no 9.9.9 folder exists afterwards,
        // nothing reached the server.
        Assert.False(r.Success);
        Assert.Equal("Arquivo não encontrado", r.ErrorMessage);
        Assert.False(Directory.Exists(Path.Combine(_pasta, "9.9.9")));
    }
}
