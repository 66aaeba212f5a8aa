// Stand-in for DevExpress.XtraReports.UI (DevExpress can't be had here): a report is a set of
// bands holding labels, pictures and page breaks at absolute bounds (hundredths of an inch).
// CreateDocument() lays them out on pages (ReportLayout.cs); the print tool previews and prints
// those pages and ExportToPdf writes them with PDFsharp.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI
{
    public class XRControlCollection : Collection<XRControl>
    {
        public void AddRange(IEnumerable<XRControl> controls) { foreach (var c in controls) Add(c); }
    }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(IEnumerable<Band> bands) { foreach (var b in bands) Add(b); }
    }

    public class ExpressionBinding
    {
        public ExpressionBinding(string eventName, string propertyName, string expression)
        { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; }
        public string PropertyName { get; }
        public string Expression { get; }
    }

    public class ExpressionBindingCollection : Collection<ExpressionBinding> { }

    /// <summary>Something placed on a band at <see cref="BoundsF"/>.</summary>
    public class XRControl : Component
    {
        public string Name { get; set; }
        public RectangleF BoundsF { get; set; } = new RectangleF(0, 0, 100, 23);
        public PointF LocationF { get => BoundsF.Location; set => BoundsF = new RectangleF(value, BoundsF.Size); }
        public PointFloat LocationFloat
        {
            get => new PointFloat(BoundsF.X, BoundsF.Y);
            set => LocationF = new PointF(value.X, value.Y);
        }
        public SizeF SizeF { get => BoundsF.Size; set => BoundsF = new RectangleF(BoundsF.Location, value); }
        public float HeightF { get => BoundsF.Height; set => SizeF = new SizeF(BoundsF.Width, value); }
        public float WidthF { get => BoundsF.Width; set => SizeF = new SizeF(value, BoundsF.Height); }
        public DXFont Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Transparent;
        public PaddingInfo Padding { get; set; }
        public bool KeepTogether { get; set; }
    }

    public class XRLabel : XRControl
    {
        public string Text { get; set; } = "";
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        /// <summary>The label gets taller when its wrapped text needs it, pushing what lies below down.</summary>
        public bool CanGrow { get; set; } = true;
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
        /// <summary>Widens a label that does not wrap to fit its text.</summary>
        public bool AutoWidth { get; set; }
        public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
    }

    public class XRPictureBox : XRControl
    {
        public ImageSource ImageSource { get; set; }
        public ImageSizeMode Sizing { get; set; } = ImageSizeMode.Normal;
    }

    /// <summary>Content below <see cref="XRControl.LocationF"/>.Y starts on a new page.</summary>
    public class XRPageBreak : XRControl { }

    public class Band : Component
    {
        public string Name { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();
        public float HeightF { get; set; } = 100;
        public int Height { get => (int)Math.Round(HeightF); set => HeightF = value; }
        public bool KeepTogether { get; set; }
    }

    public class DetailBand : Band { }
    /// <summary>Printed in the top margin of every page; its height is the top margin.</summary>
    public class TopMarginBand : Band { }
    /// <summary>Printed in the bottom margin of every page; its height is the bottom margin.</summary>
    public class BottomMarginBand : Band { }

    public class XtraReport : Component, ISupportInitialize
    {
        public BandCollection Bands { get; } = new BandCollection();
        public DXMargins Margins { get; set; } = new DXMargins();
        public DXPaperKind PaperKind { get; set; } = DXPaperKind.Letter;
        public bool Landscape { get; set; }

        /// <summary>The pages made by the last <see cref="CreateDocument"/>.</summary>
        public IList<ReportPage> Pages { get; private set; } = new List<ReportPage>();

        /// <summary>Lays the bands out on pages (see <see cref="Pages"/>).</summary>
        public void CreateDocument() => Pages = ReportLayout.Paginate(this);

        public void ExportToPdf(string path)
        {
            CreateDocument();
            PdfExport.Write(this, path);
        }

        /// <summary>.repx layouts are DevExpress's own format, which this stand-in cannot read.</summary>
        public static XtraReport FromFile(string path, bool loadState)
            => throw new NotSupportedException("Relatórios .repx não são suportados nesta versão: " + Path.GetFileName(path));

        public void BeginInit() { }
        public void EndInit() { }
    }
}
