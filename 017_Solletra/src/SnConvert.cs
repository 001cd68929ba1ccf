using System;

namespace Solletra
{
    public static class SnConvert
    {
        private static readonly string[] SizeUnits = { "bytes", "KB", "MB", "GB", "TB", "PB" };

        /// <summary>
        /// A byte count in the largest unit (1024 steps) that keeps it at 1 or more, e.g. 1536
        /// gives "1.5 KB".
        /// </summary>
        public static string ToFileSizeString(double bytes)
        {
            int unit = 0;
            while (Math.Abs(bytes) >= 1024 && unit < SizeUnits.Length - 1)
            {
                bytes /= 1024;
                unit++;
            }
            return "{0:0.##} {1}".FormatSafe(bytes, SizeUnits[unit]);
        }

        /// <summary>
        /// Rounds to the nearest whole number; null stays null.
        /// </summary>
        public static int? ToNullableInt32(double? value)
        {
            return value.HasValue ? Convert.ToInt32(value.Value) : (int?)null;
        }
    }
}
