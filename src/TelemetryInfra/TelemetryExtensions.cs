/*
 * Adds Form extension methods that feed the static Telemetry class. MeasureScreen creates a
 * TelemetryStopwatch, which reports form_open when created and a screen_time feature event with
 * elapsed seconds when disposed. The stopwatch is kept in a static dictionary keyed by form until
 * the form closes or is disposed. TrackFormError and TrackFormAction forward errors and actions
 * with the form's type name as context and also write to LogHelper. Failures inside these helpers
 * are logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Gestao.Logging;

namespace Gestao.TelemetryInfra
{
    /// <summary>
    /// Extensões para rastreamento automático de telas e ações
    /// </summary>
    public static class TelemetryExtensions
    {
        /// <summary>
        /// Holds one active stopwatch per form instance. Entries leave when the form closes or is
        /// disposed, or on ClearAllMeasurements.
        /// </summary>
        private static readonly Dictionary<Form, TelemetryStopwatch> _activeForms = new Dictionary<Form, TelemetryStopwatch>();

        /// <summary>
        /// Mede o tempo de uso de uma tela
        /// </summary>
        public static TelemetryStopwatch MeasureScreen(this Form form)
        {
            if (form == null) return null;

            try
            {
                // Fecha medição anterior se existir
                if (_activeForms.ContainsKey(form))
                {
                    _activeForms[form]?.Dispose();
                }

                var stopwatch = new TelemetryStopwatch(form.GetType().Name);
                _activeForms[form] = stopwatch;

                // Auto-dispose quando formulário for fechado
                form.FormClosed += (s, e) =>
                {
                    if (_activeForms.ContainsKey(form))
                    {
                        _activeForms[form]?.Dispose();
                        _activeForms.Remove(form);
                    }
                };

                form.Disposed += (s, e) =>
                {
                    if (_activeForms.ContainsKey(form))
                    {
                        _activeForms[form]?.Dispose();
                        _activeForms.Remove(form);
                    }
                };

                return stopwatch;
            }
            catch (Exception ex)
            {
                LogHelper.Error($"Erro ao iniciar telemetria para {form.GetType().Name}", ex);
                return null;
            }
        }

        /// <summary>
        /// Rastreia erro em formulário
        /// </summary>
        public static void TrackFormError(this Form form, Exception ex, string action = "")
        {
            if (form == null || ex == null) return;

            try
            {
                var formName = form.GetType().Name;
                // Example: MainForm with action Save gives the context MainForm_Save, and without
                // an action just MainForm.
                var context = string.IsNullOrEmpty(action) ? formName : $"{formName}_{action}";

                Telemetry.TrackError(ex, context);
                LogHelper.Error($"Erro rastreado em {formName}: {ex.Message}", ex);
            }
            catch (Exception logEx)
            {
                LogHelper.Error($"Erro ao rastrear erro de formulário", logEx);
            }
        }

        /// <summary>
        /// Rastreia ação em formulário
        /// </summary>
        public static void TrackFormAction(this Form form, string action, Dictionary<string, string> properties = null)
        {
            if (form == null || string.IsNullOrEmpty(action)) return;

            try
            {
                var formName = form.GetType().Name;
                // A caller-supplied dictionary gets its 'form' key set in place. The event becomes
                // feature_used, with 'feature' set to form_action_ followed by the action.
                var props = properties ?? new Dictionary<string, string>();
                props["form"] = formName;

                Telemetry.TrackFeature($"form_action_{action}", props);
                LogHelper.Debug($"Ação rastreada em {formName}: {action}");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"Erro ao rastrear ação de formulário", ex);
            }
        }

        /// <summary>
        /// Limpa todas as medições ativas
        /// </summary>
        public static void ClearAllMeasurements()
        {
            try
            {
                // Disposing each stopwatch sends its screen_time before the dictionary is emptied.
                foreach (var stopwatch in _activeForms.Values)
                {
                    stopwatch?.Dispose();
                }
                _activeForms.Clear();
                LogHelper.Info("Todas as medições de telemetria foram limpas");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao limpar medições de telemetria", ex);
            }
        }
    }

    /// <summary>
    /// Stopwatch para medir tempo de uso de telas
    /// </summary>
    public sealed class TelemetryStopwatch : IDisposable
    {
        private readonly Stopwatch _sw;
        private readonly string _formName;
        /// <summary>
        /// Start and end times are UTC but formatted without a zone. The reported duration comes
        /// from the Stopwatch, not from the difference between these times.
        /// </summary>
        private readonly DateTime _startTime;
        private bool _disposed = false;

        public TelemetryStopwatch(string formName)
        {
            _formName = formName;
            _startTime = DateTime.UtcNow;
            _sw = Stopwatch.StartNew();

            // Constructing the stopwatch sends form_open immediately.
            Telemetry.TrackFormOpen(formName);
            LogHelper.Debug($"Telemetria iniciada para formulário: {formName}");
        }

        public void Dispose()
        {
            // Repeated Dispose calls send nothing further.
            if (_disposed) return;

            _sw.Stop();
            // Elapsed seconds, sent as the 'value' metric of the screen_time feature event.
            var duration = _sw.Elapsed.TotalSeconds;

            var properties = new Dictionary<string, string>
            {
                ["form"] = _formName,
                ["start_time"] = _startTime.ToString("yyyy-MM-dd HH:mm:ss"),
                ["end_time"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")
            };

            Telemetry.TrackFeature("screen_time", properties, duration);
            LogHelper.Debug($"Telemetria finalizada para {_formName}: {duration:F2}s");

            _disposed = true;
        }
    }
}
