using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Gestao.Logging;
using Gestao.Models;

namespace Gestao.View.configuracao
{
    /// <summary>
    /// Start-up checks run by Main before the licence check. The splash window itself is
    /// disabled, so nothing is shown: the checks only log what they find.
    /// </summary>
    public class AppSplashScreen : IDisposable
    {
        public List<string> Avisos { get; } = new List<string>();

        public Task PerformInitializationChecksAsync() => Task.Run(() =>
        {
            VerificarBancoDados();
            VerificarConfiguracao();
            foreach (var aviso in Avisos)
                LogHelper.Warning("⚠️ " + aviso);
        });

        private void VerificarBancoDados()
        {
            try
            {
                using (var db = new MeuDbContext())
                {
                    if (!db.Database.CanConnect())
                        Avisos.Add("Banco de dados inacessível: " + MeuDbContext.GetDatabasePath());
                }
            }
            catch (Exception ex)
            {
                Avisos.Add("Banco de dados inacessível: " + ex.Message);
            }
        }

        private void VerificarConfiguracao()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            if (!File.Exists(Path.Combine(pasta, "appsettings.json")) && !File.Exists(Path.Combine(pasta, "Licensing", "appsettings.json")))
                Avisos.Add("Configuração não encontrada (appsettings.json)");
            if (!File.Exists(Path.Combine(pasta, "NLog.config")))
                Avisos.Add("Configuração de logs não encontrada (NLog.config)");
        }

        public void Dispose()
        {
        }
    }
}
