using System;
using System.Globalization;

namespace Solletra
{
    /// <summary>
    /// Numbers as the program shows them: thousands grouped; whole numbers unless decimals are
    /// asked for, then up to maxDecimals of them without trailing zeros.
    /// </summary>
    public static class FloatExtensions
    {
        public static string ToFormattedString(this float value, bool showDecimals = false, int maxDecimals = 2)
        {
            return ToFormattedString((double)value, showDecimals, maxDecimals);
        }

        public static string ToFormattedString(this int value) => value.ToString("N0", CultureInfo.CurrentCulture);

        public static string ToFormattedString(this decimal value, bool showDecimals = false, int maxDecimals = 2)
        {
            return ToFormattedString((double)value, showDecimals, maxDecimals);
        }

        private static string ToFormattedString(double value, bool showDecimals, int maxDecimals)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
                return value.ToString(CultureInfo.CurrentCulture);
            if (!showDecimals)
                return Math.Round(value).ToString("N0", CultureInfo.CurrentCulture);
            // A float holds about seven significant digits; more decimals would show noise.
            int decimals = Math.Max(0, Math.Min(maxDecimals, 7));
            return value.ToString("#,0." + new string('#', decimals), CultureInfo.CurrentCulture);
        }
    }
}
