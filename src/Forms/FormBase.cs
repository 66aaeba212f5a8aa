/*
 * A Windows Forms base class that reports telemetry over the form's lifetime. The constructor
 * wires handlers for Load, FormClosed, Disposed and HandleCreated. Load records the UTC start time
 * and, when telemetry is on, keeps the object from MeasureScreen and sends a "form_loaded" action.
 * FormClosed sends the session length, and Disposed disposes that object and detaches the
 * application-wide exception handler. Every handler logs its own failures instead of throwing, and
 * the single _telemetryEnabled flag gates every telemetry call, including those made by
 * subclasses.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Gestao.Logging;
using Gestao.TelemetryInfra;
using System.Collections.Generic;

namespace Gestao.Forms
{
    /// <summary>
    /// Formulário base com telemetria automática
    /// </summary>
    public class FormBase : Form
    {
        /// <summary>
        /// Stays null unless Load ran while telemetry was enabled; Disposed releases it.
        /// </summary>
        private TelemetryStopwatch _telemetryStopwatch;
        /// <summary>
        /// Set on every Load, even with telemetry off, so turning telemetry on before closing still
        /// gives a real duration.
        /// </summary>
        private DateTime _formLoadTime;
        private bool _telemetryEnabled = true;

        public FormBase()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the handlers are attached before any Load can
            // fire.
            SetupTelemetry();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "FormBase";
            this.Text = "FormBase";
            this.ResumeLayout(false);
        }

        private void SetupTelemetry()
        {
            try
            {
                // Eventos de telemetria
                this.Load += FormBase_Load;
                this.FormClosed += FormBase_FormClosed;
                this.Disposed += FormBase_Disposed;
                
                // Captura exceções não tratadas da thread de interface
                this.HandleCreated += (s, e) =>
                {
                    // Application.ThreadException is static, so removing before adding keeps a
                    // recreated handle from subscribing this form twice. Each open form adds its
                    // own handler, so one UI-thread exception is reported by every live FormBase.
                    Application.ThreadException -= HandleFormException;
                    Application.ThreadException += HandleFormException;
                };

                LogHelper.Debug($"Telemetria configurada para {this.GetType().Name}");
            }
            catch (Exception ex)
            {
                // Failures here are only logged, so the form can still be built without telemetry
                // handlers.
                LogHelper.Error($"Erro ao configurar telemetria para {this.GetType().Name}", ex);
            }
        }

        private void FormBase_Load(object sender, EventArgs e)
        {
            try
            {
                // This is UTC, so the closing duration is unaffected by local clock offsets.
                _formLoadTime = DateTime.UtcNow;

                if (_telemetryEnabled)
                {
                    // Inicia medição do tempo do formulário
                    _telemetryStopwatch = this.MeasureScreen();

                    // Registra abertura do formulário
                    this.TrackFormAction("form_loaded", new Dictionary<string, string>
                    {
                        ["load_time"] = _formLoadTime.ToString("yyyy-MM-dd HH:mm:ss"),
                        ["form_size"] = $"{this.Width}x{this.Height}",
                        ["is_mdi_child"] = this.IsMdiChild.ToString()
                    });
                }

                LogHelper.Debug($"Formulário {this.GetType().Name} carregado com telemetria");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"Erro no Load de {this.GetType().Name}", ex);
            }
        }

        private void FormBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_telemetryEnabled)
                {
                    // If Load never ran, _formLoadTime is still DateTime.MinValue, so the duration
                    // covers the span from that value to now.
                    var sessionDuration = DateTime.UtcNow - _formLoadTime;

                    // Registra fechamento do formulário
                    this.TrackFormAction("form_closed", new Dictionary<string, string>
                    {
                        ["close_reason"] = e.CloseReason.ToString(),
                        ["session_duration"] = sessionDuration.TotalSeconds.ToString("F2"),
                        ["close_time"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")
                    });
                }

                LogHelper.Debug($"Formulário {this.GetType().Name} fechado");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"Erro no FormClosed de {this.GetType().Name}", ex);
            }
        }

        private void FormBase_Disposed(object sender, EventArgs e)
        {
            try
            {
                // The null check covers forms that never loaded or loaded with telemetry off.
                _telemetryStopwatch?.Dispose();
                
                // Remove o event handler
                Application.ThreadException -= HandleFormException;

                LogHelper.Debug($"Formulário {this.GetType().Name} descartado");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"Erro no Disposed de {this.GetType().Name}", ex);
            }
        }

        private void HandleFormException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                if (_telemetryEnabled)
                {
                    // Registra exceção no formulário
                    this.TrackFormError(e.Exception, "thread_exception");
                }

                LogHelper.Error($"Exceção em {this.GetType().Name}", e.Exception);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao processar exceção de formulário", ex);
            }
        }

        /// <summary>
        /// Método para registrar ações específicas do formulário
        /// </summary>
        protected void TrackAction(string action, Dictionary<string, string> properties = null)
        {
            // Subclasses call this rather than TrackFormAction directly, so the per-form switch is
            // respected; properties may stay null.
            if (_telemetryEnabled)
            {
                this.TrackFormAction(action, properties);
            }
        }

        /// <summary>
        /// Método para registrar erros específicos do formulário
        /// </summary>
        protected void TrackError(Exception ex, string action = "")
        {
            // The action defaults to an empty string when the caller gives no label.
            if (_telemetryEnabled)
            {
                this.TrackFormError(ex, action);
            }
        }

        /// <summary>
        /// Método para habilitar/desabilitar telemetria
        /// </summary>
        public void SetTelemetryEnabled(bool enabled)
        {
            // This only affects later events: disabling it after Load leaves the existing
            // stopwatch in place until Disposed.
            _telemetryEnabled = enabled;
            LogHelper.Debug($"Telemetria {(enabled ? "habilitada" : "desabilitada")} para {this.GetType().Name}");
        }

        /// <summary>
        /// Propriedade para verificar se a telemetria está habilitada
        /// </summary>
        public bool IsTelemetryEnabled => _telemetryEnabled;
    }
}
