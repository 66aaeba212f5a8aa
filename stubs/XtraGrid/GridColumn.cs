// Stand-in for DevExpress.XtraGrid.Columns (DevExpress can't be had here):
// a column model (field, caption, visibility, width, editor, format) that GridView turns into
// DataGridView columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn column;
        private bool allowEdit = true, readOnly;
        internal OptionsColumn(GridColumn column) { this.column = column; }
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; column.Changed(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; column.Changed(); } }
    }

    public class GridColumn : Component
    {
        private string caption, fieldName = "";
        private bool visible;
        private int visibleIndex = -1, width = 75, minWidth = 20;
        private RepositoryItem columnEdit;
        private DevExpress.Data.ColumnSortOrder sortOrder;
        private int groupIndex = -1;

        public GridColumn() { OptionsColumn = new OptionsColumn(this); Summary = new GridColumnSummaryItemCollection(this); }

        public string Name { get; set; }
        /// <summary>Header text; the field name when no caption was given.</summary>
        public string Caption { get => string.IsNullOrEmpty(caption) ? fieldName : caption; set { caption = value; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (!value) visibleIndex = -1;
                else if (visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c != this && c.Visible) ?? 0;
                Changed();
            }
        }
        /// <summary>Position among the shown columns; a value of 0 or more also shows the column, -1 hides it.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value < 0 ? -1 : value; visible = value >= 0; Changed(); }
        }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get => minWidth; set { minWidth = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; }
        public GridView View { get; internal set; }
        /// <summary>Setting it sorts the rows by this column (one sort column at a time, after the group columns).</summary>
        public DevExpress.Data.ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; View?.SortChanged(this); } }
        /// <summary>0 or more groups the rows by this column: they are ordered by the group columns first.</summary>
        public int GroupIndex { get => groupIndex; set { groupIndex = value < 0 ? -1 : value; View?.SortChanged(null); } }
        /// <summary>Totals of the shown rows, written in the view's footer line when ShowFooter is on.</summary>
        public GridColumnSummaryItemCollection Summary { get; }

        internal void Changed() => View?.ColumnsChanged();
        internal void SetWidthSilently(int w) => width = w;
        internal void SetSortSilently(DevExpress.Data.ColumnSortOrder order) => sortOrder = order;
    }

    public class GridColumnSummaryItemCollection : System.Collections.ObjectModel.Collection<GridColumnSummaryItem>
    {
        private readonly GridColumn column;
        internal GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }
        protected override void InsertItem(int index, GridColumnSummaryItem item)
        {
            base.InsertItem(index, item);
            if (string.IsNullOrEmpty(item.FieldName)) item.FieldName = column.FieldName;
            column.View?.UpdateFooter();
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public int Count => list.Count;
        public GridColumn this[int index] => list[index];
        /// <summary>The column bound to <paramref name="fieldName"/> (or so named), or null.</summary>
        public GridColumn this[string fieldName] => list.FirstOrDefault(c => c.FieldName == fieldName) ?? list.FirstOrDefault(c => c.Name == fieldName);

        public GridColumn Add(GridColumn column)
        {
            column.View = view;
            list.Add(column);
            view.ColumnsChanged();
            return column;
        }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = view; list.Add(c); } view.ColumnsChanged(); }
        /// <summary>Adds a hidden column for <paramref name="fieldName"/>; set Visible or VisibleIndex to show it.</summary>
        public GridColumn AddField(string fieldName) => Add(new GridColumn { FieldName = fieldName, Name = "col" + fieldName });
        public void Remove(GridColumn column) { if (list.Remove(column)) { column.View = null; view.ColumnsChanged(); } }
        public void Clear() { foreach (var c in list) c.View = null; list.Clear(); view.ColumnsChanged(); }
        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A Count or Sum of a field over the shown rows, written with <see cref="DisplayFormat"/>.</summary>
    public class GridColumnSummaryItem
    {
        public DevExpress.Data.SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; }
        public string FieldName { get; set; }

        /// <summary>The formatted total over <paramref name="rows"/>, or null for a type not worked out here.</summary>
        internal string Text(IEnumerable<object> rows)
        {
            object value;
            switch (SummaryType)
            {
                case DevExpress.Data.SummaryItemType.Count: value = rows.Count(); break;
                case DevExpress.Data.SummaryItemType.Sum:
                    // A bool field adds up its true values.
                    value = rows.Select(r => Views.Grid.GridView.ReadField(r, FieldName))
                        .Where(v => v != null)
                        .Sum(v => v is bool b ? (b ? 1m : 0m) : Convert.ToDecimal(v, System.Globalization.CultureInfo.CurrentCulture));
                    break;
                default: return null;
            }
            return string.Format(string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat, value);
        }
    }
}
