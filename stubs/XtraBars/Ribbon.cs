// Stand-in for DevExpress.XtraBars.Ribbon (DevExpress can't be had here): the ribbon is a
// control holding a header ToolStrip (page-header links, right-aligned) and a TabControl with
// one tab per visible page; each tab holds a ToolStrip where every group is a caption label,
// its items and a separator. Page/group visibility and item state changes show at once.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public class RibbonPageGroup : Component
    {
        private string text = "";
        private bool visible = true;
        internal RibbonPage Page;
        internal readonly List<ToolStripItem> Parts = new List<ToolStripItem>();

        public RibbonPageGroup() { ItemLinks.Changed += (s, e) => Page?.Ribbon?.StructureChanged(); }

        public string Name { get; set; }
        public NotifyingCollection<BarItem> ItemLinks { get; } = new NotifyingCollection<BarItem>();
        public string Text { get => text; set { text = value ?? ""; foreach (var p in Parts.OfType<ToolStripLabel>()) p.Text = text; } }
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                foreach (var p in Parts) p.Visible = value;
                foreach (var item in ItemLinks) item?.SyncViews();
            }
        }
    }

    public class RibbonPage : Component
    {
        private bool visible = true;
        private string text = "";
        internal RibbonControl Ribbon;
        internal TabPage Tab;

        public RibbonPage() { Groups.Changed += (s, e) => { foreach (var g in Groups) g.Page = this; Ribbon?.StructureChanged(); }; }

        public string Name { get; set; }
        public NotifyingCollection<RibbonPageGroup> Groups { get; } = new NotifyingCollection<RibbonPageGroup>();
        public string Text { get => text; set { text = value ?? ""; if (Tab != null) Tab.Text = text; } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.SyncPages(); } }
    }

    public class RibbonControl : UserControl, ISupportInitialize
    {
        private bool initializing;
        private readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Controls.Add(tabs);
            Controls.Add(header);
            Dock = DockStyle.Top;
            Pages.Changed += (s, e) => { foreach (var p in Pages) p.Ribbon = this; StructureChanged(); };
            PageHeaderItemLinks.Changed += (s, e) => StructureChanged();
        }

        public NotifyingCollection<RibbonPage> Pages { get; } = new NotifyingCollection<RibbonPage>();
        public NotifyingCollection<BarItem> Items { get; } = new NotifyingCollection<BarItem>();
        public NotifyingCollection<BarItem> PageHeaderItemLinks { get; } = new NotifyingCollection<BarItem>();
        /// <summary>The ribbon's own minimise toggle; it is listed in Items but not drawn.</summary>
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem { Name = "ExpandCollapseItem" };
        public int MaxItemId { get; set; }

        /// <summary>Raised after the item's own ItemClick, for every item on the ribbon.</summary>
        public event ItemClickEventHandler ItemClick;

        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; Rebuild(); }

        private void OnItemClick(BarItem item)
        {
            var e = new ItemClickEventArgs(item);
            item.RaiseItemClick(this, e);
            ItemClick?.Invoke(this, e);
        }

        internal void StructureChanged() { if (!initializing) Rebuild(); }

        private void Rebuild()
        {
            foreach (ToolStripItem i in new System.Collections.ArrayList(header.Items)) i.Dispose();
            foreach (var link in PageHeaderItemLinks)
            {
                if (link == null) continue;
                var v = link.CreateView(OnItemClick, null, false);
                v.Alignment = ToolStripItemAlignment.Right;
                header.Items.Add(v);
            }
            foreach (var page in Pages)
            {
                if (page.Tab == null) page.Tab = new TabPage();
                page.Tab.Text = page.Text;
                foreach (Control c in page.Tab.Controls.Cast<Control>().ToArray()) c.Dispose();
                var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, AutoSize = false };
                foreach (var group in page.Groups)
                {
                    group.Page = page;
                    group.Parts.Clear();
                    var caption = new ToolStripLabel(group.Text) { ForeColor = SystemColors.GrayText, Visible = group.Visible };
                    group.Parts.Add(caption);
                    strip.Items.Add(caption);
                    foreach (var item in group.ItemLinks)
                        if (item != null) strip.Items.Add(item.CreateView(OnItemClick, group, false));
                    var sep = new ToolStripSeparator { Visible = group.Visible };
                    group.Parts.Add(sep);
                    strip.Items.Add(sep);
                }
                page.Tab.Controls.Add(strip);
            }
            SyncPages();
        }

        /// <summary>Shows a tab for each visible page, in page order, keeping the selected one when it stays.</summary>
        internal void SyncPages()
        {
            var wanted = Pages.Where(p => p.Visible && p.Tab != null).Select(p => p.Tab).ToList();
            var current = tabs.TabPages.Cast<TabPage>().ToList();
            if (wanted.SequenceEqual(current)) return;
            var selected = tabs.SelectedTab;
            tabs.TabPages.Clear();
            tabs.TabPages.AddRange(wanted.ToArray());
            if (selected != null && wanted.Contains(selected)) tabs.SelectedTab = selected;
        }
    }

    /// <summary>
    /// This stub builds no gallery and shows no popup, and Ribbon is only stored. The DevExpress
    /// GalleryDropDown is a popup menu holding a gallery.
    /// </summary>
    public class GalleryDropDown : Component, ISupportInitialize
    {
        public GalleryDropDown() { }
        public GalleryDropDown(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FormIconOptions
    {
        /// <summary>Kept but not drawn: Mono has no SVG renderer.</summary>
        public SvgImage SvgImage { get; set; }
    }

    /// <summary>A form (MDI container capable) whose <see cref="Ribbon"/> is docked along its top.</summary>
    public class RibbonForm : Form
    {
        private RibbonControl ribbon;
        private readonly AppearanceObject appearance = new AppearanceObject();

        public RibbonForm()
        {
            appearance.Changed += (s, e) =>
            {
                if (appearance.Options.UseBackColor) BackColor = appearance.BackColor;
                if (appearance.Options.UseFont && appearance.Font != null) Font = appearance.Font;
            };
        }

        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public AppearanceObject Appearance => appearance;

        public RibbonControl Ribbon
        {
            get => ribbon;
            set
            {
                ribbon = value;
                if (value == null) return;
                value.Dock = DockStyle.Top;
                if (!Controls.Contains(value)) Controls.Add(value);
            }
        }
    }
}
