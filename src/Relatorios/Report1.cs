/*
 * Defines a fixed report with 100-unit top and bottom margins and a 200-unit detail band holding
 * one bold title label. InitializeComponent builds it between BeginInit and EndInit, and Dispose
 * releases the components container.
 */
using DevExpress.XtraReports.UI;
using DevExpress.Drawing;
namespace Gestao.Relatorios;
public class Report1 : XtraReport
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

    public Report1()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        Detail = new DetailBand();
        TopMargin = new TopMarginBand();
        BottomMargin = new BottomMarginBand();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        TopMargin.Height = 100;
        BottomMargin.Height = 100;
        Bands.AddRange(new Band[] {
            Detail,
            TopMargin,
            BottomMargin});
        // Simple header label
        var header = new XRLabel
        {
            Text = "Relatório – Exemplo",
            Font = new System.Drawing.Font("Segoe UI", 14, System.Drawing.FontStyle.Bold),
            LocationFloat = new DevExpress.Utils.PointFloat(0,0),
            SizeF = new System.Drawing.SizeF(650,30)
        };
        Detail.HeightF = 200f;
        Detail.Controls.Add(header);
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
    }
}
