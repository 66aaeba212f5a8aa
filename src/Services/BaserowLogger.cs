/*
 * Appends timestamped lines to a per-day log file under the machine-wide application data folder
 * and echoes each line to the console. The static constructor fixes the directory and file name
 * once. Every public level method funnels into WriteLog, which formats entries as "[timestamp]
 * [level] [operation] message". CleanOldLogs deletes files older than 30 days by creation time.
 */
using System;
using System.IO;
using System.Text;

namespace Gestao.Services
{
    public static class BaserowLogger
    {
        private static readonly string LogDirectory;
        private static readonly string LogFile;
        
        static BaserowLogger()
        {
            // Criar diretório de logs na pasta de dados do programa
            LogDirectory = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "RenteTec", "EngGestao", "Logs", "Baserow"
            );
            
            // The date is taken once, when the type is first used, so a process that runs past
            // midnight keeps appending to the earlier day's file; GetLogFilePath returns this same
            // path.
            LogFile = Path.Combine(LogDirectory, $"baserow_{DateTime.Now:yyyy-MM-dd}.log");
            
            // Criar diretório se não existir
            if (!Directory.Exists(LogDirectory))
            {
                Directory.CreateDirectory(LogDirectory);
            }
        }
        
        public static void Info(string message, string operation = "INFO")
        {
            WriteLog("INFO", operation, message);
        }
        
        public static void Debug(string message, string operation = "DEBUG")
        {
            WriteLog("DEBUG", operation, message);
        }
        
        /// <summary>
        /// When an exception is passed, its message and stack trace are appended on new lines, so a
        /// single entry can span several lines of the file.
        /// </summary>
        public static void Error(string message, Exception ex = null, string operation = "ERROR")
        {
            var fullMessage = ex != null ? $"{message}\nExceção: {ex.Message}\nStack Trace: {ex.StackTrace}" : message;
            WriteLog("ERROR", operation, fullMessage);
        }
        
        public static void Success(string message, string operation = "SUCCESS")
        {
            WriteLog("SUCCESS", operation, message);
        }
        
        public static void Connection(string message, string operation = "CONNECTION")
        {
            WriteLog("CONNECTION", operation, message);
        }
        
        public static void DataSent(string data, string operation = "DATA_SENT")
        {
            WriteLog("DATA_SENT", operation, $"Dados enviados: {data}");
        }
        
        public static void Response(string response, string operation = "RESPONSE")
        {
            WriteLog("RESPONSE", operation, $"Resposta recebida: {response}");
        }
        
        public static void Config(string message, string operation = "CONFIG")
        {
            WriteLog("CONFIG", operation, message);
        }
        
        /// <summary>
        /// Writes go to the file first and then to the console; any failure, such as a locked file,
        /// is reported only on the console and never thrown, so callers cannot tell that an entry
        /// was lost.
        /// </summary>
        private static void WriteLog(string level, string operation, string message)
        {
            try
            {
                // Millisecond precision keeps entries written within the same second
                // distinguishable and in order.
                var timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                var logEntry = $"[{timestamp}] [{level}] [{operation}] {message}";
                
                // Escrever no arquivo
                File.AppendAllText(LogFile, logEntry + Environment.NewLine, Encoding.UTF8);
                
                // Também escrever no console para debug
                Console.WriteLine(logEntry);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"ERRO ao escrever log: {ex.Message}");
            }
        }
        
        public static string GetLogFilePath()
        {
            return LogFile;
        }
        
        /// <summary>
        /// Deletes files matching baserow_*.log whose creation time is more than 30 days before
        /// now; for example, a file created 31 days ago is removed.
        /// </summary>
        public static void CleanOldLogs()
        {
            try
            {
                if (Directory.Exists(LogDirectory))
                {
                    var logFiles = Directory.GetFiles(LogDirectory, "baserow_*.log");
                    var cutoffDate = DateTime.Now.AddDays(-30); // Manter logs dos últimos 30 dias
                    
                    // The try block wraps the whole loop, so the first failed delete stops
                    // processing of the remaining files.
                    foreach (var file in logFiles)
                    {
                        var fileInfo = new FileInfo(file);
                        if (fileInfo.CreationTime < cutoffDate)
                        {
                            File.Delete(file);
                            // Each removal is recorded through Info, so the notice lands in the
                            // current log file.
                            Info($"Log antigo removido: {file}", "CLEANUP");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error($"Erro ao limpar logs antigos: {ex.Message}", ex, "CLEANUP");
            }
        }
    }
}
