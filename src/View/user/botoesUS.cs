/*
 * Provides a reusable toolbar control with Novo, Editar, Salvar, Excluir and Cancelar buttons,
 * plus static message-box helpers for the screens that host it. The constructor builds the buttons
 * and then forwards each button's ItemClick to a matching public event raised with the control as
 * sender, so hosts subscribe to NovoClick and the others rather than to the bar items. ModoEdicao
 * and ModoVisualizacao switch which buttons are enabled and raise EstadoAlterado. EmEdicao and
 * Habilitado read the state back from the buttons' Enabled flags, so no separate mode field
 * exists. The static helpers wrap XtraMessageBox and turn EF Core save and delete failures into
 * user-facing messages by matching text in the exception messages.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace Gestao.View.user
{
    public partial class botoesUS : UserControl
    {
        /// <summary>
        /// The getter reports true only when all five buttons are enabled, so after ModoEdicao or
        /// ModoVisualizacao it reads false, because each mode leaves some buttons disabled.
        /// </summary>
        [Category("Comportamento"), Description("Define se todos os botões estão habilitados")]
        public bool Habilitado
        {
            get
            {
                // Verificar se TODOS os botões estão habilitados
                return btnNovo.Enabled && btnEditar.Enabled && btnSalvar.Enabled &&
                       btnExcluir.Enabled && btnCancelar.Enabled;
            }
            // Setting the value overwrites the mode pattern for every button and does not raise
            // EstadoAlterado.
            set
            {
                // Habilitar/desabilitar TODOS os botões de uma vez
                btnNovo.Enabled = value;
                btnEditar.Enabled = value;
                btnSalvar.Enabled = value;
                btnExcluir.Enabled = value;
                btnCancelar.Enabled = value;
            }
        }

        public botoesUS()
        {
            // InitializeComponent must run first because ConfigurarEventos attaches handlers to
            // the bar items it creates; in the other order those fields would still be null.
            InitializeComponent();
            ConfigurarEventos();
        }

        // Evento disparado quando o estado muda
        public event EventHandler? EstadoAlterado;

        // Eventos para capturar os clicks nos botões
        public event EventHandler? NovoClick;
        public event EventHandler? EditarClick;
        public event EventHandler? SalvarClick;
        public event EventHandler? ExcluirClick;
        public event EventHandler? CancelarClick;

        /// <summary>
        /// Coloca os botões em modo de edição (Novo ou Editar)
        /// </summary>
        public void ModoEdicao()
        {
            // While a record is being entered, only Salvar and Cancelar stay usable, and this is
            // the pattern that EmEdicao checks for.
            btnNovo.Enabled = false;
            btnEditar.Enabled = false;
            btnSalvar.Enabled = true;
            btnExcluir.Enabled = false;
            btnCancelar.Enabled = true;

            // Raised after all five flags are set, so subscribers see the final state.
            OnEstadoAlterado();
        }

        /// <summary>
        /// Coloca os botões em modo de visualização
        /// </summary>
        public void ModoVisualizacao()
        {
            // This is the inverse of ModoEdicao: every button flips, so Salvar and Cancelar are
            // off and Novo, Editar and Excluir are on.
            btnNovo.Enabled = true;
            btnEditar.Enabled = true;
            btnSalvar.Enabled = false;
            btnExcluir.Enabled = true;
            btnCancelar.Enabled = false;

            OnEstadoAlterado();
        }

        /// <summary>
        /// Verifica se está em modo de edição
        /// </summary>
        [Category("Comportamento"), Description("Indica se o formulário está em modo de edição")]
        public bool EmEdicao
        {
            // Derived from three flags: true after ModoEdicao and false after ModoVisualizacao. It
            // is also false after Habilitado is set either way, because true enables Novo and
            // false disables Salvar.
            get { return !btnNovo.Enabled && !btnEditar.Enabled && btnSalvar.Enabled; }
        }

        // Configurar eventos dos botões
        private void ConfigurarEventos()
        {
            // Each handler drops the bar's own sender and arguments and re-raises the event with
            // this control and EventArgs.Empty. The null-conditional invoke makes a click with no
            // subscriber do nothing.
            btnNovo.ItemClick += (s, e) => NovoClick?.Invoke(this, EventArgs.Empty);
            btnEditar.ItemClick += (s, e) => EditarClick?.Invoke(this, EventArgs.Empty);
            btnSalvar.ItemClick += (s, e) => SalvarClick?.Invoke(this, EventArgs.Empty);
            btnExcluir.ItemClick += (s, e) => ExcluirClick?.Invoke(this, EventArgs.Empty);
            btnCancelar.ItemClick += (s, e) => CancelarClick?.Invoke(this, EventArgs.Empty);
        }

        private void OnEstadoAlterado()
        {
            EstadoAlterado?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Exibe mensagem de confirmação antes de excluir
        /// </summary>
        public static bool ConfirmarExclusao(string mensagem = null, string titulo = null)
        {
            // Null arguments fall back to default Portuguese texts; an empty string is not null
            // and is shown as passed.
            mensagem ??= "Deseja realmente excluir este registro?";
            string t = titulo ?? "Confirmação";
            // Returns true only when the user answers Yes; any other dialog result gives false.
            return XtraMessageBox.Show(
                mensagem,
                t,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Confirmar fechamento do formulário se houver mudanças não salvas
        /// </summary>
        public static bool ConfirmarFechamento(string mensagem = null)
        {
            mensagem ??= "Existem alterações não salvas. Deseja realmente fechar?";
            return XtraMessageBox.Show(
                mensagem,
                "Confirmar Fechamento",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Exibe mensagem de sucesso
        /// </summary>
        public static void ExibirSucesso(string mensagem, string titulo = null)
        {
            string t = titulo ?? "Sucesso";
            XtraMessageBox.Show(
                mensagem,
                t,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Exibe mensagem de erro
        /// </summary>
        public static void ExibirErro(string mensagem, string titulo = null)
        {
            string t = titulo ?? "Erro";
            XtraMessageBox.Show(
                mensagem,
                t,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Exibe mensagem de aviso
        /// </summary>
        public static void ExibirAviso(string mensagem, string titulo = null)
        {
            string t = titulo ?? "Aviso";
            XtraMessageBox.Show(
                mensagem,
                t,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Exibe mensagem de informação
        /// </summary>
        public static void ExibirInfo(string mensagem, string titulo = null)
        {
            // Uses the same Information icon as ExibirSucesso; only the default title differs.
            string t = titulo ?? "Informação";
            XtraMessageBox.Show(
                mensagem,
                t,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Trata erros de exclusão e exibe mensagens amigáveis
        /// </summary>
        public static void TratarErroExclusao(Exception ex, string nomeEntidade = "registro")
        {
            // The whole analysis is wrapped, so an exception thrown while classifying ends in the
            // generic fallback message instead of propagating. For example, reading ex.Message
            // when ex is null lands in the catch.
            try
            {
                // Only EF Core's DbUpdateException is analysed; any other exception type shows its
                // own Message under the title Erro.
                if (ex is Microsoft.EntityFrameworkCore.DbUpdateException dbEx)
                {
                    // Verificar o tipo de erro específico
                    var innerMessage = dbEx.InnerException?.Message ?? dbEx.Message;
                    // Both texts are searched because the constraint wording may sit in the inner
                    // exception or in the outer one. innerMessage already falls back to the outer
                    // message when there is no inner exception.
                    var message = dbEx.Message;

                    // Foreign key constraint - existem registros relacionados
                    // SQLite: "FOREIGN KEY constraint failed"
                    // Outros bancos: "reference constraint failed"
                    if (innerMessage.Contains("FOREIGN KEY constraint failed") ||
                        innerMessage.Contains("violation of FOREIGN KEY constraint") ||
                        innerMessage.Contains("reference constraint failed") ||
                        message.Contains("FOREIGN KEY constraint failed") ||
                        message.Contains("reference constraint failed"))
                    {
                        // Foreign-key failures are tested first, so a delete blocked by dependent
                        // rows never reaches the generic branches below.
                        ExibirErro(
                            $"Não é possível excluir este {nomeEntidade} pois existem registros relacionados.\n\n" +
                            $"Por favor, exclua primeiro os registros relacionados (contratos, áreas, responsáveis, etc.)",
                            "Não é possível excluir");
                        return;
                    }

                    // Outros erros de hierarquia ou constraint
                    if (message.Contains("An error occurred while saving") ||
                        message.Contains("while updating the entries"))
                    {
                        // Verificar se é erro de hierarquia pela inner exception
                        if (dbEx.InnerException != null)
                        {
                            var innerEx = dbEx.InnerException;
                            // Erros comuns de constraint
                            if (innerEx.GetType().Name.Contains("DbUpdate") ||
                                innerEx.GetType().Name.Contains("Sqlite"))
                            {
                                ExibirErro(
                                    $"Não é possível excluir este {nomeEntidade}.\n\n" +
                                    $"Possíveis razões:\n" +
                                    $"- Existem registros relacionados que dependem deste {nomeEntidade}\n" +
                                    $"- Este {nomeEntidade} está sendo usado em outras partes do sistema\n\n" +
                                    $"Por favor, verifique e exclua primeiro os registros relacionados.",
                                    "Não é possível excluir");
                                return;
                            }
                        }

                        // Reached when the outer message matches but the inner exception is
                        // missing or its type name matches neither pattern; the raw innerMessage
                        // is shown.
                        ExibirErro($"Erro ao excluir {nomeEntidade}:\n{innerMessage}", "Erro de Banco de Dados");
                        return;
                    }

                    // Erro genérico de banco de dados
                    ExibirErro($"Erro ao excluir {nomeEntidade}:\n{innerMessage}", "Erro de Banco de Dados");
                }
                else
                {
                    ExibirErro($"Erro ao excluir {nomeEntidade}:\n{ex.Message}", "Erro");
                }
            }
            catch
            {
                // The fallback names only the entity and shows no exception details.
                ExibirErro($"Ocorreu um erro inesperado ao excluir o {nomeEntidade}.", "Erro Inesperado");
            }
        }

        /// <summary>
        /// Trata erros de salvamento e exibe mensagens amigáveis
        /// </summary>
        public static void TratarErroSalvamento(Exception ex, string nomeEntidade = "registro")
        {
            try
            {
                if (ex is Microsoft.EntityFrameworkCore.DbUpdateException dbEx)
                {
                    // Only this single text is searched, which is the inner message or the outer
                    // one when no inner exists. The delete handler, by contrast, also searches the
                    // outer message.
                    var innerMessage = dbEx.InnerException?.Message ?? dbEx.Message;

                    // Unique constraint - registro duplicado
                    if (innerMessage.Contains("UNIQUE constraint failed") ||
                        innerMessage.Contains("duplicate key"))
                    {
                        // Unique violations are tested before foreign keys and shown through
                        // ExibirAviso with a warning icon rather than as an error.
                        ExibirAviso(
                            $"Já existe um {nomeEntidade} com estas informações.\n\n" +
                            $"Por favor, verifique os dados e tente novamente.",
                            "Registro Duplicado");
                        return;
                    }

                    // Foreign key constraint - referência inválida
                    if (innerMessage.Contains("FOREIGN KEY constraint failed") ||
                        innerMessage.Contains("reference constraint failed"))
                    {
                        // On save, a foreign-key failure is reported as a missing referenced
                        // record, so the text differs from the delete handler's message about
                        // dependent records.
                        ExibirAviso(
                            $"Dados inválidos. Verifique se as informações relacionadas existem.\n\n" +
                            $"Exemplo: Cliente, Responsável, etc.",
                            "Dados Inválidos");
                        return;
                    }

                    // Erro genérico de banco de dados
                    ExibirErro($"Erro ao salvar {nomeEntidade}:\n{innerMessage}", "Erro de Banco de Dados");
                }
                else
                {
                    // Exceptions that are not DbUpdateException show their own Message with no
                    // classification.
                    ExibirErro($"Erro ao salvar {nomeEntidade}:\n{ex.Message}", "Erro");
                }
            }
            catch
            {
                // This mirrors the delete handler's fallback and shows no exception details.
                ExibirErro($"Ocorreu um erro inesperado ao salvar o {nomeEntidade}.", "Erro Inesperado");
            }
        }
    }
}
