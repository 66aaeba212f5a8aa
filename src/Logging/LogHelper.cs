/*
 * Wraps NLog behind static calls that prefix each message with the caller's source file name,
 * member and line, which the compiler fills in through the caller-info attributes. Static counters
 * track calls per severity. All level methods feed one class logger. The helpers for value lists,
 * object dumps and system details build text and pass it through Debug or Info, so their prefix
 * names LogHelper itself rather than the code that called them. MedirTempo returns a disposable
 * timer whose Dispose writes the elapsed time to the main logger and to a separate logger named
 * Performance. VerificarEAcessosLog checks that the logs folder under roaming application data can
 * be written.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.Text;
using NLog;

namespace Gestao.Logging
{
    /// <summary>
    /// Helper estático para facilitar o uso do NLog em todo o projeto
    /// Métodos adicionais para logging de valores e contexto
    /// </summary>
    public static class LogHelper
    {
        // Logger principal do NLog
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        
        // Logger específico para performance
        private static readonly Logger perfLogger = LogManager.GetLogger("Performance");

        // Contadores (mantidos para compatibilidade com ObterEstatisticas)
        private static int totalLogs = 0;
        private static int totalErros = 0;
        private static int totalWarnings = 0;

        #region Métodos Principais (Sobrescritos para usar NLog)

        /// <summary>
        /// Grava DEBUG usando NLog
        /// </summary>
        public static void Debug(
            string mensagem,
            [System.Runtime.CompilerServices.CallerMemberName] string metodo = "",
            [System.Runtime.CompilerServices.CallerFilePath] string arquivo = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int linha = 0)
        {
            // The count is taken before NLog decides whether the level is enabled, so calls that
            // the configuration filters out still add to the totals.
            Interlocked.Increment(ref totalLogs);
            
            logger.Debug($"[{ObterNomeClasse(arquivo)}.{metodo}:{linha}] {mensagem}");
        }

        /// <summary>
        /// Grava INFO usando NLog
        /// </summary>
        public static void Info(
            string mensagem,
            [System.Runtime.CompilerServices.CallerMemberName] string metodo = "",
            [System.Runtime.CompilerServices.CallerFilePath] string arquivo = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int linha = 0)
        {
            Interlocked.Increment(ref totalLogs);
            logger.Info($"[{ObterNomeClasse(arquivo)}.{metodo}:{linha}] {mensagem}");
        }

        /// <summary>
        /// Grava WARN usando NLog
        /// </summary>
        public static void Warning(
            string mensagem,
            [System.Runtime.CompilerServices.CallerMemberName] string metodo = "",
            [System.Runtime.CompilerServices.CallerFilePath] string arquivo = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int linha = 0)
        {
            Interlocked.Increment(ref totalLogs);
            // A warning adds to both the overall total and the warning total.
            Interlocked.Increment(ref totalWarnings);
            logger.Warn($"[{ObterNomeClasse(arquivo)}.{metodo}:{linha}] {mensagem}");
        }

        /// <summary>
        /// Grava ERROR usando NLog
        /// </summary>
        public static void Error(
            string mensagem,
            Exception ex = null,
            [System.Runtime.CompilerServices.CallerMemberName] string metodo = "",
            [System.Runtime.CompilerServices.CallerFilePath] string arquivo = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int linha = 0)
        {
            Interlocked.Increment(ref totalLogs);
            // Error and Fatal share this counter, so ObterEstatisticas cannot tell them apart.
            Interlocked.Increment(ref totalErros);

            string mensagemCompleta = $"[{ObterNomeClasse(arquivo)}.{metodo}:{linha}] {mensagem}";
            
            if (ex != null)
            {
                // Passar todos os detalhes da exceção
                string detalhes = ObterDetalhesExcecao(ex);
                // The exception object is passed to NLog too, so layouts that render exceptions
                // still see it. The indented chain built by ObterDetalhesExcecao goes into the
                // message on a new line.
                logger.Error(ex, $"{mensagemCompleta}{Environment.NewLine}{detalhes}");
            }
            else
            {
                logger.Error(mensagemCompleta);
            }
        }

        /// <summary>
        /// Grava FATAL usando NLog
        /// </summary>
        public static void Fatal(
            string mensagem,
            Exception ex = null,
            [System.Runtime.CompilerServices.CallerMemberName] string metodo = "",
            [System.Runtime.CompilerServices.CallerFilePath] string arquivo = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int linha = 0)
        {
            Interlocked.Increment(ref totalLogs);
            Interlocked.Increment(ref totalErros);

            string mensagemCompleta = $"[{ObterNomeClasse(arquivo)}.{metodo}:{linha}] {mensagem}";
            
            if (ex != null)
            {
                // Passar todos os detalhes da exceção
                string detalhes = ObterDetalhesExcecao(ex);
                logger.Fatal(ex, $"{mensagemCompleta}{Environment.NewLine}{detalhes}");
            }
            else
            {
                logger.Fatal(mensagemCompleta);
            }
        }

        #endregion

        #region Verificação de Ambiente

        /// <summary>
        /// Verifica os acessos antes de iniciar o log
        /// </summary>
        public static void VerificarEAcessosLog()
        {
            // A failure outside the write test, such as being unable to create the folder, reaches
            // the outer catch and is only logged.
            try
            {
                // Verificar se a pasta de logs existe
                string pastaLogs = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Gestao", "logs"
                );

                if (!Directory.Exists(pastaLogs))
                {
                    Directory.CreateDirectory(pastaLogs);
                    // These messages go straight to the NLog logger, so they do not touch the
                    // counters.
                    logger.Info($"Pasta de logs criada: {pastaLogs}");
                }

                // Verificar permissões de escrita
                string arquivoTeste = Path.Combine(pastaLogs, "teste_permissao.tmp");
                try
                {
                    // Writing and deleting a throwaway file tests write access directly. A failure
                    // in either call lands in the catch below.
                    File.WriteAllText(arquivoTeste, "teste");
                    File.Delete(arquivoTeste);
                    logger.Debug($"Permissões de escrita OK: {pastaLogs}");
                }
                catch (Exception ex)
                {
                    logger.Error($"ERRO DE PERMISSÃO: Não é possível escrever em {pastaLogs}: {ex.Message}");
                    
                    // Fallback para pasta temporária
                    string pastaAlternativa = Path.Combine(Path.GetTempPath(), "Gestao", "logs");
                    // This only creates the folder under the temp path and records its location as
                    // a warning.
                    Directory.CreateDirectory(pastaAlternativa);
                    logger.Warn($"Usando pasta alternativa: {pastaAlternativa}");
                }
            }
            catch (Exception ex)
            {
                logger.Error($"Erro ao verificar acessos de log", ex);
            }
        }

        #endregion

        #region Métodos de Log Especializados

        /// <summary>
        /// Loga valores de variáveis
        /// </summary>
        public static void LogValores(params (string nome, object valor)[] valores)
        {
            var sb = new StringBuilder("VALORES: ");
            foreach (var (nome, valor) in valores)
            {
                // A null value is written as NULL, and each pair is followed by ", ".
                sb.Append($"{nome}='{valor ?? "NULL"}', ");
            }
            
            // TrimEnd removes the ", " left after the last pair, and the closing quote keeps it
            // out of the value itself. For ("id", 5) and ("nome", null) the result is "VALORES:
            // id='5', nome='NULL'". With no pairs, only "VALORES:" is logged.
            Debug(sb.ToString().TrimEnd(',', ' '));
        }

        /// <summary>
        /// Loga o objeto inteiro com todas suas propriedades
        /// </summary>
        public static void LogObjeto(string nomeObjeto, object obj)
        {
            if (obj == null)
            {
                // A null object yields a single line and returns early, before any reflection.
                Debug($"OBJETO '{nomeObjeto}' = NULL");
                return;
            }

            var sb = new StringBuilder($"OBJETO '{nomeObjeto}':{Environment.NewLine}");
            
            var tipo = obj.GetType();
            // GetProperties yields the type's public properties, and each one is written on its
            // own indented line.
            foreach (var propriedade in tipo.GetProperties())
            {
                try
                {
                    var valor = propriedade.GetValue(obj);
                    sb.AppendLine($"  {propriedade.Name} = {valor ?? "NULL"}");
                }
                catch (Exception ex)
                {
                    // A getter that throws, or an indexed property read without index arguments,
                    // becomes an error line and the dump continues with the next property.
                    sb.AppendLine($"  {propriedade.Name} = [ERRO: {ex.Message}]");
                }
            }
            
            // Because this goes through Debug, the dump adds to the log count and its prefix names
            // LogHelper.LogObjeto.
            Debug(sb.ToString());
        }

        /// <summary>
        /// Inicia cronômetro para medir tempo de execução
        /// </summary>
        public static IDisposable MedirTempo(string operacao, int limiteWarningMs = 1000, 
            [System.Runtime.CompilerServices.CallerMemberName] string metodo = "")
        {
            // Meant for a using block. The constructor starts timing and logs the start, and
            // Dispose at the end of the block logs the duration. The calling member is captured
            // here and passed on explicitly.
            return new MedidorTempo(operacao, limiteWarningMs, metodo);
        }

        /// <summary>
        /// Log de informações do sistema
        /// </summary>
        public static void LogInformacoesDoSistema()
        {
            // Each line goes through Info, so each one adds to the log count.
            Info("========================================");
            Info("=== INFORMAÇÕES DO SISTEMA ===");
            Info($"Versão da aplicação: {Application.ProductVersion}");
            Info($"Usuário Windows: {Environment.UserName}");
            Info($"Nome da máquina: {Environment.MachineName}");
            Info($"Sistema Operacional: {Environment.OSVersion}");
            Info($"Plataforma: {(Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit")}");
            Info($".NET Framework: {Environment.Version}");
            Info($"Pasta da aplicação: {Application.StartupPath}");
            Info($"Diretório atual: {Environment.CurrentDirectory}");
            Info($"Cultura: {Thread.CurrentThread.CurrentCulture.Name}");
            Info($"UI Cultura: {Thread.CurrentThread.CurrentUICulture.Name}");
            Info($"Separador decimal: {CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator}");
            Info($"Processadores: {Environment.ProcessorCount}");
            // GetTotalMemory(false) reports managed heap bytes without forcing a collection.
            // Dividing by 1024 twice in integers truncates, so 5,500,000 bytes shows as 5 MB.
            Info($"Memória em uso: {GC.GetTotalMemory(false) / 1024 / 1024} MB");
            Info($"Tempo ligado: {TimeSpan.FromMilliseconds(Environment.TickCount)}");
            Info("========================================");
        }

        /// <summary>
        /// Estatísticas de logging
        /// </summary>
        public static (int Total, int Erros, int Warnings) ObterEstatisticas()
        {
            // Returns the three counters as a named tuple in the order total, errors, warnings.
            return (totalLogs, totalErros, totalWarnings);
        }

        public static void ResetarEstatisticas()
        {
            // Each counter is zeroed with its own atomic exchange.
            Interlocked.Exchange(ref totalLogs, 0);
            Interlocked.Exchange(ref totalErros, 0);
            Interlocked.Exchange(ref totalWarnings, 0);
        }

        #endregion

        #region Métodos Auxiliares Privados

        private static string ObterNomeClasse(string caminhoArquivo)
        {
            try
            {
                // Only the file name without extension is kept, so "C:\src\Forms\Cliente.cs" gives
                // "Cliente". An empty path gives an empty name.
                return Path.GetFileNameWithoutExtension(caminhoArquivo);
            }
            catch
            {
                // A path that the platform rejects falls back to this fixed name, so building the
                // prefix never throws from here.
                return "Desconhecido";
            }
        }

        private static string ObterDetalhesExcecao(Exception ex)
        {
            var sb = new StringBuilder();
            
            var currentEx = ex;
            int nivel = 0;
            
            // The loop follows InnerException until it is null and writes one block per level,
            // starting at level 0 for the exception passed in.
            while (currentEx != null)
            {
                // Indentation grows by two spaces per level, so the first inner exception is
                // indented by two spaces and the next by four.
                string indent = new string(' ', nivel * 2);
                
                sb.AppendLine($"{indent}Exception Nível {nivel}: {currentEx.GetType().Name}");
                sb.AppendLine($"{indent}Message: {currentEx.Message}");
                
                // An exception that was created but never thrown has no Source or TargetSite, so
                // these lines are skipped for it.
                if (!string.IsNullOrEmpty(currentEx.Source))
                {
                    sb.AppendLine($"{indent}Source: {currentEx.Source}");
                }
                
                if (currentEx.TargetSite != null)
                {
                    sb.AppendLine($"{indent}Method: {currentEx.TargetSite}");
                }
                
                currentEx = currentEx.InnerException;
                nivel++;
            }
            
            return sb.ToString();
        }

        #endregion

        #region Classes Auxiliares

        /// <summary>
        /// Holds the operation label, the threshold and the calling member from MedirTempo, plus a
        /// stopwatch that runs from construction until Dispose.
        /// </summary>
        private class MedidorTempo : IDisposable
        {
            private readonly Stopwatch sw;
            private readonly string operacao;
            private readonly int limiteWarning;
            private readonly string metodo;

            public MedidorTempo(string operacao, int limiteWarningMs, string metodo)
            {
                this.operacao = operacao;
                this.limiteWarning = limiteWarningMs;
                this.metodo = metodo;
                // Timing starts after the fields are set, so the start log below is not counted in
                // the elapsed time.
                this.sw = Stopwatch.StartNew();
                
                logger.Debug($"[{metodo}] ⏱\uFE0F INÍCIO: {operacao}");
            }

            public void Dispose()
            {
                sw.Stop();
                var ms = sw.ElapsedMilliseconds;
                
                // The comparison is strict. With the default 1000, a run of exactly 1000 ms is
                // reported as completed and 1001 ms as slow.
                if (ms > limiteWarning)
                {
                    logger.Warn($"[{metodo}] ⚠\uFE0F LENTO ({ms}ms): {operacao}");
                    // The Performance logger gets a pipe-separated line such as
                    // "Importar|1250ms|LENTO", which is simpler to parse than the main message.
                    perfLogger.Info($"{operacao}|{ms}ms|LENTO");
                }
                else
                {
                    logger.Info($"[{metodo}] ✓ CONCLUÍDO ({ms}ms): {operacao}");
                    perfLogger.Info($"{operacao}|{ms}ms|OK");
                }
            }
        }

        #endregion
    }
}
