using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.Utils
{
    /// <summary>
    /// Utilidades para gerenciar criação e abertura de formulários
    /// </summary>
    public static class FormularioUtils
    {
        /// <summary>
        /// Abre ou traz para frente um formulário existente (sem criar nova instância)
        /// </summary>
        /// <typeparam name="T">Tipo do formulário</typeparam>
        /// <param name="mdiParent">Formulário MDI pai</param>
        /// <param name="titulo">Título do formulário (opcional, usado como texto do formulário e nas mensagens de erro)</param>
        /// <param name="formularioRef">Referência ao formulário (será preenchida se o formulário for criado)</param>
        public static void AbrirFormulario<T>(Form mdiParent, string titulo, ref T formularioRef) where T : Form, new()
        {
            // This overload tracks the form through the caller's field. A disposed or null
            // reference means a new instance is created.
            try
            {
                if (formularioRef != null && !formularioRef.IsDisposed)
                {
                    formularioRef.BringToFront();
                    formularioRef.Activate();
                }
                else
                {
                    // The new instance is written back through ref, so the caller's field points
                    // to it on the next call.
                    formularioRef = new T();
                    formularioRef.MdiParent = mdiParent;
                    
                    if (!string.IsNullOrEmpty(titulo))
                        formularioRef.Text = titulo;
                    
                    // The title is applied before Show, so the window never appears with its
                    // default caption.
                    formularioRef.Show();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    string.IsNullOrEmpty(titulo) 
                        ? $"Erro ao abrir formulário {typeof(T).Name}:{Environment.NewLine}{ex.Message}"
                        : $"Erro ao abrir formulário {titulo}:{Environment.NewLine}{ex.Message}",
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// Abre ou traz para frente um formulário existente (sem criar nova instância) - Versão simplificada
        /// </summary>
        /// <typeparam name="T">Tipo do formulário</typeparam>
        /// <param name="mdiParent">Formulário MDI pai</param>
        /// <param name="titulo">Título do formulário (opcional, usado apenas para mensagens de erro)</param>
        /// <returns>Instância do formulário</returns>
        public static T AbrirFormulario<T>(Form mdiParent, string titulo = null) where T : Form, new()
        {
            try
            {
                // This returns the first open form of type T anywhere in the application, even one
                // under a different MDI parent. In that case mdiParent is not applied.
                var formulario = Application.OpenForms.OfType<T>().FirstOrDefault();
                
                if (formulario != null)
                {
                    formulario.BringToFront();
                    // This uses Focus where the ref overload uses Activate.
                    formulario.Focus();
                }
                else
                {
                    formulario = new T();
                    formulario.MdiParent = mdiParent;
                    formulario.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    // StartPosition only takes effect on the first Show, so an existing form keeps
                    // its position.
                    formulario.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    formulario.Show();
                }
                return formulario;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    string.IsNullOrEmpty(titulo) 
                        ? $"Erro ao abrir formulário {typeof(T).Name}:{Environment.NewLine}{ex.Message}"
                        : $"Erro ao abrir formulário {titulo}:{Environment.NewLine}{ex.Message}",
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                // Callers get null on failure and must check for it.
                return null;
            }
        }

        /// <summary>
        /// Abre ou traz para frente um formulário existente com parâmetros construtor
        /// </summary>
        /// <typeparam name="T">Tipo do formulário</typeparam>
        /// <param name="mdiParent">Formulário MDI pai</param>
        /// <param name="criarFormulario">Função para criar o formulário</param>
        /// <param name="titulo">Título do formulário (opcional, usado apenas para mensagens de erro)</param>
        /// <returns>Instância do formulário</returns>
        public static T AbrirFormularioComParametros<T>(Form mdiParent, Func<T> criarFormulario, string titulo = null) where T : Form
        {
            try
            {
                var formulario = Application.OpenForms.OfType<T>().FirstOrDefault();
                
                if (formulario != null)
                {
                    formulario.BringToFront();
                    formulario.Focus();
                }
                else
                {
                    // The factory runs only when no form of type T is open, and its exceptions
                    // land in the catch below.
                    formulario = criarFormulario();
                    formulario.MdiParent = mdiParent;
                    formulario.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    formulario.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    formulario.Show();
                }
                return formulario;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    string.IsNullOrEmpty(titulo) 
                        ? $"Erro ao abrir formulário {typeof(T).Name}:\n{ex.Message}"
                        : $"Erro ao abrir formulário {titulo}:\n{ex.Message}",
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                // As above, null signals failure after the message has been shown.
                return null;
            }
        }

        /// <summary>
        /// Fecha todos os formulários MDI filhos
        /// </summary>
        /// <param name="mdiParent">Formulário MDI pai</param>
        /// <param name="excluirTipos">Tipos de formulários que não devem ser fechados</param>
        public static void FecharTodosFormularios(Form mdiParent, params Type[] excluirTipos)
        {
            try
            {
                if (mdiParent?.MdiChildren == null)
                    return;

                // Criar cópia da coleção para evitar modificação durante iteração
                var formulariosParaFechar = mdiParent.MdiChildren.ToArray();

                foreach (Form formulario in formulariosParaFechar)
                {
                    // Verificar se o formulário está na lista de exclusão
                    if (excluirTipos == null || !excluirTipos.Contains(formulario.GetType()))
                    {
                        // A FormClosing handler can cancel this, and the loop then continues with
                        // the next form.
                        formulario.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    $"Erro ao fechar formulários:{Environment.NewLine}{ex.Message}",
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }
    }
}
