// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress can't be had here):
// a UserControl hosting one DataGridView; the MainView (a GridView) drives what it shows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>Row handle meaning "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private BaseView mainView;
        internal readonly DataGridView Grid;
        /// <summary>The footer line with the columns' summaries (shown when there are any).</summary>
        internal readonly Label Footer = new Label { Dock = DockStyle.Bottom, Height = 22, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };

        public GridControl()
        {
            Font = DevExpress.Utils.AppearanceObject.DefaultFont;
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = System.Drawing.SystemColors.Window,
                BorderStyle = BorderStyle.None,
                RowHeadersWidth = 24,
            };
            Controls.Add(Grid);
            Controls.Add(Footer);
        }

        /// <summary>A List, BindingSource or other list; given back as the same object.</summary>
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; (MainView as GridView)?.OnDataSourceChanged(); }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null) value.GridControl = this;
                (value as GridView)?.OnDataSourceChanged();
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

        /// <summary>Re-reads the data source (e.g. a List the caller changed).</summary>
        public void RefreshDataSource() => (MainView as GridView)?.RefreshData();

        /// <summary>Writes the main view's shown rows to an Excel workbook (ClosedXML).</summary>
        public void ExportToXlsx(string filePath) => (MainView as GridView)?.ExportToXlsx(filePath);

        /// <summary>Writes the main view's shown rows as a table to a PDF file, through the report stand-in.</summary>
        public void ExportToPdf(string filePath) { if (MainView is GridView v) GridExport.ToReport(v).ExportToPdf(filePath); }

        /// <summary>Shows the main view's rows, laid out as a report, in the report preview window.</summary>
        public void ShowPrintPreview()
        {
            if (MainView is GridView v) new DevExpress.XtraReports.UI.ReportPrintTool(GridExport.ToReport(v)).ShowPreviewDialog();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class GridEmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>A level of the grid's view tree; only the root level is shown.</summary>
    public class GridLevelNode
    {
        public GridLevelNode() { }
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode> { }
}
