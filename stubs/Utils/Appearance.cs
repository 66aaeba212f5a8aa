// Stand-in for DevExpress.Utils appearance types (DevExpress can't be had here):
// plain data holders that the stand-in controls read when they paint.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours and font of a control part; <see cref="Changed"/> lets the owner repaint.</summary>
    public class AppearanceObject
    {
        /// <summary>
        /// The suite's own default font: its containers don't take the font of the form they sit on,
        /// so their fields keep the size they were designed with.
        /// </summary>
        internal static readonly Font DefaultFont = new Font("Tahoma", 8.25f);

        private Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        private Font font;
        public event EventHandler Changed;
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
        public Font Font { get => font; set { font = value; Options.UseFont = true; OnChanged(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Display / edit format of a value.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string Format(object value)
        {
            if (value == null) return "";
            if (string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            if (value is IFormattable f)
            {
                var fs = FormatString;
                if (fs.Contains("{0")) return string.Format(fs, value);
                return f.ToString(fs, null);
            }
            return FormatString.Contains("{0") ? string.Format(FormatString, value) : value.ToString();
        }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// Holds the bytes of an SVG picture. Mono has no SVG renderer, so the stand-in
    /// keeps the data and draws nothing; a .resx ResXFileRef builds it through the Stream constructor.
    /// </summary>
    public class SvgImage
    {
        public SvgImage() { Data = new byte[0]; }
        public SvgImage(System.IO.Stream stream)
        {
            using (var ms = new System.IO.MemoryStream()) { stream.CopyTo(ms); Data = ms.ToArray(); }
        }
        public byte[] Data { get; }
        public static SvgImage FromStream(System.IO.Stream stream) => new SvgImage(stream);
        public static SvgImage FromFile(string path) { using (var s = System.IO.File.OpenRead(path)) return new SvgImage(s); }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Something an editor can take its look from (a LayoutControl in the designer files).</summary>
    public interface IStyleController { }
}
