/*
 * Checks a license token's Ed25519 signature over token.SignedData against the public key in
 * LicenseV2Config.PublicKeyBase64, using BouncyCastle. The key is decoded and its size checked
 * first; only then is the signature verified. Every failure path logs and returns false instead of
 * throwing.
 */
using System;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using LogUtil = Gestao.Logging.LogHelper;

namespace Gestao.Licensing.V2
{
    /// <summary>
    /// Verifica assinatura Ed25519 com chave pública EMBUTIDA (<see cref="LicenseV2Config.PublicKeyBase64"/>).
    /// Em caso de qualquer falha (chave ausente/ inválida / assinatura divergente), retorna <c>false</c> —
    /// nunca lança exceção (fail-closed transparente para o consumidor).
    /// </summary>
    public sealed class Ed25519TokenVerifier : ILicenseTokenVerifier
    {
        public bool Verify(SignedLicenseToken token)
        {
            if (token == null)
            {
                return false;
            }

            byte[] publicKeyBytes;
            try
            {
                if (string.IsNullOrWhiteSpace(LicenseV2Config.PublicKeyBase64))
                {
                    LogUtil.Warning("[LICENÇA V2] Chave pública não configurada — verificação falhou (fail-closed).", nameof(Verify));
                    return false;
                }

                publicKeyBytes = Convert.FromBase64String(LicenseV2Config.PublicKeyBase64.Trim());
                // Only a key of the library's KeySize, which is 32 bytes for Ed25519, reaches the
                // signer; any other decoded length is rejected here.
                if (publicKeyBytes.Length != Ed25519PublicKeyParameters.KeySize)
                {
                    LogUtil.Warning($"[LICENÇA V2] Chave pública com tamanho inesperado ({publicKeyBytes.Length} bytes; esperado {Ed25519PublicKeyParameters.KeySize}).", nameof(Verify));
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("[LICENÇA V2] Falha ao ler a chave pública.", ex, nameof(Verify));
                return false;
            }

            try
            {
                // Offset 0 makes the constructor read the key from the start of the decoded array.
                var publicKey = new Ed25519PublicKeyParameters(publicKeyBytes, 0);
                var signer = new Ed25519Signer();
                signer.Init(forSigning: false, parameters: publicKey);
                signer.BlockUpdate(token.SignedData, 0, token.SignedData.Length);
                // An exception from the signer, for example a NullReferenceException when
                // SignedData is null, is caught below and reported as a failed verification.
                return signer.VerifySignature(token.Signature);
            }
            catch (Exception ex)
            {
                LogUtil.Error("[LICENÇA V2] Erro ao verificar assinatura do token.", ex, nameof(Verify));
                return false;
            }
        }
    }
}
