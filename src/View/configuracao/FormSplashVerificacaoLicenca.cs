/*
 * Splash dialog that, on being shown, decides whether the application may start under its license
 * and exposes the outcome through Resultado. On the first Shown event it reads settings from
 * Program.ServiceProvider. A testing flag short-circuits to SkipForTesting, and a missing
 * LicencaService gives Invalid. Otherwise ValidarLicenca runs on a worker task, and its IsValid
 * selects Valid or Invalid. Every path, including the exception handler, shows a status text,
 * pauses briefly, sets DialogResult.OK and closes, so callers must read Resultado rather than
 * DialogResult to learn the outcome.
 */
using System;
using Gestao.Services;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Splash inicial que verifica a licença (LicencaService) e informa o resultado da verificação.
    /// </summary>
    public class FormSplashVerificacaoLicenca : Form
    {
        private const string SourcePath = @"N:\05-Tecnologias\C-Visual-Studio\EngGestao\Gestao\View\configuracao\";

        /// <summary>
        /// Only Valid starts the heartbeat; SkipForTesting is kept apart from Valid.
        /// </summary>
        public enum ResultadoVerificacao { Valid, Invalid, SkipForTesting }
        public ResultadoVerificacao Resultado => _resultado;
        /// <summary>
        /// Starts as Invalid, so a form closed before the check finishes reports Invalid.
        /// </summary>
        private ResultadoVerificacao _resultado = ResultadoVerificacao.Invalid;
        /// <summary>
        /// Set before the first await, so a repeated Shown event, even one raised mid-check, cannot
        /// start a second verification.
        /// </summary>
        private bool _verificacaoConcluida;

        private System.ComponentModel.IContainer components = null;
        private Label labelTitulo;
        private Label labelStatus;
        private ProgressBar progressBar;

        public FormSplashVerificacaoLicenca()
        {
            InitializeComponent();
        }

        private async void FormSplashVerificacaoLicenca_Shown(object sender, EventArgs e)
        {
            if (_verificacaoConcluida)
                return;
            _verificacaoConcluida = true;
            try
            {
                // Modo de teste: pular verificação
                var config = Program.ServiceProvider?.GetService(typeof(Utilities.AppConfiguration)) as Utilities.AppConfiguration;
                // The comparison with true treats a null configuration or null settings as "not
                // testing" and falls through to the real check.
                if (config?.LicenseSettings?.SkipLicenseValidationForTesting == true)
                {
                    Logging.LogHelper.Info("[SPLASH LICENÇA] Modo teste ativo - ignorando verificação",
                        "FormSplashVerificacaoLicenca_Shown", $"{SourcePath}FormSplashVerificacaoLicenca.cs", 45);
                    labelStatus.Text = "Modo teste - abrindo aplicação...";
                    _resultado = ResultadoVerificacao.SkipForTesting;
                    // ConfigureAwait(true) resumes on the UI thread, which setting DialogResult
                    // and calling Close require.
                    await System.Threading.Tasks.Task.Delay(400).ConfigureAwait(true);
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                var licencaService = Program.ServiceProvider?.GetService(typeof(LicencaService)) as LicencaService;
                if (licencaService == null)
                {
                    Logging.LogHelper.Warning("[SPLASH LICENÇA] LicencaService não disponível",
                        "FormSplashVerificacaoLicenca_Shown", $"{SourcePath}FormSplashVerificacaoLicenca.cs", 57);
                    labelStatus.Text = "Serviço de licença indisponível.";
                    _resultado = ResultadoVerificacao.Invalid;
                    await System.Threading.Tasks.Task.Delay(800).ConfigureAwait(true);
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                labelStatus.Text = "Verificando licença online...";
                // Pumps pending messages so the new status text is painted before validation
                // starts.
                Application.DoEvents();

                // Runs validation on the thread pool so the marquee keeps animating; a null result
                // falls to the invalid branch.
                var result = await System.Threading.Tasks.Task.Run(() => licencaService.ValidarLicenca()).ConfigureAwait(true);

                if (result?.IsValid == true)
                {
                    Logging.LogHelper.Info("[SPLASH LICENÇA] Licença válida",
                        "FormSplashVerificacaoLicenca_Shown", $"{SourcePath}FormSplashVerificacaoLicenca.cs", 73);
                    labelStatus.Text = "Licença verificada. Abrindo aplicação...";
                    _resultado = ResultadoVerificacao.Valid;
                    // Inicia o heartbeat em background com a chave armazenada
                    var stored = Licensing.LicenseService.LoadStoredKey();
                    // A null or empty stored key skips the heartbeat but leaves Resultado as
                    // Valid.
                    if (!string.IsNullOrEmpty(stored))
                        Licensing.LicenseService.StartHeartbeatTimer(stored);
                }
                else
                {
                    Logging.LogHelper.Info("[SPLASH LICENÇA] Licença inválida ou não encontrada: " + (result?.Message ?? "—"),
                        "FormSplashVerificacaoLicenca_Shown", $"{SourcePath}FormSplashVerificacaoLicenca.cs", 82);
                    labelStatus.Text = "Licença não encontrada ou inválida.";
                    _resultado = ResultadoVerificacao.Invalid;
                }

                // Short pause so the final status message can be read before the form closes.
                await System.Threading.Tasks.Task.Delay(500).ConfigureAwait(true);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception from the lookups, validation or heartbeat start lands here; one
                // thrown after Valid was set is overwritten to Invalid.
                Logging.LogHelper.Error("[SPLASH LICENÇA] Erro na verificação", ex,
                    "FormSplashVerificacaoLicenca_Shown", $"{SourcePath}FormSplashVerificacaoLicenca.cs", 93);
                labelStatus.Text = "Erro ao verificar licença.";
                _resultado = ResultadoVerificacao.Invalid;
                await System.Threading.Tasks.Task.Delay(800).ConfigureAwait(true);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The child controls are released by base.Dispose; components holds only
            // container-managed items.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 400×160 fixed dialog with title, status label and marquee bar, and subscribes
        /// Shown, which is what triggers the license check.
        /// </summary>
        private void InitializeComponent()
        {
            labelTitulo = new Label();
            labelStatus = new Label();
            progressBar = new ProgressBar();
            SuspendLayout();
            labelTitulo.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            labelTitulo.Location = new Point(24, 24);
            labelTitulo.Name = "labelTitulo";
            labelTitulo.Size = new Size(352, 28);
            labelTitulo.TabIndex = 0;
            labelTitulo.Text = "Empresa Exemplo - Gestão";
            labelTitulo.TextAlign = ContentAlignment.MiddleCenter;
            labelStatus.Font = new Font("Segoe UI", 10F);
            labelStatus.Location = new Point(24, 72);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(352, 24);
            labelStatus.TabIndex = 1;
            labelStatus.Text = "Verificando licença online...";
            labelStatus.TextAlign = ContentAlignment.MiddleCenter;
            progressBar.Location = new Point(24, 108);
            progressBar.MarqueeAnimationSpeed = 30;
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(352, 16);
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.TabIndex = 2;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 160);
            Controls.Add(progressBar);
            Controls.Add(labelStatus);
            Controls.Add(labelTitulo);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSplashVerificacaoLicenca";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Iniciando...";
            Shown += FormSplashVerificacaoLicenca_Shown;
            ResumeLayout(false);
        }
    }
}
