using System;
using System.IO;
using System.Text;

namespace Gestao.Licensing;

/// <summary>
/// Logger para operações de licensamento
/// </summary>
public static class LicenseLogger
{
    private static readonly string LogDirectory;
    private static readonly string LogFilePath;

    static LicenseLogger()
    {
        // CommonApplicationData is machine-wide, so logs from every Windows user on the machine go
        // to the same folder.
        var commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        LogDirectory = Path.Combine(
            commonAppDataPath,
            "RenteTec",
            "EngGestao",
            "logs"
        );

        // The file name is fixed once, when the class is first used. A process that keeps running
        // past midnight keeps appending to the earlier day's file.
        LogFilePath = Path.Combine(LogDirectory, $"license_{DateTime.Now:yyyy-MM-dd}.log");

        // Criar diretório se não existir
        if (!Directory.Exists(LogDirectory))
            Directory.CreateDirectory(LogDirectory);
    }

    /// <summary>
    /// Mascara valores sensíveis antes de gravá-los no log
    /// </summary>
    private static string MaskSecret(string value)
    {
        if (string.IsNullOrEmpty(value))
            return value;

        // Values of 4 characters or fewer are fully starred. Longer values keep only their first 4
        // characters, for example "ABCDEFGH" becomes "ABCD...".
        return value.Length <= 4 ? new string('*', value.Length) : value.Substring(0, 4) + "...";
    }

    /// <summary>
    /// Log geral de operação de licenciamento
    /// </summary>
    public static void Log(string operation, string details, string status = null)
    {
        try
        {
            var timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            var statusText = !string.IsNullOrEmpty(status) ? $" [Status: {status}]" : "";
            // Each entry ends with a line of 80 dashes, which separates entries that have
            // multi-line details.
            var logEntry = $"[{timestamp}] [{operation}]{statusText}\n{details}\n{new string('-', 80)}\n";

            // The file is opened and closed on every call. Any I/O failure is swallowed, so
            // logging never interrupts licensing work.
            File.AppendAllText(LogFilePath, logEntry);
        }
        catch (Exception)
        {
            // Silenciar erros de log para não afetar aplicação
        }
    }

    /// <summary>
    /// Log de tentativa de validação
    /// </summary>
    public static void ValidationAttempt(string validationKey, string mode = "File")
    {
        var operation = "VALIDAÇÃO";
        var details = $"Tentativa de validação iniciada\n" +
                     $"Modo de armazenamento: {mode}\n" +
                     $"Validation Key: {MaskSecret(validationKey)}";
        Log(operation, details);
    }

    /// <summary>
    /// Log de resultado de validação
    /// </summary>
    public static void ValidationResult(string status, string licenseCode, string errorDetails = null)
    {
        var details = new StringBuilder();

        // A null status is written as "Unknown", but the raw status is still passed to Log, which
        // leaves out the status tag when it is null or empty.
        details.AppendLine($"Status: {status ?? "Unknown"}");

        if (!string.IsNullOrEmpty(licenseCode))
        {
            details.AppendLine($"License Code: {MaskSecret(licenseCode)}");
        }

        if (!string.IsNullOrEmpty(errorDetails))
        {
            details.AppendLine($"Erro: {errorDetails}");
        }

        Log("RESULTADO VALIDAÇÃO", details.ToString(), status);
    }

    /// <summary>
    /// Log de tentativa de carregamento
    /// </summary>
    public static void LoadAttempt(string filePath, string mode = "File")
    {
        Log("CARREGAMENTO",
            $"Tentando carregar licença\n" +
            $"Modo: {mode}\n" +
            $"Arquivo: {filePath}\n" +
            $"Arquivo existe: {File.Exists(filePath)}");
    }

    /// <summary>
    /// Log de resultado de carregamento
    /// </summary>
    public static void LoadResult(bool success, string details, string filePath = null)
    {
        var operation = "RESULTADO CARREGAMENTO";
        var details2 = $"Sucesso: {success}\n" +
                      $"Arquivo: {filePath ?? "N/A"}\n" +
                      $"Detalhes: {details}";

        Log(operation, details2);
    }

    /// <summary>
    /// Log de tentativa de salvamento
    /// </summary>
    public static void SaveAttempt(string filePath, string licenseCode)
    {
        var operation = "SALVAMENTO";
        var details = $"Tentando salvar licença\n" +
                     $"Arquivo: {filePath}\n" +
                     $"Tamanho do código: {licenseCode?.Length ?? 0} caracteres";
        Log(operation, details);
    }

    /// <summary>
    /// Log de resultado de salvamento
    /// </summary>
    public static void SaveResult(bool success, string details, string filePath = null)
    {
        var operation = "RESULTADO SALVAMENTO";
        var details2 = $"Sucesso: {success}\n" +
                      $"Arquivo: {filePath ?? "N/A"}\n" +
                      $"Detalhes: {details}";
        Log(operation, details2);
    }

    /// <summary>
    /// Log de tentativa de ativação
    /// </summary>
    public static void ActivationAttempt(string serial, string machineCode)
    {
        Log("ATIVAÇÃO",
            $"Tentativa de ativação iniciada\n" +
            $"Serial: {MaskSecret(serial)}\n" +
            $"Machine Code: {machineCode}");
    }

    /// <summary>
    /// Log de resultado de ativação
    /// </summary>
    public static void ActivationResult(bool success, string details)
    {
        Log("RESULTADO ATIVAÇÃO", $"Sucesso: {success}\n" + $"Detalhes: {details}");
    }

    /// <summary>
    /// Log de erro
    /// </summary>
    public static void Error(string operation, Exception ex)
    {
        var details = new StringBuilder();
        details.AppendLine($"Operação: {operation}");
        details.AppendLine($"Erro: {ex.Message}");
        details.AppendLine($"Tipo: {ex.GetType().Name}");
        // Message, type and stack trace are all taken from ex, so a null exception throws here,
        // before Log's own try block is reached.
        details.AppendLine($"Stack Trace:\n{ex.StackTrace}");

        Log("❌ ERRO", details.ToString());
    }

    /// <summary>
    /// Log de configuração
    /// </summary>
    public static void Config(string setting, string value)
    {
        Log("CONFIGURAÇÃO", $"{setting} = {value}");
    }

    /// <summary>
    /// Obtém log de hoje
    /// </summary>
    public static string GetTodayLog()
    {
        try
        {
            if (File.Exists(LogFilePath))
            {
                return File.ReadAllText(LogFilePath);
            }
        }
        catch { }

        // The same text is returned when the file does not exist and when reading it fails, so
        // callers cannot tell the two cases apart.
        return "Nenhum log disponível.";
    }

    /// <summary>
    /// Limpa logs antigos (mais de 30 dias)
    /// </summary>
    public static void CleanOldLogs()
    {
        try
        {
            if (!Directory.Exists(LogDirectory)) return;

            // The pattern matches only files written by this logger, so other files in the folder
            // are never deleted.
            var files = Directory.GetFiles(LogDirectory, "license_*.log");
            var cutoffDate = DateTime.Now.AddDays(-30);

            foreach (var file in files)
            {
                var fileInfo = new FileInfo(file);
                // Age is based on the file's creation time rather than the date in its name, so
                // copied or restored files are judged by when they were created in this folder.
                if (fileInfo.CreationTime < cutoffDate)
                {
                    File.Delete(file);
                }
            }
        }
        catch (Exception)
        {
            // Silenciar erros de cleanup
        }
    }
}
