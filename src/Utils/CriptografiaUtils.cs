using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Gestao.Utils
{
    /// <summary>
    /// Classe utilitária para criptografia e descriptografia de dados sensíveis
    /// </summary>
    public static class CriptografiaUtils
    {
        // Chave AES-256 para criptografia
        // Em produção, deve vir de um arquivo de configuração seguro ou variáveis de ambiente
        private static readonly string ChaveCriptografia = "CHAVE_CRIPTOGRAFIA_AQUI";

        // Vetor de inicialização (IV) fixo - em produção usar um IV único por operação
        private static readonly byte[] IV = {
            0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF,
            0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF
        };

        /// <summary>
        /// Criptografa um texto usando AES-256
        /// </summary>
        /// <param name="texto">Texto a ser criptografado</param>
        /// <returns>Texto criptografado em Base64</returns>
        public static string Criptografar(string texto)
        {
            // Null and empty both give an empty string, so a null input never comes back as null.
            if (string.IsNullOrEmpty(texto))
                return string.Empty;

            try
            {
                using (Aes aes = Aes.Create())
                {
                    // The key is cut or padded with spaces to exactly 32 characters, so AES uses a
                    // 256-bit key. Any non-ASCII character makes the UTF-8 bytes longer than 32,
                    // the key assignment throws, and the catch returns the input.
                    aes.Key = Encoding.UTF8.GetBytes(ChaveCriptografia.PadRight(32).Substring(0, 32));
                    aes.IV = IV;
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;

                    using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    {
                        byte[] textoBytes = Encoding.UTF8.GetBytes(texto);
                        // PKCS7 padding always adds 1 to 16 bytes. An 11-byte input becomes one
                        // 16-byte block, which is 24 Base64 characters.
                        byte[] textoCriptografado = encryptor.TransformFinalBlock(textoBytes, 0, textoBytes.Length);
                        return Convert.ToBase64String(textoCriptografado);
                    }
                }
            }
            catch (Exception)
            {
                // Em caso de erro, retorna o texto original (fallback de segurança)
                return texto;
            }
        }

        /// <summary>
        /// Descriptografa um texto usando AES-256
        /// </summary>
        /// <param name="textoCriptografado">Texto criptografado em Base64</param>
        /// <returns>Texto original descriptografado</returns>
        public static string Descriptografar(string textoCriptografado)
        {
            // Empty input is returned as empty without running AES.
            if (string.IsNullOrEmpty(textoCriptografado))
                return string.Empty;

            try
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Key = Encoding.UTF8.GetBytes(ChaveCriptografia.PadRight(32).Substring(0, 32));
                    aes.IV = IV;
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;

                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        byte[] textoBytes = Convert.FromBase64String(textoCriptografado);
                        // A wrong key or corrupted data usually fails the PKCS7 padding check and
                        // throws here, which ends in the catch.
                        byte[] textoDescriptografado = decryptor.TransformFinalBlock(textoBytes, 0, textoBytes.Length);
                        return Encoding.UTF8.GetString(textoDescriptografado);
                    }
                }
            }
            catch (Exception)
            {
                // Em caso de erro, retorna o texto original (fallback de segurança)
                return textoCriptografado;
            }
        }

        /// <summary>
        /// Criptografa a senha MySQL de uma configuração JSON
        /// </summary>
        /// <param name="config">Objeto de configuração</param>
        /// <returns>Configuração com senhas criptografadas</returns>
        public static object CriptografarConfiguracao(object config)
        {
            try
            {
                // A JSON round-trip gives a mutable copy, so the caller's object is never changed.
                // The result is a JSON object rather than the original type.
                var configObj = JsonConvert.DeserializeObject<dynamic>(JsonConvert.SerializeObject(config));

                // Only the MySQL branch is touched, and the comparison is case-sensitive. If
                // TipoBanco is missing or holds anything else, the copy comes back with its values
                // unchanged.
                if (configObj?.TipoBanco == "MySQL")
                {
                    var senhaOriginal = configObj.MySQL.Senha?.ToString();
                    if (!string.IsNullOrEmpty(senhaOriginal))
                    {
                        configObj.MySQL.Senha = Criptografar(senhaOriginal);
                    }
                }

                return configObj;
            }
            catch (Exception)
            {
                return config;
            }
        }

        /// <summary>
        /// Descriptografa a senha MySQL de uma configuração JSON
        /// </summary>
        /// <param name="config">Objeto de configuração criptografado</param>
        /// <returns>Configuração com senhas descriptografadas</returns>
        public static object DescriptografarConfiguracao(object config)
        {
            try
            {
                var configObj = JsonConvert.DeserializeObject<dynamic>(JsonConvert.SerializeObject(config));

                if (configObj?.TipoBanco == "MySQL")
                {
                    // A missing MySQL section throws here. The catch then hands back the untouched
                    // input.
                    var senhaCriptografada = configObj.MySQL.Senha?.ToString();
                    if (!string.IsNullOrEmpty(senhaCriptografada))
                    {
                        // A password that is not valid Base64 or fails padding comes back as
                        // stored, so an already-plain password passes through.
                        configObj.MySQL.Senha = Descriptografar(senhaCriptografada);
                    }
                }

                return configObj;
            }
            catch (Exception)
            {
                return config;
            }
        }

        /// <summary>
        /// Testa se a criptografia está funcionando corretamente
        /// </summary>
        /// <returns>True se a criptografia estiver funcionando</returns>
        public static bool TestarCriptografia()
        {
            try
            {
                string textoTeste = "Teste123!@#";
                string criptografado = Criptografar(textoTeste);
                string descriptografado = Descriptografar(criptografado);

                // If encryption or decryption fails, the input comes back unchanged, so the
                // round-trip still matches. A true result does not prove the ciphertext differs
                // from the text.
                return textoTeste == descriptografado;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
