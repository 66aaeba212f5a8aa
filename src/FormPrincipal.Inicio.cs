/*
 * Runs the main window's start-up sequence and the two log menu actions. Load calls the start-up
 * steps in a fixed order, opens the licence form when activation is required, and finally awaits
 * the return check. The log actions show the viewer modally or open the log folder in the shell.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Gestao.Logging;

namespace Gestao
{
    public partial class FormPrincipal
    {
        /// <summary>
        /// Start-up work of the main window: database, licence return and periodic checks,
        /// last-entry record, remote revocation watch and usage telemetry; then, when Main found
        /// no valid licence, the activation centre inside the program.
        /// </summary>
        private async void FormPrincipal_Load(object sender, EventArgs e)
        {
            // These steps run synchronously inside Load, so they finish before the window first
            // appears.
            InicializarBancoDados();
            RegistrarUltimaEntrada();
            IniciarVerificacaoPeriodica();
            IniciarVigilanciaRevogacaoV2();
            AtivarTelemetriaDeUso();

            if (ExigirAtivacaoNoBoot)
            {
                Utils.FormularioUtils.AbrirFormulario<View.configuracao.FormLicencaDx>(this);
            }

            // Awaited last: Load hands control back to WinForms here, so the window can appear
            // while this check continues.
            await VerificarDevolucaoAsync();
        }

        /// <summary>
        /// Recomputed on each access, under the user's roaming AppData folder.
        /// </summary>
        private static string PastaLogs =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gestao", "logs");

        private void btnVisualizarLogs_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new Gestao.Forms.FormLogViewer())
            {
                frm.ShowDialog(this);
            }
        }

        private void btnAbrirPastaLogs_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Creates the folder if it is missing and does nothing if it exists, so the shell
                // always has a folder to open.
                Directory.CreateDirectory(PastaLogs);
                // UseShellExecute makes the shell open the folder instead of trying to run it as a
                // program.
                Process.Start(new ProcessStartInfo(PastaLogs) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao abrir a pasta de logs", ex);
                // The message still shows the path, so the user can open the folder by hand.
                XtraMessageBox.Show($"Pasta de logs: {PastaLogs}\n\n{ex.Message}", "Logs", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
