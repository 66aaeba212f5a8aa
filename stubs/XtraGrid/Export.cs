// Stand-in for the DevExpress grid's exporting and printing (DevExpress can't be had here): the
// shown rows and columns go to an Excel workbook through the ClosedXML package, and to a report of
// labels (the XtraReports stand-in) for PDF and print preview.
using System;
using System.Linq;
using ClosedXML.Excel;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraGrid
{
    internal static class GridExport
    {
        /// <summary>A header row of captions, then one row per shown row; values keep their types.</summary>
        public static void ToXlsx(GridView view, string path)
        {
            var columns = view.ShownColumns.ToList();
            using (var book = new XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Dados");
                for (int c = 0; c < columns.Count; c++) sheet.Cell(1, c + 1).Value = columns[c].Caption;
                sheet.Row(1).Style.Font.Bold = true;
                for (int r = 0; r < view.ShownRows.Count; r++)
                    for (int c = 0; c < columns.Count; c++)
                    {
                        var cell = sheet.Cell(r + 2, c + 1);
                        var v = GridView.ReadField(view.ShownRows[r], columns[c].FieldName);
                        switch (v)
                        {
                            case null: break;
                            case bool b: cell.Value = b; break;
                            case DateTime d:
                                cell.Value = d;
                                if (columns[c].DisplayFormat.FormatType == FormatType.DateTime && !string.IsNullOrEmpty(columns[c].DisplayFormat.FormatString))
                                    cell.Style.DateFormat.Format = columns[c].DisplayFormat.FormatString;
                                break;
                            case Enum e: cell.Value = e.ToString(); break;
                            case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal:
                                cell.Value = Convert.ToDouble(n); break;
                            default: cell.Value = Convert.ToString(v); break;
                        }
                    }
                sheet.Columns().AdjustToContents();
                book.SaveAs(path);
            }
        }

        /// <summary>The shown rows as a report: a band of column captions, then a band of labels per row,
        /// the column widths scaled to the page.</summary>
        public static XtraReport ToReport(GridView view)
        {
            var columns = view.ShownColumns.ToList();
            var report = new XtraReport { Landscape = columns.Sum(c => c.Width) > 700 };
            float pageWidth = (report.Landscape ? 1100f : 850f) - report.Margins.Left - report.Margins.Right;
            float scale = pageWidth / Math.Max(1, columns.Sum(c => c.Width));
            var bold = new DXFont("Arial", 9f, DXFontStyle.Bold);
            var regular = new DXFont("Arial", 9f);

            DetailBand Band(Func<GridColumn, string> text, DXFont font)
            {
                var band = new DetailBand { HeightF = 22 };
                float x = 0;
                foreach (var c in columns)
                {
                    band.Controls.Add(new XRLabel { Text = text(c) ?? "", Font = font, BoundsF = new System.Drawing.RectangleF(x, 0, c.Width * scale, 22) });
                    x += c.Width * scale;
                }
                return band;
            }

            report.Bands.Add(Band(c => c.Caption, bold));
            foreach (var row in view.ShownRows)
                report.Bands.Add(Band(c => c.DisplayFormat.Format(GridView.ReadField(row, c.FieldName)), regular));
            return report;
        }
    }
}
