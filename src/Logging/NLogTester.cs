/*
 * Checks from the console whether NLog is set up. It reports whether NLog.config sits in the
 * application base folder and which .config files are there. If that file is missing, it installs
 * a file-only configuration built in code. It then writes a burst of messages at every level
 * through a logger held in a static field, and lists the files in the logs folder under
 * application data. Failures are printed rather than thrown.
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
    /// Classe para testar problemas cruciais do NLog (verificação de problemas em Serviços e Web)
    /// </summary>
    public static class NLogTester
    {
        /// <summary>
        /// Created when the class is first used. A later assignment to LogManager.Configuration
        /// also applies to loggers that already exist, so this one follows the configuration from
        /// CriarConfiguracaoManual.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Testa se o NLog está funcionando corretamente
        /// </summary>
        public static void TestarNLog()
        {
            try
            {
                // Verificar configuração
                string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NLog.config");
                bool configExiste = File.Exists(configPath);

                Console.WriteLine($"NLog.config existe: {configExiste}");
                Console.WriteLine($"Caminho do config: {configPath}");
                Console.WriteLine($"Diretório base: {AppDomain.CurrentDomain.BaseDirectory}");

                // Listar arquivos na pasta para debug
                var arquivos = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.config");
                // The full paths are joined with ", ". An empty folder gives an empty list.
                Console.WriteLine($"Arquivos .config encontrados: {string.Join(", ", arquivos)}");

                // The code configuration is installed only when NLog.config is absent, so an
                // existing file is never overridden here.
                if (!configExiste)
                {
                    Console.WriteLine("Criando configuração manual do NLog...");
                    CriarConfiguracaoManual();
                }

                // Testar logging
                logger.Info("=== TESTE DE LOG INICIADO ===");
                logger.Debug("Log de debug - teste");
                logger.Info("Log de informação - teste");
                logger.Warn("Log de aviso - teste");
                logger.Error("Log de erro - teste");
                logger.Fatal("Log fatal - teste");
                // The start and end markers bracket the five level messages, which makes this run
                // easy to find in a shared file.
                logger.Info("=== TESTE DE LOG FINALIZADO ===");

                // Verificar se arquivos foram criados
                string logsDir = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Gestao", "logs"
                );

                // Every file in the folder is listed, not only the ones this test wrote.
                if (Directory.Exists(logsDir))
                {
                    var arquivosLog = Directory.GetFiles(logsDir);
                    Console.WriteLine($"Arquivos de log criados: {arquivosLog.Length}");
                    foreach (var arquivo in arquivosLog)
                    {
                        var info = new FileInfo(arquivo);
                        // A zero-byte file here means the file was opened but nothing has reached
                        // it yet.
                        Console.WriteLine($"  - {info.Name}: {info.Length} bytes");
                    }
                }
                else
                {
                    Console.WriteLine($"Pasta de logs não existe: {logsDir}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Erro ao testar NLog: {ex.Message}");
                Console.WriteLine($"Stack trace: {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Cria uma configuração manual do NLog em código
        /// </summary>
        private static void CriarConfiguracaoManual()
        {
            try
            {
                var config = new LoggingConfiguration();

                // Configurar file target
                var fileTarget = new FileTarget("fileTarget")
                {
                    FileName = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        "Gestao", "logs", "teste-${shortdate}.txt"
                    ),
                    Layout = "${longdate}|${level:uppercase=true}|${logger}|${message}${onexception:inner=|EXCEÇÃO: ${exception:format=ToString}}"
                };

                config.AddTarget(fileTarget);
                // Only a file target is registered, so after this configuration is applied no log
                // output goes to the console.
                config.AddRule(LogLevel.Debug, LogLevel.Fatal, fileTarget);

                // Aplicar configuração
                LogManager.Configuration = config;

                Console.WriteLine("Configuração manual do NLog criada com sucesso");
            }
            catch (Exception ex)
            {
                // If this fails before the assignment, the previous configuration stays active and
                // TestarNLog continues logging with it.
                Console.WriteLine($"Erro ao criar configuração manual: {ex.Message}");
            }
        }
    }
}
