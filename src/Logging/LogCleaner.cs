/*
 * Deletes old log files by last-write time and reports how much disk the logs use.
 * LimparLogsAntigos clears only the top level of the per-user Gestao logs folder.
 * LimparTodosOsLogsAutomaticamente runs that cleanup, then passes three more per-user and
 * machine-wide folders to LimparLogsDePasta, which also descends into subfolders.
 * VerificarEspacoLogs sizes the Gestao folder through ObterTamanhoTotalLogs and, above 100 MB,
 * asks before running LimparLogsAntigos. Each public method catches its own exceptions and logs
 * them through LogHelper.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.Logging
{
    public static class LogCleaner
    {
        /// <summary>
        /// Retention in days for the automatic run; LimparLogsAntigos also compares its argument
        /// with it to tell an automatic call from a manual one.
        /// </summary>
        private const int DIAS_PARA_MANTER = 7;

        /// <summary>
        /// A success summary box appears only when something was removed and the argument differs
        /// from 7, so a call with the default reports only to the log. Any outer failure still
        /// shows an error box.
        /// </summary>
        public static void LimparLogsAntigos(int diasParaManter = DIAS_PARA_MANTER)
        {
            LogHelper.Info($"Iniciando limpeza de logs: manter últimos {diasParaManter} dias");

            try
            {
                string pastaLogs = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Gestao", "logs");

                if (!Directory.Exists(pastaLogs))
                {
                    LogHelper.Info("Pasta de logs não existe, nada a limpar");
                    return;
                }

                // The cutoff is local time minus the retention, compared with local LastWriteTime.
                // With 7 days, a file last written 8 days ago is removed and one written 6 days
                // ago stays.
                DateTime dataLimite = DateTime.Now.AddDays(-diasParaManter);
                LogHelper.Debug($"Data limite: {dataLimite:dd/MM/yyyy}");
                
                int arquivosRemovidos = 0;
                long espacoLiberado = 0;

                var arquivos = Directory.GetFiles(pastaLogs)
                    .Select(f => new FileInfo(f))
                    .Where(fi => fi.LastWriteTime < dataLimite)
                    .ToList();

                foreach (var arquivo in arquivos)
                {
                    // A failed delete only logs a warning and the loop moves on, so one locked
                    // file does not stop the rest of the cleanup.
                    try
                    {
                        espacoLiberado += arquivo.Length;
                        arquivo.Delete();
                        arquivosRemovidos++;
                        LogHelper.Debug($"Removido: {arquivo.Name}");
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Warning($"Não foi possível remover {arquivo.Name}: {ex.Message}");
                    }
                }

                // Bytes are shown as MB with two decimals: 5,242,880 bytes / 1024 / 1024 prints
                // 5.00.
                LogHelper.Info($"✓ Limpeza concluída: {arquivosRemovidos} arquivos removidos, {espacoLiberado / 1024.0 / 1024.0:F2} MB liberados");

                if (arquivosRemovidos > 0 && diasParaManter != DIAS_PARA_MANTER)
                {
                    // Só mostra mensagem se foi limpeza manual (não automática)
                    XtraMessageBox.Show(
                        $"Limpeza concluída!\n\n" +
                        $"Arquivos removidos: {arquivosRemovidos}\n" +
                        $"Espaço liberado: {espacoLiberado / 1024.0 / 1024.0:F2} MB",
                        "Limpeza de Logs",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao limpar logs antigos", ex);
                
                XtraMessageBox.Show(
                    $"Erro ao limpar logs:\n{ex.Message}",
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums the sizes of the top-level files in the Gestao logs folder. It returns 0 both for a
        /// missing folder and after any error, so 0 alone does not prove the folder is empty.
        /// </summary>
        public static long ObterTamanhoTotalLogs()
        {
            try
            {
                string pastaLogs = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Gestao", "logs");

                if (!Directory.Exists(pastaLogs))
                    return 0;

                return Directory.GetFiles(pastaLogs)
                    .Select(f => new FileInfo(f))
                    .Sum(fi => fi.Length);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao obter tamanho total dos logs", ex);
                return 0;
            }
        }

        /// <summary>
        /// Cleans four locations in sequence with the 7-day retention. LimparLogsAntigos handles
        /// its own errors, so the other folders are still processed after a failure there, though
        /// that failure still shows an error box during this unattended run. Each LimparLogsDePasta
        /// call also handles its own errors.
        /// </summary>
        public static void LimparTodosOsLogsAutomaticamente()
        {
            try
            {
                LogHelper.Info("🧹 Iniciando limpeza automática de logs (7 dias)");

                // 1. Limpar logs do Gestao
                LimparLogsAntigos(DIAS_PARA_MANTER);

                // 2. Limpar logs do Baserow
                string pastaBaserow = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "RenteTec", "EngGestao", "Logs", "Baserow");
                LimparLogsDePasta(pastaBaserow, DIAS_PARA_MANTER);

                // 3. Limpar logs de sincronização
                string pastaLogsSync = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "RenteTec", "EngGestao", "logs");
                LimparLogsDePasta(pastaLogsSync, DIAS_PARA_MANTER);

                // 4. Limpar logs de atualização (estão no AppData do usuário)
                string pastaLogsAtualizacao = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "RenteTec", "Logs");
                LimparLogsDePasta(pastaLogsAtualizacao, DIAS_PARA_MANTER);

                LogHelper.Info("✅ Limpeza automática de logs concluída");
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro na limpeza automática de logs", ex);
            }
        }

        /// <summary>
        /// Uses the same age rule as LimparLogsAntigos, but searches all subfolders and shows
        /// nothing on screen. It skips a missing folder and logs a summary only when at least one
        /// file was removed.
        /// </summary>
        private static void LimparLogsDePasta(string pastaLogs, int diasParaManter)
        {
            try
            {
                if (!Directory.Exists(pastaLogs))
                    return;

                DateTime dataLimite = DateTime.Now.AddDays(-diasParaManter);
                int arquivosRemovidos = 0;
                long espacoLiberado = 0;

                var arquivos = Directory.GetFiles(pastaLogs, "*.*", SearchOption.AllDirectories)
                    .Select(f => new FileInfo(f))
                    .Where(fi => fi.LastWriteTime < dataLimite)
                    .ToList();

                foreach (var arquivo in arquivos)
                {
                    try
                    {
                        espacoLiberado += arquivo.Length;
                        arquivo.Delete();
                        arquivosRemovidos++;
                    }
                    catch (Exception ex)
                    {
                        // The full path is logged because files can come from nested subfolders
                        // that share names.
                        LogHelper.Warning($"Não foi possível remover {arquivo.FullName}: {ex.Message}");
                    }
                }

                if (arquivosRemovidos > 0)
                {
                    LogHelper.Info($"✓ Limpeza de '{pastaLogs}': {arquivosRemovidos} arquivos removidos, {espacoLiberado / 1024.0 / 1024.0:F2} MB liberados");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Warning($"Erro ao limpar logs de '{pastaLogs}': {ex.Message}");
            }
        }

        /// <summary>
        /// Prompts only when the Gestao folder exceeds 100 MB. Accepting runs LimparLogsAntigos
        /// with the default 7 days, so no summary box follows a successful cleanup.
        /// </summary>
        public static void VerificarEspacoLogs()
        {
            try
            {
                long tamanhoTotal = ObterTamanhoTotalLogs();
                double tamanhoMB = tamanhoTotal / 1024.0 / 1024.0;

                LogHelper.Debug($"Tamanho total dos logs: {tamanhoMB:F2} MB");

                // The test is strictly greater: exactly 104,857,600 bytes is 100.00 MB and does
                // not prompt, while one byte more does.
                if (tamanhoMB > 100)
                {
                    LogHelper.Warning($"⚠️ Logs ocupando muito espaço: {tamanhoMB:F2} MB");

                    var resultado = XtraMessageBox.Show(
                        $"Os logs estão ocupando {tamanhoMB:F2} MB de espaço.\n\n" +
                        $"Deseja limpar logs antigos agora?",
                        "Alerta de Espaço",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);

                    if (resultado == DialogResult.Yes)
                    {
                        LimparLogsAntigos();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao verificar espaço dos logs", ex);
            }
        }
    }
}
