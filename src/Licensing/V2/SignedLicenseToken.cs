/*
 * Splits a compact header.payload.signature token and decodes the payload JSON into
 * LicenseTokenPayload. It keeps the signature bytes and signed text for a verifier but checks no
 * signature itself.
 */
using System;
using System.Text;
using System.Text.Json;

namespace Gestao.Licensing.V2
{
    /// <summary>Token assinado (header.payload.signature) da licença V2.</summary>
    public sealed class SignedLicenseToken
    {
        public string EncodedHeader { get; private set; } = "";
        public string EncodedPayload { get; private set; } = "";
        public byte[] Signature { get; private set; } = Array.Empty<byte>();
        public byte[] SignedData { get; private set; } = Array.Empty<byte>();
        public LicenseTokenPayload Payload { get; private set; } = null!;
        public string Raw { get; private set; } = "";

        private SignedLicenseToken() { }

        public static bool TryParse(string? token, out SignedLicenseToken? result)
        {
            result = null;
            if (string.IsNullOrWhiteSpace(token)) return false;

            var parts = token.Trim().Split('.');
            // Exactly three dot-separated parts are required: a.b.c is accepted, while a.b or
            // a.b.c.d is rejected.
            if (parts.Length != 3) return false;

            try
            {
                // Only the payload part is decoded as JSON; the header stays in its encoded form.
                var payloadJson = Encoding.UTF8.GetString(Base64Url.Decode(parts[1]));
                var payload = JsonSerializer.Deserialize<LicenseTokenPayload>(payloadJson);
                if (payload == null) return false;

                // SignedData is the ASCII text of the two encoded parts joined by a dot, exactly
                // as received, not re-encoded from the payload.
                result = new SignedLicenseToken
                {
                    EncodedHeader = parts[0],
                    EncodedPayload = parts[1],
                    Signature = Base64Url.Decode(parts[2]),
                    SignedData = Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]),
                    Payload = payload,
                    Raw = token.Trim()
                };
                return true;
            }
            catch
            {
                // Bad base64url or JSON lands here and returns false with result still null.
                return false;
            }
        }
    }
}
