// Stand-in for DevExpress.XtraLayout and DevExpress.XtraDataLayout (DevExpress can't be had here).
// LayoutControl is a scrolling container that lays out a tree of items (groups, control items,
// empty space) and paints their captions and group frames.
// - Designer layouts: the items and their controls come with coordinates; the controls stay where
//   the designer put them, the captions are painted to their left, and later changes of an item's
//   Location/Size move or resize its control by the same amount.
// - Code-built layouts (AddItem/AddGroup, no sizes): items are stacked in rows (Move(.., Right)
//   puts an item beside another), captions get a common column per group, Min/MaxSize bound the
//   size, and extra height goes to items whose controls can grow.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum InsertType { Left, Right, Top, Bottom }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInGroup }
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private Point location;
        private Size size;
        private string text;
        private bool textVisible = true;
        private LayoutControlGroup parent;
        internal LayoutControl OwnerControl;
        internal bool Placed;              // Location/Size came from the caller (designer layout)
        internal Rectangle Bounds;         // position inside the LayoutControl, set by the layout pass
        internal int ExtraHeight;

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public string Text { get => text; set { text = value; Owner?.Relayout(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Owner?.Relayout(); } }
        /// <summary>
        /// Padding is only stored here. Items are laid out with a fixed padding of 2 pixels
        /// whatever this holds, whereas in DevExpress an item's Padding sets the space around its
        /// control inside the item.
        /// </summary>
        public Utils.Padding Padding { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Point Location
        {
            get => location;
            set
            {
                var old = location;
                location = value;
                if (Shown) { if (Placed) MoveControls(value.X - old.X, value.Y - old.Y, 0, 0); Owner.Invalidate(); }
                else Placed = true;
            }
        }
        public Size Size
        {
            get => size;
            set
            {
                var old = size;
                size = value;
                if (Shown) { if (Placed) MoveControls(0, 0, value.Width - old.Width, value.Height - old.Height); Owner.Invalidate(); }
                else Placed = true;
            }
        }
        public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
        public int Height { get => size.Height; set => Size = new Size(size.Width, value); }

        /// <summary>The group holding this item; setting it moves the item into that group.</summary>
        public LayoutControlGroup Parent
        {
            get => parent;
            set { if (parent == value) return; parent?.Items.Remove(this); value?.Items.Add(this); }
        }
        internal void SetParent(LayoutControlGroup g) => parent = g;
        internal LayoutControl Owner => OwnerControl ?? parent?.Owner;
        /// <summary>Set once the layout is on screen: bounds given before that are the designer's layout.</summary>
        private bool Shown => Owner != null && Owner.Ready && Owner.IsHandleCreated;
        internal void SetBoundsSilently(Rectangle r) { Bounds = r; location = r.Location; size = r.Size; }

        /// <summary>Designer layouts: an item's new bounds move/resize the hosted controls by the same amount.</summary>
        internal virtual void MoveControls(int dx, int dy, int dw, int dh) { }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        internal Rectangle CaptionBounds;

        public Control Control
        {
            get => control;
            set { control = value; Owner?.Adopt(value); Owner?.Relayout(); }
        }
        public Size TextSize { get; set; }
        /// <summary>
        /// In code-built layouts only AutoSize is told apart, giving the item its own measured
        /// caption width, while every other mode uses the group's common caption column. CustomSize
        /// does not read TextSize there, whereas in DevExpress CustomSize takes the caption size
        /// from TextSize.
        /// </summary>
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        /// <summary>Moves this item next to (or above/below) <paramref name="target"/>.</summary>
        public void Move(BaseLayoutItem target, InsertType insertType)
        {
            var g = target?.Parent;
            if (g == null) return;
            Parent?.RemoveFromRows(this);
            if (Parent != g) { Parent?.Items.Remove(this); g.Items.Add(this); g.RemoveFromRows(this); }
            g.InsertNear(this, target, insertType);
            Owner?.Relayout();
        }

        internal override void MoveControls(int dx, int dy, int dw, int dh)
        {
            if (control == null) return;
            control.SetBounds(control.Left + dx, control.Top + dy, Math.Max(0, control.Width + dw), Math.Max(0, control.Height + dh));
        }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;
    }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        private readonly List<BaseLayoutItem> list = new List<BaseLayoutItem>();
        private readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }

        public int Count => list.Count;
        public BaseLayoutItem this[int index] => list[index];
        public void Add(BaseLayoutItem item)
        {
            if (item == null || list.Contains(item)) return;
            item.Parent?.Items.Remove(item);
            list.Add(item);
            item.SetParent(group);
            group.Rows.Add(new List<BaseLayoutItem> { item });
            if (item is LayoutControlItem ci) item.Owner?.Adopt(ci.Control);
            item.Owner?.Relayout();
        }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BaseLayoutItem item)
        {
            if (!list.Remove(item)) return;
            group.RemoveFromRows(item);
            item.SetParent(null);
            group.Owner?.Relayout();
        }
        public IEnumerator<BaseLayoutItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        internal readonly List<List<BaseLayoutItem>> Rows = new List<List<BaseLayoutItem>>();
        internal Rectangle Frame;
        internal bool FrameKnown;

        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        /// <summary>
        /// This value is only stored. Arrange gives a group without borders no indent whatever it
        /// holds, whereas in DevExpress it decides whether such a group keeps its indents.
        /// </summary>
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// This value is only stored, and OnPaint draws no group background. In DevExpress it
        /// decides whether the group paints its background.
        /// </summary>
        public bool AllowDrawBackground { get; set; } = true;
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text, Control control)
        {
            var i = new LayoutControlItem { Text = text };
            Items.Add(i);
            i.Control = control;
            return i;
        }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlGroup AddGroup() { var g = new LayoutControlGroup(); Items.Add(g); return g; }

        internal void RemoveFromRows(BaseLayoutItem item)
        {
            foreach (var r in Rows) r.Remove(item);
            Rows.RemoveAll(r => r.Count == 0);
        }

        internal void InsertNear(BaseLayoutItem item, BaseLayoutItem target, InsertType how)
        {
            int ri = Rows.FindIndex(r => r.Contains(target));
            if (ri < 0) { Rows.Add(new List<BaseLayoutItem> { item }); return; }
            int ci = Rows[ri].IndexOf(target);
            switch (how)
            {
                case InsertType.Left: Rows[ri].Insert(ci, item); break;
                case InsertType.Right: Rows[ri].Insert(ci + 1, item); break;
                case InsertType.Top: Rows.Insert(ri, new List<BaseLayoutItem> { item }); break;
                default: Rows.Insert(ri + 1, new List<BaseLayoutItem> { item }); break;
            }
        }

        internal IEnumerable<BaseLayoutItem> Descendants()
        {
            foreach (var i in Items)
            {
                yield return i;
                if (i is LayoutControlGroup g) foreach (var d in g.Descendants()) yield return d;
            }
        }

        internal override void MoveControls(int dx, int dy, int dw, int dh)
        {
            if (dx == 0 && dy == 0) return;
            foreach (var i in Descendants().OfType<LayoutControlItem>()) i.MoveControls(dx, dy, 0, 0);
        }

        /// <summary>True when the caller placed the items (designer); false for code-built groups.</summary>
        internal bool IsPlaced => Items.Any(i => i.Placed);
        internal bool Bordered => GroupBordersVisible && Owner?.Root != this;
    }

    public class LayoutControl : ContainerControl, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private int initCount, updateCount;
        private const int HeaderHeight = 22, Inset = 8, RootInset = 10, ItemPad = 2;

        public LayoutControl()
        {
            AutoScroll = true;
            Font = DevExpress.Utils.AppearanceObject.DefaultFont;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Root = new LayoutControlGroup { GroupBordersVisible = false, Name = "Root" };
        }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value;
                if (value != null) value.OwnerControl = this;
                Relayout();
            }
        }

        internal bool Ready => initCount == 0 && updateCount == 0;

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; Relayout(); }
        public void BeginUpdate() => updateCount++;
        public void EndUpdate() { if (updateCount > 0) updateCount--; Relayout(); }

        internal void Adopt(Control c)
        {
            if (c != null && c.Parent != this) Controls.Add(c);
        }

        internal void Relayout()
        {
            if (!Ready || root == null) return;
            foreach (var i in root.Descendants().OfType<LayoutControlItem>()) Adopt(i.Control);
            if (!root.IsPlaced)
            {
                var area = new Rectangle(RootInset, RootInset, Math.Max(50, ClientSize.Width - 2 * RootInset), 0);
                foreach (var i in root.Descendants()) i.ExtraHeight = 0;
                int h = Arrange(root, area);
                int spare = ClientSize.Height - 2 * RootInset - h;
                var grow = root.Descendants().OfType<LayoutControlItem>().Where(CanGrow).ToList();
                if (spare > 0 && grow.Count > 0)
                {
                    foreach (var i in grow) i.ExtraHeight = spare / grow.Count;
                    Arrange(root, area);
                }
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }

        private static bool CanGrow(LayoutControlItem i)
        {
            var c = i.Control;
            if (c == null || i.SizeConstraintsType == SizeConstraintsType.Custom && i.MaxSize.Height > 0 && i.MaxSize.Height <= i.MinSize.Height) return false;
            if (c is TextBoxBase t) return t.Multiline;
            return !(c is ComboBox || c is ButtonBase || c is Label || c is UpDownBase || c is DateTimePicker || c is ProgressBar);
        }

        private int TextDistance(LayoutControlItem i) => i.Parent != null && i.TextToControlDistance == 5 ? i.Parent.OptionsItemText.TextToControlDistance : i.TextToControlDistance;

        private int CaptionWidth(LayoutControlItem i) =>
            i.TextVisible && !string.IsNullOrEmpty(i.Text) ? TextRenderer.MeasureText(i.Text, Font).Width : 0;

        /// <summary>Stacks a code-built group's rows inside <paramref name="area"/> (height ignored); returns the height used.</summary>
        private int Arrange(LayoutControlGroup g, Rectangle area)
        {
            var content = area;
            if (g.Bordered) content = new Rectangle(area.X + Inset, area.Y + HeaderHeight, area.Width - 2 * Inset, 0);
            int captionW = g.Items.OfType<LayoutControlItem>().Select(CaptionWidth).DefaultIfEmpty(0).Max();
            int y = content.Y;
            foreach (var row in g.Rows)
            {
                int fixedW = 0, flex = 0;
                foreach (var i in row) { int w = FixedWidth(i); if (w > 0) fixedW += w; else flex++; }
                int flexW = flex == 0 ? 0 : Math.Max(10, (content.Width - fixedW) / flex);
                int x = content.X, rowH = 0;
                var widths = row.Select(i => FixedWidth(i) > 0 ? FixedWidth(i) : flexW).ToList();
                for (int k = 0; k < row.Count; k++) rowH = Math.Max(rowH, PreferredHeight(row[k], widths[k], captionW));
                for (int k = 0; k < row.Count; k++)
                {
                    var r = new Rectangle(x, y, widths[k], rowH);
                    Place(row[k], r, captionW);
                    x += widths[k];
                }
                y += rowH;
            }
            int used = y - area.Y + (g.Bordered ? Inset : 0);
            g.SetBoundsSilently(new Rectangle(area.X, area.Y, area.Width, used));
            g.Frame = g.Bounds; g.FrameKnown = true;
            return used;
        }

        private static int FixedWidth(BaseLayoutItem i) =>
            i.SizeConstraintsType == SizeConstraintsType.Custom && i.MaxSize.Width > 0 ? Math.Max(i.MinSize.Width, i.MaxSize.Width) : 0;

        private int PreferredHeight(BaseLayoutItem i, int width, int captionW)
        {
            if (i is LayoutControlGroup g) return Arrange(g, new Rectangle(0, 0, width, 0));
            int h = i is LayoutControlItem ci && ci.Control != null ? ci.Control.Height + 2 * ItemPad : 10;
            if (i.SizeConstraintsType == SizeConstraintsType.Custom)
            {
                if (i.MinSize.Height > 0) h = Math.Max(h, i.MinSize.Height);
                if (i.MaxSize.Height > 0) h = Math.Min(h, i.MaxSize.Height);
            }
            h += i.ExtraHeight;
            if (i.SizeConstraintsType == SizeConstraintsType.Custom && i.MaxSize.Height > 0) h = Math.Min(h, i.MaxSize.Height);
            return h;
        }

        private void Place(BaseLayoutItem i, Rectangle r, int captionW)
        {
            if (i is LayoutControlGroup g) { Arrange(g, r); return; }
            i.SetBoundsSilently(r);
            if (!(i is LayoutControlItem ci) || ci.Control == null) return;
            var inner = Rectangle.Inflate(r, -ItemPad, -ItemPad);
            int textW = ci.TextVisible && !string.IsNullOrEmpty(ci.Text) ? (ci.TextAlignMode == TextAlignModeItem.AutoSize ? CaptionWidth(ci) : captionW) : 0;
            if (textW > 0)
            {
                ci.CaptionBounds = new Rectangle(inner.X, inner.Y, textW, Math.Min(inner.Height, Font.Height + 6));
                int d = textW + TextDistance(ci);
                inner = new Rectangle(inner.X + d, inner.Y, Math.Max(10, inner.Width - d), inner.Height);
            }
            else ci.CaptionBounds = Rectangle.Empty;
            inner.Offset(AutoScrollPosition);
            ci.Control.SetBounds(inner.X, inner.Y, inner.Width, inner.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            if (root.IsPlaced) LocatePlacedGroups(root, null);
            foreach (var g in root.Descendants().OfType<LayoutControlGroup>())
            {
                if (!g.Bordered || !g.FrameKnown) continue;
                var f = g.Frame;
                ControlPaint.DrawBorder(e.Graphics, new Rectangle(f.X, f.Y + 2, f.Width, f.Height - 2), SystemColors.ControlDark, ButtonBorderStyle.Solid);
                if (g.TextVisible && !string.IsNullOrEmpty(g.Text))
                {
                    var cap = new Rectangle(f.X + 1, f.Y + 3, f.Width - 2, HeaderHeight - 4);
                    using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, cap);
                    TextRenderer.DrawText(e.Graphics, g.Text, new Font(Font, FontStyle.Bold), new Rectangle(cap.X + 6, cap.Y, cap.Width - 6, cap.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            foreach (var i in root.Descendants().OfType<LayoutControlItem>())
            {
                var c = i.Control;
                if (!i.TextVisible || string.IsNullOrEmpty(i.Text) || c == null || !c.Visible || c.Parent != this) continue;
                Rectangle cap;
                if (i.Parent != null && i.Parent.IsPlaced)
                {
                    int w = i.TextSize.Width > 0 ? i.TextSize.Width : CaptionWidth(i);
                    var cb = new Rectangle(c.Left - AutoScrollPosition.X, c.Top - AutoScrollPosition.Y, c.Width, c.Height);
                    cap = new Rectangle(cb.X - TextDistance(i) - w, cb.Y, w, Math.Min(cb.Height, Font.Height + 6));
                }
                else cap = i.CaptionBounds;
                if (cap.Width > 0)
                    TextRenderer.DrawText(e.Graphics, i.Text, Font, cap, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        /// <summary>
        /// Designer layouts give item positions relative to their group, and the controls' own
        /// positions; from a control the frame of its group is worked out (item padding 2).
        /// </summary>
        private Point? LocatePlacedGroups(LayoutControlGroup g, Point? parentContent)
        {
            Point? content = null;
            foreach (var ci in g.Items.OfType<LayoutControlItem>())
            {
                var c = ci.Control;
                if (c == null || c.Parent != this) continue;
                int right = c.Right - AutoScrollPosition.X + ItemPad, top = c.Top - AutoScrollPosition.Y - ItemPad;
                content = new Point(right - ci.Width - ci.Location.X, top - ci.Location.Y);
                break;
            }
            if (parentContent.HasValue)
            {
                var frameAt = new Point(parentContent.Value.X + g.Location.X, parentContent.Value.Y + g.Location.Y);
                g.Frame = new Rectangle(frameAt, g.Size); g.FrameKnown = true;
                if (!content.HasValue) content = g.Bordered ? new Point(frameAt.X + Inset + 4, frameAt.Y + HeaderHeight + 10) : frameAt;
            }
            if (!content.HasValue) content = new Point(RootInset, RootInset);
            foreach (var sub in g.Items.OfType<LayoutControlGroup>()) LocatePlacedGroups(sub, content);
            return content;
        }
    }
}

namespace DevExpress.XtraDataLayout
{
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>A LayoutControl that also keeps a data source (the fields are bound by the form itself).</summary>
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
        /// <summary>
        /// DataSource is only stored in this stub: no editors are bound to it and no items are
        /// built from it. DevExpress's DataLayoutControl binds the editors it generates to the
        /// fields of its data source.
        /// </summary>
        public object DataSource { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
    }
}
