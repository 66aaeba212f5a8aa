/*
 * Holds the settings classes for the application name, Baserow, updates, licensing and Stripe,
 * plus a static logger that appends timestamped lines to a per-day file. Initialize must run
 * first, because until it sets the file path every write is dropped. Each log call builds one line
 * and appends it under a shared lock, and any failure in setup or writing is swallowed.
 */
using System;
using System.IO;

namespace Gestao.Utilities
{
    public class AppConfiguration
    {
        public string ApplicationName { get; set; }
        public BaserowSettings Baserow { get; set; }
        public UpdateSettings UpdateSettings { get; set; }
        public LicenseSettings LicenseSettings { get; set; }
        public StripeSettings StripeSettings { get; set; }
    }

    public class StripeSettings
    {
        public bool Enabled { get; set; }
        public System.Collections.Generic.Dictionary<string, string> PaymentLinks { get; set; }
        /// <summary>
        /// These defaults, 10 seconds and 15 minutes, stay in place whenever nothing assigns the
        /// properties.
        /// </summary>
        public int CheckoutPollSeconds { get; set; } = 10;
        public int CheckoutPollTimeoutMinutes { get; set; } = 15;
    }

    public class BaserowSettings
    {
        public bool Enabled { get; set; }
        public string ApiUrl { get; set; }
        public string ApiToken { get; set; }
        public int DatabaseId { get; set; }
        public int LicensesTableId { get; set; }
        public int ActivationsTableId { get; set; }
        public int BlockedUpdatesTableId { get; set; }
        public int RenewalsTableId { get; set; }
        public int TimeoutSeconds { get; set; }
    }

    public class UpdateSettings
    {
        public string ServerUrl { get; set; }
        public bool CheckOnStartup { get; set; }
        public int CheckIntervalHours { get; set; }
    }

    public class LicenseSettings
    {
        public bool ValidateOnStartup { get; set; }
        public string RenewalUrl { get; set; }
        public int WarnBeforeExpirationDays { get; set; }
        public string ValidationKey { get; set; }

        public string LicenseServiceUrl { get; set; }
        public string LicenseDirectory { get; set; }
        public string LicenseApiKey { get; set; }
        public string LicenseKey { get; set; }
        public bool SkipLicenseValidationForTesting { get; set; }
    }
    public static class AppLogger
    {
    /// <summary>
    /// All appends go through this one lock, so lines written by concurrent calls stay whole.
    /// </summary>
    private static readonly object _lock = new object();
        private static string _logFilePath;

        public static void Initialize(string appName = "Gestao")
        {
            try
            {
                // The folder is built as roaming ApplicationData, then RenteTec, then appName,
                // then logs. CreateDirectory does nothing when the folder already exists.
                var baseDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RenteTec", appName, "logs");
                Directory.CreateDirectory(baseDir);
                // The date is fixed when Initialize runs, so a process that keeps running past
                // midnight still writes to the earlier day's file.
                _logFilePath = Path.Combine(baseDir, $"{DateTime.Now:yyyyMMdd}.log");
                // This call comes after the path is set, so the first line actually reaches the
                // file.
                Info("Logger inicializado");
            }
            catch
            {
                // Falha silenciosa (não deve interromper a aplicação)
            }
        }

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Warn(string message)
        {
            Write("WARN", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        public static void Error(Exception ex, string context = null)
        {
            // A null context gives a line that begins with " | ". The exception's ToString,
            // including its stack trace, follows on a new line.
            Write("ERROR", $"{context} | {ex.Message}\n{ex}");
        }

        private static void Write(string level, string message)
        {
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}";
            // The line is dropped before Initialize succeeds or after it fails.
            if (string.IsNullOrEmpty(_logFilePath))
                return;

            try
            {
                lock (_lock)
                {
                    // AppendAllText creates the file on the first write.
                    File.AppendAllText(_logFilePath, line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // Falha silenciosa (não deve interromper a aplicação)
            }
        }
    }
}
