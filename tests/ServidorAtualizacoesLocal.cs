using System.Net;
using System.Net.Sockets;

namespace Gestao.Tests;

/// <summary>
/// Runs the update-server replacement (stubs/UpdateServer) in-process on a free loopback port and
/// points the program at it through appsettings.json UpdateSettings.ServerUrl, as the program is.
/// One server for every test class of the collection: UploadReleaseManager reads its base URL once.
/// </summary>
public sealed class ServidorAtualizacoesLocal : IDisposable
{
    public const string Colecao = "Servidor de atualizações";

    public readonly string Pasta = Path.Combine(Path.GetTempPath(), "gestao-upd-" + Guid.NewGuid().ToString("N"));
    private readonly string _appsettings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.json");
    private readonly UpdateServer.UpdateServer _servidor;

    public ServidorAtualizacoesLocal()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int porta = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();

        _servidor = new UpdateServer.UpdateServer(porta, Pasta);
        _servidor.Start();
        File.WriteAllText(_appsettings, "{ \"UpdateSettings\": { \"ServerUrl\": \"http://127.0.0.1:" + porta + "/updates/\" } }");
    }

    public void Dispose()
    {
        _servidor.Dispose();
        File.Delete(_appsettings);
        Directory.Delete(Pasta, true);
    }
}

[CollectionDefinition(ServidorAtualizacoesLocal.Colecao)]
public class ColecaoServidorAtualizacoes : ICollectionFixture<ServidorAtualizacoesLocal>
{
}
