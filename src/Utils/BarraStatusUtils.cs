using System.Drawing;
using System.Windows.Forms;

namespace Gestao.Utils
{
    /// <summary>
    /// Texto e cor de um item da barra de status, usado pelas telas HRN e SIL/PLr.
    /// </summary>
    public static class BarraStatusUtils
    {
        public static void Atualizar(ToolStripStatusLabel rotulo, string mensagem, Color cor)
        {
            // Nada muda se o item não existir
            if (rotulo != null)
            {
                rotulo.Text = mensagem;
                rotulo.ForeColor = cor;
            }
        }
    }
}
