// Stand-in for DevExpress.XtraReports.UI.ReportPrintTool and the report designer form
// (DevExpress can't be had here): the laid-out pages are shown as pictures in a preview window
// (WinForms' PrintPreviewDialog needs an installed printer under Mono) and printed through a
// PrintDocument.
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool : IDisposable
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report) : this(report, true) { }
        /// <summary><paramref name="createDocument"/> false leaves the layout until the report is shown or printed.</summary>
        public ReportPrintTool(XtraReport report, bool createDocument)
        {
            this.report = report ?? throw new ArgumentNullException(nameof(report));
            if (createDocument) report.CreateDocument();
        }

        public XtraReport Report => report;

        /// <summary>A PrintDocument that prints the report's pages.</summary>
        internal static PrintDocument CreatePrintDocument(XtraReport report)
        {
            report.CreateDocument();
            var size = ReportLayout.PageSize(report);
            var doc = new PrintDocument { DocumentName = "Relatório" };
            var portrait = report.Landscape ? new SizeF(size.Height, size.Width) : size;
            doc.DefaultPageSettings.PaperSize = new PaperSize(report.PaperKind.ToString(), (int)Math.Round(portrait.Width), (int)Math.Round(portrait.Height));
            doc.DefaultPageSettings.Landscape = report.Landscape;
            doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            int next = 0;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                if (next < report.Pages.Count) ReportLayout.Draw(e.Graphics, report.Pages[next]);
                next++;
                e.HasMorePages = next < report.Pages.Count;
            };
            return doc;
        }

        public void ShowPreviewDialog()
        {
            using (var dlg = new ReportPreviewForm())
            {
                dlg.ShowReport(report);
                dlg.ShowDialog();
            }
        }

        public void ShowRibbonPreviewDialog() => ShowPreviewDialog();

        /// <summary>Prints on the default printer.</summary>
        public void Print()
        {
            using (var doc = CreatePrintDocument(report)) doc.Print();
        }

        /// <summary>Asks for a printer, then prints; returns false when the user cancels.</summary>
        public bool? PrintDialog()
        {
            using (var doc = CreatePrintDocument(report))
            using (var dlg = new System.Windows.Forms.PrintDialog { Document = doc, UseEXDialog = true })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                doc.Print();
                return true;
            }
        }

        public void Dispose() { }
    }

    /// <summary>Shows a report's pages one under the other, with a button to print them.</summary>
    public class ReportPreviewForm : Form
    {
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DimGray
        };
        private XtraReport report;

        public ReportPreviewForm()
        {
            Text = "Visualizar impressão";
            Size = new Size(900, 1000);
            StartPosition = FormStartPosition.CenterScreen;
            var bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            bar.Items.Add("Imprimir...", null, (s, e) => { if (report != null) new ReportPrintTool(report, false).PrintDialog(); });
            Controls.Add(pages);
            Controls.Add(bar);
        }

        public void ShowReport(XtraReport report)
        {
            this.report = report;
            report.CreateDocument();
            foreach (Control c in pages.Controls.Cast<Control>().ToArray()) c.Dispose();
            foreach (var page in report.Pages)
            {
                var img = ReportLayout.Render(page, 96f);
                pages.Controls.Add(new PictureBox { Image = img, Size = img.Size, Margin = new Padding(10), BorderStyle = BorderStyle.FixedSingle });
            }
        }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>No report designer is rebuilt: the form shows the opened report's pages.</summary>
    public class XRDesignRibbonForm : ReportPreviewForm
    {
        public void OpenReport(XtraReport report) => ShowReport(report);
    }
}
