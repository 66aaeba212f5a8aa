/*
 * Wraps a DevExpress GridControl and its GridView in a UserControl as a read-only grid with
 * single-row selection, alternating row colours and a coloured selected row. Three paths can build
 * the grid: the constructor, EndInit and OnCreateControl. Each checks _inicializado, so only the
 * first build that succeeds takes effect. Public properties pass through to the view and return
 * null or a default while no view exists. View events are turned into LinhaClicada,
 * LinhaDuploClicada and LinhaAlterada, which carry only non-negative row handles, and Dispose
 * detaches the same four handlers that were wired.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace Gestao._controles
{
    [ToolboxBitmap(typeof(ESGrid), "ESGrid.bmp")]
    public class ESGrid : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Null until a build succeeds, which is why every public member null-checks these two
        /// fields.
        /// </summary>
        private GridControl _gridControl;
        private GridView _gridView;
        /// <summary>
        /// Set only as the last step of a build. If a build throws, it stays false, so EndInit or
        /// OnCreateControl will try the whole build again.
        /// </summary>
        private bool _inicializado = false;
        /// <summary>
        /// These defaults are read by ConfigurarAparencia. Because the setters store into these
        /// fields even when no view exists, a value set before the build is still applied.
        /// </summary>
        private bool _zebraLinhas = true;
        private Color _corLinhaAlternada = Color.FromArgb(240, 240, 240);
        private Color _corLinhaSelecionada = Color.DodgerBlue;

        public ESGrid()
        {
            // Component.DesignMode depends on Site, which is not yet assigned while a constructor
            // runs, so this test is false here and the build is attempted on each construction.
            if (!DesignMode)
            {
                InicializarGrid();
            }
        }

        private void InicializarGrid()
        {
            try
            {
                // Guards against a second build, which would add another GridControl to Controls.
                if (_inicializado)
                    return;

                this.BackColor = Color.White;
                this.Padding = new Padding(0);

                _gridControl = new GridControl();
                _gridControl.Dock = DockStyle.Fill;

                // The view is created bound to this control and set as its MainView. The grid
                // displays and raises events only through its MainView.
                _gridView = new GridView(_gridControl);
                _gridControl.MainView = _gridView;

                this.Controls.Add(_gridControl);

                ConfigurarAparencia();
                ConfigurarComportamento();
                RegistrarEventos();

                _inicializado = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any changes made later through the three colour properties must update the same
        /// appearances set here.
        /// </summary>
        private void ConfigurarAparencia()
        {
            // Zebra
            _gridView.OptionsView.EnableAppearanceEvenRow = _zebraLinhas;
            // In DevExpress an appearance's BackColor is used only when UseBackColor is true. The
            // property setters change only the colour and rely on these flags having been set
            // here.
            _gridView.Appearance.EvenRow.BackColor = _corLinhaAlternada;
            _gridView.Appearance.EvenRow.Options.UseBackColor = true;

            // Linha selecionada (DevExpress Style)
            _gridView.Appearance.SelectedRow.BackColor = _corLinhaSelecionada;
            _gridView.Appearance.SelectedRow.ForeColor = Color.White;
            _gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            _gridView.Appearance.SelectedRow.Options.UseForeColor = true;

            // Linha com foco (Nec. para funcionar no "Dark Style")
            _gridView.Appearance.FocusedRow.BackColor = _corLinhaSelecionada;
            _gridView.Appearance.FocusedRow.ForeColor = Color.White;
            _gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            _gridView.Appearance.FocusedRow.Options.UseForeColor = true;

            // remove a borda tracejada (sem isso ela aparece na visual Dark)
            _gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

            _gridControl.UseEmbeddedNavigator = false;
        }

        private void ConfigurarComportamento()
        {
            // With editing off, a click focuses the row instead of opening an editor. Turning off
            // the focused-cell appearance makes the whole focused row use the FocusedRow colours
            // rather than highlighting one cell.
            _gridView.OptionsBehavior.Editable = false;
            _gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _gridView.OptionsSelection.MultiSelect = false;
            _gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

            _gridView.OptionsCustomization.AllowColumnResizing = true;
            _gridView.OptionsCustomization.AllowSort = true;

            _gridView.OptionsMenu.EnableColumnMenu = true;
            _gridView.OptionsMenu.EnableFooterMenu = false;
            _gridView.OptionsMenu.EnableGroupPanelMenu = false;

            _gridView.OptionsView.ShowAutoFilterRow = false;
            _gridView.OptionsView.ShowGroupPanel = false;
            _gridView.OptionsView.ShowFooter = false;
            // With auto width off, columns keep their own widths and a horizontal scrollbar
            // appears when they overflow. AjustarLarguraColunas can fit them to content.
            _gridView.OptionsView.ColumnAutoWidth = false;
            _gridView.OptionsView.ShowIndicator = true;
        }

        /// <summary>
        /// Dispose removes exactly these four subscriptions, so any handler added here must also be
        /// removed there.
        /// </summary>
        private void RegistrarEventos()
        {
            _gridView.RowClick += GridView_RowClick;
            _gridView.DoubleClick += GridView_DoubleClick;
            _gridView.KeyDown += GridView_KeyDown;
            _gridView.FocusedRowChanged += GridView_FocusedRowChanged;
        }

        // ====================================================================
        // PROPRIEDADES PÚBLICAS
        // ====================================================================




        [Category("ES - Aparência")]
        [DisplayName("ZebraLinhas")]
        [Description("Ativa linhas alternadas")]
        [DefaultValue(true)]
        public bool ZebraLinhas
        {
            get => _zebraLinhas;
            set
            {
                // The field is stored first so that a build that has not yet run still picks up
                // the value.
                _zebraLinhas = value;
                if (_gridView != null)
                    _gridView.OptionsView.EnableAppearanceEvenRow = value;
            }
        }

        [Category("ES - Aparência")]
        [DisplayName("CorLinhaAlternada")]
        [Description("Cor das linhas alternadas")]
        public Color CorLinhaAlternada
        {
            get => _corLinhaAlternada;
            set
            {
                _corLinhaAlternada = value;
                if (_gridView != null)
                    _gridView.Appearance.EvenRow.BackColor = value;
            }
        }

        [Category("ES - Aparência")]
        [DisplayName("CorLinhaSelecionada")]
        [Description("Cor da linha selecionada")]
        public Color CorLinhaSelecionada
        {
            get => _corLinhaSelecionada;
            set
            {
                // Both SelectedRow and FocusedRow receive the colour, as in ConfigurarAparencia,
                // so the two highlight states stay identical. ForeColor is not changed and remains
                // white.
                _corLinhaSelecionada = value;

                if (_gridView != null)
                {
                    _gridView.Appearance.SelectedRow.BackColor = value;
                    _gridView.Appearance.FocusedRow.BackColor = value;
                }
            }
        }











        [Category("Data")]
        [Description("Fonte de dados do grid")]
        public object DataSource
        {
            // Before the grid exists, the getter returns null and the setter discards the value
            // without storing it, so a source assigned too early is lost.
            get => _gridControl?.DataSource;
            set
            {
                if (_gridControl != null)
                    _gridControl.DataSource = value;
            }
        }

        /// <summary>
        /// Obtém a view principal da grade (somente leitura)
        /// Exposto como objeto para evitar erros de compilação no designer
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object MainView => _gridView;

        /// <summary>
        /// Returns the view's live collection. Content serialization makes the designer write the
        /// members of each column instead of replacing the collection. The editor type is named by
        /// string, so it is resolved only where that design assembly is available.
        /// </summary>
        [Category("Data")]
        [Description("Colunas da grade")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("DevExpress.XtraGrid.Design.ColumnCollectionEditor, DevExpress.XtraGrid.v24.2.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public GridColumnCollection Columns => _gridView?.Columns;

        /// <summary>
        /// Like the option properties below, this returns the live view object, so changes made to
        /// it take effect directly on the grid.
        /// </summary>
        [Category("Data")]
        [Description("Configurações da view")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridView ViewSettings => _gridView;

        [Category("Behavior")]
        [Description("Opções de comportamento da grade")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridOptionsBehavior BehaviorOptions => _gridView?.OptionsBehavior;

        [Category("Appearance")]
        [Description("Opções de visualização da grade")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridOptionsView ViewOptions => _gridView?.OptionsView;

        [Category("Behavior")]
        [Description("Opções de seleção da grade")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridOptionsSelection SelectionOptions => _gridView?.OptionsSelection;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object MenuManager
        {
            get => _gridControl?.MenuManager;
            set
            {
                // A null value is ignored, so this property cannot clear an existing menu manager.
                // A value that does not implement IDXMenuManager makes the cast throw
                // InvalidCastException to the caller.
                if (_gridControl != null && value != null)
                    _gridControl.MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)value;
            }
        }

        public void RefreshDataSource()
        {
            // Makes the grid read its DataSource again. Does nothing if no grid was built.
            _gridControl?.RefreshDataSource();
        }

        // ====================================================================
        // IMPLEMENTAÇÃO ISupportInitialize
        // ====================================================================

        public void BeginInit()
        {
        }

        /// <summary>
        /// Repeats the steps of InicializarGrid inline but runs only when no earlier build
        /// succeeded. Because the flag is set at the end, a success here stops OnCreateControl from
        /// building again.
        /// </summary>
        public void EndInit()
        {
            if (!DesignMode && !_inicializado)
            {
                try
                {
                    this.BackColor = Color.White;
                    this.Padding = new Padding(0);

                    _gridControl = new GridControl();
                    _gridControl.Dock = DockStyle.Fill;

                    _gridView = new GridView(_gridControl);
                    _gridControl.MainView = _gridView;

                    this.Controls.Add(_gridControl);

                    ConfigurarAparencia();
                    ConfigurarComportamento();

                    // The same four handlers that RegistrarEventos wires, so Dispose's removals
                    // match whichever path built the grid.
                    _gridView.RowClick += GridView_RowClick;
                    _gridView.DoubleClick += GridView_DoubleClick;
                    _gridView.FocusedRowChanged += GridView_FocusedRowChanged;
                    _gridView.KeyDown += GridView_KeyDown;

                    _inicializado = true;
                }
                catch (Exception)
                {
                }
            }
        }

        // ====================================================================
        // PROPRIEDADES PÚBLICAS ADICIONAIS
        // ====================================================================

        /// <summary>
        /// Obtém a view principal da grade
        /// </summary>
        [Browsable(false)]
        public GridView View => _gridView;

        /// <summary>
        /// Obtém o índice da linha selecionada (-1 se nenhuma)
        /// </summary>
        [Browsable(false)]
        public int LinhaSelecionada => _gridView?.FocusedRowHandle ?? -1;

        /// <summary>
        /// Obtém o total de linhas na grade
        /// </summary>
        [Browsable(false)]
        public int TotalLinhas => _gridView?.RowCount ?? 0;

        // ====================================================================
        // EVENTOS PÚBLICOS
        // ====================================================================

        /// <summary>
        /// Disparado quando uma linha é clicada. Parâmetro: índice da linha (rowHandle)
        /// </summary>
        public event EventHandler<int> LinhaClicada;

        /// <summary>
        /// Disparado quando uma linha recebe duplo clique. Parâmetro: rowHandle da linha
        /// </summary>
        public event EventHandler<int> LinhaDuploClicada;

        /// <summary>
        /// Disparado quando o foco muda para uma nova linha. Parâmetro: rowHandle da linha com foco
        /// </summary>
        public event EventHandler<int> LinhaAlterada;

        // ====================================================================
        // EVENTOS INTERNOS
        // ====================================================================

        private void GridView_RowClick(object sender, RowClickEventArgs e)
        {
            // DevExpress gives group rows and special rows negative handles. This filter lets only
            // data rows raise LinhaClicada. The value passed is a view row handle, not a position
            // in the data source.
            if (e.RowHandle >= 0)
            {
                LinhaClicada?.Invoke(this, e.RowHandle);
            }
        }

        private void GridView_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick arguments carry no row, and the location of the click is not checked, so
            // the event reports whichever data row currently has focus.
            int rowHandle = _gridView.FocusedRowHandle;
            if (rowHandle >= 0)
            {
                LinhaDuploClicada?.Invoke(this, rowHandle);
            }
        }

        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void GridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // When focus moves to a group row or to no row, the handle is negative and nothing is
            // raised, so subscribers are not told that focus has left the data rows.
            if (e.FocusedRowHandle >= 0)
            {
                LinhaAlterada?.Invoke(this, e.FocusedRowHandle);
            }
        }

        // ====================================================================
        // MÉTODOS PÚBLICOS
        // ====================================================================

        /// <summary>
        /// Obtém o valor de uma coluna na linha selecionada
        /// </summary>
        public object ObterValorCelula(string nomeColuna)
        {
            try
            {
                // Returns null both when no row has focus and when the lookup throws. Callers
                // cannot tell these cases apart from a cell whose value is null.
                if (_gridView == null || _gridView.FocusedRowHandle < 0)
                    return null;

                // Looks up the column by its field name in the focused row.
                return _gridView.GetRowCellValue(_gridView.FocusedRowHandle, nomeColuna);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Obtém o valor de uma coluna em uma linha específica
        /// </summary>
        public object ObterValorCelula(int rowHandle, string nomeColuna)
        {
            try
            {
                // Only negative handles are rejected here. A handle that is too large is left to
                // GetRowCellValue, and any exception it throws becomes null.
                if (_gridView == null || rowHandle < 0)
                    return null;

                return _gridView.GetRowCellValue(rowHandle, nomeColuna);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Ajusta a largura das colunas automaticamente
        /// </summary>
        public void AjustarLarguraColunas()
        {
            try
            {
                // Sizes each column to its content. This matters because ColumnAutoWidth is off.
                _gridView?.BestFitColumns();
            }
            catch { }
        }

        /// <summary>
        /// Exporta a grade para Excel
        /// </summary>
        public void ExportarParaExcel(string caminhoArquivo)
        {
            try
            {
                // Writes the view as it is displayed to an .xlsx file. Any exception is shown in
                // an error box instead of being thrown, so the caller gets no failure signal.
                _gridView?.ExportToXlsx(caminhoArquivo);
                MessageBox.Show($"Exportado com sucesso!\n{caminhoArquivo}", "Exportação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Atualiza os dados da grade
        /// </summary>
        public void AtualizarDados()
        {
            try
            {
                // Reloads the rows from the current source and reapplies sorting, while keeping
                // the same DataSource object.
                _gridView?.RefreshData();
            }
            catch { }
        }

        /// <summary>
        /// Define o foco em uma linha específica
        /// </summary>
        public void SelecionarLinha(int rowHandle)
        {
            try
            {
                // A handle is accepted only in the range 0 to RowCount − 1. For example, with
                // RowCount 5, handles 0–4 are accepted and 5 is ignored. Setting the focused
                // handle raises FocusedRowChanged, which in turn raises LinhaAlterada.
                if (_gridView != null && rowHandle >= 0 && rowHandle < _gridView.RowCount)
                {
                    _gridView.FocusedRowHandle = rowHandle;
                }
            }
            catch { }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The last chance to build, for when both the constructor and EndInit failed.
            if (!DesignMode && !_inicializado)
            {
                InicializarGrid();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The handlers are detached before base.Dispose disposes the child grid. _inicializado
            // is left unchanged.
            if (disposing && _gridView != null)
            {
                _gridView.RowClick -= GridView_RowClick;
                _gridView.DoubleClick -= GridView_DoubleClick;
                _gridView.KeyDown -= GridView_KeyDown;
                _gridView.FocusedRowChanged -= GridView_FocusedRowChanged;
            }
            base.Dispose(disposing);
        }
    }
}
