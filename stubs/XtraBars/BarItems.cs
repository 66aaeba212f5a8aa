// Stand-in for DevExpress.XtraBars items (DevExpress can't be had here): bar items are models
// that render themselves as ToolStrip items and keep every rendered copy in step with
// Caption / Enabled / Hint / Visibility changes made at run time.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    /// <summary>A collection that tells its owner when its content changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler Changed;
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); OnChanged(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class BarItemImageOptions
    {
        private Image image, largeImage;
        private SvgImage svgImage;
        internal event EventHandler Changed;
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get => largeImage; set { largeImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>Kept but not drawn: Mono has no SVG renderer.</summary>
        public SvgImage SvgImage { get => svgImage; set { svgImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        private string caption = "", hint = "";
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public BarItem() { ImageOptions.Changed += (s, e) => SyncViews(); }

        public string Name { get; set; }
        public object Tag { get; set; }
        public int Id { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public bool VisibleInSearchMenu { get; set; } = true;
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public string Caption { get => caption; set { caption = value ?? ""; SyncViews(); } }
        public string Hint { get => hint; set { hint = value ?? ""; SyncViews(); } }
        public bool Enabled { get => enabled; set { enabled = value; SyncViews(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; SyncViews(); } }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises the item's own ItemClick; the owning ribbon/manager then raises its own.</summary>
        internal void RaiseItemClick(object sender, ItemClickEventArgs e) => ItemClick?.Invoke(sender, e);

        /// <summary>Builds a ToolStrip item for this bar item. <paramref name="click"/> is called when it is clicked;
        /// <paramref name="group"/> (may be null) hides the copy while its ribbon group is hidden.</summary>
        internal ToolStripItem CreateView(Action<BarItem> click, RibbonPageGroup group, bool inMenu)
        {
            var v = NewView(click, inMenu);
            v.Tag = group;
            if (!(this is BarSubItem)) v.Click += (s, e) => click(this);
            views.Add(v);
            v.Disposed += (s, e) => views.Remove(v);
            SyncView(v);
            return v;
        }

        protected virtual ToolStripItem NewView(Action<BarItem> click, bool inMenu)
            => inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();

        internal void SyncViews() { foreach (var v in views.ToArray()) SyncView(v); }

        protected virtual void SyncView(ToolStripItem v)
        {
            v.Text = Caption;
            v.ToolTipText = Hint;
            v.Enabled = Enabled;
            bool large = (RibbonStyle & RibbonItemStyles.Large) != 0;
            v.Image = large ? (ImageOptions.LargeImage ?? ImageOptions.Image) : (ImageOptions.Image ?? ImageOptions.LargeImage);
            // PaintStyle is not consulted, so every copy shows both image and text, whereas
            // DevExpress uses PaintStyle to choose between caption only and glyph with caption.
            v.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            v.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            var group = v.Tag as RibbonPageGroup;
            // Only Never hides the copy, so OnlyInCustomizing items still show at run time,
            // whereas DevExpress shows them only while the bars are being customized.
            v.Visible = Visibility != BarItemVisibility.Never && (group == null || group.Visible);
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;
        public bool Checked { get => isChecked; set { isChecked = value; SyncViews(); } }

        protected override ToolStripItem NewView(Action<BarItem> click, bool inMenu)
        {
            var v = base.NewView(click, inMenu);
            v.Click += (s, e) => Checked = !Checked;
            return v;
        }

        protected override void SyncView(ToolStripItem v)
        {
            base.SyncView(v);
            if (v is ToolStripButton b) b.Checked = Checked;
            if (v is ToolStripMenuItem m) m.Checked = Checked;
        }
    }

    public class BarStaticItem : BarItem
    {
        private StringAlignment textAlignment = StringAlignment.Near;
        public StringAlignment TextAlignment { get => textAlignment; set { textAlignment = value; SyncViews(); } }

        protected override ToolStripItem NewView(Action<BarItem> click, bool inMenu) => new ToolStripLabel();

        protected override void SyncView(ToolStripItem v)
        {
            base.SyncView(v);
            v.TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight
                : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>A drop-down whose entries come from <see cref="LinksPersistInfo"/>.</summary>
    public class BarSubItem : BarItem
    {
        public NotifyingCollection<LinkPersistInfo> LinksPersistInfo { get; } = new NotifyingCollection<LinkPersistInfo>();

        protected override ToolStripItem NewView(Action<BarItem> click, bool inMenu)
        {
            ToolStripDropDownItem v = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.Click += (s, e) => click(this);
            void Fill()
            {
                foreach (ToolStripItem old in new System.Collections.ArrayList(v.DropDownItems)) old.Dispose();
                foreach (var link in LinksPersistInfo)
                    if (link.Item != null) v.DropDownItems.Add(link.Item.CreateView(click, null, true));
            }
            Fill();
            EventHandler refill = (s, e) => Fill();
            LinksPersistInfo.Changed += refill;
            v.Disposed += (s, e) => LinksPersistInfo.Changed -= refill;
            return v;
        }
    }
}
