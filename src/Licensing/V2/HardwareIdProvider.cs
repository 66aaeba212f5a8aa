using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace Gestao.Licensing.V2
{
    /// <summary>
    /// Obtém o hardware id no Windows (UUID da placa-mãe + ProcessorId do CPU) e o converte em SHA-256
    /// lower-case hex. Trabalha via WMI (<c>System.Management</c>), sem chamadas nativas. Quando nenhum
    /// dos componentes pode ser obtido, retorna <c>null</c>.
    /// </summary>
    public static class HardwareIdProvider
    {
        private const string BogusUuidA = "00000000-0000-0000-0000-000000000000";
        private const string BogusUuidB = "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF";

        /// <summary>
        /// Calcula o hardware id do ambiente atual, se ao menos um dos componentes (UUID ou CPU) retornar
        /// valor válido. Quando ambos são nulos/vazios, retorna <c>null</c>.
        /// </summary>
        public static string? TryGetHardwareId()
        {
            var boardUuid = GetWmiValue("Win32_ComputerSystemProduct", "UUID");
            var cpuId = GetWmiValue("Win32_Processor", "ProcessorId");

            if (IsBogusUuid(boardUuid)) boardUuid = "";
            if (string.IsNullOrWhiteSpace(boardUuid) && string.IsNullOrWhiteSpace(cpuId)) return null;

            var composed = (boardUuid?.Trim() ?? "") + "|" + (cpuId?.Trim() ?? "");
            using var sha = SHA256.Create();
            var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(composed));
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        private static bool IsBogusUuid(string? uuid)
        {
            if (string.IsNullOrWhiteSpace(uuid)) return true;
            var normalized = uuid.Trim().ToUpperInvariant();
            return normalized == BogusUuidA
                || normalized == BogusUuidB
                || normalized.Replace("-", "").Replace("0", "").Length == 0;
        }

        private static string GetWmiValue(string className, string propertyName)
        {
            try
            {
                using var searcher = new ManagementObjectSearcher($"SELECT {propertyName} FROM {className}");
                using var collection = searcher.Get();
                foreach (ManagementObject obj in collection)
                {
                    var value = obj[propertyName]?.ToString();
                    return value?.Trim() ?? "";
                }
            }
            catch
            {
                // Silencioso: em caso de falha retorna vazio.
            }
            return "";
        }
    }
}
