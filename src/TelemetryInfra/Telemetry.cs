/*
 * Sends Application Insights telemetry for a WinForms application through one static
 * TelemetryClient. Start reads the enable flag and connection string, builds the client with
 * install, session, version and license context, sends app_start, starts a five-minute heartbeat
 * and wires the global exception handlers. End sends app_exit with the run duration, then flushes
 * and disposes. Every tracking helper does nothing unless Start enabled telemetry and created the
 * client, so calls made earlier or while disabled are silently dropped. A persistent install id
 * and the time of the last license heartbeat are kept in files under the user's
 * LocalApplicationData folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Gestao.Licensing;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

namespace Gestao.TelemetryInfra
{
    internal static class Telemetry
    {
        private static TelemetryClient _client;
        private static TelemetryConfiguration _config;
        /// <summary>
        /// Measures time since Start. Heartbeats report it as uptime_sec, and End stops it to
        /// report duration_sec.
        /// </summary>
        private static readonly Stopwatch _uptime = new Stopwatch();
        private static System.Timers.Timer _heartbeat;

        /// <summary>
        /// Set once by Start. While it is false, every tracking path returns before touching the
        /// client.
        /// </summary>
        private static bool _enabled;          // <appSettings> controlada
        private static string _installId;
        /// <summary>
        /// Built only when telemetry is enabled and otherwise stays null, a case that MergeProps
        /// handles.
        /// </summary>
        private static Dictionary<string, string> _defaultProps;

        public static bool IsEnabled => _enabled;

        // INIT
        public static void Start()
        {
            // === Load from environment/settings (NO HARD-CODED VALUES) ===
            _enabled = ReadBoolAppSetting("TelemetryEnabled", true);

            // The environment variable takes precedence. The app setting is read only when the
            // variable is unset or blank.
            string cs = Environment.GetEnvironmentVariable("APPLICATIONINSIGHTS_CONNECTION_STRING");
            if (string.IsNullOrWhiteSpace(cs))
                cs = ReadStringAppSetting("ApplicationInsightsConnectionString", "");

            if (!_enabled || string.IsNullOrWhiteSpace(cs))
            {
                // Handlers are wired even on this early return, but TrackError ignores them while
                // _client is null, so unhandled exceptions are not reported in this mode.
                WireGlobalExceptionHandlers();
                return;
            }

            _config = TelemetryConfiguration.CreateDefault();
            _config.ConnectionString = cs;

            _defaultProps = BuildDefaultEnvironmentProperties();
            // The initializer gets the same dictionary and only fills keys that an item does not
            // already carry.
            _config.TelemetryInitializers.Add(new MachineInfoTelemetryInitializer(_defaultProps));

            _client = new TelemetryClient(_config);

            _installId = EnsureInstallId();
            // The persisted install id serves as the user id across runs, while the session id is
            // new for each Start.
            _client.Context.User.Id = _installId;
            _client.Context.Session.Id = Guid.NewGuid().ToString();

            _client.Context.Component.Version = Application.ProductVersion;
            _client.Context.Device.OperatingSystem = Environment.OSVersion.ToString();
            _client.Context.Cloud.RoleName = "EngGestao WinForms";

            // License context (fingerprint + status)
            UpdateLicenseContext();

            // Restart zeroes the stopwatch, so uptime counts from this Start even if an earlier
            // Start already ran it.
            _uptime.Restart();

            TrackEvent("app_start");

            // Fires every 300000 ms (5 minutes) on a thread-pool thread. AutoReset keeps it
            // repeating until End stops it.
            _heartbeat = new System.Timers.Timer(TimeSpan.FromMinutes(5).TotalMilliseconds);
            _heartbeat.Elapsed += (_, __) =>
                TrackEvent("heartbeat", metrics: new Dictionary<string, double>
                {
                    ["uptime_sec"] = _uptime.Elapsed.TotalSeconds
                });
            _heartbeat.AutoReset = true;
            _heartbeat.Start();

            WireGlobalExceptionHandlers();

            // Business-like metric: unique license usage (machine fingerprint)
            // Sent at most once per 30 days per local user profile.
            MaybeSendMonthlyLicenseHeartbeat();
        }

        // FINALIZAÇÃO
        public static void End()
        {
            // When Start returned early there is no client, so there is nothing to send, flush or
            // dispose.
            if (!_enabled || _client == null) return;

            try
            {
                _uptime.Stop();
                TrackEvent("app_exit", metrics: new Dictionary<string, double>
                {
                    ["duration_sec"] = _uptime.Elapsed.TotalSeconds
                });
                _client.Flush();
                // The 300 ms pause after Flush gives the channel a moment to transmit before
                // shutdown continues.
                Thread.Sleep(300);
            }
            catch { /* nunca bloqueie o fechamento */ }
            finally
            {
                // Runs even if tracking threw. The null-conditional calls cover a timer or
                // configuration that was never created.
                _heartbeat?.Stop();
                _heartbeat?.Dispose();
                _config?.Dispose();
            }
        }

        // HELPERS
        public static void TrackFormOpen(string formName)
            => TrackEvent("form_open", new Dictionary<string, string> { ["form"] = formName });

        public static void TrackFeature(string featureName,
                                        Dictionary<string, string> props = null,
                                        double? value = null)
        {
            // A dictionary passed in by the caller is modified in place, and any 'feature' key it
            // holds is overwritten. When a value is given, it is sent as the 'value' metric.
            var p = props ?? new Dictionary<string, string>();
            p["feature"] = featureName;
            TrackEvent("feature_used", p, value.HasValue ? new Dictionary<string, double> { ["value"] = value.Value } : null);
        }

        /// <summary>
        /// Bypasses TrackEvent, so no default properties are merged here; only the initializer adds
        /// them. It flushes at once so the report is handed to the channel immediately.
        /// </summary>
        public static void TrackError(Exception ex, string where = "")
        {
            if (!_enabled || _client == null) return;

            var extra = new Dictionary<string, string>();
            if (!string.IsNullOrWhiteSpace(where)) extra["where"] = where;

            _client.TrackException(ex, extra);
            _client.Flush();
        }

        public static bool SelfTest()
        {
            try
            {
                // Returns false when telemetry is off or when any step throws. True only means the
                // event was tracked and flushed without an exception.
                if (!_enabled || _client == null) return false;
                var p = new Dictionary<string, string>
                {
                    ["when"] = DateTime.UtcNow.ToString("o"),
                    ["install_id"] = _installId ?? EnsureInstallId(),
                    ["machine"] = Environment.MachineName
                };
                // Calls the client directly, skipping MergeProps. The initializer still adds any
                // missing default properties.
                _client.TrackEvent("self_test", p, null);
                _client.Flush();
                return true;
            }
            catch { return false; }
        }

        // INERNOS
        private static void TrackEvent(string name,
                                       Dictionary<string, string> props = null,
                                       Dictionary<string, double> metrics = null)
        {
            if (!_enabled || _client == null) return;

            // Event-specific properties override defaults that share the same key.
            var all = MergeProps(props, _defaultProps);
            _client.TrackEvent(name, all, metrics);
        }

        /// <summary>
        /// Overlays a on a copy of b. Two exceptions apply: when both are empty the result is null,
        /// and when only b is empty a itself is returned. Example: a={form:X} and b={machine:M}
        /// gives {machine:M, form:X}, while a={user:A} and b={user:B} gives user A.
        /// </summary>
        private static Dictionary<string, string> MergeProps(Dictionary<string, string> a,
                                                             Dictionary<string, string> b)
        {
            if ((a == null || a.Count == 0) && (b == null || b.Count == 0)) return null;
            if (a == null || a.Count == 0) return new Dictionary<string, string>(b);
            if (b == null || b.Count == 0) return a;

            var r = new Dictionary<string, string>(b);
            foreach (var kv in a) r[kv.Key] = kv.Value;
            return r;
        }

        private static Dictionary<string, string> BuildDefaultEnvironmentProperties()
        {
            var dict = new Dictionary<string, string>();

            // Machine name, user name and IP addresses are added only when TelemetrySendPII is
            // true. By default the dictionary stays empty.
            if (ReadBoolAppSetting("TelemetrySendPII", false))
            {
                dict["machine"] = Safe(() => Environment.MachineName);
                dict["user"] = Safe(() => Environment.UserName);
                dict["ips"] = Safe(GetLocalIpsCsv);
            }

            return dict;
        }

        private static string GetLocalIpsCsv()
        {
            try
            {
                // Keeps the non-loopback IPv4 addresses of this host, removes duplicates and joins
                // them with commas. Any DNS failure yields an empty string.
                var ips = Dns.GetHostEntry(Dns.GetHostName())
                    .AddressList
                    .Where(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                    .Select(a => a.ToString())
                    .Distinct()
                    .ToArray();
                return string.Join(",", ips);
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Turns both a null result and an exception into an empty string, so every default
        /// property gets a value.
        /// </summary>
        private static string Safe(Func<string> f)
        {
            try { return f() ?? string.Empty; } catch { return string.Empty; }
        }

        /// <summary>
        /// Adds fingerprint and status as global properties on every later item. A blank value
        /// leaves any earlier value in place, and nothing happens before the client exists.
        /// </summary>
        public static void UpdateLicenseContext()
        {
            try
            {
                if (_client == null) return;

                var fp = LicensingManager.GetLicenseFingerprint(out var status);

                if (!string.IsNullOrWhiteSpace(fp))
                    _client.Context.GlobalProperties["license_fingerprint"] = fp;

                if (!string.IsNullOrWhiteSpace(status))
                    _client.Context.GlobalProperties["license_status"] = status;
            }
            catch
            {
                // não bloqueia app por telemetria
            }
        }

        /// <summary>
        /// Sends license_heartbeat at most once per 30 days, tracked through a timestamp file,
        /// unless force is true.
        /// </summary>
        public static void MaybeSendMonthlyLicenseHeartbeat(bool force = false)
        {
            try
            {
                if (!_enabled || _client == null) return;

                var dir = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "RenteTec",
                    "EngGestao"
                );
                Directory.CreateDirectory(dir);

                var file = Path.Combine(dir, "telemetry.license_heartbeat.last");

                DateTime lastUtc = DateTime.MinValue;
                if (File.Exists(file))
                {
                    var txt = File.ReadAllText(file).Trim();
                    // An unreadable timestamp makes TryParse leave lastUtc at MinValue, which is
                    // treated as never sent.
                    DateTime.TryParse(txt, null, System.Globalization.DateTimeStyles.AdjustToUniversal, out lastUtc);
                }

                var nowUtc = DateTime.UtcNow;

                // ~monthly (retention-ish without changing your infra)
                if (!force && lastUtc != DateTime.MinValue)
                {
                    // Example: a heartbeat last sent 20 days ago returns here, while one sent 31
                    // days ago is sent again.
                    if ((nowUtc - lastUtc).TotalDays < 30) return;
                }

                var props = new Dictionary<string, string>
                {
                    ["version"] = Application.ProductVersion
                };

                TrackEvent("license_heartbeat", props);
                // The timestamp is written only after the event is tracked, in the round-trip 'o'
                // format that TryParse reads back.
                File.WriteAllText(file, nowUtc.ToString("o"));
            }
            catch
            {
                // never block app
            }
        }

        private static void WireGlobalExceptionHandlers()
        {
            // Unsubscribing before subscribing keeps a single handler when this method runs more
            // than once, as with repeated Start calls.
            Application.ThreadException -= OnThreadException;
            Application.ThreadException += OnThreadException;

            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
            => TrackError(e.Exception, "ThreadException");

        /// <summary>
        /// ExceptionObject is not always an Exception, so a placeholder exception is reported in
        /// that case.
        /// </summary>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
            => TrackError(e.ExceptionObject as Exception ?? new Exception("UnhandledException"), "AppDomain");

        // Install ID
        private static string EnsureInstallId()
        {
            try
            {
                var dir = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "RenteTec",
                    "EngGestao");
                Directory.CreateDirectory(dir);

                var file = Path.Combine(dir, "install.id");
                // An existing file is reused as is, so the id stays stable across runs. If the
                // folder or file cannot be used, an id prefixed 'mem_' that lasts only for this
                // process is returned.
                if (File.Exists(file)) return File.ReadAllText(file).Trim();

                var id = Guid.NewGuid().ToString("N");
                File.WriteAllText(file, id);
                return id;
            }
            catch { return "mem_" + Guid.NewGuid().ToString("N"); }
        }

        // SETTINGS
        private static bool ReadBoolAppSetting(string key, bool defaultValue)
        {
            try
            {
                var v = ConfigurationManager.AppSettings[key];
                if (string.IsNullOrWhiteSpace(v)) return defaultValue;
                // Only 1, true, yes and y mean true, trimmed and in any case. Any other non-blank
                // value gives false rather than the default.
                switch (v.Trim().ToLowerInvariant())
                {
                    case "1":
                    case "true":
                    case "yes":
                    case "y": return true;
                    default: return false;
                }
            }
            catch { return defaultValue; }
        }

        private static string ReadStringAppSetting(string key, string defaultValue)
        {
            try
            {
                var v = ConfigurationManager.AppSettings[key];
                // Unlike the bool reader, a whitespace-only value is returned as is instead of the
                // default.
                return string.IsNullOrEmpty(v) ? defaultValue : v;
            }
            catch { return defaultValue; }
        }

        // Implementação de ITelemetryInitializer para injetar propriedades globais
        private sealed class MachineInfoTelemetryInitializer : ITelemetryInitializer
        {
            private readonly IReadOnlyDictionary<string, string> _props;
            public MachineInfoTelemetryInitializer(IReadOnlyDictionary<string, string> props)
            {
                _props = props ?? new Dictionary<string, string>();
            }

            public void Initialize(Microsoft.ApplicationInsights.Channel.ITelemetry telemetry)
            {
                try
                {
                    // Only items that expose properties are touched. Keys already set on an item,
                    // such as those merged by TrackEvent, are kept.
                    if (telemetry is ISupportProperties sp)
                    {
                        foreach (var kv in _props)
                            if (!sp.Properties.ContainsKey(kv.Key))
                                sp.Properties[kv.Key] = kv.Value;
                    }
                }
                catch
                {
                    // never break
                }
            }
        }
    }
}
