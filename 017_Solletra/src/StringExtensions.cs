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
    }
}
