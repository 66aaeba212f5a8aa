/*
 * Keeps a base64 validation key in a file encrypted with Windows DPAPI at machine scope, so only
 * the machine that wrote the file can decrypt it. StoreValidationKey checks the key, encrypts it,
 * writes it and clears the in-memory cache. GetValidationKey decrypts and checks the key on first
 * use, then returns the cached string under a lock. IsKeyStored only tests whether the file
 * exists, and RemoveStoredKey deletes the file and clears the cache. Storing and reading apply the
 * same three checks: the key is not blank, has at least 50 characters and is valid base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Gestao.Licensing
{
    /// <summary>
    /// Sistema seguro para armazenamento e recuperação da ValidationKey
    /// Usa Windows DPAPI (Data Protection API) para criptografia
    /// </summary>
    internal static class SecureValidationKey
    {
        /// <summary>
        /// Fixed location under the machine-wide common application data folder, so every user
        /// account resolves the same file. StoreValidationKey creates the parent directory when it
        /// is missing.
        /// </summary>
        private static readonly string KeyFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "RenteTec",
            "EngGestao",
            ".vkey");

        /// <summary>
        /// Holds the decrypted key after the first successful read. While it is null, the next
        /// GetValidationKey call reads the file again. Storing or removing the key resets it to
        /// null.
        /// </summary>
        private static string? _cachedKey = null;
        /// <summary>
        /// Guards _cachedKey so that the check-and-fill in GetValidationKey cannot interleave with
        /// the resets in StoreValidationKey and RemoveStoredKey.
        /// </summary>
        private static readonly object _cacheLock = new object();

        /// <summary>
        /// Obtém a ValidationKey de forma segura e descriptografada
        /// CRÍTICO: Este método deve funcionar corretamente ou o sistema quebra
        /// </summary>
        public static string GetValidationKey()
        {
            // The whole load runs inside the lock, so concurrent first callers decrypt the file
            // once and later callers wait instead of racing to fill the cache.
            lock (_cacheLock)
            {
                if (_cachedKey != null)
                {
                    return _cachedKey;
                }

                try
                {
                    // A missing file throws here, but the catch below wraps it in the generic
                    // InvalidOperationException, so callers see the FileNotFoundException only as
                    // InnerException.
                    if (!File.Exists(KeyFilePath))
                    {
                        LicensingLogger.Error($"Arquivo de chave não encontrado: {KeyFilePath}", operation: "CRITICAL_SECURITY");
                        throw new FileNotFoundException("Arquivo de chave de validação não encontrado. Execute o instalador/setup novamente.", KeyFilePath);
                    }

                    byte[] encryptedData = File.ReadAllBytes(KeyFilePath);

                    // DPAPI com escopo LocalMachine - só funciona nesta máquina
                    byte[] decryptedData = ProtectedData.Unprotect(
                        encryptedData,
                        null,
                        DataProtectionScope.LocalMachine);

                    // Decoded as UTF-8 to mirror Encoding.UTF8.GetBytes in StoreValidationKey; a
                    // different encoding on either side would change the string.
                    string validationKey = Encoding.UTF8.GetString(decryptedData);

                    // VALIDAÇÃO CRÍTICA
                    if (string.IsNullOrWhiteSpace(validationKey))
                    {
                        throw new InvalidOperationException("Validation Key vazia ou corrompida");
                    }

                    // Counts characters of the base64 text, not decoded bytes. A 32-byte key
                    // encodes to 44 base64 characters and is rejected here.
                    if (validationKey.Length < 50)
                    {
                        throw new InvalidOperationException($"Validation Key muito curta (tamanho: {validationKey.Length}). Esperado pelo menos 50 caracteres.");
                    }

                    // Verificar se é base64 válido
                    try
                    {
                        // Decoded only to test the format; the bytes are discarded, and the base64
                        // text itself is cached and returned.
                        Convert.FromBase64String(validationKey);
                    }
                    catch
                    {
                        throw new InvalidOperationException("Validation Key não está em formato base64 válido");
                    }

                    // The cache is filled only after every check passes, so a bad file fails again
                    // on each call instead of being cached.
                    _cachedKey = validationKey;
                    LicensingLogger.Info($"ValidationKey carregada com sucesso (tamanho: {validationKey.Length})", "LOAD_KEY");

                    return validationKey;
                }
                catch (Exception ex)
                {
                    // ERRO CRÍTICO - Sistema comprometido
                    LicensingLogger.Error($"Erro crítico ao obter ValidationKey: {ex.Message}", ex, "CRITICAL_SECURITY");
                    // Every failure, including the validation throws above, leaves the method as
                    // this one exception type, with the specific cause kept as InnerException.
                    throw new InvalidOperationException("Não foi possível carregar a chave de validação. Sistema de licenciamento comprometido.", ex);
                }
            }
        }

        /// <summary>
        /// Armazena a ValidationKey de forma segura e criptografada
        /// Método para uso durante desenvolvimento/instalação
        /// </summary>
        public static void StoreValidationKey(string validationKey)
        {
            try
            {
                // Runs the same three checks as GetValidationKey before anything is written, so a
                // key that would fail to load is never stored. Failures here raise
                // ArgumentException rather than InvalidOperationException.
                if (string.IsNullOrWhiteSpace(validationKey))
                {
                    throw new ArgumentException("ValidationKey não pode estar vazia", nameof(validationKey));
                }

                if (validationKey.Length < 50)
                {
                    throw new ArgumentException($"ValidationKey muito curta (tamanho: {validationKey.Length}). Esperado pelo menos 50 caracteres.", nameof(validationKey));
                }

                // Verificar se é base64 válido
                try
                {
                    Convert.FromBase64String(validationKey);
                }
                catch
                {
                    throw new ArgumentException("ValidationKey não está em formato base64 válido", nameof(validationKey));
                }

                string directory = Path.GetDirectoryName(KeyFilePath)!;
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // The key is encrypted as UTF-8 bytes with null optional entropy and LocalMachine
                // scope. GetValidationKey must pass the same entropy and scope to Unprotect, or
                // decryption fails.
                byte[] keyBytes = Encoding.UTF8.GetBytes(validationKey);

                // Criptografar com DPAPI scope LocalMachine
                byte[] encryptedData = ProtectedData.Protect(
                    keyBytes,
                    null,
                    DataProtectionScope.LocalMachine);

                File.WriteAllBytes(KeyFilePath, encryptedData);

                // Marcar arquivo como oculto e somente leitura
                File.SetAttributes(KeyFilePath, FileAttributes.Hidden | FileAttributes.ReadOnly);

                // Limpar cache para forçar reload
                lock (_cacheLock)
                {
                    // Cleared after the new file is written, so the next GetValidationKey call
                    // reloads and rechecks the file instead of returning the previous key.
                    _cachedKey = null;
                }

                LicensingLogger.Info($"ValidationKey armazenada com sucesso em: {KeyFilePath}", "STORE_KEY");
                Console.WriteLine("✅ ValidationKey armazenada com sucesso!");
                Console.WriteLine($"📁 Localização: {KeyFilePath}");
            }
            catch (Exception ex)
            {
                LicensingLogger.Error($"Erro ao armazenar ValidationKey: {ex.Message}", ex, "CRITICAL_SECURITY");
                Console.WriteLine($"❌ Erro ao armazenar ValidationKey: {ex.Message}");
                // Rethrows the original exception unchanged after logging, whereas
                // GetValidationKey wraps its failures.
                throw;
            }
        }

        /// <summary>
        /// Verifica se a ValidationKey está armazenada
        /// </summary>
        public static bool IsKeyStored()
        {
            // Checks presence only. A file that exists but cannot be decrypted, or fails the
            // checks, still returns true.
            return File.Exists(KeyFilePath);
        }

        /// <summary>
        /// Remove a chave armazenada (para desenvolvimento/testes)
        /// </summary>
        public static void RemoveStoredKey()
        {
            try
            {
                if (File.Exists(KeyFilePath))
                {
                    // StoreValidationKey marks the file ReadOnly, and File.Delete refuses
                    // read-only files, so the attributes are reset to Normal first.
                    File.SetAttributes(KeyFilePath, FileAttributes.Normal);
                    File.Delete(KeyFilePath);

                    lock (_cacheLock)
                    {
                        _cachedKey = null;
                    }

                    LicensingLogger.Info("ValidationKey removida", "REMOVE_KEY");
                    Console.WriteLine("⚠\uFE0F ValidationKey removida com sucesso!");
                }
                else
                {
                    // When no file exists, nothing is deleted and the cache is left as it was.
                    Console.WriteLine("ℹ\uFE0F ValidationKey não existe");
                }
            }
            catch (Exception ex)
            {
                LicensingLogger.Error($"Erro ao remover ValidationKey: {ex.Message}", ex, "REMOVE_KEY_ERROR");
                Console.WriteLine($"❌ Erro ao remover ValidationKey: {ex.Message}");
                throw;
            }
        }
    }
}
