// Stand-in for DevExpress.XtraPrinting value types (DevExpress can't be had here).
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment
    {
        TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight,
        BottomLeft, BottomCenter, BottomRight, TopJustify, MiddleJustify, BottomJustify
    }

    public enum ImageSizeMode { Normal, StretchImage, ZoomImage, AutoSize, CenterImage, Squeeze }

    /// <summary>Inner space of a control; values are at <see cref="Dpi"/> dots per inch (100 = report units).</summary>
    public struct PaddingInfo
    {
        public PaddingInfo(float left, float right, float top, float bottom) : this(left, right, top, bottom, 100f) { }
        public PaddingInfo(float left, float right, float top, float bottom, float dpi)
        { Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
        public float Dpi { get; set; }

        /// <summary>The padding in hundredths of an inch.</summary>
        internal RectangleF ToReportUnits()
        {
            float k = Dpi > 0 ? 100f / Dpi : 1f;
            return RectangleF.FromLTRB(Left * k, Top * k, Right * k, Bottom * k);
        }
    }
}

namespace DevExpress.XtraPrinting.Drawing
{
    public class ImageSource
    {
        public ImageSource(Image image) { Image = image; }
        public Image Image { get; }

        /// <summary>Loads the picture into memory so the file is not kept open.</summary>
        public static ImageSource FromFile(string path)
        {
            using (var img = Image.FromFile(path)) return new ImageSource(new Bitmap(img));
        }
    }
}
