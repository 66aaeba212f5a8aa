// Stand-in for DevExpress.XtraGrid.Views (DevExpress can't be had here): GridView is a Component
// that drives its GridControl's DataGridView in virtual mode. Row handles are positions of the
// shown (sorted) rows; each maps to an item of the data source list, read and written through
// its property descriptors, so values keep their own types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                OnGridControlChanged();
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }
        protected virtual void OnGridControlChanged() { }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Column, Footer, Row, Group, Summary }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum NewItemRowPosition { None, Top, Bottom }

    public abstract class GridOptionsBase
    {
        private readonly GridView view;
        internal GridOptionsBase(GridView view) { this.view = view; }
        protected void Changed() => view.ApplyOptions();
    }

    public class GridOptionsView : GridOptionsBase
    {
        private bool showIndicator = true, columnAutoWidth = true, evenRow, oddRow;
        internal GridOptionsView(GridView v) : base(v) { }
        /// <summary>
        /// Stored but never read, so no group panel is drawn. In DevExpress, true (the default)
        /// shows the panel above the rows where column headers are dropped to group by them.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; Changed(); } }
        public bool ColumnAutoWidth { get => columnAutoWidth; set { columnAutoWidth = value; Changed(); } }
        public bool EnableAppearanceEvenRow { get => evenRow; set { evenRow = value; Changed(); } }
        public bool EnableAppearanceOddRow { get => oddRow; set { oddRow = value; Changed(); } }
        /// <summary>
        /// Stored but never read, so no auto-filter row appears. DevExpress shows an editable
        /// filter row above the data rows when this is true.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
        private bool showFooter;
        private NewItemRowPosition newItemRowPosition;
        public bool ShowFooter { get => showFooter; set { showFooter = value; Changed(); } }
        /// <summary>Other than None, with AllowAddRows not False, shows an empty last row that adds an item to the list.</summary>
        public NewItemRowPosition NewItemRowPosition { get => newItemRowPosition; set { newItemRowPosition = value; Changed(); } }
    }

    public class GridOptionsBehavior : GridOptionsBase
    {
        private bool editable = true;
        internal GridOptionsBehavior(GridView v) : base(v) { }
        public bool Editable { get => editable; set { editable = value; Changed(); } }
        private DefaultBoolean allowAddRows, allowDeleteRows;
        public DefaultBoolean AllowAddRows { get => allowAddRows; set { allowAddRows = value; Changed(); } }
        /// <summary>True lets the Delete key remove the selected rows from the list.</summary>
        public DefaultBoolean AllowDeleteRows { get => allowDeleteRows; set { allowDeleteRows = value; Changed(); } }
    }

    /// <summary>No filter editor or popup is drawn; filters come from ActiveFilterString.</summary>
    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool ShowAllTableValuesInFilterPopup { get; set; }
    }

    public class GridOptionsSelection : GridOptionsBase
    {
        private bool multiSelect;
        internal GridOptionsSelection(GridView v) : base(v) { }
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed(); } }
        /// <summary>
        /// Never read: the DataGridView always selects whole rows, so CellSelect and
        /// CheckBoxRowSelect act like RowSelect. DevExpress selects single cells or adds a
        /// check-box column for these modes.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get; set; }
        /// <summary>
        /// Never read. The focused cell is drawn like the rest of its row, while DevExpress draws
        /// it with its own appearance when this is true.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsCustomization : GridOptionsBase
    {
        private bool allowColumnResizing = true;
        internal GridOptionsCustomization(GridView v) : base(v) { }
        public bool AllowColumnResizing { get => allowColumnResizing; set { allowColumnResizing = value; Changed(); } }
        public bool AllowSort { get; set; } = true;
        private bool allowColumnMoving = true;
        /// <summary>Lets the user drag column headers to another place.</summary>
        public bool AllowColumnMoving { get => allowColumnMoving; set { allowColumnMoving = value; Changed(); } }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// These switches are never read. No built-in column, footer or group-panel menu exists
        /// here, unlike DevExpress, which shows its own menus for these when they are enabled.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsEditForm
    {
        public int PopupEditFormWidth { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        internal IEnumerable<AppearanceObject> All => new[] { Row, EvenRow, OddRow, FocusedRow, SelectedRow, HeaderPanel };
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DevExpress.XtraGrid.Menu.GridViewMenu menu, Point point)
        { MenuType = menuType; Menu = menu; Point = point; }
        public GridMenuType MenuType { get; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; set; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridView : BaseView
    {
        private readonly List<object> rows = new List<object>();      // shown rows, in order
        private readonly List<int> sourceIndex = new List<int>();     // list index of each shown row
        private readonly List<GridColumn> shown = new List<GridColumn>(); // DataGridView column i -> GridColumn
        private int focused = GridControl.InvalidRowHandle;
        private GridColumn sortColumn;
        private bool sortDescending, syncing, initializing, inCellEvent, columnsPending, reloadPending;
        private IBindingList watchedList;
        private BindingSource watchedSource;
        private DataGridView wiredGrid;
        private string activeFilterString = "";
        private Func<object, bool> filter;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView = new GridOptionsView(this);
            OptionsBehavior = new GridOptionsBehavior(this);
            OptionsSelection = new GridOptionsSelection(this);
            OptionsCustomization = new GridOptionsCustomization(this);
            foreach (var a in Appearance.All) a.Changed += (s, e) => ApplyOptions();
        }
        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int DetailHeight { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowClickEventHandler RowClick;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellStyleEventHandler RowCellStyle;

        private DataGridView Grid => GridControl?.Grid;
        private bool IsMain => GridControl != null && GridControl.MainView == this;

        public override void BeginInit() => initializing = true;
        public override void EndInit()
        {
            initializing = false;
            ColumnsChanged();
            if (reloadPending) { reloadPending = false; Reload(true); }
        }

        // ---------------- rows ----------------

        public int RowCount => rows.Count;

        /// <summary>Shows only the rows that match, e.g. "[Ativo] = true" (see GridFilter); empty shows all.</summary>
        public string ActiveFilterString
        {
            get => activeFilterString;
            set
            {
                filter = GridFilter.Parse(value);
                activeFilterString = value ?? "";
                Reload(false);
            }
        }

        /// <summary>The shown rows, in order.</summary>
        internal IList<object> ShownRows => rows;

        /// <summary>The shown columns, in the order the user sees them.</summary>
        internal IEnumerable<GridColumn> ShownColumns =>
            IsMain && Grid.Columns.Count == shown.Count ? shown.Select((c, i) => new { c, i }).OrderBy(x => Grid.Columns[x.i].DisplayIndex).Select(x => x.c) : shown;

        /// <summary>Writes the shown rows and columns to an Excel workbook (ClosedXML).</summary>
        public void ExportToXlsx(string filePath) => GridExport.ToXlsx(this, filePath);

        public int FocusedRowHandle
        {
            get => focused;
            set => SetFocused(value >= 0 && value < rows.Count ? value : (rows.Count == 0 ? GridControl.InvalidRowHandle : focused), false);
        }

        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        public object GetFocusedRow() => GetRow(focused);

        public object GetRowCellValue(int rowHandle, string fieldName) => IsValidRowHandle(rowHandle) ? ReadField(rows[rowHandle], fieldName) : null;
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        /// <summary>Writes the value into the row object and raises CellValueChanged, as a user edit does.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return;
            if (!WriteField(rows[rowHandle], column.FieldName, value)) return;
            if (IsMain && rowHandle < Grid.RowCount) Grid.InvalidateRow(rowHandle);
            UpdateFooter();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, ReadField(rows[rowHandle], column.FieldName)));
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value);

        public int[] GetSelectedRows()
        {
            if (OptionsSelection.MultiSelect && IsMain && Grid.Columns.Count > 0)
                return Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return focused >= 0 ? new[] { focused } : new int[0];
        }

        /// <summary>Handle of the first row whose <paramref name="fieldName"/> equals <paramref name="value"/>, else InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < rows.Count; i++)
                if (Equals(ReadField(rows[i], fieldName), value)) return i;
            return GridControl.InvalidRowHandle;
        }

        public void MakeRowVisible(int rowHandle)
        {
            if (!IsMain || rowHandle < 0 || rowHandle >= Grid.RowCount) return;
            if (!Grid.Rows[rowHandle].Displayed)
                try { Grid.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { }
        }

        /// <summary>Re-reads the rows from the data source (lists give no change notice), keeping the focus.</summary>
        public void RefreshData() => Reload(false);

        public void LayoutChanged() { if (IsMain) Grid.Invalidate(); }

        public void BestFitColumns()
        {
            if (!IsMain || OptionsView.ColumnAutoWidth) return;
            Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            for (int i = 0; i < shown.Count; i++) shown[i].SetWidthSilently(Grid.Columns[i].Width);
        }

        internal void OnDataSourceChanged()
        {
            if (!IsMain) return;
            if (initializing) reloadPending = true;
            else Reload(true);
        }

        private IList CurrentList()
        {
            var ds = GridControl?.DataSource;
            if (ds == null) return null;
            if (ds is IListSource ls) return ls.GetList();
            if (ds is IList l) return l;
            if (ds is IEnumerable e) return e.Cast<object>().ToList();
            return new[] { ds };
        }

        private void Reload(bool sourceReplaced)
        {
            var ds = GridControl?.DataSource;
            Watch(ds);
            var list = CurrentList();
            object focusedItem = GetFocusedRow();
            rows.Clear(); sourceIndex.Clear();
            if (list != null)
                for (int i = 0; i < list.Count; i++)
                    if (filter == null || filter(list[i])) { rows.Add(list[i]); sourceIndex.Add(i); }
            if (list != null && Columns.Count == 0) CreateColumnsFromData(list);
            ApplySort();
            if (sourceReplaced) ColumnsChanged();   // editors and read-only state follow the new row type

            int newFocus;
            if (ds is BindingSource bs && bs.Position >= 0) newFocus = sourceIndex.IndexOf(bs.Position);
            else if (sourceReplaced) newFocus = rows.Count > 0 ? 0 : GridControl.InvalidRowHandle;
            else
            {
                int at = focusedItem == null ? -1 : rows.IndexOf(focusedItem);
                newFocus = at >= 0 ? at : (rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Min(Math.Max(focused, 0), rows.Count - 1));
            }
            if (newFocus < 0 && rows.Count > 0) newFocus = 0;
            if (rows.Count == 0) newFocus = GridControl.InvalidRowHandle;

            SyncRowCount();
            UpdateFooter();
            SetFocused(newFocus, sourceReplaced && newFocus >= 0);
            if (IsMain) Grid.Invalidate();
        }

        private void Watch(object ds)
        {
            var ibl = ds as IBindingList;
            if (watchedList != ibl)
            {
                if (watchedList != null) watchedList.ListChanged -= OnListChanged;
                watchedList = ibl;
                if (ibl != null) ibl.ListChanged += OnListChanged;
            }
            var bs = ds as BindingSource;
            if (watchedSource != bs)
            {
                if (watchedSource != null) watchedSource.PositionChanged -= OnPositionChanged;
                watchedSource = bs;
                if (bs != null) bs.PositionChanged += OnPositionChanged;
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (syncing || !IsMain) return;
            if (e.ListChangedType == ListChangedType.ItemChanged) { Grid.Invalidate(); return; }
            Reload(false);
        }

        private void OnPositionChanged(object sender, EventArgs e)
        {
            if (syncing || !IsMain) return;
            int at = sourceIndex.IndexOf(((BindingSource)sender).Position);
            if (at >= 0) SetFocused(at, false);
        }

        private void CreateColumnsFromData(IList list)
        {
            var props = ListBindingHelper.GetListItemProperties(GridControl.DataSource is IListSource || GridControl.DataSource is BindingSource ? GridControl.DataSource : list);
            if (props.Count == 0 && list.Count > 0) props = TypeDescriptor.GetProperties(list[0]);
            var made = new List<GridColumn>();
            foreach (PropertyDescriptor p in props)
                if (p.IsBrowsable) made.Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name, VisibleIndex = made.Count });
            if (made.Count > 0) Columns.AddRange(made.ToArray());
        }

        /// <summary>Orders the rows by the group columns (by GroupIndex), then by the sort column.</summary>
        private void ApplySort()
        {
            // Group columns only set the row order. No group rows are drawn and every handle is a
            // data row. DevExpress inserts group rows, which have negative handles, above each
            // group.
            var keys = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex)
                .Select(c => new { c.FieldName, Desc = c.SortOrder == DevExpress.Data.ColumnSortOrder.Descending }).ToList();
            if (sortColumn != null) keys.Add(new { sortColumn.FieldName, Desc = sortDescending });
            if (keys.Count == 0 || rows.Count < 2) return;
            var order = Enumerable.Range(0, rows.Count).Select(i => new { Row = rows[i], Src = sourceIndex[i] }).ToList();
            var cmp = Comparer<object>.Create((a, b) =>
            {
                if (a == null) return b == null ? 0 : -1;
                if (b == null) return 1;
                try { return Comparer.Default.Compare(a, b); } catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
            });
            var sorted = keys[0].Desc ? order.OrderByDescending(o => ReadField(o.Row, keys[0].FieldName), cmp) : order.OrderBy(o => ReadField(o.Row, keys[0].FieldName), cmp);
            foreach (var k in keys.Skip(1))
                sorted = k.Desc ? sorted.ThenByDescending(o => ReadField(o.Row, k.FieldName), cmp) : sorted.ThenBy(o => ReadField(o.Row, k.FieldName), cmp);
            order = sorted.ToList();
            rows.Clear(); sourceIndex.Clear();
            foreach (var o in order) { rows.Add(o.Row); sourceIndex.Add(o.Src); }
        }

        private void SetFocused(int handle, bool forceEvent)
        {
            int prev = focused;
            focused = handle;
            if (IsMain)
            {
                syncing = true;
                try
                {
                    if (handle >= 0 && handle < Grid.RowCount && Grid.Columns.Count > 0)
                    {
                        if (Grid.CurrentCell == null || Grid.CurrentCell.RowIndex != handle)
                        {
                            int col = Grid.CurrentCell?.ColumnIndex ?? 0;
                            Grid.CurrentCell = Grid.Rows[handle].Cells[Math.Min(col, Grid.Columns.Count - 1)];
                        }
                    }
                    else if (handle < 0 && Grid.CurrentCell != null) Grid.CurrentCell = null;
                    if (handle >= 0 && GridControl.DataSource is BindingSource bs && handle < sourceIndex.Count && bs.Position != sourceIndex[handle])
                        bs.Position = sourceIndex[handle];
                }
                catch (InvalidOperationException) { }
                finally { syncing = false; }
            }
            if (prev != handle || forceEvent)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        // ---------------- field access ----------------

        private static PropertyDescriptor Find(object item, string name) =>
            item == null ? null : TypeDescriptor.GetProperties(item).Find(name, false) ?? TypeDescriptor.GetProperties(item).Find(name, true);

        /// <summary>Reads a field (a dotted path is followed) and returns it in its own type.</summary>
        internal static object ReadField(object item, string fieldName)
        {
            if (item == null || string.IsNullOrEmpty(fieldName)) return null;
            if (item is System.Data.DataRowView drv)
                return drv.Row.Table.Columns.Contains(fieldName) ? (drv[fieldName] is DBNull ? null : drv[fieldName]) : null;
            object cur = item;
            foreach (var part in fieldName.Split('.'))
            {
                var p = Find(cur, part);
                if (p == null) return null;
                cur = p.GetValue(cur);
                if (cur == null) return null;
            }
            return cur;
        }

        private static PropertyDescriptor Target(ref object item, string fieldName)
        {
            var parts = fieldName.Split('.');
            for (int i = 0; i < parts.Length - 1 && item != null; i++) item = Find(item, parts[i])?.GetValue(item);
            return Find(item, parts[parts.Length - 1]);
        }

        private static bool CanWrite(object item, string fieldName)
        {
            if (item is System.Data.DataRowView) return true;
            var p = Target(ref item, fieldName ?? "");
            return p != null && !p.IsReadOnly;
        }

        /// <summary>Writes a value into the row object, converting it to the field's type; false when it can't be written.</summary>
        private static bool WriteField(object item, string fieldName, object value)
        {
            if (item == null || string.IsNullOrEmpty(fieldName)) return false;
            if (value is DBNull) value = null;
            if (item is System.Data.DataRowView drv) { drv[fieldName] = value ?? DBNull.Value; return true; }
            var p = Target(ref item, fieldName);
            if (p == null || p.IsReadOnly || item == null) return false;
            var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (value != null && !type.IsInstanceOfType(value))
            {
                try
                {
                    if (value is string s)
                    {
                        if (s.Length == 0 && (!p.PropertyType.IsValueType || Nullable.GetUnderlyingType(p.PropertyType) != null)) value = null;
                        else value = TypeDescriptor.GetConverter(type).ConvertFromString(null, System.Globalization.CultureInfo.CurrentCulture, s);
                    }
                    else value = Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
                }
                catch (Exception) { return false; }
            }
            p.SetValue(item, value);
            return true;
        }

        // ---------------- DataGridView ----------------

        protected override void OnGridControlChanged()
        {
            var g = Grid;
            if (g == null || g == wiredGrid) return;
            wiredGrid = g;
            g.CellValueNeeded += (s, e) => { if (IsMain) OnCellValueNeeded(e); };
            g.CellValuePushed += (s, e) => { if (IsMain) OnCellValuePushed(e); };
            g.CellFormatting += (s, e) => { if (IsMain) OnCellFormatting(e); };
            g.CurrentCellChanged += (s, e) => { if (IsMain && !syncing && g.CurrentCell != null && g.CurrentCell.RowIndex < rows.Count) SetFocused(g.CurrentCell.RowIndex, false); };
            g.UserDeletingRow += (s, e) => { if (IsMain && e.Row.Index < rows.Count) RemoveItem(e.Row.Index); };
            g.UserDeletedRow += (s, e) => { if (IsMain) Reload(false); };
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (IsMain && g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.DataError += (s, e) => { e.ThrowException = false; };
            g.CellMouseClick += (s, e) => { if (IsMain && e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex)); };
            g.CellMouseDoubleClick += (s, e) => { if (IsMain && e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, 2, e.X, e.Y, e.Delta), e.RowIndex)); };
            g.DoubleClick += (s, e) => { if (IsMain) DoubleClick?.Invoke(this, e); };
            g.KeyDown += (s, e) => { if (IsMain) KeyDown?.Invoke(this, e); };
            g.ColumnHeaderMouseClick += (s, e) => { if (IsMain && e.Button == MouseButtons.Left) SortBy(e.ColumnIndex); };
            g.ColumnWidthChanged += (s, e) => { if (IsMain && !syncing && e.Column.Index < shown.Count) shown[e.Column.Index].SetWidthSilently(e.Column.Width); };
            g.MouseUp += (s, e) => { if (IsMain && e.Button == MouseButtons.Right) ShowMenu(e.Location); };
            ColumnsChanged();
        }

        private void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= rows.Count || e.ColumnIndex >= shown.Count) return;
            var col = shown[e.ColumnIndex];
            var v = ReadField(rows[e.RowIndex], col.FieldName);
            if (col.ColumnEdit is RepositoryItemCheckEdit ce) e.Value = Equals(v, ce.ValueChecked);
            else if (Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) e.Value = v is bool b && b;
            else e.Value = v;
        }

        private void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex == rows.Count && Grid.AllowUserToAddRows) AddNewItem();
            if (e.RowIndex >= rows.Count || e.ColumnIndex >= shown.Count) return;
            var col = shown[e.ColumnIndex];
            object v = e.Value;
            if (col.ColumnEdit is RepositoryItemCheckEdit ce) v = true.Equals(v) ? ce.ValueChecked : ce.ValueUnchecked;
            // A typed value that WriteField cannot convert or store is dropped without any
            // message, and the cell goes back to the old value. DevExpress instead reports the
            // invalid value and keeps the editor open.
            if (!WriteField(rows[e.RowIndex], col.FieldName, v)) return;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, ReadField(rows[e.RowIndex], col.FieldName)));
        }

        private void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex >= shown.Count) return;
            var col = shown[e.ColumnIndex];
            if (!(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                var raw = ReadField(rows[e.RowIndex], col.FieldName);
                e.Value = string.IsNullOrEmpty(col.DisplayFormat.FormatString) ? Convert.ToString(raw) : col.DisplayFormat.Format(raw);
                e.FormattingApplied = true;
            }
            var zebra = e.RowIndex % 2 == 0 ? (OptionsView.EnableAppearanceEvenRow ? Appearance.EvenRow : null) : (OptionsView.EnableAppearanceOddRow ? Appearance.OddRow : null);
            if (zebra != null && zebra.Options.UseBackColor) e.CellStyle.BackColor = zebra.BackColor;
            if (RowCellStyle == null) return;
            // The handler gets a new, empty AppearanceObject, so reading its colors gives defaults
            // and only the options it turns on are applied. In DevExpress, e.Appearance already
            // holds the cell's current appearance.
            var app = new AppearanceObject();
            inCellEvent = true;
            try { RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, col, app)); }
            finally { inCellEvent = false; }
            if (app.Options.UseBackColor) e.CellStyle.BackColor = app.BackColor;
            if (app.Options.UseForeColor) e.CellStyle.ForeColor = app.ForeColor;
            if (app.Options.UseFont && app.Font != null) e.CellStyle.Font = app.Font;
        }

        private void SortBy(int columnIndex)
        {
            if (!OptionsCustomization.AllowSort || columnIndex < 0 || columnIndex >= shown.Count) return;
            var col = shown[columnIndex];
            col.SortOrder = sortColumn == col && !sortDescending ? DevExpress.Data.ColumnSortOrder.Descending : DevExpress.Data.ColumnSortOrder.Ascending;
        }

        /// <summary>A column's SortOrder (or any GroupIndex, when <paramref name="column"/> is null) changed: re-order the rows.</summary>
        internal void SortChanged(GridColumn column)
        {
            if (column != null)
            {
                if (column.SortOrder == DevExpress.Data.ColumnSortOrder.None) { if (sortColumn == column) sortColumn = null; }
                else
                {
                    // Only one sort column is kept: giving another column a SortOrder silently
                    // sets the previous one to None. DevExpress can sort by several columns at
                    // once, ordered by their SortIndex.
                    if (sortColumn != null && sortColumn != column) sortColumn.SetSortSilently(DevExpress.Data.ColumnSortOrder.None);
                    sortColumn = column;
                    sortDescending = column.SortOrder == DevExpress.Data.ColumnSortOrder.Descending;
                }
            }
            object keep = GetFocusedRow();
            ApplySort();
            if (IsMain)
            {
                for (int i = 0; i < shown.Count && i < Grid.Columns.Count; i++)
                    Grid.Columns[i].HeaderCell.SortGlyphDirection = shown[i] != sortColumn ? SortOrder.None : sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                Grid.Invalidate();
            }
            focused = GridControl.InvalidRowHandle;
            SetFocused(keep == null ? (rows.Count > 0 ? 0 : GridControl.InvalidRowHandle) : rows.IndexOf(keep), false);
        }

        /// <summary>Writes the columns' summaries over the shown rows in the footer line (when ShowFooter is on).</summary>
        internal void UpdateFooter()
        {
            if (!IsMain) return;
            // All summary texts of the shown columns are joined into one left-aligned label line,
            // four spaces apart. DevExpress draws each summary in a footer cell under its own
            // column.
            var texts = OptionsView.ShowFooter ? ShownColumns.SelectMany(c => c.Summary).Select(i => i.Text(rows)).Where(t => t != null).ToList() : new List<string>();
            GridControl.Footer.Text = string.Join("    ", texts);
            GridControl.Footer.Visible = texts.Count > 0;
        }

        private void ShowMenu(Point location)
        {
            var hit = Grid.HitTest(location.X, location.Y);
            GridMenuType type;
            if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader)
            {
                type = GridMenuType.Row;
                SetFocused(hit.RowIndex, false);
            }
            else if (hit.Type == DataGridViewHitTestType.ColumnHeader) type = GridMenuType.Column;
            else type = GridMenuType.User;
            // Menu is always null here and only Row, Column or User types occur. The menu is shown
            // only if a handler assigns one with items. In DevExpress, the column and footer menu
            // types arrive with the built-in menu already filled.
            var args = new PopupMenuShowingEventArgs(type, null, location);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.ShowAt(Grid, location);
        }

        /// <summary>Rebuilds the DataGridView columns from the shown GridColumns, ordered by VisibleIndex.</summary>
        internal void ColumnsChanged()
        {
            if (!IsMain || initializing) { columnsPending = true; return; }
            if (inCellEvent)
            {
                if (!columnsPending && Grid.IsHandleCreated) { columnsPending = true; Grid.BeginInvoke(new Action(() => { columnsPending = false; ColumnsChanged(); })); }
                return;
            }
            columnsPending = false;
            var g = Grid;
            syncing = true;
            try
            {
                if (g.IsCurrentCellInEditMode) g.EndEdit();
                g.Rows.Clear();
                g.Columns.Clear();
                shown.Clear();
                shown.AddRange(Columns.Where(c => c.Visible).Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c));
                object sample = rows.Count > 0 ? rows[0] : null;
                foreach (var c in shown)
                {
                    var s0 = sample; var prop = sample == null ? null : Target(ref s0, c.FieldName);
                    var type = prop == null ? null : Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    bool check = c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && type == typeof(bool));
                    // Only check editors get their own column kind. Any other ColumnEdit is shown
                    // and edited as plain text, whereas DevExpress draws and edits the cell with
                    // that repository item's editor.
                    DataGridViewColumn dc = check ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.HeaderText = c.Caption;
                    dc.Name = c.Name ?? c.FieldName;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.MinimumWidth = Math.Max(2, c.MinWidth);
                    dc.Width = Math.Max(dc.MinimumWidth, c.Width);
                    dc.FillWeight = Math.Max(1, c.Width);
                    dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || (sample != null && !CanWrite(sample, c.FieldName));
                    if (!check && type != null) dc.ValueType = type;
                    g.Columns.Add(dc);
                }
            }
            finally { syncing = false; }
            ApplyOptions();
            SyncRowCount();
            SetFocused(focused, false);
        }

        /// <summary>A value was typed into the new-item row: a new item of the list's type is added to the list.</summary>
        private void AddNewItem()
        {
            var list = CurrentList();
            if (list == null || list.IsFixedSize) return;
            var item = Activator.CreateInstance(ListBindingHelper.GetListItemType(list));
            syncing = true;
            try { list.Add(item); }
            finally { syncing = false; }
            rows.Add(item); sourceIndex.Add(list.Count - 1);
            UpdateFooter();
        }

        /// <summary>The user deleted a row (Delete key): its item leaves the list; the rows are re-read afterwards.</summary>
        private void RemoveItem(int rowHandle)
        {
            syncing = true;
            try { CurrentList()?.Remove(rows[rowHandle]); }
            finally { syncing = false; }
        }

        private void SyncRowCount()
        {
            if (!IsMain) return;
            syncing = true;
            try
            {
                int want = rows.Count + (Grid.AllowUserToAddRows ? 1 : 0);   // the new-item row comes last
                if (Grid.Columns.Count == 0) Grid.Rows.Clear();
                else if (Grid.RowCount != want) { if (rows.Count == 0) Grid.Rows.Clear(); else Grid.RowCount = want; }
            }
            finally { syncing = false; }
        }

        /// <summary>Carries the option and appearance settings over to the DataGridView.</summary>
        internal void ApplyOptions()
        {
            if (!IsMain) return;
            var g = Grid;
            g.ReadOnly = !OptionsBehavior.Editable;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            g.AllowUserToDeleteRows = OptionsBehavior.AllowDeleteRows == DefaultBoolean.True && OptionsBehavior.Editable;
            // Top and Bottom act the same: the new-item row is always the last row of the
            // DataGridView. In DevExpress, Top keeps the new-item row above the data rows.
            bool adding = OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.AllowAddRows != DefaultBoolean.False && OptionsBehavior.Editable;
            if (g.AllowUserToAddRows != adding) { g.AllowUserToAddRows = adding; SyncRowCount(); }
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            // Only the back and fore colors of the Row appearance are carried over; its font and
            // alignment are not used. DevExpress applies those as well when their Use options are
            // on.
            var row = Appearance.Row;
            if (row.Options.UseBackColor) g.DefaultCellStyle.BackColor = row.BackColor;
            if (row.Options.UseForeColor) g.DefaultCellStyle.ForeColor = row.ForeColor;
            // Focused and selected rows share one selection color, and FocusedRow wins when it
            // sets a back color. DevExpress paints the focused row and the other selected rows
            // with separate appearances.
            var sel = Appearance.FocusedRow.Options.UseBackColor ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (sel.Options.UseBackColor) g.DefaultCellStyle.SelectionBackColor = sel.BackColor;
            if (sel.Options.UseForeColor) g.DefaultCellStyle.SelectionForeColor = sel.ForeColor;
            var head = Appearance.HeaderPanel;
            if (head.Options.UseBackColor || head.Options.UseForeColor)
            {
                g.EnableHeadersVisualStyles = false;
                if (head.Options.UseBackColor) g.ColumnHeadersDefaultCellStyle.BackColor = head.BackColor;
                if (head.Options.UseForeColor) g.ColumnHeadersDefaultCellStyle.ForeColor = head.ForeColor;
            }
            // Only a Center alignment of the header appearance is applied; Near, Far and Default
            // leave the DataGridView's header alignment as it was. DevExpress honors each of
            // these.
            if (head.TextOptions.HAlignment == HorzAlignment.Center) g.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            UpdateFooter();
            g.Invalidate();
        }
    }
}
