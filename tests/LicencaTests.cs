/*
 * Exercises the license client's refusal paths without a real server or key. One test points the
 * base URL at a loopback port where nothing listens, so startup validation cannot reach a server
 * and must block use. The other test signs a well-formed token with a freshly generated Ed25519
 * key; the built-in verifier must reject it, while the same key still accepts the signature.
 * LicenseV2Config.BaseUrl is static, so it is restored in finally.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Gestao.Licensing;
using Gestao.Licensing.V2;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Security;

namespace Gestao.Tests;

public class LicencaTests
{
    /// <summary>
    /// Binding to port 0 lets the OS pick an unused port; the listener is stopped at once, so
    /// nothing accepts connections there.
    /// </summary>
    private static int PortaLivre()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int porta = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return porta;
    }

    [Fact]
    public async Task Sem_servidor_de_licenca_a_verificacao_recusa_e_as_features_ficam_bloqueadas()
    {
        // A token saved in the user profile would change the outcome of validation, so the test
        // stops when one exists.
        Assert.False(File.Exists(LicenseTokenStore.TokenFilePath), "há um token salvo neste perfil");
        var urlOriginal = LicenseV2Config.BaseUrl;
        LicenseV2Config.BaseUrl = $"https://127.0.0.1:{PortaLivre()}/functions/v1";
        try
        {
            var cliente = new LicenseClient();
            var status = await cliente.ValidateOnStartupAsync();
            LicenseV2State.Set(cliente.Current?.Features, status.CanUseApp); // as Program.cs does

            Assert.Equal(LicenseState.BlockedNeedsOnline, status.State);
            Assert.False(status.CanUseApp);
            Assert.False(LicenseV2State.Verified);
            // Feature checks go through LicensingManager, which must reflect the state just set:
            // neither feature is reported present.
            Assert.False(LicensingManager.IsFeaturePresentInLicense("Feature8"));
            Assert.False(LicensingManager.IsFeaturePresentInLicense("Feature12"));
        }
        finally
        {
            LicenseV2Config.BaseUrl = urlOriginal;
        }
    }

    [Fact]
    public void Token_assinado_por_outra_chave_e_recusado()
    {
        var gerador = new Ed25519KeyPairGenerator();
        gerador.Init(new Ed25519KeyGenerationParameters(new SecureRandom()));
        var par = gerador.GenerateKeyPair();

        // Times are Unix seconds; gexp is set 86400 s, one day, after iat.
        long agora = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string h = Base64Url.Encode(Encoding.UTF8.GetBytes("{\"alg\":\"EdDSA\",\"typ\":\"JWT\"}"));
        string p = Base64Url.Encode(Encoding.UTF8.GetBytes(
            "{\"lk\":\"TESTE-0001\",\"cust\":\"c1\",\"feat\":[\"Feature8\"],\"hwid\":\"" + new string('a', 64) +
            "\",\"status\":\"active\",\"exp\":null,\"gexp\":" + (agora + 86400) + ",\"iat\":" + agora + "}"));
        var assinador = new Ed25519Signer();
        assinador.Init(true, par.Private);
        // The signed bytes are the ASCII text header.payload, which is the JWT signing input; the
        // signature is appended as a third Base64Url segment.
        var dados = Encoding.ASCII.GetBytes(h + "." + p);
        assinador.BlockUpdate(dados, 0, dados.Length);
        string raw = h + "." + p + "." + Base64Url.Encode(assinador.GenerateSignature());

        // Parsing succeeds, so the refusal below comes from Verify and not from a malformed token.
        Assert.True(SignedLicenseToken.TryParse(raw, out var token));
        Assert.Equal("active", token!.Payload.Status);
        Assert.False(new Ed25519TokenVerifier().Verify(token));

        // The signature itself is sound: it checks out against the key that made it.
        var conferencia = new Ed25519Signer();
        conferencia.Init(false, (Ed25519PublicKeyParameters)par.Public);
        conferencia.BlockUpdate(token.SignedData, 0, token.SignedData.Length);
        Assert.True(conferencia.VerifySignature(token.Signature));
    }
}
