/*
 * Records form and control activity in a Windows Forms application and logs unhandled exceptions,
 * keeping the results in two static dictionaries for diagnostics. IniciarMonitoramento hooks the
 * application-wide exception events, registers every Form subclass in namespaces starting with
 * "Gestao" as a type-only entry, and arranges for PararMonitoramento to run on application exit.
 * AnalisarFormulario must be called for each form instance to attach handlers to the form and its
 * nested controls. Those handlers feed RegistrarEvento, which stores entries in
 * _eventosMonitorados. ObterEstatisticas reads both dictionaries, and LimparDadosAntigos trims
 * events older than 24 hours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NLog;
using DevExpress.XtraEditors;

namespace Gestao.Logging
{
    /// <summary>
    /// Monitor global de atividades em formulários para diagnóstico de travamentos
    /// </summary>
    public static class GlobalFormMonitor
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Holds two kinds of entries: type-only entries keyed "{TypeName}_Type" with no instance,
        /// added at start-up, and live form entries keyed "{TypeName}_{GetHashCode()}", added by
        /// AnalisarFormulario and removed when that form closes.
        /// </summary>
        private static readonly Dictionary<string, FormInfo> _formulariosMonitorados = new Dictionary<string, FormInfo>();
        /// <summary>
        /// Event history keyed by form name, event type and time of day to the second; entries
        /// persist until LimparDadosAntigos or PararMonitoramento removes them.
        /// </summary>
        private static readonly Dictionary<string, EventInfo> _eventosMonitorados = new Dictionary<string, EventInfo>();
        /// <summary>
        /// Guards against double subscription: both IniciarMonitoramento and PararMonitoramento
        /// return early when this flag already matches the requested state.
        /// </summary>
        private static bool _monitoramentoAtivo = false;

        /// <summary>
        /// Inicia o monitoramento global de formulários
        /// </summary>
        public static void IniciarMonitoramento()
        {
            try
            {
                // Makes repeated calls harmless, so the exception handlers are never subscribed
                // twice while active.
                if (_monitoramentoAtivo)
                {
                    return;
                }

                LogHelper.Info("🔍 Iniciando monitoramento global de formulários...");

                // Registrar interceptadores globais
                Application.ThreadException += OnApplicationThreadException;
                // ThreadException covers exceptions escaping the Windows Forms message loop, while
                // UnhandledException covers exceptions on any other thread in the domain; both
                // feed the same logging path.
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

                // Registrar os tipos de formulários existentes
                MonitorarFormulariosExistentes();

                // Parar o monitoramento ao encerrar a aplicação
                InterceptarCriacaoFormularios();

                // Set only after every step has run; the two helper calls catch their own
                // exceptions, so a failure inside them still leaves monitoring marked active,
                // whereas a failure subscribing the handlers skips this line.
                _monitoramentoAtivo = true;
                LogHelper.Info("✅ Monitoramento global ativado com sucesso");
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro ao iniciar monitoramento global", ex);
            }
        }

        /// <summary>
        /// Para o monitoramento global de formulários
        /// </summary>
        public static void PararMonitoramento()
        {
            try
            {
                // Skipping when inactive keeps a second call, for example the ApplicationExit
                // handler after an explicit stop, from unsubscribing or logging again.
                if (!_monitoramentoAtivo)
                {
                    return;
                }

                LogHelper.Info("🛑 Parando monitoramento global...");

                // Remover interceptadores
                Application.ThreadException -= OnApplicationThreadException;
                AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;

                // Clearing removes type-only and live entries alike. Handlers already attached to
                // forms and controls are not detached here, so their events continue to be written
                // into _eventosMonitorados after this point.
                _formulariosMonitorados.Clear();
                _eventosMonitorados.Clear();
                _monitoramentoAtivo = false;

                LogHelper.Info("✅ Monitoramento global parado");
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro ao parar monitoramento global", ex);
            }
        }

        /// <summary>
        /// Registra os tipos de formulários do assembly atual
        /// </summary>
        private static void MonitorarFormulariosExistentes()
        {
            try
            {
                // Obter assembly atual
                var assembly = Assembly.GetExecutingAssembly();
                
                // Encontrar tipos de formulários
                var tiposFormularios = assembly.GetTypes()
                    .Where(t => t.IsSubclassOf(typeof(Form)) && t.Namespace?.StartsWith("Gestao") == true)
                    .ToList();

                LogHelper.Info($"📋 Encontrados {tiposFormularios.Count} tipos de formulários para monitorar");

                foreach (var tipo in tiposFormularios)
                {
                    try
                    {
                        // Criar informação do formulário sem instanciar (para evitar problemas de threading)
                        var formInfo = new FormInfo
                        {
                            Nome = tipo.Name,
                            Tipo = tipo,
                            Instancia = null,
                            DataCriacao = DateTime.Now,
                            Eventos = new List<EventInfo>()
                        };

                        // Registrar no dicionário para monitoramento posterior
                        var key = $"{tipo.Name}_Type";
                        // Indexer assignment rather than Add, so two form types with the same
                        // simple name in different namespaces collapse into one "_Type" entry
                        // instead of throwing.
                        _formulariosMonitorados[key] = formInfo;

                        LogHelper.Debug($"📝 Tipo de formulário registrado para monitoramento: {tipo.Name}");
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Warning($"⚠️ Não foi possível registrar formulário {tipo.Name}: {ex.Message}");
                    }
                }

                LogHelper.Info($"✅ {tiposFormularios.Count} tipos de formulários registrados para monitoramento posterior");
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro ao monitorar formulários existentes", ex);
            }
        }

        /// <summary>
        /// Configura a parada do monitoramento ao encerrar a aplicação
        /// </summary>
        private static void InterceptarCriacaoFormularios()
        {
            try
            {
                // The lambda is added on every start, so it runs PararMonitoramento once per
                // subscription at exit; the active flag makes the extra runs return immediately.
                Application.ApplicationExit += (s, e) => 
                {
                    PararMonitoramento();
                };

                LogHelper.Info("🔗 Interceptadores de criação de formulários configurados");
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro ao configurar interceptadores", ex);
            }
        }

        /// <summary>
        /// Analisa um formulário e mapeia seus eventos
        /// </summary>
        public static void AnalisarFormulario(Form formulario)
        {
            try
            {
                if (formulario == null)
                {
                    return;
                }

                var nomeFormulario = formulario.GetType().Name;
                // The same key is rebuilt in the FormClosed handler to remove this entry, so both
                // places must keep the same format.
                var key = $"{nomeFormulario}_{formulario.GetHashCode()}";

                // Se já foi analisado, pular
                if (_formulariosMonitorados.ContainsKey(key))
                {
                    // Prevents attaching a second set of handlers to a form that is already
                    // registered, which would record each event twice.
                    return;
                }

                // Verificar se o formulário está em um estado válido para análise
                if (!formulario.Visible && !formulario.IsHandleCreated)
                {
                    // A form that was only constructed and never shown has neither flag set and is
                    // skipped; a hidden form whose handle exists is still analyzed.
                    LogHelper.Debug($"⏭️ Pulando análise de formulário {nomeFormulario} - não está visível nem tem handle criado");
                    return;
                }

                LogHelper.Debug($"🔍 Analisando formulário: {nomeFormulario}");

                // Criar informação do formulário
                var info = new FormInfo
                {
                    Nome = nomeFormulario,
                    Tipo = formulario.GetType(),
                    Instancia = formulario,
                    DataCriacao = DateTime.Now,
                    Eventos = new List<EventInfo>()
                };

                // Monitorar eventos do formulário
                MonitorarEventosFormulario(formulario, info);

                // Monitorar controles do formulário
                MonitorarControlesFormulario(formulario, info);

                // Registrar no monitoramento
                _formulariosMonitorados[key] = info;

                LogHelper.Info($"✅ Formulário {nomeFormulario} monitorado com {info.Eventos.Count} eventos");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"❌ Erro ao analisar formulário {formulario?.GetType().Name}", ex);
            }
        }

        /// <summary>
        /// Monitora eventos específicos do formulário
        /// </summary>
        private static void MonitorarEventosFormulario(Form formulario, FormInfo info)
        {
            try
            {
                // Eventos principais do formulário
                formulario.Load += (s, e) => 
                {
                    // Each handler captures the form instance, so the recorded form name is taken
                    // from it and not from the sender argument.
                    RegistrarEvento("Form_Load", formulario, "Formulário carregado");
                };

                formulario.Shown += (s, e) => 
                {
                    RegistrarEvento("Form_Shown", formulario, "Formulário exibido");
                };

                formulario.FormClosed += (s, e) => 
                {
                    RegistrarEvento("Form_Closed", formulario, "Formulário fechado");
                    // Logs the close before removing the live entry, so after this the form can be
                    // analyzed again if the same instance is shown once more.
                    _formulariosMonitorados.Remove($"{formulario.GetType().Name}_{formulario.GetHashCode()}");
                };

                formulario.FormClosing += (s, e) => 
                {
                    // FormClosing fires before FormClosed at runtime regardless of the order the
                    // handlers were attached here.
                    RegistrarEvento("Form_Closing", formulario, "Formulário sendo fechado");
                };

                // Eventos de mouse
                formulario.Click += (s, e) => 
                {
                    RegistrarEvento("Form_Click", formulario, "Clique no formulário");
                };

                // Eventos de teclado
                formulario.KeyDown += (s, e) => 
                {
                    // The form's KeyDown only fires when the form itself has focus or KeyPreview
                    // is enabled, so keys typed into child controls are usually not recorded.
                    RegistrarEvento("Form_KeyDown", formulario, $"Tecla pressionada: {e.KeyCode}");
                };

                LogHelper.Debug($"🔗 Eventos do formulário {formulario.GetType().Name} configurados");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"❌ Erro ao monitorar eventos do formulário {formulario.GetType().Name}", ex);
            }
        }

        /// <summary>
        /// Monitora controles específicos do formulário
        /// </summary>
        private static void MonitorarControlesFormulario(Form formulario, FormInfo info)
        {
            try
            {
                // The list is a snapshot taken now, so controls added to the form later receive no
                // handlers.
                var controles = ObterTodosControles(formulario);
                var contadorControles = 0;
                var contadorEventos = 0;

                foreach (var controle in controles)
                {
                    // The form itself is the first item returned, so it is counted too: a form
                    // holding a panel with two buttons gives 4 controls and 2 events.
                    contadorControles++;

                    // Monitorar botões específicos
                    if (controle is Button botao)
                    {
                        MonitorarBotao(botao, info);
                        // Counts one per button even though MonitorarBotao attaches three
                        // handlers; ComboBox and TextBox hooks are not counted at all.
                        contadorEventos++;
                    }
                    else if (controle is SimpleButton botaoDevEx)
                    {
                        // Because this is an else-if, a control matching the Button test never
                        // reaches the DevExpress branch.
                        MonitorarBotaoDevEx(botaoDevEx, info);
                        contadorEventos++;
                    }

                    // Monitorar ComboBox
                    if (controle is ComboBox cmb)
                    {
                        cmb.SelectedIndexChanged += (s, e) => 
                        {
                            // TextChanged and SelectedIndexChanged also fire on programmatic
                            // changes, so loading data into these controls produces events as
                            // well.
                            RegistrarEvento("ComboBox_Changed", formulario, $"ComboBox {cmb.Name} alterado");
                        };
                    }

                    // Monitorar TextBox
                    if (controle is TextBox txt)
                    {
                        txt.TextChanged += (s, e) => 
                        {
                            RegistrarEvento("TextBox_Changed", formulario, $"TextBox {txt.Name} alterado");
                        };
                    }
                }

                LogHelper.Debug($"🔗 {contadorControles} controles analisados, {contadorEventos} eventos configurados");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"❌ Erro ao monitorar controles do formulário {formulario.GetType().Name}", ex);
            }
        }

        /// <summary>
        /// Monitora um botão específico
        /// </summary>
        private static void MonitorarBotao(Button botao, FormInfo info)
        {
            try
            {
                botao.Click += (s, e) => 
                {
                    // info.Instancia is the same form passed to AnalisarFormulario, so events go
                    // under that form's type name; the extra Info line makes clicks visible even
                    // when Debug output is filtered out.
                    RegistrarEvento("Button_Click", info.Instancia, $"Botão '{botao.Text}' clicado");
                    LogHelper.Info($"🖱️ Botão clicado: {botao.Text} em {info.Nome}");
                };

                botao.MouseEnter += (s, e) => 
                {
                    RegistrarEvento("Button_MouseEnter", info.Instancia, $"Mouse sobre botão '{botao.Text}'");
                };

                botao.MouseLeave += (s, e) => 
                {
                    RegistrarEvento("Button_MouseLeave", info.Instancia, $"Mouse saiu do botão '{botao.Text}'");
                };
            }
            catch (Exception ex)
            {
                LogHelper.Error($"❌ Erro ao monitorar botão {botao.Name}", ex);
            }
        }

        /// <summary>
        /// Monitora um botão DevExpress específico
        /// </summary>
        private static void MonitorarBotaoDevEx(SimpleButton botao, FormInfo info)
        {
            try
            {
                botao.Click += (s, e) => 
                {
                    // Only Click is hooked for DevExpress buttons, unlike standard buttons, which
                    // also record mouse enter and leave.
                    RegistrarEvento("DevEx_Button_Click", info.Instancia, $"Botão DevEx '{botao.Text}' clicado");
                    LogHelper.Info($"🖱️ Botão DevEx clicado: {botao.Text} em {info.Nome}");
                };
            }
            catch (Exception ex)
            {
                LogHelper.Error($"❌ Erro ao monitorar botão DevEx {botao.Name}", ex);
            }
        }

        /// <summary>
        /// Obtém recursivamente todos os controles de um controle
        /// </summary>
        private static List<Control> ObterTodosControles(Control controle)
        {
            // Pre-order depth-first walk: each control is listed before its children, and
            // recursion depth equals the nesting depth of the control tree.
            var controles = new List<Control> { controle };

            foreach (Control child in controle.Controls)
            {
                controles.AddRange(ObterTodosControles(child));
            }

            return controles;
        }

        /// <summary>
        /// Registra um evento no monitoramento
        /// </summary>
        private static void RegistrarEvento(string tipoEvento, Form formulario, string descricao)
        {
            try
            {
                // A null form throws on GetType here, which the catch logs as an error instead of
                // propagating into the UI event that triggered it.
                var evento = new EventInfo
                {
                    Tipo = tipoEvento,
                    Formulario = formulario.GetType().Name,
                    Descricao = descricao,
                    DataHora = DateTime.Now,
                    ThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId
                };

                // Adicionar ao histórico
                var eventKey = $"{evento.Formulario}_{evento.Tipo}_{evento.DataHora:HHmmss}";
                _eventosMonitorados[eventKey] = evento;

                LogHelper.Debug($"📝 Evento registrado: {tipoEvento} em {formulario.GetType().Name} - {descricao}");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"❌ Erro ao registrar evento {tipoEvento}", ex);
            }
        }

        /// <summary>
        /// Handler para exceções não tratadas em threads da aplicação
        /// </summary>
        private static void OnApplicationThreadException(object sender, EventArgs e)
        {
            try
            {
                // Takes the first entry of OpenForms, which is not necessarily the form where the
                // exception happened; with no forms open the name falls back to "Desconhecido".
                var formulario = Application.OpenForms.Cast<Form>().FirstOrDefault();
                var nomeFormulario = formulario?.GetType().Name ?? "Desconhecido";

                // The cast yields null when the arguments are not ThreadExceptionEventArgs, in
                // which case the fatal entry is logged without an exception object.
                LogHelper.Fatal($"💥 ERRO CRÍTICO na thread da aplicação (Formulário: {nomeFormulario})", (e as System.Threading.ThreadExceptionEventArgs)?.Exception);

                if (formulario != null)
                {
                    RegistrarEvento("Application_ThreadException", formulario, "Erro crítico na thread da aplicação");
                }

                // Mostrar mensagem para o usuário
                MessageBox.Show(
                    $"Ocorreu um erro inesperado na aplicação.\n\n" +
                    $"Formulário: {nomeFormulario}\n\n" +
                    $"Os logs foram salvos automaticamente.\n" +
                    $"Entre em contato com o suporte técnico se o problema persistir.",
                    "Erro da Aplicação",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                LogHelper.Fatal("💥 Erro crítico no tratamento de exceções", ex);
            }
        }

        /// <summary>
        /// Handler para exceções não tratadas no domínio da aplicação
        /// </summary>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // Logs first so the fatal entry is written even if looking up forms afterwards
                // fails; ExceptionObject may be a non-Exception object, which becomes null here.
                LogHelper.Fatal("💥 ERRO CRÍTICO não tratado", e.ExceptionObject as Exception);

                // Tentar registrar no formulário ativo se possível
                var formulario = Application.OpenForms.Cast<Form>().FirstOrDefault();
                if (formulario != null)
                {
                    // This handler can run on a non-UI thread, and it reads OpenForms and writes
                    // the shared event dictionary from there.
                    RegistrarEvento("UnhandledException", formulario, $"Erro não tratado: {(e.ExceptionObject as Exception)?.Message}");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Fatal("💥 Erro crítico no tratamento de exceções não tratadas", ex);
            }
        }

        /// <summary>
        /// Obtém estatísticas do monitoramento
        /// </summary>
        public static Dictionary<string, object> ObterEstatisticas()
        {
            try
            {
                // Returns a new dictionary built from copies: the key list and the event list are
                // materialized with ToList, so later changes to the monitor do not alter a
                // returned snapshot.
                return new Dictionary<string, object>
                {
                    ["MonitoramentoAtivo"] = _monitoramentoAtivo,
                    ["TotalFormularios"] = _formulariosMonitorados.Count,
                    ["TotalEventos"] = _eventosMonitorados.Count,
                    ["FormulariosMonitorados"] = _formulariosMonitorados.Keys.ToList(),
                    ["UltimosEventos"] = _eventosMonitorados.Values
                        .OrderByDescending(e => e.DataHora)
                        .Take(10)
                        .Select(e => new { e.Tipo, e.Formulario, e.Descricao, e.DataHora })
                        .ToList()
                };
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro ao obter estatísticas do monitoramento", ex);
                // An empty dictionary signals failure, so callers reading keys such as
                // "TotalEventos" must check for their presence.
                return new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// Limpa dados antigos do monitoramento
        /// </summary>
        public static void LimparDadosAntigos()
        {
            try
            {
                // Example: called at 15:00 the limit is 15:00 the previous day, and only events
                // strictly older than that are removed.
                var dataLimite = DateTime.Now.AddHours(-24); // Manter apenas últimas 24h

                // Keys are copied to a list first, because removing from a Dictionary while
                // enumerating it throws InvalidOperationException. Only events are trimmed
                // here; an open form's entry is removed when it closes.
                var eventosParaRemover = _eventosMonitorados
                    .Where(kvp => kvp.Value.DataHora < dataLimite)
                    .Select(kvp => kvp.Key)
                    .ToList();

                foreach (var key in eventosParaRemover)
                {
                    _eventosMonitorados.Remove(key);
                }

                // Reports only removed events; _formulariosMonitorados is left untouched by this
                // cleanup.
                LogHelper.Info($"🧹 Limpeza concluída: {eventosParaRemover.Count} eventos antigos removidos");
            }
            catch (Exception ex)
            {
                LogHelper.Error("❌ Erro ao limpar dados antigos", ex);
            }
        }
    }

    /// <summary>
    /// Informações sobre um formulário monitorado
    /// </summary>
    public class FormInfo
    {
        public string Nome { get; set; }
        /// <summary>
        /// Used for type-only entries to identify the form class without creating an instance.
        /// </summary>
        public Type Tipo { get; set; }
        /// <summary>
        /// Null for entries created at start-up; set to the live form by AnalisarFormulario, and
        /// read by the button handlers as the form passed to RegistrarEvento.
        /// </summary>
        public Form Instancia { get; set; }
        public DateTime DataCriacao { get; set; }
        /// <summary>
        /// The instances created by this monitor replace the default list with a new empty one;
        /// events are stored in the separate shared dictionary.
        /// </summary>
        public List<EventInfo> Eventos { get; set; } = new List<EventInfo>();
    }

    /// <summary>
    /// Informações sobre um evento
    /// </summary>
    public class EventInfo
    {
        public string Tipo { get; set; }
        public string Formulario { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Local time from DateTime.Now; drives ordering in ObterEstatisticas, the 24-hour cutoff
        /// and the second-level history key.
        /// </summary>
        public DateTime DataHora { get; set; }
        /// <summary>
        /// Managed thread id at the moment of recording, which lets a log reader tell UI-thread
        /// events from ones recorded by the domain exception handler on another thread.
        /// </summary>
        public int ThreadId { get; set; }
    }
}
