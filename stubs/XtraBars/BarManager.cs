// Stand-in for DevExpress.XtraBars.BarManager / Bar / BarDockControl (DevExpress can't be had here):
// each Bar becomes a ToolStrip inside the BarDockControl docked on the bar's side.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class OptionsBar
    {
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        internal event EventHandler Changed;
        public Bar() { LinksPersistInfo.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty); }
        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// DockCol, DockRow and the MultiLine and UseWholeRow options are kept but never read in
        /// this stub: bars are laid out in the order of Bars. DevExpress places each bar by its
        /// DockRow and DockCol.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public NotifyingCollection<LinkPersistInfo> LinksPersistInfo { get; } = new NotifyingCollection<LinkPersistInfo>();
    }

    /// <summary>The strip along one side of the form that holds the manager's bars.</summary>
    public class BarDockControl : Panel
    {
        private BarManager manager;
        public BarManager Manager
        {
            get => manager;
            set { manager = value; if (value != null && !value.DockControls.Contains(this)) value.DockControls.Add(this); }
        }
    }

    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private bool initializing;
        private readonly List<ToolStrip> strips = new List<ToolStrip>();

        public BarManager() { Bars.Changed += (s, e) => Rebuild(); DockControls.Changed += (s, e) => Rebuild(); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public NotifyingCollection<Bar> Bars { get; } = new NotifyingCollection<Bar>();
        public NotifyingCollection<BarDockControl> DockControls { get; } = new NotifyingCollection<BarDockControl>();
        public NotifyingCollection<BarItem> Items { get; } = new NotifyingCollection<BarItem>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; Rebuild(); }

        private void OnItemClick(BarItem item) => item.RaiseItemClick(this, new ItemClickEventArgs(item));

        private void Rebuild()
        {
            if (initializing) return;
            foreach (var s in strips) s.Dispose();
            strips.Clear();
            foreach (var bar in Bars)
            {
                bar.Changed -= BarChanged;
                bar.Changed += BarChanged;
                // Bars docked None or Standalone end up in the top dock control in this stub.
                // DevExpress floats a None bar and puts a Standalone bar in a
                // StandaloneBarDockControl.
                var side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                var dock = DockControls.FirstOrDefault(d => d.Dock == side);
                if (dock == null) continue;
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, Text = bar.Text };
                if (side == DockStyle.Left || side == DockStyle.Right) { strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow; strip.Dock = DockStyle.Left; }
                foreach (var link in bar.LinksPersistInfo)
                    if (link.Item != null) strip.Items.Add(link.Item.CreateView(OnItemClick, null, false));
                strips.Add(strip);
                dock.Controls.Add(strip);
            }
            // A dock control is as thick as the bars it holds (zero when it holds none).
            foreach (var dock in DockControls)
            {
                var mine = dock.Controls.OfType<ToolStrip>().Where(strips.Contains).ToList();
                if (dock.Dock == DockStyle.Left || dock.Dock == DockStyle.Right)
                    dock.Width = mine.Sum(s => s.PreferredSize.Width);
                else
                    dock.Height = mine.Sum(s => s.PreferredSize.Height);
            }
        }

        private void BarChanged(object sender, EventArgs e) => Rebuild();

        protected override void Dispose(bool disposing)
        {
            if (disposing) { foreach (var s in strips) s.Dispose(); strips.Clear(); }
            base.Dispose(disposing);
        }
    }

    /// <summary>The look-and-feel controller; only its init protocol is used.</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DefaultBarAndDockingController : Component
    {
        public DefaultBarAndDockingController() { }
        public DefaultBarAndDockingController(IContainer container) { container?.Add(this); }
        public BarAndDockingController Controller { get; } = new BarAndDockingController();
    }
}

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>Placeholder so `using DevExpress.XtraBars.Navigation;` compiles; nothing in it is used.</summary>
    public static class NavigationPlaceholder { }
}
