// Stand-in for DevExpress.Utils.Menu and DevExpress.XtraGrid.Menu (DevExpress can't be had here):
// a menu model (caption + click handler) that the grid shows as a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>Something that shows menus for a control (a BarManager in the designer files).</summary>
    public interface IDXMenuManager { }

    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public event EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXMenuItemCollection : List<DXMenuItem> { }

    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <summary>Shows the items as a context menu at a point of <paramref name="control"/>.</summary>
        internal void ShowAt(Control control, System.Drawing.Point location)
        {
            var strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                if (!item.Visible) continue;
                var mi = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled };
                var it = item;
                mi.Click += (s, e) => it.OnClick();
                strip.Items.Add(mi);
            }
            strip.Closed += (s, e) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, location);
        }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>Context menu of a grid view, filled by PopupMenuShowing handlers.</summary>
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(DevExpress.XtraGrid.Views.Grid.GridView view) { View = view; }
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; }
    }
}
