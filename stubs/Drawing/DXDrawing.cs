// Stand-in for DevExpress.Drawing font, margin and paper types (DevExpress can't be had here):
// small values convertible to System.Drawing fonts and sizes in hundredths of an inch.
using System;
using System.Drawing;

namespace DevExpress.Drawing
{
    [Flags]
    public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }

    /// <summary>A font by family, size in points and style.</summary>
    public class DXFont
    {
        public DXFont(string name, float size) : this(name, size, DXFontStyle.Regular) { }
        public DXFont(string name, float size, DXFontStyle style) { Name = name; Size = size; Style = style; }

        public string Name { get; }
        public float Size { get; }
        public DXFontStyle Style { get; }

        public Font ToFont() => new Font(Name, Size, (FontStyle)(int)Style, GraphicsUnit.Point);

        public static implicit operator DXFont(Font font)
            => font == null ? null : new DXFont(font.Name, font.SizeInPoints, (DXFontStyle)(int)font.Style);
    }

    /// <summary>Page margins in hundredths of an inch.</summary>
    public class DXMargins
    {
        public DXMargins() : this(100, 100, 100, 100) { }
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }
}

namespace DevExpress.Drawing.Printing
{
    /// <summary>Paper sizes; the values match System.Drawing.Printing.PaperKind.</summary>
    public enum DXPaperKind { Letter = 1, A4 = 9 }
}
