/*
 * Converts between base64url text and bytes by mapping - and _ to + and / and restoring or
 * stripping the = padding around the standard Convert base64 routines.
 */
using System;

namespace Gestao.Licensing.V2
{
    public static class Base64Url
    {
        public static byte[] Decode(string input)
        {
            if (input == null) throw new ArgumentNullException(nameof(input));
            var padded = input.Replace('-', '+').Replace('_', '/');
            // Example: length 6 leaves remainder 2 and gets two = signs. A remainder of 1 can
            // never come from whole bytes, so it is rejected.
            switch (padded.Length % 4)
            {
                case 2: padded += "=="; break;
                case 3: padded += "="; break;
                case 1: throw new FormatException("Comprimento base64url inválido.");
            }
            return Convert.FromBase64String(padded);
        }

        public static string Encode(byte[] input)
        {
            if (input == null) throw new ArgumentNullException(nameof(input));
            return Convert.ToBase64String(input).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
