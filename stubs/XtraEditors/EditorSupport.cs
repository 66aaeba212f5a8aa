// Stand-in helpers for the DevExpress editor stand-ins (DevExpress can't be had here):
// pushing an AppearanceObject onto a WinForms control, and the "simple" input mask ("000.000.000-00").
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>Pushes appearance values onto a control, only when they change, so that a colour the
    /// code set straight on the control is not overwritten by an unrelated appearance change.</summary>
    internal sealed class AppearanceSync
    {
        private Color back = Color.Empty, fore = Color.Empty;
        private Font font;
        private HorzAlignment align;

        public void Apply(AppearanceObject a, Control c)
        {
            var b = a.Options.UseBackColor ? a.BackColor : Color.Empty;
            if (b != back) { back = b; if (b.IsEmpty) c.ResetBackColor(); else c.BackColor = b; }
            var f = a.Options.UseForeColor ? a.ForeColor : Color.Empty;
            if (f != fore) { fore = f; if (f.IsEmpty) c.ResetForeColor(); else c.ForeColor = f; }
            var fn = a.Options.UseFont ? a.Font : null;
            if (!Equals(fn, font)) { font = fn; if (fn == null) c.ResetFont(); else c.Font = fn; }
        }

        /// <summary>Returns the new horizontal alignment once, when it changed.</summary>
        public bool AlignmentChanged(AppearanceObject a, out HorizontalAlignment result)
        {
            result = a.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                   : a.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            if (a.TextOptions.HAlignment == align) return false;
            align = a.TextOptions.HAlignment;
            return true;
        }

        public static ContentAlignment ToContent(HorzAlignment h, ContentAlignment current)
        {
            int row = (int)current;
            int shift = row >= 0x100 ? 8 : row >= 0x10 ? 4 : 0;   // top, middle or bottom row
            int col = h == HorzAlignment.Center ? 2 : h == HorzAlignment.Far ? 4 : 1;
            return (ContentAlignment)(col << shift);
        }
    }

    /// <summary>DevExpress "simple" masks: 0 = digit, 9 = optional digit, # = digit or sign, L/? = letter,
    /// A/a = letter or digit, C/&amp; = any character; \x escapes; everything else is a literal put in as the user types.</summary>
    internal static class SimpleMask
    {
        private struct Slot { public char Ch; public bool Input; }

        private static List<Slot> Parse(string mask)
        {
            var slots = new List<Slot>();
            for (int i = 0; i < mask.Length; i++)
            {
                char m = mask[i];
                if (m == '<' || m == '>' || m == '|') continue;
                if (m == '\\' && i + 1 < mask.Length) { slots.Add(new Slot { Ch = mask[++i] }); continue; }
                slots.Add(new Slot { Ch = m, Input = "09#L?Aa&C".IndexOf(m) >= 0 });
            }
            return slots;
        }

        private static bool Accepts(char m, char c)
        {
            switch (m)
            {
                case '0': case '9': return char.IsDigit(c);
                case '#': return char.IsDigit(c) || c == '+' || c == '-';
                case 'L': case '?': return char.IsLetter(c);
                case 'A': case 'a': return char.IsLetterOrDigit(c);
                default: return true;
            }
        }

        /// <summary>Lays the typed characters into the mask; <paramref name="raw"/> gets them without literals.</summary>
        public static string Format(string mask, string text, out string raw)
        {
            var slots = Parse(mask);
            var shown = new StringBuilder();
            var bare = new StringBuilder();
            int pos = 0;
            foreach (char c in text ?? "")
            {
                if (pos >= slots.Count) break;
                int next = pos;
                while (next < slots.Count && !slots[next].Input) next++;
                int typedLiteral = -1;
                for (int j = pos; j < next; j++) if (slots[j].Ch == c) { typedLiteral = j; break; }
                if (typedLiteral >= 0)
                {
                    for (int j = pos; j <= typedLiteral; j++) shown.Append(slots[j].Ch);
                    pos = typedLiteral + 1;
                }
                else if (next < slots.Count && Accepts(slots[next].Ch, c))
                {
                    for (int j = pos; j < next; j++) shown.Append(slots[j].Ch);
                    shown.Append(c);
                    bare.Append(c);
                    pos = next + 1;
                }
            }
            raw = bare.ToString();
            return shown.ToString();
        }
    }
}
