using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Gestao.Licensing
{
    /// <summary>
    /// Sistema de log detalhado para verificar o estado do licenciamento
    /// </summary>
    public static class LicensingLogger
    {
        /// <summary>
        /// Resolved once in the static constructor and never recomputed.
        /// </summary>
        private static readonly string LogDirectory;
        private static readonly string LogFilePath;
        private static readonly object LockObject = new object();

        static LicensingLogger()
        {
            LogDirectory = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "RenteTec",
                "Logs"
            );

            // The date is fixed when the class is first used, so a process that runs past midnight
            // keeps appending to the file named for its start day. For example, a first use on 2
            // March gives "Licensing_20240302.log"-style names with that day's yyyyMMdd.
            LogFilePath = Path.Combine(LogDirectory, $"Licensing_{DateTime.Now:yyyyMMdd}.log");

            // Garante que o diretório existe
            try
            {
                Directory.CreateDirectory(LogDirectory);
            }
            catch
            {
                // Ignora se não conseguir criar
            }
        }

        /// <summary>
        /// Registra uma operação genérica
        /// </summary>
        public static void Info(string message, string operation = "GENERAL")
        {
            WriteLog("INFO", operation, message);
        }

        /// <summary>
        /// Registra uma configuração ou alteração de estado
        /// </summary>
        public static void Config(string setting, string value)
        {
            WriteLog("CONFIG", "CONFIGURATION", $"{setting} = {value}");
        }

        /// <summary>
        /// Registra uma operação de ativação
        /// </summary>
        public static void Activation(string message, string feature = "")
        {
            WriteLog("ACTIVATION", "ACTIVATE", message, feature);
        }

        /// <summary>
        /// Registra uma operação de desativação
        /// </summary>
        public static void Deactivation(string message, string feature = "")
        {
            WriteLog("DEACTIVATION", "DEACTIVATE", message, feature);
        }

        /// <summary>
        /// Registra uma operação de verificação
        /// </summary>
        public static void Verification(string message, string feature = "")
        {
            WriteLog("VERIFICATION", "VERIFY", message, feature);
        }

        /// <summary>
        /// Registra um erro
        /// </summary>
        public static void Error(string message, Exception ex = null, string operation = "ERROR")
        {
            // The stack trace is written inline on the same entry, so a single entry can span
            // several physical lines in the file.
            var fullMessage = ex != null 
                ? $"{message} | Exception: {ex.Message} | StackTrace: {ex.StackTrace}"
                : message;
            WriteLog("ERROR", operation, fullMessage);
        }

        /// <summary>
        /// Registra uma operação de debug
        /// </summary>
        public static void Debug(string message, string operation = "DEBUG")
        {
            WriteLog("DEBUG", operation, message);
        }

        /// <summary>
        /// Registra uma operação de arquivo
        /// </summary>
        public static void FileOperation(string operation, string path, bool success, string details = "")
        {
            var status = success ? "SUCCESS" : "FAILED";
            var message = $"{operation} | Path: {path} | Status: {status}";
            if (!string.IsNullOrEmpty(details))
                message += $" | Details: {details}";
            // The operation is passed both as the entry's operation tag and inside the message
            // text, so it appears twice in each FILE_OP line.
            WriteLog("FILE_OP", operation, message);
        }

        /// <summary>
        /// Registra o estado da licença
        /// </summary>
        public static void LicenseStatus(string status, string details = "")
        {
            var message = $"License Status: {status}";
            if (!string.IsNullOrEmpty(details))
                message += $" | Details: {details}";
            WriteLog("STATUS", "LICENSE_STATUS", message);
        }

        /// <summary>
        /// Registra verificação de feature
        /// </summary>
        public static void FeatureStatus(string feature, bool enabled, string details = "")
        {
            var status = enabled ? "ENABLED" : "DISABLED";
            var message = $"Feature: {feature} | Status: {status}";
            if (!string.IsNullOrEmpty(details))
                message += $" | Details: {details}";
            WriteLog("FEATURE", "FEATURE_STATUS", message);
        }

        /// <summary>
        /// Registra uma operação de reinicialização
        /// </summary>
        public static void Restart(string message)
        {
            WriteLog("RESTART", "APPLICATION_RESTART", message);
        }

        /// <summary>
        /// Escreve o log no arquivo de forma thread-safe
        /// </summary>
        private static void WriteLog(string level, string operation, string message, string feature = "")
        {
            // Every failure, including lock contention side effects or an unwritable path, is
            // swallowed. Callers can never rely on an entry having been written.
            try
            {
                // The lock serialises writers within this process only. Another process appending
                // to the same daily file is not coordinated by it.
                lock (LockObject)
                {
                    // Local time with milliseconds. Entries are ordered by append, not by this
                    // stamp, when threads race for the lock.
                    var timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    var processId = Process.GetCurrentProcess().Id;
                    var threadId = Thread.CurrentThread.ManagedThreadId;
                    
                    // Layout: "[time] [LEVEL] [OPERATION] PID:n TID:n", then an optional "
                    // FEATURE:x", then " | message".
                    var logEntry = $"[{timestamp}] [{level}] [{operation}] PID:{processId} TID:{threadId}";
                    
                    if (!string.IsNullOrEmpty(feature))
                        logEntry += $" FEATURE:{feature}";
                    
                    logEntry += $" | {message}";

                    // A file-wide append per entry: it opens, writes and closes the file each
                    // time, creating it if absent.
                    File.AppendAllText(LogFilePath, logEntry + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
                // Ignora erros de log para não afetar a aplicação
            }
        }

        /// <summary>
        /// Limpa logs antigos (mantém apenas os últimos 7 dias)
        /// </summary>
        public static void CleanOldLogs()
        {
            try
            {
                var files = Directory.GetFiles(LogDirectory, "Licensing_*.log");
                // Age is measured from the file's creation time, not from the date in its name. A
                // file copied or recreated later counts as new.
                var cutoffDate = DateTime.Now.AddDays(-7);

                foreach (var file in files)
                {
                    var fileInfo = new FileInfo(file);
                    if (fileInfo.CreationTime < cutoffDate)
                    {
                        File.Delete(file);
                        // This runs inside the loop and appends to today's log. A deletion failure
                        // part way stops the remaining files, and it is logged through Error.
                        Info($"Removed old log file: {fileInfo.Name}");
                    }
                }
            }
            catch (Exception ex)
            {
                Error("Failed to clean old logs", ex);
            }
        }

        /// <summary>
        /// Obtém o caminho do arquivo de log atual
        /// </summary>
        public static string GetCurrentLogPath()
        {
            return LogFilePath;
        }

        /// <summary>
        /// Obtém o conteúdo do log atual
        /// </summary>
        public static string GetCurrentLogContent()
        {
            try
            {
                if (File.Exists(LogFilePath))
                    return File.ReadAllText(LogFilePath, Encoding.UTF8);
                // Missing files return this text rather than null or empty, so callers can't tell
                // content from status by emptiness.
                return "Log file not found.";
            }
            catch (Exception ex)
            {
                return $"Error reading log: {ex.Message}";
            }
        }
    }
}
