using Solletra.SystemNamespaceExtensions;

namespace Solletra
{
    public static class StringExtensions
    {
        /// <summary>
        /// string.Format that never throws: see <see cref="StringHelper.FormatSafely"/>.
        /// </summary>
        public static string FormatSafe(this string format, params object[] args)
        {
            return StringHelper.One.FormatSafely(format, args);
        }

        /// <summary>
        /// Web services send line breaks as a bare "\n"; this gives them back as
        /// Environment.NewLine.
        /// </summary>
        public static string RestoreWebServiceNewLines(this string s)
        {
            return s?.Replace("\r\n", "\n").Replace("\n", System.Environment.NewLine);
        }

        /// <summary>
        /// Puts a space before every upper-case letter but the first, e.g. "ScanNow" gives "Scan Now".
        /// </summary>
        public static string SpaceBeforeAnyUpper(this string s)
        {
            var sb = new System.Text.StringBuilder(s.Length * 2);
            for (int i = 0; i < s.Length; i++)
            {
                if (i > 0 && char.IsUpper(s[i]) && s[i - 1] != ' ')
                    sb.Append(' ');
                sb.Append(s[i]);
            }
            return sb.ToString();
        }
            public static bool IsNullOrEmpty(this string s) => string.IsNullOrEmpty(s);

        /// <summary>Whether value occurs in s under the given comparison.</summary>
        public static bool Contains(this string s, string value, System.StringComparison comparison)
        {
            return s.IndexOf(value, comparison) >= 0;
        }

        /// <summary>The text up to the first separator, or all of it.</summary>
        public static string FirstLine(this string s, string separator)
        {
            if (s == null)
                return null;
            int i = s.IndexOf(separator, System.StringComparison.Ordinal);
            return i < 0 ? s : s.Substring(0, i);
        }

        /// <summary>string.Format in the current culture.</summary>
        public static string FormatWith(this string format, params object[] args) => string.Format(format, args);

        /// <summary>At most maxLength characters: longer text is cut, null stays null.</summary>
        public static string Limit(this string s, int maxLength)
        {
            return s == null || s.Length <= maxLength ? s : s.Substring(0, maxLength);
        }

        /// <summary>The text after the given number of spaces.</summary>
        public static string Indent(this string s, int spaces)
        {
            return new string(' ', System.Math.Max(spaces, 0)) + s;
        }

        /// <summary>
        /// Drops the characters XML 1.0 cannot hold (control characters other than tab, line feed
        /// and carriage return, lone surrogates, U+FFFE and U+FFFF); null stays null.
        /// </summary>
        public static string FilterOutCharsInvalidForXml(this string s)
        {
            if (s == null)
                return null;
            var sb = new System.Text.StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (char.IsHighSurrogate(c) && i + 1 < s.Length && char.IsLowSurrogate(s[i + 1]))
                {
                    sb.Append(c).Append(s[++i]);
                }
                else if (c == '\t' || c == '\n' || c == '\r' || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>string.Format in the invariant culture.</summary>
        public static string FormatInvar(this string format, params object[] args)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>The items joined as <see cref="SnStr.Delimit{T}(System.Collections.Generic.IEnumerable{T}, string)"/> does, by default with its delimiter.</summary>
        public static string Delimit<T>(this System.Collections.Generic.IEnumerable<T> items, string delimiter = StringHelper.DelimeterDefault)
        {
            return SnStr.Delimit(items, delimiter);
        }

        /// <summary>"s" for any count but one, for plural endings.</summary>
        public static string s(this int count) => count == 1 ? "" : "s";
    }
}
