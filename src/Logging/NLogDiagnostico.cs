/*
 * Console diagnostics for NLog. TestarNLogProgramatico replaces the global NLog configuration with
 * one built in code that sends Debug through Fatal to the console and to a dated file under
 * application data. It then writes one message per level plus a caught exception, and lists the
 * matching files. TestarCarregamentoConfig looks for NLog.config beside the executable and reports
 * a few facts about its text. It then clears the global configuration and prints the targets and
 * rules NLog has afterwards. Each method catches any exception and prints it to the console
 * instead of throwing.
 */
using System;
using System.IO;
using System.Collections.Generic;

using NLog;
using NLog.Config;
using NLog.Targets;

namespace Gestao.Logging
{
    /// <summary>
    /// Classe de diagnóstico para verificar configuração do NLog
    /// </summary>
    public static class NLogDiagnostico
    {
        /// <summary>
        /// Testa configuração programática do NLog
        /// </summary>
        public static void TestarNLogProgramatico()
        {
            try
            {
                Console.WriteLine("=== DIAGNÓSTICO NLOG PROGRAMÁTICO ===");

                // 1. Criar configuração programática
                var config = new LoggingConfiguration();

                // 2. Target de console
                var consoleTarget = new ConsoleTarget("console")
                {
                    Layout = "${longdate}|${level:uppercase=true}|${logger}|${message}"
                };
                // Targets are registered under their names, "console" here and "file" below, which
                // is how TestarCarregamentoConfig would list them.
                config.AddTarget(consoleTarget);

                // 3. Target de arquivo
                string logsDir = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Gestao", "logs"
                );
                // Creating the folder first means Directory.GetFiles below can run even if no file
                // has been written yet.
                Directory.CreateDirectory(logsDir);

                // ${shortdate} produces one file per day. The onexception part appends the
                // exception's full ToString only when an exception is attached to the event.
                var fileTarget = new FileTarget("file")
                {
                    FileName = Path.Combine(logsDir, "teste-programatico-${shortdate}.txt"),
                    Layout = "${longdate}|${level:uppercase=true}|${logger}|${message}${onexception:inner=|EXCEÇÃO: ${exception:format=ToString}}"
                };
                config.AddTarget(fileTarget);

                // 4. Regras
                config.AddRule(LogLevel.Debug, LogLevel.Fatal, consoleTarget);
                // Once the configuration is assigned below, it replaces whatever was active for
                // every logger in the process, including the one LogHelper uses.
                config.AddRule(LogLevel.Debug, LogLevel.Fatal, fileTarget);

                // 5. Aplicar configuração
                LogManager.Configuration = config;

                // 6. Criar logger e testar
                var logger = LogManager.GetCurrentClassLogger();

                Console.WriteLine("✅ Configuração programática aplicada");
                Console.WriteLine($"📁 Diretório de logs: {logsDir}");

                // 7. Enviar logs de teste
                logger.Debug("Teste de DEBUG - configuração programática");
                logger.Info("Teste de INFO - configuração programática");
                logger.Warn("Teste de WARNING - configuração programática");
                // Every level from Debug to Fatal is sent once, so each rule's full range can be
                // checked in the output.
                logger.Error("Teste de ERROR - configuração programática");
                logger.Fatal("Teste de FATAL - configuração programática");

                Console.WriteLine("✅ Logs de teste enviados");

                // 8. Verificar arquivos
                var arquivos = Directory.GetFiles(logsDir, "teste-programatico-*.txt");
                // The pattern matches files from any day, so the count can include files left by
                // earlier runs.
                Console.WriteLine($"📄 Arquivos criados: {arquivos.Length}");
                foreach (var arquivo in arquivos)
                {
                    var info = new FileInfo(arquivo);
                    Console.WriteLine($"   - {info.Name}: {info.Length} bytes");
                }

                // 9. Testar exceção
                try
                {
                    throw new InvalidOperationException("Exceção de teste para NLog");
                }
                catch (Exception ex)
                {
                    // This overload attaches the exception object to the event. The file layout
                    // then appends its full text, while the console layout shows only the message.
                    logger.Error(ex, "Exceção de teste capturada");
                }

                Console.WriteLine("✅ Teste de exceção concluído");

                // 10. Forçar flush
                LogManager.Flush();

                Console.WriteLine("✅ Flush executado");
                Console.WriteLine("=== DIAGNÓSTICO CONCLUÍDO ===");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"❌ ERRO NO DIAGNÓSTICO: {ex.Message}");
                // The stack trace is printed so that a failure in the diagnostic itself can be
                // located.
                Console.WriteLine($"Stack trace: {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Testa se o arquivo NLog.config está sendo carregado
        /// </summary>
        public static void TestarCarregamentoConfig()
        {
            try
            {
                Console.WriteLine("=== TESTE DE CARREGAMENTO DE CONFIG ===");

                // 1. Verificar se o arquivo existe
                string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NLog.config");
                Console.WriteLine($"📄 Caminho do config: {configPath}");
                // Only the executable's base folder is checked, not the working directory.
                Console.WriteLine($"📄 Arquivo existe: {File.Exists(configPath)}");

                // 2. Forçar carregamento
                if (File.Exists(configPath))
                {
                    // The whole file is read into memory just to report its length in characters
                    // and a couple of substring checks.
                    string conteudo = File.ReadAllText(configPath);
                    Console.WriteLine($"📄 Tamanho do arquivo: {conteudo.Length} caracteres");
                    Console.WriteLine($"📄 Contém 'internalLogLevel': {conteudo.Contains("internalLogLevel")}");
                    // Contains is an ordinal, case-sensitive match, so a level written as "debug"
                    // would report false here.
                    Console.WriteLine($"📄 Contém 'Debug': {conteudo.Contains("Debug")}");
                }

                // 3. Resetar e recarregar
                LogManager.Configuration = null;
                // Clearing the configuration discards any configuration assigned earlier,
                // including the one from TestarNLogProgramatico. Reading it back shows what NLog
                // supplies after the reset.
                var config = LogManager.Configuration;

                Console.WriteLine($"📄 Configuração carregada: {config != null}");
                
                // A null configuration is reported above, and the target and rule listing is
                // skipped.
                if (config != null)
                {
                    Console.WriteLine($"📄 Targets configurados: {config.AllTargets.Count}");
                    foreach (var target in config.AllTargets)
                    {
                        // Each target is listed with its name and concrete type, such as
                        // FileTarget.
                        Console.WriteLine($"   - {target.Name}: {target.GetType().Name}");
                    }
                    Console.WriteLine($"📄 Rules configuradas: {config.LoggingRules.Count}");
                }

                Console.WriteLine("=== TESTE DE CONFIG CONCLUÍDO ===");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"❌ ERRO NO TESTE DE CONFIG: {ex.Message}");
            }
        }
    }
}
