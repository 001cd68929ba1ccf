using System;
using System.Drawing;
using System.Text;
using Solletra.SystemNamespaceExtensions;

namespace Solletra
{
    public static class BuiltInTypeExtensions
    {
        /// <summary>Throws OverflowException for a negative value.</summary>
        public static uint ToUint32(this int value) => Convert.ToUInt32(value);

        /// <summary>1 for true, 0 for false.</summary>
        public static int ToInt(this bool value) => value ? 1 : 0;

        public static string ToYesNo(this bool value) => value ? "Yes" : "No";

        public static string ToOnOff(this bool value) => value ? "On" : "Off";

        /// <summary>True when any of the items is null (as Sn.AnyNull).</summary>
        public static bool AnyNull(this object[] items) => Sn.AnyNull(items);

        /// <summary>True when the items are all null or all set (as Sn.NullMatch).</summary>
        public static bool NullMatch(this object[] items) => Sn.NullMatch(items);

        /// <summary>The value, or "null".</summary>
        public static string ToValueOrExplicitNullString(this bool? value) => value.HasValue ? value.Value.ToString() : "null";

        public static RectangleF Intersection(this RectangleF a, RectangleF b) => RectangleF.Intersect(a, b);

        /// <summary>
        /// A time stamp for file names that no culture reads differently, e.g. "21y03m14d09h05m07s".
        /// </summary>
        public static string ToUnambiguousYear2MonthDayHour24MinSecString(this DateTime dt)
        {
            return string.Format("{0:yy}y{0:MM}m{0:dd}d{0:HH}h{0:mm}m{0:ss}s", dt);
        }

        /// <summary>
        /// Appends the formatted text (see <see cref="StringHelper.FormatSafely"/>), with a line
        /// break after it when appendLine is true.
        /// </summary>
        public static void AppendSafe(this StringBuilder sb, bool appendLine, string format, params object[] args)
        {
            if (appendLine)
            {
                StringHelper.One.AppendLineSafely(sb, format, args);
            }
            else
            {
                StringHelper.One.AppendSafely(sb, format, args);
            }
        }

        /// <summary>
        /// Disposes the image and collects at once, since large bitmaps hold native memory the
        /// collector does not see; a failure is traced, not thrown.
        /// </summary>
        public static void SafeDisposeCollect(this Image image)
        {
            try
            {
                image?.Dispose();
                GC.Collect();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }
    }
}
