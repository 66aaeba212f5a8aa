/*
 * Static helpers that locate .repx report files and preview, print or open reports in the
 * DevExpress designer. ResolveRepxPath builds a candidate path. The Repx methods check that the
 * file exists, load it with XtraReport.FromFile, and hand it to MostrarPreview,
 * MostrarDialogoImpressao or Imprimir, each of which wraps a ReportPrintTool. The display and
 * print methods catch their own exceptions and report them in message boxes, so callers get no
 * failure signal besides the dialog the user sees.
 */
using System;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting;
namespace Gestao.Relatorios.Utils
{
    public static class ReportHelper
    {
        /// <summary>
        /// The root is the startup folder unless GESTAO_RELATORIOS_DIR is set. A relative value is
        /// taken under the startup folder, so a value of reports with sub-path a.repx yields
        /// StartupPath\reports\a.repx. If that file is missing, the method tries
        /// BaseDirectory\Gestao\Relatorios and then BaseDirectory. When none exist it still returns
        /// the first candidate, and any exception during the lookup falls back to the startup
        /// folder plus the sub-path with no existence check.
        /// </summary>
        public static string ResolveRepxPath(string relativeSubPath)
        {
            try
            {
                var root = System.Windows.Forms.Application.StartupPath; // exe output folder
                var envRoot = Environment.GetEnvironmentVariable("GESTAO_RELATORIOS_DIR");
                if (!string.IsNullOrWhiteSpace(envRoot))
                {
                    root = Path.IsPathRooted(envRoot) ? envRoot : Path.Combine(System.Windows.Forms.Application.StartupPath, envRoot);
                }
                // Path.Combine returns relativeSubPath itself when it is rooted, so an absolute
                // sub-path bypasses the root choice.
                var full = Path.Combine(root, relativeSubPath);
                if (File.Exists(full)) return full;
                // Fallback search: base directory
                var alt = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gestao", "Relatorios", relativeSubPath);
                if (File.Exists(alt)) return alt;
                alt = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativeSubPath);
                if (File.Exists(alt)) return alt;
                return full; // may not exist
            }
            catch { return Path.Combine(System.Windows.Forms.Application.StartupPath, relativeSubPath); }
        }
        /// <summary>
        /// A null report only shows an error box. Errors raised while building or showing the
        /// ribbon preview are caught and shown as well, so nothing propagates to the caller.
        /// </summary>
        public static void MostrarPreview(XtraReport relatorio)
        {
            try
            {
                if (relatorio == null)
                {
                    System.Windows.Forms.MessageBox.Show("Relatório inválido (null)", "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                var tool = new ReportPrintTool(relatorio);
                tool.ShowRibbonPreviewDialog();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Erro ao exibir relatório: " + ex.Message, "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the print dialog so the user picks the printer, with the same null and exception
        /// handling as the preview.
        /// </summary>
        public static void MostrarDialogoImpressao(XtraReport relatorio)
        {
            try
            {
                if (relatorio == null)
                {
                    System.Windows.Forms.MessageBox.Show("Relatório inválido (null)", "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                var tool = new ReportPrintTool(relatorio);
                tool.PrintDialog();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Erro ao imprimir relatório: " + ex.Message, "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Prints straight to the default printer without any dialog, handling null and exceptions
        /// like the preview.
        /// </summary>
        public static void Imprimir(XtraReport relatorio)
        {
            try
            {
                if (relatorio == null)
                {
                    System.Windows.Forms.MessageBox.Show("Relatório inválido (null)", "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                var tool = new ReportPrintTool(relatorio);
                tool.Print(); // imprime usando impressora padrão
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Erro ao imprimir relatório: " + ex.Message, "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        // Convenience to handle .repx selection
        public static void MostrarPreviewRepx(string repxPath)
        {
            try
            {
                // A null, blank or missing path shows a warning naming the path and returns before
                // any load is attempted.
                if (string.IsNullOrWhiteSpace(repxPath) || !File.Exists(repxPath))
                {
                    System.Windows.Forms.MessageBox.Show("Arquivo não encontrado: " + repxPath, "Preview", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                // Errors thrown by the load are caught below. Errors from showing the preview are
                // already caught and reported inside MostrarPreview.
                var report = XtraReport.FromFile(repxPath, true);
                MostrarPreview(report);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Erro ao carregar .repx: " + ex.Message, "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        public static void ImprimirRepx(string repxPath, bool mostrarDialogo = true)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(repxPath) || !File.Exists(repxPath))
                {
                    System.Windows.Forms.MessageBox.Show("Arquivo não encontrado: " + repxPath, "Imprimir", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                var report = XtraReport.FromFile(repxPath, true);
                // When mostrarDialogo is true (the default), the user chooses a printer. When it
                // is false, the report prints at once to the default printer. Both called methods
                // report their own failures, so the catch below sees only load errors.
                if (mostrarDialogo) MostrarDialogoImpressao(report); else Imprimir(report);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Erro ao imprimir .repx: " + ex.Message, "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Abre o designer do report (XtraReport) e permite imprimir/exportar.
        /// </summary>
        public static void AbrirDesignerRepx(string repxPath)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(repxPath) || !File.Exists(repxPath))
                {
                    System.Windows.Forms.MessageBox.Show("Arquivo não encontrado: " + repxPath, "Designer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                var report = XtraReport.FromFile(repxPath, true);
                // ShowDialog is modal, so the designer form is disposed only after the user closes
                // it.
                using (var designer = new XRDesignRibbonForm())
                {
                    designer.OpenReport(report);
                    designer.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Erro ao abrir designer do .repx: " + ex.Message, "Erro", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
