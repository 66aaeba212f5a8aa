using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Gestao.Utilities
{
    /// <summary>
    /// Gerenciador de telemetria para monitorar uso de formulários e botões no sistema
    /// </summary>
    public static class FormTelemetryManager
    {
        /// <summary>
        /// Form statistics are keyed by "formName_formType", so the same form opened with different
        /// types keeps separate counters. Names that themselves contain underscores can collide,
        /// for example "A_B" with an empty type and "A" with type "B_" both give "A_B_".
        /// </summary>
        private static readonly Dictionary<string, FormTelemetryData> _formData = new Dictionary<string, FormTelemetryData>();
        /// <summary>
        /// Button statistics are keyed by "formName_buttonName". RegisterUserAction also writes
        /// here, so actions and buttons share counters whenever their names match.
        /// </summary>
        private static readonly Dictionary<string, ButtonTelemetryData> _buttonData = new Dictionary<string, ButtonTelemetryData>();
        /// <summary>
        /// One lock guards both dictionaries. The throttling dictionary below is not read or
        /// written under this lock.
        /// </summary>
        private static readonly object _lockObject = new object();
        
        // Controle de throttling para mudanças de controles
        private static readonly Dictionary<string, DateTime> _ultimoLogPorControle = new Dictionary<string, DateTime>();
        /// <summary>
        /// Changes to the same form, control and action arriving within this window are dropped,
        /// not queued. Only the first one in each 500 ms is written.
        /// </summary>
        private static readonly TimeSpan _intervaloMinimoLog = TimeSpan.FromMilliseconds(500); // 500ms entre logs do mesmo controle

        /// <summary>
        /// Registra abertura de um formulário
        /// </summary>
        /// <param name="formName">Nome do formulário</param>
        /// <param name="formType">Tipo/categoria do formulário</param>
        public static void RegisterFormOpen(string formName, string formType = "")
        {
            lock (_lockObject)
            {
                // This key must be built the same way in RegisterFormClose and GetFormStatistics,
                // or closes and lookups will miss the entry.
                var key = $"{formName}_{formType}";
                
                if (!_formData.ContainsKey(key))
                {
                    _formData[key] = new FormTelemetryData
                    {
                        FormName = formName,
                        FormType = formType,
                        FirstOpenTime = DateTime.Now,
                        LastOpenTime = DateTime.Now,
                        OpenCount = 1,
                        TotalUsageTime = TimeSpan.Zero,
                        LastSessionStart = DateTime.Now
                    };
                }
                else
                {
                    var data = _formData[key];
                    data.OpenCount++;
                    data.LastOpenTime = DateTime.Now;
                    // Reopening overwrites the session start without closing the previous session.
                    // Two opens before one close therefore count only the time since the second
                    // open.
                    data.LastSessionStart = DateTime.Now;
                }

                // Log da telemetria
                Logging.LogHelper.Info($"📊 TELEMETRIA: Formulário '{formName}' aberto (Total: {_formData[key].OpenCount})");
                // Também escrever diretamente no arquivo de log para garantir que apareça
                EscreverLogDireto($"📊 TELEMETRIA: Formulário '{formName}' aberto (Total: {_formData[key].OpenCount})");
            }
        }

        /// <summary>
        /// Registra fechamento de um formulário
        /// </summary>
        /// <param name="formName">Nome do formulário</param>
        /// <param name="formType">Tipo/categoria do formulário</param>
        public static void RegisterFormClose(string formName, string formType = "")
        {
            lock (_lockObject)
            {
                var key = $"{formName}_{formType}";
                // A close with no matching open is ignored and produces no log line.
                if (_formData.ContainsKey(key))
                {
                    var data = _formData[key];
                    // The session length is measured from the last open. Repeated closes without a
                    // new open each add the full time since that open again, counting the same
                    // span more than once.
                    var sessionDuration = DateTime.Now - data.LastSessionStart;
                    data.TotalUsageTime = data.TotalUsageTime.Add(sessionDuration);
                    
                    // Log da telemetria
                    Logging.LogHelper.Info($"📊 TELEMETRIA: Formulário '{formName}' fechado (Sessão: {sessionDuration.TotalMinutes:F1}min, Total: {data.TotalUsageTime.TotalHours:F1}h)");
                    // Também escrever diretamente no arquivo de log para garantir que apareça
                    EscreverLogDireto($"📊 TELEMETRIA: Formulário '{formName}' fechado (Sessão: {sessionDuration.TotalMinutes:F1}min, Total: {data.TotalUsageTime.TotalHours:F1}h)");
                }
            }
        }

        /// <summary>
        /// Registra clique em um botão
        /// </summary>
        /// <param name="formName">Nome do formulário onde o botão está</param>
        /// <param name="buttonName">Nome do botão</param>
        /// <param name="buttonAction">Ação/descrição do botão</param>
        /// <param name="additionalData">Dados adicionais (opcional)</param>
        public static void RegisterButtonClick(string formName, string buttonName, string buttonAction = "", object additionalData = null)
        {
            lock (_lockObject)
            {
                // This method runs under the lock, and RegisterUserAction calls it before logging
                // on its own. The action's extra log line is therefore written outside the lock.
                var key = $"{formName}_{buttonName}";
                
                if (!_buttonData.ContainsKey(key))
                {
                    _buttonData[key] = new ButtonTelemetryData
                    {
                        FormName = formName,
                        ButtonName = buttonName,
                        ButtonAction = buttonAction,
                        ClickCount = 1,
                        FirstClickTime = DateTime.Now,
                        LastClickTime = DateTime.Now,
                        AdditionalData = additionalData?.ToString() ?? ""
                    };
                }
                else
                {
                    var data = _buttonData[key];
                    data.ClickCount++;
                    data.LastClickTime = DateTime.Now;
                    // Only the most recent additionalData is kept; earlier values are overwritten
                    // on every click.
                    data.AdditionalData = additionalData?.ToString() ?? "";
                }

                // Log da telemetria
                Logging.LogHelper.Info($"🖱️ TELEMETRIA: Botão '{buttonName}' clicado em '{formName}' (Total: {_buttonData[key].ClickCount}) - Ação: {buttonAction}");
                // Também escrever diretamente no arquivo de log para garantir que apareça
                EscreverLogDireto($"🖱️ TELEMETRIA: Botão '{buttonName}' clicado em '{formName}' (Total: {_buttonData[key].ClickCount}) - Ação: {buttonAction}");
            }
        }

        /// <summary>
        /// Registra execução de uma ação específica (método genérico)
        /// </summary>
        /// <param name="formName">Nome do formulário</param>
        /// <param name="actionName">Nome da ação</param>
        /// <param name="actionType">Tipo da ação</param>
        /// <param name="additionalData">Dados adicionais</param>
        public static void RegisterUserAction(string formName, string actionName, string actionType = "", object additionalData = null)
        {
            // Usar o método RegisterButtonClick que já funciona
            RegisterButtonClick(formName, actionName, actionType, additionalData);
            
            // Log adicional específico para ações
            Logging.LogHelper.Info($"⚡ TELEMETRIA: Ação '{actionName}' executada em '{formName}' - Tipo: {actionType}");
        }

        /// <summary>
        /// Registra erro em formulário
        /// </summary>
        /// <param name="formName">Nome do formulário</param>
        /// <param name="errorMessage">Mensagem de erro</param>
        /// <param name="exception">Exceção que ocorreu</param>
        public static void RegisterFormError(string formName, string errorMessage, Exception exception = null)
        {
            // Errors go only to LogHelper, without a direct file write and without the lock, and
            // nothing is counted in the statistics.
            Logging.LogHelper.Error($"❌ TELEMETRIA: Erro em '{formName}': {errorMessage}", exception);
        }

        /// <summary>
        /// Registra mudança em controle específico
        /// </summary>
        /// <param name="formName">Nome do formulário</param>
        /// <param name="controlName">Nome do controle</param>
        /// <param name="action">Ação realizada no controle</param>
        /// <param name="details">Detalhes da mudança</param>
        public static void RegisterControlChange(string formName, string controlName, string action, string details = "")
        {
            // Any failure in this method is caught, so control events never raise an exception
            // into the form.
            try
            {
                // Verificar se o formulário ainda existe antes de registrar mudanças
                var formInstance = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                                  .FirstOrDefault(f => f.GetType().Name == formName);
                
                // The form is matched by type name, so formName must equal the class name for this
                // check to apply. The call is skipped only when the form is both hidden and has no
                // window handle. When the form isn't found at all, the change is still logged.
                if (formInstance != null && !formInstance.Visible && !formInstance.IsHandleCreated)
                {
                    // Formulário está sendo fechado ou destruído, não registrar mudanças
                    return;
                }
                
                // Implementar throttling para evitar spam de logs
                var chaveControle = $"{formName}_{controlName}_{action}";
                var agora = DateTime.Now;
                
                // The first change for a key is always logged. Later ones are logged only after at
                // least 500 ms: a change 300 ms after the last logged one is dropped, one 600 ms
                // after is kept and restarts the window.
                if (_ultimoLogPorControle.ContainsKey(chaveControle))
                {
                    var tempoDesdeUltimoLog = agora - _ultimoLogPorControle[chaveControle];
                    if (tempoDesdeUltimoLog < _intervaloMinimoLog)
                    {
                        // Muito cedo para registrar outro log do mesmo controle
                        return;
                    }
                }
                
                // The timestamp is updated only when a line is actually logged, so the 500 ms
                // window is counted from the last logged change, not from the last attempt.
                _ultimoLogPorControle[chaveControle] = agora;
                
                // Log da telemetria
                Logging.LogHelper.Info($"🔄 TELEMETRIA: Controle '{controlName}' alterado em '{formName}' - Ação: {action} - Detalhes: {details}");
                
                // Também escrever diretamente no arquivo de log para garantir que apareça
                EscreverLogDireto($"🔄 TELEMETRIA: Controle '{controlName}' alterado em '{formName}' - Ação: {action} - Detalhes: {details}");
            }
            catch (Exception ex)
            {
                // Log do erro diretamente no arquivo sem usar LogHelper para evitar recursão
                EscreverLogDireto($"❌ ERRO TELEMETRIA: {ex.Message}");
            }
        }
        
        /// <summary>
        /// Escreve log diretamente no arquivo para garantir que apareça mesmo se o LogHelper não funcionar.
        /// </summary>
        private static void EscreverLogDireto(string mensagem)
        {
            // Write failures are swallowed here so that telemetry can never interrupt the caller.
            try
            {
                // Files go to the user's roaming AppData under Gestao\logs. The directory is
                // created on first use.
                var logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gestao", "logs");
                if (!Directory.Exists(logPath))
                {
                    Directory.CreateDirectory(logPath);
                }
                
                // There is one file per local calendar day. A write just after midnight opens the
                // next day's file.
                var arquivoLog = Path.Combine(logPath, $"log-{DateTime.Now:yyyy-MM-dd}.txt");
                // The line uses the layout timestamp|INFO|logger|message, so it can sit in the
                // same daily file as other log entries. These lines are always marked INFO, even
                // for the error message from RegisterControlChange.
                var mensagemCompleta = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.ffff}|INFO|Gestao.Utilities.FormTelemetryManager|{mensagem}";
                File.AppendAllText(arquivoLog, mensagemCompleta + Environment.NewLine);
            }
            catch
            {
                // Ignora erros silenciosamente
            }
        }

        /// <summary>
        /// Obtém estatísticas de um formulário específico
        /// </summary>
        /// <param name="formName">Nome do formulário</param>
        /// <param name="formType">Tipo/categoria do formulário</param>
        /// <returns>Dados de telemetria do formulário</returns>
        public static FormTelemetryData GetFormStatistics(string formName, string formType = "")
        {
            lock (_lockObject)
            {
                var key = $"{formName}_{formType}";
                // The live object stored in the dictionary is returned, so reading it after the
                // lock is released can race with further opens and closes.
                return _formData.ContainsKey(key) ? _formData[key] : null;
            }
        }

        /// <summary>
        /// Obtém estatísticas de um botão específico
        /// </summary>
        /// <param name="formName">Nome do formulário</param>
        /// <param name="buttonName">Nome do botão</param>
        /// <returns>Dados de telemetria do botão</returns>
        public static ButtonTelemetryData GetButtonStatistics(string formName, string buttonName)
        {
            lock (_lockObject)
            {
                var key = $"{formName}_{buttonName}";
                return _buttonData.ContainsKey(key) ? _buttonData[key] : null;
            }
        }

        /// <summary>
        /// Obtém todas as estatísticas de formulários
        /// </summary>
        /// <returns>Lista com todas as estatísticas de formulários</returns>
        public static List<FormTelemetryData> GetAllFormStatistics()
        {
            lock (_lockObject)
            {
                // The list is a new one, but its items are the same live objects that later calls
                // keep changing.
                return _formData.Values.ToList();
            }
        }

        /// <summary>
        /// Obtém todas as estatísticas de botões
        /// </summary>
        /// <returns>Lista com todas as estatísticas de botões</returns>
        public static List<ButtonTelemetryData> GetAllButtonStatistics()
        {
            lock (_lockObject)
            {
                return _buttonData.Values.ToList();
            }
        }

        /// <summary>
        /// Obtém resumo geral da telemetria
        /// </summary>
        /// <returns>Dados resumidos da telemetria</returns>
        public static SystemTelemetryData GetSystemStatistics()
        {
            lock (_lockObject)
            {
                var totalForms = _formData.Count;
                var totalButtons = _buttonData.Count;
                var totalFormOpens = _formData.Values.Sum(f => f.OpenCount);
                var totalButtonClicks = _buttonData.Values.Sum(b => b.ClickCount);
                // Only completed sessions are counted; a form that is currently open adds nothing
                // until it is closed.
                var totalUsageTime = _formData.Values.Aggregate(TimeSpan.Zero, (sum, f) => sum.Add(f.TotalUsageTime));

                return new SystemTelemetryData
                {
                    TotalForms = totalForms,
                    TotalButtons = totalButtons,
                    TotalFormOpens = totalFormOpens,
                    TotalButtonClicks = totalButtonClicks,
                    TotalUsageTime = totalUsageTime,
                    DataCollectionStartTime = _formData.Values.Any() ? 
                        _formData.Values.Min(f => f.FirstOpenTime) : DateTime.Now
                };
            }
        }

        /// <summary>
        /// Limpa todos os dados de telemetria (usar com cuidado)
        /// </summary>
        public static void ClearAllData()
        {
            // The throttling timestamps are not cleared here, so a control logged just before
            // clearing can still be held back for up to 500 ms afterwards.
            lock (_lockObject)
            {
                _formData.Clear();
                _buttonData.Clear();
                Logging.LogHelper.Info("🧹 TELEMETRIA: Todos os dados de telemetria foram limpos");
            }
        }

        /// <summary>
        /// Exporta dados de telemetria para string formatada
        /// </summary>
        /// <returns>Dados de telemetria formatados para exibição</returns>
        public static string ExportTelemetryData()
        {
            lock (_lockObject)
            {
                var sb = new StringBuilder();
                
                sb.AppendLine("=== RELATÓRIO DE TELEMETRIA DO SISTEMA ===");
                sb.AppendLine($"Gerado em: {DateTime.Now:dd/MM/yyyy HH:mm:ss}");
                sb.AppendLine();

                // Estatísticas gerais
                var systemStats = GetSystemStatistics();
                sb.AppendLine("📊 ESTATÍSTICAS GERAIS:");
                sb.AppendLine($"• Total de formulários monitorados: {systemStats.TotalForms}");
                sb.AppendLine($"• Total de botões monitorados: {systemStats.TotalButtons}");
                sb.AppendLine($"• Total de aberturas de formulários: {systemStats.TotalFormOpens}");
                sb.AppendLine($"• Total de cliques em botões: {systemStats.TotalButtonClicks}");
                sb.AppendLine($"• Tempo total de uso: {systemStats.TotalUsageTime.TotalHours:F1} horas");
                sb.AppendLine($"• Coleta iniciada em: {systemStats.DataCollectionStartTime:dd/MM/yyyy HH:mm:ss}");
                sb.AppendLine();

                // Top formulários mais utilizados
                sb.AppendLine("📋 FORMULÁRIOS MAIS UTILIZADOS:");
                // At most 10 forms and 15 buttons are listed. Ties keep the dictionary's
                // enumeration order.
                var topForms = _formData.Values.OrderByDescending(f => f.OpenCount).Take(10);
                foreach (var form in topForms)
                {
                    sb.AppendLine($"• {form.FormName}: {form.OpenCount} aberturas, {form.TotalUsageTime.TotalMinutes:F1}min de uso");
                }
                sb.AppendLine();

                // Top botões mais clicados
                sb.AppendLine("🖱️ BOTÕES MAIS CLICADOS:");
                var topButtons = _buttonData.Values.OrderByDescending(b => b.ClickCount).Take(15);
                foreach (var button in topButtons)
                {
                    sb.AppendLine($"• {button.FormName}.{button.ButtonName}: {button.ClickCount} cliques - {button.ButtonAction}");
                }
                sb.AppendLine();

                // Detalhes por formulário
                sb.AppendLine("📈 DETALHES POR FORMULÁRIO:");
                foreach (var form in _formData.Values.OrderBy(f => f.FormName))
                {
                    sb.AppendLine($"\n🔹 {form.FormName} ({form.FormType}):");
                    sb.AppendLine($"   • Aberturas: {form.OpenCount}");
                    sb.AppendLine($"   • Tempo total: {form.TotalUsageTime.TotalMinutes:F1} minutos");
                    sb.AppendLine($"   • Primeira abertura: {form.FirstOpenTime:dd/MM/yyyy HH:mm:ss}");
                    sb.AppendLine($"   • Última abertura: {form.LastOpenTime:dd/MM/yyyy HH:mm:ss}");
                    
                    // Buttons are matched to forms only by name. A form opened under several types
                    // lists the same buttons under each of its entries.
                    var formButtons = _buttonData.Values.Where(b => b.FormName == form.FormName);
                    if (formButtons.Any())
                    {
                        sb.AppendLine("   • Botões utilizados:");
                        foreach (var button in formButtons.OrderByDescending(b => b.ClickCount))
                        {
                            sb.AppendLine($"     - {button.ButtonName}: {button.ClickCount} cliques ({button.ButtonAction})");
                        }
                    }
                }

                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// Dados de telemetria de um formulário
    /// </summary>
    public class FormTelemetryData
    {
        public string FormName { get; set; }
        public string FormType { get; set; }
        public int OpenCount { get; set; }
        public DateTime FirstOpenTime { get; set; }
        public DateTime LastOpenTime { get; set; }
        public TimeSpan TotalUsageTime { get; set; }
        public DateTime LastSessionStart { get; set; }
    }

    /// <summary>
    /// Dados de telemetria de um botão
    /// </summary>
    public class ButtonTelemetryData
    {
        public string FormName { get; set; }
        public string ButtonName { get; set; }
        public string ButtonAction { get; set; }
        public int ClickCount { get; set; }
        public DateTime FirstClickTime { get; set; }
        public DateTime LastClickTime { get; set; }
        public string AdditionalData { get; set; }
    }

    /// <summary>
    /// Dados resumidos da telemetria do sistema
    /// </summary>
    public class SystemTelemetryData
    {
        public int TotalForms { get; set; }
        public int TotalButtons { get; set; }
        public int TotalFormOpens { get; set; }
        public int TotalButtonClicks { get; set; }
        public TimeSpan TotalUsageTime { get; set; }
        public DateTime DataCollectionStartTime { get; set; }
    }
}
