// Stand-in for the DevExpress grid's filter strings (DevExpress can't be had here): reads the simple
// form the code uses, comparisons of a [Field] with a literal joined by And, e.g. "[Ativo] = true".
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    internal static class GridFilter
    {
        private static readonly Regex Comparison = new Regex(@"^\s*\[([^\]]+)\]\s*(=|<>|!=|>=|<=|>|<)\s*(.+?)\s*$");

        /// <summary>A test of a row for the filter; null (no filter) for an empty string.</summary>
        public static Func<object, bool> Parse(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter)) return null;
            var tests = Regex.Split(filter, @"\s+and\s+", RegexOptions.IgnoreCase).Select(part =>
            {
                var m = Comparison.Match(part);
                if (!m.Success) throw new ArgumentException("Filtro não suportado: " + part);
                string field = m.Groups[1].Value, op = m.Groups[2].Value;
                object literal = Literal(m.Groups[3].Value);
                return (Func<object, bool>)(row => Holds(Compare(GridView.ReadField(row, field), literal), op));
            }).ToList();
            return row => tests.All(t => t(row));
        }

        private static object Literal(string text)
        {
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'') return text.Substring(1, text.Length - 2).Replace("''", "'");
            if (text.Length >= 2 && text[0] == '#' && text[text.Length - 1] == '#') return DateTime.Parse(text.Substring(1, text.Length - 2), CultureInfo.InvariantCulture);
            if (bool.TryParse(text, out var b)) return b;
            if (string.Equals(text, "null", StringComparison.OrdinalIgnoreCase)) return null;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var d)) return d;
            throw new ArgumentException("Valor de filtro não suportado: " + text);
        }

        /// <summary>Compares a field's value with the literal, taken in the field's type.</summary>
        private static int? Compare(object value, object literal)
        {
            if (value == null || literal == null) return value == literal ? 0 : (int?)null;
            try
            {
                object other = value is Enum ? Enum.Parse(value.GetType(), literal.ToString()) : Convert.ChangeType(literal, value.GetType(), CultureInfo.InvariantCulture);
                return Comparer.Default.Compare(value, other);
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is ArgumentException || e is OverflowException) { return null; }
        }

        private static bool Holds(int? c, string op)
        {
            switch (op)
            {
                case "=": return c == 0;
                case "<>": case "!=": return c != 0;
                case ">": return c > 0;
                case "<": return c < 0;
                case ">=": return c >= 0;
                default: return c <= 0;
            }
        }
    }
}
