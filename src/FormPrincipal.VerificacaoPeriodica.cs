/*
 * Adds the main form's handlers for log export and cleanup, local database startup, opening the
 * prompt manager, and license checks that report to a status-bar label. VerificarDevolucaoAsync,
 * the periodic-check callback and the test buttons all funnel their results through
 * AtualizarStatusLicencaBaserow, which sets the label's text, colour and check time.
 * IniciarVerificacaoPeriodica must subscribe to the service's static event before starting it, and
 * because that event can fire off the UI thread, the handler marshals back to the form. Each
 * handler catches its own exceptions, logging them or showing a message box, so a failure never
 * propagates to the caller.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Gestao.Licensing;
using Gestao.Logging;
using Gestao.Models;
using Gestao.Services;
using Microsoft.EntityFrameworkCore;

namespace Gestao;
public partial class FormPrincipal : RibbonForm
{
    private void btnExportarLogs_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The start of the export is logged before LogExporter runs, so it is recorded even if the
        // export fails.
        LogHelper.Info("Iniciando exportação de logs", "btnExportarLogs_ItemClick", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4620);
        LogExporter.ExportarParaZip();
    }

    private void btnLimparLogsAntigos_ItemClick(object sender, ItemClickEventArgs e)
    {
        LogHelper.Info("Solicitada limpeza de logs antigos", "btnLimparLogsAntigos_ItemClick", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4626);
        // Cleanup runs only when the user answers Yes; any other answer leaves the logs untouched.
        if (XtraMessageBox.Show("Deseja limpar logs antigos (mais de 30 dias)?\n\nEsta ação não pode ser desfeita.", "Limpeza de Logs", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The 30 here must match the "30 dias" promised in the confirmation text above.
            LogCleaner.LimparLogsAntigos(30);
        }
    }

    private void InicializarBancoDados()
    {
        try
        {
            LogHelper.Info("🗄️ Inicializando banco de dados...", "InicializarBancoDados", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4648);
            // The folder is derived from the database file path and created first, because the
            // database can't create a file in a folder that doesn't exist.
            string databasePath = MeuDbContext.GetDatabasePath();
            string directoryName = Path.GetDirectoryName(databasePath);
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
                LogHelper.Info("📁 Diretório do banco criado: " + directoryName, "InicializarBancoDados", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4657);
            }
            LogHelper.Info("📂 Caminho do banco: " + databasePath, "InicializarBancoDados", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4660);
            using (MeuDbContext meuDbContext = new MeuDbContext())
            {
                // EnsureCreated returns true only when it had to create the database; for an
                // existing database it returns false and leaves the schema unchanged.
                if (meuDbContext.Database.EnsureCreated())
                {
                    LogHelper.Info("✅ Banco de dados criado com sucesso", "InicializarBancoDados", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4670);
                }
                else
                {
                    LogHelper.Info("✅ Banco de dados já existe e está atualizado", "InicializarBancoDados", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4674);
                }
                LogHelper.Info("✅ Estrutura do banco de dados verificada", "InicializarBancoDados", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4679);
            }
            LogHelper.Info("🎉 Banco de dados inicializado com sucesso", "InicializarBancoDados", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4682);
        }
        catch (Exception ex)
        {
            // Any failure here, including directory creation or opening the database, is logged
            // and shown to the user; it isn't rethrown, so the caller carries on with startup.
            LogHelper.Error("❌ Erro ao inicializar banco de dados", ex, "InicializarBancoDados", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4686);
            XtraMessageBox.Show("Erro ao inicializar banco de dados:\n" + ex.Message, "Erro de Banco de Dados", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void btnPrompts_ItemClick(object sender, ItemClickEventArgs e)
    {
        try
        {
            // Only one prompt manager window is kept: an open instance is reused and brought
            // forward rather than creating a second one.
            var existente = System.Windows.Forms.Application.OpenForms.OfType<Gestao.View.IA.FormGerenciarPrompts>().FirstOrDefault();
            if (existente != null)
            {
                existente.BringToFront();
                existente.Focus();
            }
            else
            {
                var promptsForm = new Gestao.View.IA.FormGerenciarPrompts();
                // Setting MdiParent makes the window a child of this form, so it stays inside the
                // main window.
                promptsForm.MdiParent = this;
                promptsForm.StartPosition = FormStartPosition.CenterScreen;
                promptsForm.Show();
            }
        }
        catch (Exception ex)
        {
            // The message mentions the AI analysis system because this form manages the AI
            // prompts.
            XtraMessageBox.Show("Erro ao abrir sistema de análise de IA:" + Environment.NewLine + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private async Task VerificarDevolucaoAsync()
    {
        try
        {
            // The label turns orange before the await, so the user sees a check in progress while
            // the service call is pending.
            LogHelper.Info("🔍 Verificando devolução de licença...", "VerificarDevolucaoAsync", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4747);
            AtualizarStatusLicencaBaserow("🔍 Verificando...", Color.Orange);
            // A true result means the service detected a return of the license. The label then
            // turns red; false means the license is still valid and the label turns green.
            if (await DevolucaoService.VerificarDevolucaoAsync())
            {
                LogHelper.Warning("🚨 Devolução detectada - aplicativo será fechado", "VerificarDevolucaoAsync", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4756);
                AtualizarStatusLicencaBaserow("🚫 Devolvida", Color.Red);
            }
            else
            {
                LogHelper.Info("✅ Licença válida - continuando inicialização", "VerificarDevolucaoAsync", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4762);
                AtualizarStatusLicencaBaserow("✅ Verificada", Color.Green);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("❌ Erro ao verificar devolução: " + ex.Message, ex, "VerificarDevolucaoAsync", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4768);
            // A failed check is shown as an error rather than as valid or returned, so the label
            // never reports a result that wasn't obtained.
            AtualizarStatusLicencaBaserow("❌ Erro", Color.Red);
        }
    }

    private void AtualizarStatusLicencaBaserow(string status, Color cor)
    {
        try
        {
            // The null check lets the method be called before the status label exists, or on a
            // form without one, without throwing.
            if (statusLabelLicencaBaserow != null)
            {
                statusLabelLicencaBaserow.Text = "Licença: " + status;
                statusLabelLicencaBaserow.ForeColor = cor;
                // The tooltip records the local time of this update in dd/MM/yyyy HH:mm:ss form,
                // so each call also refreshes the last-check time.
                statusLabelLicencaBaserow.ToolTipText = $"Última verificação: {DateTime.Now:dd/MM/yyyy HH:mm:ss}";
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("Erro ao atualizar status da licença Baserow: " + ex.Message, ex, "AtualizarStatusLicencaBaserow", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4791);
        }
    }

    private void IniciarVerificacaoPeriodica()
    {
        try
        {
            LogHelper.Info("🔄 Iniciando verificação periódica de devolução...", "IniciarVerificacaoPeriodica", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4806);
            // The handler is attached before the service starts, so the first completed check
            // isn't missed. Each call adds another subscription, and each one would update the
            // label again.
            VerificacaoPeriodicaService.VerificacaoConcluida += OnVerificacaoPeriodicaConcluida;
            VerificacaoPeriodicaService.IniciarVerificacaoPeriodica();
            LogHelper.Info("✅ Verificação periódica iniciada com sucesso", "IniciarVerificacaoPeriodica", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4812);
        }
        catch (Exception ex)
        {
            LogHelper.Error("❌ Erro ao iniciar verificação periódica: " + ex.Message, ex, "IniciarVerificacaoPeriodica", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4816);
        }
    }

    private void OnVerificacaoPeriodicaConcluida(string status, bool valida)
    {
        try
        {
            // The event can be raised from a background thread, and WinForms controls may only be
            // changed on the UI thread. Invoke runs the update there and waits for it to finish.
            if (InvokeRequired)
            {
                Invoke(new Action(delegate
                {
                    // The valid flag only picks the colour: true gives green, false gives red. The
                    // status text is shown as the service sent it.
                    AtualizarStatusLicencaBaserow(status, valida ? Color.Green : Color.Red);
                }));
            }
            else
            {
                AtualizarStatusLicencaBaserow(status, valida ? Color.Green : Color.Red);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("Erro ao processar notificação de verificação: " + ex.Message, ex, "OnVerificacaoPeriodicaConcluida", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4839);
        }
    }

    /// <summary>
    /// As an async void method, its caller can't await it or see its errors. That is why every
    /// exception is caught and logged here.
    /// </summary>
    private async void RegistrarUltimaEntrada()
    {
        try
        {
            LogHelper.Info("🕐 Registrando última entrada do usuário...", "RegistrarUltimaEntrada", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4854);
            // The completion log below is written only after the service call finishes without
            // throwing.
            await UltimaEntradaService.RegistrarUltimaEntradaAsync();
            LogHelper.Info("✅ Registro de última entrada concluído", "RegistrarUltimaEntrada", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4856);
        }
        catch (Exception ex)
        {
            LogHelper.Error("❌ Erro ao registrar última entrada: " + ex.Message, ex, "RegistrarUltimaEntrada", "N:\\05-Tecnologias\\C-Visual-Studio\\EngGestao\\Gestao\\FormPrincipal.cs", 4860);
        }
    }

    private void btnTesteValidacao_Click(object sender, EventArgs e)
    {
        try
        {
            // The status text comes from LicensingManager as a single string and is shown
            // unchanged. Any exception from the call falls through to the error box below.
            XtraMessageBox.Show(LicensingManager.GetLicenseStatusInfo(), "Status da Licença (REST)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show("Erro: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void btnTesteRapido_Click(object sender, EventArgs e)
    {
        // The quick test button simply runs the same status display as the validation test.
        btnTesteValidacao_Click(sender, e);
    }
}
