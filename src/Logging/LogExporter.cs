/*
 * Packs the user's Gestao log files into a ZIP chosen in a save dialog, together with a generated
 * report on the application, operating system, culture, hardware and the current session's log
 * counts. ExportarParaZip writes that report to a temp file through CriarArquivoInformacoes and
 * adds it as the first entry. It then adds the top-level .txt and .json log files, deletes the
 * temp file and shows the result. GetTotalMemoryInGB supplies the memory figure, and any error
 * during the export is logged and shown in an error box.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.Logging
{
    public static class LogExporter
    {
        /// <summary>
        /// Nothing happens if the dialog is cancelled. The export runs inside a using of
        /// LogHelper.MedirTempo, so the object it returns is disposed on every exit, including the
        /// early return for a missing folder.
        /// </summary>
        public static void ExportarParaZip()
        {
            LogHelper.Info("Iniciando exportação de logs para ZIP");
            
            try
            {
                // The default name follows Logs_yyyyMMdd_HHmmss.zip in local time, so repeated
                // exports normally get distinct names.
                var saveDialog = new SaveFileDialog
                {
                    Filter = "Arquivo ZIP|*.zip",
                    Title = "Exportar Logs",
                    FileName = $"Logs_{DateTime.Now:yyyyMMdd_HHmmss}.zip"
                };

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    using (LogHelper.MedirTempo("Exportação de logs"))
                    {
                        string pastaLogs = Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                            "Gestao", "logs");

                        if (!Directory.Exists(pastaLogs))
                        {
                            LogHelper.Warning("Pasta de logs não existe: " + pastaLogs);
                            XtraMessageBox.Show("Não há logs para exportar.", "Aviso",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Criar arquivo de informações do sistema
                        string arquivoInfo = Path.Combine(Path.GetTempPath(), "sistema_info.txt");
                        // The report goes to a fixed name in the temp folder. Each export
                        // overwrites it, and it is deleted once the archive is closed.
                        CriarArquivoInformacoes(arquivoInfo);

                        // Criar ZIP
                        if (File.Exists(saveDialog.FileName))
                            File.Delete(saveDialog.FileName);

                        // An existing target is deleted first because ZipFile.Open in Create mode
                        // fails when the file already exists. The report entry's 00_ prefix makes
                        // it sort ahead of the log files.
                        using (ZipArchive zip = ZipFile.Open(saveDialog.FileName, ZipArchiveMode.Create))
                        {
                            // Adicionar informações do sistema
                            zip.CreateEntryFromFile(arquivoInfo, "00_INFORMACOES_DO_SISTEMA.txt");

                            // Adicionar todos os logs
                            int totalArquivos = 0;
                            // Only the top level of the logs folder is packed, .txt files first
                            // and then .json. Entries use bare file names, and totalArquivos
                            // counts both groups but not the report.
                            foreach (var arquivo in Directory.GetFiles(pastaLogs, "*.txt"))
                            {
                                zip.CreateEntryFromFile(arquivo, Path.GetFileName(arquivo));
                                totalArquivos++;
                            }

                            // Adicionar catálogo de erros se existir
                            foreach (var arquivo in Directory.GetFiles(pastaLogs, "*.json"))
                            {
                                zip.CreateEntryFromFile(arquivo, Path.GetFileName(arquivo));
                                totalArquivos++;
                            }

                            LogHelper.Info($"✓ {totalArquivos} arquivos adicionados ao ZIP");
                        }

                        File.Delete(arquivoInfo);

                        // Size is shown in whole KB by integer division: 1,536 bytes shows as 1
                        // KB, and anything under 1,024 bytes shows as 0.
                        var fileInfo = new FileInfo(saveDialog.FileName);
                        LogHelper.Info($"✓ Logs exportados: {saveDialog.FileName} ({fileInfo.Length / 1024} KB)");
                        
                        XtraMessageBox.Show(
                            $"Logs exportados com sucesso!\n\n" +
                            $"Arquivo: {saveDialog.FileName}\n" +
                            $"Tamanho: {fileInfo.Length / 1024} KB",
                            "Sucesso",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Erro ao exportar logs", ex);
                
                XtraMessageBox.Show(
                    "Erro ao exportar logs:\n" + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a plain-text report and writes it as UTF-8, replacing any file already at
        /// caminho. The session figures come from LogHelper.ObterEstatisticas as a total, error and
        /// warning triple.
        /// </summary>
        private static void CriarArquivoInformacoes(string caminho)
        {
            var info = new System.Text.StringBuilder();
            
            info.AppendLine("════════════════════════════════════════════════════════");
            info.AppendLine("        INFORMAÇÕES DO SISTEMA - EXPORTAÇÃO DE LOGS");
            info.AppendLine("════════════════════════════════════════════════════════");
            info.AppendLine();
            info.AppendLine($"Data/Hora da exportação: {DateTime.Now:dd/MM/yyyy HH:mm:ss}");
            info.AppendLine();
            info.AppendLine("--- APLICAÇÃO ---");
            info.AppendLine($"Versão: {Application.ProductVersion}");
            info.AppendLine($"Nome: {Application.ProductName}");
            info.AppendLine($"Caminho: {Application.ExecutablePath}");
            info.AppendLine();
            info.AppendLine("--- SISTEMA OPERACIONAL ---");
            info.AppendLine($"Sistema: {Environment.OSVersion}");
            info.AppendLine($"Plataforma: {(Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit")}");
            info.AppendLine($"Nome da máquina: {Environment.MachineName}");
            info.AppendLine($"Usuário: {Environment.UserName}");
            info.AppendLine($"Domínio: {Environment.UserDomainName}");
            info.AppendLine();
            info.AppendLine("--- .NET FRAMEWORK ---");
            info.AppendLine($"Versão: {Environment.Version}");
            info.AppendLine($"CLR Version: {Environment.Version}");
            info.AppendLine();
            info.AppendLine("--- CULTURA ---");
            info.AppendLine($"Cultura: {System.Globalization.CultureInfo.CurrentCulture.Name}");
            info.AppendLine($"Cultura UI: {System.Globalization.CultureInfo.CurrentUICulture.Name}");
            info.AppendLine($"Separador decimal: {System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator}");
            info.AppendLine($"Formato de data: {System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern}");
            info.AppendLine();
            info.AppendLine("--- HARDWARE ---");
            info.AppendLine($"Processadores: {Environment.ProcessorCount}");
            info.AppendLine($"Memória RAM: {GetTotalMemoryInGB()} GB");
            // Uptime comes from Environment.TickCount milliseconds printed as a TimeSpan; for
            // example, 90,061,000 ms prints as 1.01:01:01.
            info.AppendLine($"Tempo ligado: {TimeSpan.FromMilliseconds(Environment.TickCount)}");
            info.AppendLine();
            info.AppendLine("--- ESTATÍSTICAS DESTA SESSÃO ---");
            var (total, erros, warnings) = LogHelper.ObterEstatisticas();
            info.AppendLine($"Total de logs: {total}");
            info.AppendLine($"Erros: {erros}");
            info.AppendLine($"Warnings: {warnings}");
            info.AppendLine();
            info.AppendLine("════════════════════════════════════════════════════════");

            File.WriteAllText(caminho, info.ToString(), System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Reads total physical memory in bytes through the Visual Basic ComputerInfo class and
        /// converts it to GB with two decimals in the current culture's format: 17,179,869,184
        /// bytes gives 16.00. Any failure returns the fallback text instead, so the report is still
        /// written.
        /// </summary>
        private static string GetTotalMemoryInGB()
        {
            try
            {
                var computerInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();
                double totalGB = computerInfo.TotalPhysicalMemory / 1024.0 / 1024.0 / 1024.0;
                return totalGB.ToString("F2");
            }
            catch
            {
                return "Desconhecido";
            }
        }
    }
}
