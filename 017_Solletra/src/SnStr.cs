using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solletra.SystemNamespaceExtensions;

namespace Solletra
{
    /// <summary>
    /// Short forms of the <see cref="StringHelper"/> list joins.
    /// </summary>
    public static class SnStr
    {
        public static string Delimit<T>(IEnumerable<T> items, string delimiter = StringHelper.DelimeterDefault)
        {
            return StringHelper.One.Delimit(items.ToList(), delimiter);
        }

        /// <summary>
        /// Lists of more than ellipseThreshold items show only their first and last
        /// ellipseThreshold / 2 items around " ... ".
        /// </summary>
        public static string Delimit<T>(IEnumerable<T> items, int ellipseThreshold)
        {
            return new StringHelper(StringHelper.DelimeterDefault, ellipseThreshold).Delimit(items.ToList());
        }
    }

    public static class SnBinMath
    {
        public static long KbToBytesL(long kb) => kb * 1024L;
    }

    public static class SnAscii
    {
        public const char DEL = (char)127;
    }
}
