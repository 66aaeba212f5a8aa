// Part of the DevExpress.XtraReports stand-in: lays a report's bands out on pages and draws a
// page with GDI+. Units are hundredths of an inch throughout.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>One laid-out page: what is printed where.</summary>
    public class ReportPage
    {
        public int Number { get; internal set; }
        public SizeF Size { get; internal set; }
        public List<PageItem> Items { get; } = new List<PageItem>();
        /// <summary>The texts printed on the page, top to bottom.</summary>
        public IEnumerable<string> Texts => Items.Where(i => i.Text != null).OrderBy(i => i.Bounds.Y).ThenBy(i => i.Bounds.X).Select(i => i.Text);
    }

    /// <summary>A label's text (already broken into lines) or a picture at page coordinates.</summary>
    public class PageItem
    {
        public RectangleF Bounds { get; internal set; }
        public string Text => Lines == null ? null : string.Join("\n", Lines);
        public List<string> Lines { get; internal set; }
        internal List<float> LineWidths;
        public DXFont Font { get; internal set; }
        public Color ForeColor { get; internal set; }
        public Color BackColor { get; internal set; }
        public TextAlignment Alignment { get; internal set; }
        public RectangleF Padding { get; internal set; }
        public float LineHeight { get; internal set; }
        public Image Image { get; internal set; }
        public ImageSizeMode Sizing { get; internal set; }
    }

    internal static class ReportLayout
    {
        private static readonly DXFont DefaultFont = new DXFont("Arial", 9.75f);

        private class Flow
        {
            public XRControl Control;
            public float Top, Height;
            public List<string> Lines;
            public float LineHeight;
            public RectangleF Bounds;
            public bool IsBreak => Control is XRPageBreak;
        }

        public static SizeF PageSize(XtraReport r)
        {
            // Every paper kind other than A4 gets the Letter size of 850 x 1100 here, including
            // Legal and the rest, unlike DevExpress, which gives each paper kind its own size
            // (Legal is 850 x 1400).
            var size = r.PaperKind == DXPaperKind.A4 ? new SizeF(827f, 1169f) : new SizeF(850f, 1100f);
            return r.Landscape ? new SizeF(size.Height, size.Width) : size;
        }

        public static List<ReportPage> Paginate(XtraReport report)
        {
            var pageSize = PageSize(report);
            var topBand = report.Bands.OfType<TopMarginBand>().FirstOrDefault();
            var bottomBand = report.Bands.OfType<BottomMarginBand>().FirstOrDefault();
            float top = topBand?.HeightF ?? report.Margins.Top, bottom = bottomBand?.HeightF ?? report.Margins.Bottom;
            float left = report.Margins.Left;
            float contentH = Math.Max(1f, pageSize.Height - top - bottom);

            var pages = new List<ReportPage>();
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {

                // Detail bands follow one another; within a band, grown labels push lower controls down.
                var flows = new List<Flow>();
                float bandStart = 0;
                // Each detail band is laid out once, below the one before it, and KeepTogether on
                // bands and controls is never read. DevExpress prints the detail band once per
                // data row and, where KeepTogether is set, moves a band that would be split onto
                // the next page.
                foreach (var band in report.Bands.OfType<DetailBand>())
                {
                    var items = band.Controls.Select(c => Measure(g, c)).OrderBy(f => f.Top).ToList();
                    var shifts = new float[items.Count];
                    for (int i = 0; i < items.Count; i++)
                        for (int j = 0; j < i; j++)
                        {
                            var a = items[j];
                            if (a.Bounds.Bottom <= items[i].Top && !a.IsBreak)
                                shifts[i] = Math.Max(shifts[i], shifts[j] + a.Height - a.Bounds.Height);
                        }
                    float end = band.HeightF;
                    for (int i = 0; i < items.Count; i++)
                    {
                        items[i].Top += shifts[i] + bandStart;
                        end = Math.Max(end, items[i].Top - bandStart + items[i].Height);
                    }
                    flows.AddRange(items);
                    bandStart += end;
                }

                ReportPage page = null;
                float pageStart = 0;
                bool hasContent = false;
                void NewPage(float start)
                {
                    page = new ReportPage { Number = pages.Count + 1, Size = pageSize };
                    pages.Add(page);
                    pageStart = start;
                    hasContent = false;
                }
                NewPage(0);

                // Rows of controls sharing a top move to the next page together; a break comes before its row.
                foreach (var row in flows.OrderBy(f => f.Top).ThenBy(f => f.IsBreak ? 0 : 1).GroupBy(f => new { f.Top, f.IsBreak }))
                {
                    float rowTop = row.Key.Top;
                    if (row.Key.IsBreak)
                    {
                        if (hasContent) NewPage(rowTop); else pageStart = rowTop;
                        continue;
                    }
                    float rowBottom = row.Max(f => f.Top + f.Height);
                    if (rowTop >= pageStart + contentH || (rowBottom > pageStart + contentH && rowBottom - rowTop <= contentH))
                    {
                        if (hasContent) NewPage(rowTop); else pageStart = rowTop;
                    }

                    float nextStart = pageStart;
                    var carried = new List<PageItem>();
                    foreach (var f in row)
                    {
                        float y = f.Top - pageStart;
                        var item = MakeItem(f, new RectangleF(left + f.Bounds.X, top + y, f.Bounds.Width, f.Height));
                        if (y + f.Height > contentH && f.Lines != null && f.Lines.Count > 1)
                        {
                            // A label taller than the room left is split by lines; the rest opens the next page.
                            var pad = f.Control.Padding.ToReportUnits();
                            int fit = Math.Max(1, (int)((contentH - y - pad.Top) / f.LineHeight));
                            if (fit < f.Lines.Count)
                            {
                                var rest = f.Lines.Skip(fit).ToList();
                                item.Lines = f.Lines.Take(fit).ToList();
                                item.Bounds = new RectangleF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, contentH - y);
                                float restH = rest.Count * f.LineHeight + pad.Top + pad.Bottom;
                                var restItem = MakeItem(f, new RectangleF(left + f.Bounds.X, top, f.Bounds.Width, restH));
                                restItem.Lines = rest;
                                carried.Add(restItem);
                                nextStart = Math.Max(nextStart, f.Top + f.Height - restH);
                            }
                        }
                        page.Items.Add(item);
                    }
                    hasContent = true;
                    if (carried.Count > 0)
                    {
                        NewPage(nextStart);
                        page.Items.AddRange(carried);
                    }
                }

                // Margin bands on every page, with page numbers filled in.
                foreach (var p in pages)
                {
                    if (topBand != null)
                        foreach (var c in topBand.Controls)
                            p.Items.Add(MakeItem(Measure(g, c), Offset(c.BoundsF, left, 0)));
                    if (bottomBand != null)
                        foreach (var c in bottomBand.Controls)
                            p.Items.Add(MakeItem(Measure(g, c), Offset(c.BoundsF, left, pageSize.Height - bottom)));
                    foreach (var item in p.Items.Where(i => i.Lines != null))
                    {
                        item.Lines = item.Lines.Select(l => l.Replace("[Page#]", p.Number.ToString()).Replace("[TotalPages#]", pages.Count.ToString())).ToList();
                        using (var font = item.Font.ToFont()) item.LineWidths = item.Lines.Select(l => Width(g, l, font)).ToList();
                    }
                }
            }
            return pages;
        }

        private static RectangleF Offset(RectangleF r, float dx, float dy) => new RectangleF(r.X + dx, r.Y + dy, r.Width, r.Height);

        private static Flow Measure(Graphics g, XRControl c)
        {
            var f = new Flow { Control = c, Top = c.BoundsF.Y, Height = c.BoundsF.Height, Bounds = c.BoundsF };
            if (c is XRPageBreak) { f.Height = 0; return f; }
            if (!(c is XRLabel label)) return f;

            string text = label.Text ?? "";
            // The binding's expression string becomes the label's text as written, with no
            // evaluation. DevExpress evaluates the expression against the report's data, so a
            // field reference there prints the field's value.
            foreach (var b in label.ExpressionBindings)
                if (b.PropertyName == "Text") text = b.Expression;
            var pad = c.Padding.ToReportUnits();
            using (var font = (c.Font ?? DefaultFont).ToFont())
            {
                f.LineHeight = font.GetHeight(100f);
                float inner = Math.Max(1f, c.BoundsF.Width - pad.Left - pad.Right);
                if (label.AutoWidth && !label.WordWrap)
                {
                    float w = text.Split('\n').Max(l => Width(g, l, font));
                    f.Bounds = new RectangleF(f.Bounds.X, f.Bounds.Y, Math.Max(f.Bounds.Width, w + pad.Left + pad.Right), f.Bounds.Height);
                    inner = f.Bounds.Width - pad.Left - pad.Right;
                }
                f.Lines = Wrap(g, text, font, inner, label.WordWrap);
                float needed = f.Lines.Count * f.LineHeight + pad.Top + pad.Bottom;
                if (label.CanGrow && needed > f.Height) f.Height = needed;
            }
            return f;
        }

        private static PageItem MakeItem(Flow f, RectangleF bounds)
        {
            var c = f.Control;
            var item = new PageItem
            {
                Bounds = new RectangleF(bounds.X, bounds.Y, f.Bounds.Width, bounds.Height),
                Font = c.Font ?? DefaultFont,
                ForeColor = c.ForeColor,
                BackColor = c.BackColor,
                Padding = c.Padding.ToReportUnits(),
                Lines = f.Lines,
                LineHeight = f.LineHeight,
            };
            if (c is XRLabel l) item.Alignment = l.TextAlignment;
            if (c is XRPictureBox p) { item.Image = p.ImageSource?.Image; item.Sizing = p.Sizing; }
            return item;
        }

        /// <summary>Width of a one-line text in hundredths of an inch (the graphics measures in pixels).</summary>
        private static float Width(Graphics g, string s, Font font)
            => s.Length == 0 ? 0 : g.MeasureString(s, font, PointF.Empty, StringFormat.GenericTypographic).Width * 100f / g.DpiX;

        /// <summary>Breaks text into lines at newlines and, when wrapping, at spaces so each fits <paramref name="width"/>.</summary>
        internal static List<string> Wrap(Graphics g, string text, Font font, float width, bool wordWrap)
        {
            var lines = new List<string>();
            foreach (var para in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (!wordWrap || Width(g, para, font) <= width) { lines.Add(para); continue; }
                string line = "";
                foreach (var word in para.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && Width(g, candidate, font) > width) { lines.Add(line); line = word; }
                    else line = candidate;
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>Where a picture goes inside its box for the given sizing mode.</summary>
        internal static RectangleF ImageRect(RectangleF box, SizeF image, ImageSizeMode mode)
        {
            switch (mode)
            {
                case ImageSizeMode.StretchImage:
                    return box;
                case ImageSizeMode.ZoomImage:
                case ImageSizeMode.Squeeze:
                    float k = Math.Min(box.Width / image.Width, box.Height / image.Height);
                    if (mode == ImageSizeMode.Squeeze) k = Math.Min(k, 1f);
                    return new RectangleF(box.X + (box.Width - image.Width * k) / 2, box.Y + (box.Height - image.Height * k) / 2, image.Width * k, image.Height * k);
                case ImageSizeMode.CenterImage:
                    return new RectangleF(box.X + (box.Width - image.Width) / 2, box.Y + (box.Height - image.Height) / 2, image.Width, image.Height);
                // AutoSize falls through to here, so the picture is drawn at its own size from the
                // box's top-left corner and is clipped to the box. DevExpress instead resizes the
                // picture box to fit the image in this mode.
                default:
                    return new RectangleF(box.Location, image);
            }
        }

        /// <summary>The picture's size in hundredths of an inch.</summary>
        internal static SizeF ImageSize(Image img)
            => new SizeF(img.Width * 100f / (img.HorizontalResolution > 0 ? img.HorizontalResolution : 96f),
                         img.Height * 100f / (img.VerticalResolution > 0 ? img.VerticalResolution : 96f));

        /// <summary>Draws a page on a GDI+ surface whose units are hundredths of an inch
        /// (a printer page as given; a bitmap after ScaleTransform(dpi / 100)).</summary>
        public static void Draw(Graphics g, ReportPage page)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var item in page.Items)
            {
                var state = g.Save();
                g.SetClip(item.Bounds);
                if (item.BackColor.A > 0)
                    using (var b = new SolidBrush(item.BackColor)) g.FillRectangle(b, item.Bounds);
                if (item.Image != null)
                    g.DrawImage(item.Image, ImageRect(item.Bounds, ImageSize(item.Image), item.Sizing));
                if (item.Lines != null)
                    // Sized in world units (hundredths of an inch) so the text scales with the page.
                    using (var font = new Font(item.Font.Name, item.Font.Size * 100f / 72f, (FontStyle)(int)item.Font.Style, GraphicsUnit.World))
                    using (var brush = new SolidBrush(item.ForeColor))
                    {
                        float y = TextTop(item);
                        for (int i = 0; i < item.Lines.Count; i++)
                        {
                            g.DrawString(item.Lines[i], font, brush, LineX(item, item.LineWidths[i]), y, StringFormat.GenericTypographic);
                            y += item.LineHeight;
                        }
                    }
                g.Restore(state);
            }
        }

        /// <summary>A page as a picture at <paramref name="dpi"/> dots per inch.</summary>
        public static Bitmap Render(ReportPage page, float dpi)
        {
            var bmp = new Bitmap((int)(page.Size.Width * dpi / 100f), (int)(page.Size.Height * dpi / 100f));
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.ScaleTransform(dpi / 100f, dpi / 100f);
                Draw(g, page);
            }
            return bmp;
        }

        internal static float TextTop(PageItem item)
        {
            float textH = item.Lines.Count * item.LineHeight;
            float innerTop = item.Bounds.Y + item.Padding.Top, innerH = item.Bounds.Height - item.Padding.Top - item.Padding.Bottom;
            switch (item.Alignment)
            {
                case TextAlignment.MiddleLeft: case TextAlignment.MiddleCenter: case TextAlignment.MiddleRight: case TextAlignment.MiddleJustify:
                    return innerTop + Math.Max(0, (innerH - textH) / 2);
                case TextAlignment.BottomLeft: case TextAlignment.BottomCenter: case TextAlignment.BottomRight: case TextAlignment.BottomJustify:
                    return innerTop + Math.Max(0, innerH - textH);
                default:
                    return innerTop;
            }
        }

        /// <summary>Left edge of a line; justified text is set flush left.</summary>
        internal static float LineX(PageItem item, float lineWidth)
        {
            float innerLeft = item.Bounds.X + item.Padding.Left, innerW = item.Bounds.Width - item.Padding.Left - item.Padding.Right;
            switch (item.Alignment)
            {
                case TextAlignment.TopCenter: case TextAlignment.MiddleCenter: case TextAlignment.BottomCenter:
                    return innerLeft + (innerW - lineWidth) / 2;
                case TextAlignment.TopRight: case TextAlignment.MiddleRight: case TextAlignment.BottomRight:
                    return innerLeft + innerW - lineWidth;
                default:
                    return innerLeft;
            }
        }
    }
}
