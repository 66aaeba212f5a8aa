using System.Windows.Forms;
using DevExpress.XtraDataLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace Gestao.Utils
{
    public static class FormLayoutUtils
    {
        /// <summary>
        /// Configura um layout para se ajustar automaticamente ao tamanho do formulário
        /// </summary>
        /// <param name="form">Formulário que contém o layout</param>
        /// <param name="dataLayoutControl">Controle de layout de dados</param>
        /// <param name="headerGroup">Grupo de cabeçalho do layout</param>
        /// <param name="gridLayoutItem">Item de layout do grid</param>
        public static void ConfigurarLayoutResponsivo(Form form, DataLayoutControl dataLayoutControl, 
            LayoutControlGroup headerGroup, LayoutControlItem gridLayoutItem)
        {
            // Each call adds another Resize handler. The grid height becomes the layout height
            // minus the header minus 20, with a minimum of 100. For example, 600 - 80 - 20 gives
            // 500.
            if (form == null || dataLayoutControl == null || headerGroup == null || gridLayoutItem == null)
                return;

            // Evento para ajustar o layout quando o formulário for redimensionado
            form.Resize += (sender, e) => AjustarAlturaGrid(dataLayoutControl, headerGroup, gridLayoutItem);
            
            // Ajuste inicial
            AjustarAlturaGrid(dataLayoutControl, headerGroup, gridLayoutItem);
        }

        /// <summary>
        /// Configura o layout de campos para se ajustar proporcionalmente ao formulário
        /// </summary>
        /// <param name="form">Formulário que contém o layout</param>
        /// <param name="layoutGroup">Grupo de layout que contém os campos</param>
        /// <param name="proporcoes">Proporções relativas para cada campo (exemplo: [0.3f, 0.5f, 0.2f] para 30%, 50%, 20%)</param>
        public static void ConfigurarCamposResponsivos(Form form, LayoutControlGroup layoutGroup, float[] proporcoes)
        {
            // Proportions are not normalised. If they sum to more than 1, the items run past the
            // group width.
            if (form == null || layoutGroup == null || proporcoes == null || proporcoes.Length == 0)
                return;

            // Evento para ajustar a largura dos campos quando o formulário for redimensionado
            form.Resize += (sender, e) => AjustarLarguraCampos(layoutGroup, proporcoes);
            
            // Ajuste inicial
            AjustarLarguraCampos(layoutGroup, proporcoes);
        }

        /// <summary>
        /// Ajusta a altura do grid com base nas dimensões do formulário
        /// </summary>
        private static void AjustarAlturaGrid(DataLayoutControl dataLayoutControl, 
            LayoutControlGroup headerGroup, LayoutControlItem gridLayoutItem)
        {
            // Calcular a altura disponível após descontar o cabeçalho
            int alturaDisponivel = dataLayoutControl.Height - headerGroup.Height - 20; // 20 pixels de margem

            // Garantir que haja uma altura mínima
            alturaDisponivel = System.Math.Max(alturaDisponivel, 100);

            // Definir a altura do item do grid
            gridLayoutItem.Size = new System.Drawing.Size(gridLayoutItem.Width, alturaDisponivel);
        }

        /// <summary>
        /// Ajusta a largura dos campos de acordo com as proporções definidas
        /// </summary>
        private static void AjustarLarguraCampos(LayoutControlGroup layoutGroup, float[] proporcoes)
        {
            // If the item count does not match the number of proportions, nothing is changed at
            // all.
            if (layoutGroup.Items.Count != proporcoes.Length)
                return;

            // Calcular a largura total disponível (menos margins/padding)
            int larguraTotal = layoutGroup.Width - 20; // 20 pixels para margens

            // Posição inicial
            int posX = 0;

            // Ajustar cada item
            for (int i = 0; i < layoutGroup.Items.Count; i++)
            {
                // Items that are not LayoutControlItem keep their slot in proporcoes but do not
                // advance posX.
                if (layoutGroup.Items[i] is LayoutControlItem item)
                {
                    // Calcular largura proporcional
                    int larguraItem = (int)(larguraTotal * proporcoes[i]);
                    
                    // Definir posição e tamanho
                    item.Location = new System.Drawing.Point(posX, item.Location.Y);
                    // Widths are truncated to int. For example, a group 520 wide gives 500, and
                    // 0.3, 0.5 and 0.2 give 150, 250 and 100.
                    item.Size = new System.Drawing.Size(larguraItem, item.Height);
                    
                    // Atualizar a posição para o próximo item
                    posX += larguraItem;
                }
            }
        }

        /// <summary>
        /// Configura uma grid para se ajustar com as proporções da tela
        /// </summary>
        /// <param name="gridControl">Controle de grid</param>
        /// <param name="proporcoes">Proporções relativas para cada coluna</param>
        public static void ConfigurarGridResponsiva(GridControl gridControl, float[] proporcoes)
        {
            // Like the form version, each call adds another Resize handler, this time on the grid
            // itself.
            if (gridControl == null || proporcoes == null || proporcoes.Length == 0)
                return;

            // Evento para ajustar a largura das colunas quando o controle for redimensionado
            gridControl.Resize += (sender, e) => AjustarLarguraColunas(gridControl, proporcoes);
            
            // Ajuste inicial
            AjustarLarguraColunas(gridControl, proporcoes);
        }

        /// <summary>
        /// Ajusta a largura das colunas de uma grid de acordo com as proporções definidas
        /// </summary>
        private static void AjustarLarguraColunas(GridControl gridControl, float[] proporcoes)
        {
            // Only a GridView main view is resized; any other view type is left as it is.
            if (gridControl.MainView is GridView gridView)
            {
                // The number of proportions must equal the number of columns, or no column is
                // touched.
                if (gridView.Columns.Count != proporcoes.Length)
                    return;

                // Calcular a largura total disponível (menos margins e scrollbar)
                int larguraTotal = gridControl.Width - 30; // 30 pixels para margens e scrollbar

                // Ajustar cada coluna
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    // Calcular largura proporcional
                    int larguraColuna = (int)(larguraTotal * proporcoes[i]);
                    
                    // Definir largura
                    gridView.Columns[i].Width = larguraColuna;
                }
            }
        }
    }
}
