using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gestao.Utils
{
    public static class NavegacaoUtils
    {
        /// <summary>
        /// Configura a navegação por Enter em um formulário
        /// </summary>
        /// <param name="form">Formulário onde configurar a navegação</param>
        public static void ConfigurarNavegacaoPorEnter(Form form)
        {
            // Registers a new handler on each call, so calling it twice on the same form moves
            // focus twice per Enter.
            if (form == null) return;

            // KeyPreview makes the form see Enter before the focused control does, which is what
            // lets it be intercepted here.
            form.KeyPreview = true;
            form.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Prevenir o comportamento padrão do Enter
                    e.SuppressKeyPress = true;
                    // SuppressKeyPress also stops the control from receiving the Enter, so buttons
                    // are not clicked and multiline fields do not get a new line.
                    e.Handled = true;

                    // This applies to every control on the form, including buttons and memos.
                    NavegarParaProximoControle(form);
                }
            };
        }

        /// <summary>
        /// Navega para o próximo controle na ordem de foco
        /// </summary>
        /// <param name="form">Formulário atual</param>
        private static void NavegarParaProximoControle(Form form)
        {
            try
            {
                // ActiveControl can be a container. If that container is not in the list,
                // EncontrarProximoControle returns null and nothing happens.
                Control controleAtual = form.ActiveControl;
                if (controleAtual == null) return;

                // Se for um TextEdit, forçar validação antes de navegar
                if (controleAtual is TextEdit textEdit)
                {
                    // Validation runs before focus leaves, so the value is committed even if the
                    // focus change fails.
                    textEdit.DoValidate();
                }

                Control proximoControle = EncontrarProximoControle(form, controleAtual);
                if (proximoControle != null)
                {
                    proximoControle.Focus();

                    // Se o próximo controle for um TextEdit, selecionar todo o texto
                    if (proximoControle is TextEdit nextTextEdit)
                    {
                        // Selecting the whole text lets typing replace the old value.
                        nextTextEdit.SelectAll();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Encontra o próximo controle na ordem de tabulação
        /// </summary>
        /// <param name="form">Formulário</param>
        /// <param name="controleAtual">Controle atual</param>
        /// <returns>Próximo controle ou null se não encontrado</returns>
        private static Control EncontrarProximoControle(Form form, Control controleAtual)
        {
            try
            {
                var controlesNavegaveis = ObterControlesNavegaveis(form);
                if (controlesNavegaveis.Count == 0) return null;

                int indiceAtual = controlesNavegaveis.IndexOf(controleAtual);
                // A control that is not in the list (hidden, disabled or not focusable) leads to
                // no move rather than a jump to the first control.
                if (indiceAtual == -1) return null;

                // Próximo controle (circular)
                int proximoIndice = (indiceAtual + 1) % controlesNavegaveis.Count;
                return controlesNavegaveis[proximoIndice];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Obtém todos os controles navegáveis recursivamente
        /// </summary>
        /// <param name="container">Container raiz</param>
        /// <returns>Lista de controles navegáveis</returns>
        private static List<Control> ObterControlesNavegaveis(Control container)
        {
            var controles = new List<Control>();

            try
            {
                // The form itself is added when it can take focus, so it takes part in the
                // ordering.
                if (container != null && container.CanFocus && container.Visible && container.Enabled)
                {
                    controles.Add(container);
                }

                // Every descendant is collected, including containers. The filter then keeps only
                // those that are visible, enabled and able to take focus now.
                ObterControlesRecursivamente(container, controles);

                var controlesFiltrados = controles
                    .Where(ctrl => ctrl.CanFocus &&
                                  ctrl.Visible &&
                                  ctrl.Enabled)
                    .ToList();

                controlesFiltrados.Sort((a, b) =>
                {
                    // Controls less than 10 px apart vertically are treated as one row and ordered
                    // left to right. Positions are taken in screen coordinates, so nested controls
                    // are compared in the same coordinate system.
                    var pa = a.Parent != null ? a.Parent.PointToScreen(a.Location) : a.Location;
                    var pb = b.Parent != null ? b.Parent.PointToScreen(b.Location) : b.Location;
                    if (Math.Abs(pa.Y - pb.Y) < 10) 
                        return pa.X.CompareTo(pb.X);
                    return pa.Y.CompareTo(pb.Y);
                });

                return controlesFiltrados;
            }
            catch (Exception)
            {
                return new List<Control>();
            }
        }

        private static void ObterControlesRecursivamente(Control parent, List<Control> controles)
        {
            if (parent?.Controls == null) return;

            try
            {
                // Depth-first order, with each parent before its children. The final order still
                // comes from the sort.
                foreach (Control control in parent.Controls)
                {
                    if (control != null)
                    {
                        controles.Add(control);
                        ObterControlesRecursivamente(control, controles);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Configura navegação específica para formulários DevExpress
        /// </summary>
        /// <param name="form">Formulário DevExpress</param>
        public static void ConfigurarNavegacaoDevExpress(Form form)
        {
            if (form == null) return;

            // Configurar navegação padrão
            ConfigurarNavegacaoPorEnter(form);

            // Configurar ordem de tabulação otimizada para DevExpress
            ConfigurarNavegacaoPorTab(form);
        }

        /// <summary>
        /// Configura navegação por Tab baseada na ordem de navegação
        /// </summary>
        /// <param name="form">Formulário</param>
        private static void ConfigurarNavegacaoPorTab(Form form)
        {
            try
            {
                var controlesNavegaveis = ObterControlesNavegaveis(form);

                int tabIndex = 0;
                foreach (var controle in controlesNavegaveis)
                {
                    if (controle.CanFocus)
                    {
                        // TabIndex is renumbered 0, 1, 2… in the sorted order. Because these are
                        // per-parent values, the resulting Tab order inside each container follows
                        // the sort.
                        controle.TabIndex = tabIndex++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
