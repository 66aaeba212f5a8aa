// Stand-ins for DevExpress namespaces that Gestao only imports, plus DevExpress.Data enums
// (DevExpress can't be had here).
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public class GridHitInfo { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public class BandedGridView { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public class LayoutView { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}
