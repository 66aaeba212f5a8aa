// Part of the DevExpress.XtraReports stand-in: writes a report's laid-out pages to a PDF file
// with the PDFsharp package, taking fonts from the machine's font folders.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Writes the pages from the report's last layout to a PDF with PDFsharp. Each page is
    /// converted from hundredths of an inch to points (×0.72) and drawn under a 0.72 scale, so item
    /// bounds are used unchanged. Each item is clipped to its bounds, then gets its back colour,
    /// its picture (re-encoded as PNG) and its text lines. If PDFsharp has no font resolver yet,
    /// one is set under a lock; it looks for TrueType files in the system font folders.
    /// </summary>
    internal static class PdfExport
    {
        private static readonly object gate = new object();

        public static void Write(XtraReport report, string path)
        {
            lock (gate)
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new SystemFontResolver();

            using (var pdf = new PdfDocument())
            {
                foreach (var page in report.Pages)
                {
                    var p = pdf.AddPage();
                    p.Width = XUnit.FromPoint(page.Size.Width * 0.72);
                    p.Height = XUnit.FromPoint(page.Size.Height * 0.72);
                    using (var gfx = XGraphics.FromPdfPage(p))
                    {
                        gfx.ScaleTransform(0.72); // hundredths of an inch -> points
                        foreach (var item in page.Items) DrawItem(gfx, item);
                    }
                }
                pdf.Save(path);
            }
        }

        private static void DrawItem(XGraphics gfx, PageItem item)
        {
            var box = new XRect(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
            var state = gfx.Save();
            gfx.IntersectClip(box);
            if (item.BackColor.A > 0)
                gfx.DrawRectangle(new XSolidBrush(XColor.FromArgb(item.BackColor.ToArgb())), box);
            if (item.Image != null)
                using (var ms = new MemoryStream())
                {
                    item.Image.Save(ms, ImageFormat.Png);
                    ms.Position = 0;
                    using (var img = XImage.FromStream(ms))
                    {
                        var r = ReportLayout.ImageRect(item.Bounds, ReportLayout.ImageSize(item.Image), item.Sizing);
                        gfx.DrawImage(img, r.X, r.Y, r.Width, r.Height);
                    }
                }
            if (item.Lines != null)
            {
                // Font sizes are in points; the page is drawn in hundredths of an inch.
                var font = new XFont(item.Font.Name, item.Font.Size / 0.72, (XFontStyleEx)(int)item.Font.Style);
                var brush = new XSolidBrush(XColor.FromArgb(item.ForeColor.ToArgb()));
                double y = ReportLayout.TextTop(item);
                foreach (var line in item.Lines)
                {
                    if (line.Length > 0)
                    {
                        double w = gfx.MeasureString(line, font).Width;
                        gfx.DrawString(line, font, brush, ReportLayout.LineX(item, (float)w), y, XStringFormats.TopLeft);
                    }
                    y += item.LineHeight;
                }
            }
            gfx.Restore(state);
        }
    }

    /// <summary>Finds TrueType files for a family in the system font folders, falling back to a
    /// sans-serif (or monospace) font that is there, and lets PDFsharp simulate missing bold/italic.</summary>
    internal class SystemFontResolver : IFontResolver
    {
        private readonly List<string> files;

        public SystemFontResolver()
        {
            var dirs = new[]
            {
                "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
            };
            files = dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d))
                .SelectMany(d => Directory.EnumerateFiles(d, "*.*", SearchOption.AllDirectories))
                .Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase))
                .ToList();
        }

        private static string Key(string s) => new string(s.ToLowerInvariant().Where(char.IsLetterOrDigit).ToArray());

        private string Find(string family, bool bold, bool italic, out bool exactStyle)
        {
            string fam = Key(family);
            var candidates = files.Where(f => Key(Path.GetFileNameWithoutExtension(f)).StartsWith(fam)).ToList();
            var exact = candidates.FirstOrDefault(f =>
            {
                var rest = Key(Path.GetFileNameWithoutExtension(f)).Substring(fam.Length);
                return (rest.Contains("bold") || rest == "bd" || rest == "bi" || rest == "b" || rest == "z") == bold
                    && (rest.Contains("italic") || rest.Contains("oblique") || rest == "i" || rest == "bi" || rest == "z") == italic
                    && !rest.Contains("mono") && !rest.Contains("condensed") && !rest.Contains("light") && !rest.Contains("extra");
            });
            exactStyle = exact != null;
            return exact ?? candidates.FirstOrDefault(f => Key(Path.GetFileNameWithoutExtension(f)) == fam);
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string k = Key(familyName);
            bool mono = k.Contains("mono") || k.Contains("consolas") || k.Contains("courier");
            var families = new List<string> { familyName };
            families.AddRange(mono ? new[] { "DejaVu Sans Mono", "Liberation Mono", "Courier New", "cour" }
                                   : new[] { "DejaVu Sans", "Liberation Sans", "Arial", "arial" });
            foreach (var fam in families)
            {
                var file = Find(fam, isBold, isItalic, out bool exact);
                if (file != null) return new FontResolverInfo(file, isBold && !exact, isItalic && !exact);
            }
            var any = files.FirstOrDefault() ?? throw new InvalidOperationException("Nenhuma fonte TrueType encontrada para gerar o PDF.");
            return new FontResolverInfo(any, isBold, isItalic);
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
    }
}
