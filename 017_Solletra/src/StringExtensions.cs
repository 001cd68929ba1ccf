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
    }
}
