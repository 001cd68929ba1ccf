using System;
using System.Globalization;

namespace Solletra
{
    /// <summary>
    /// Display text for measured values in tooltips, grids and editors: a float value shows at most
    /// the given number of decimals (trailing zeros dropped) with group separators; an integer
    /// value shows rounded to a whole number.
    /// </summary>
    public static class FloatExtensions
    {
        public const int DefaultDecimals = 2;

        // A float holds about seven significant digits; more decimals would only show noise.
        private const int MaxDecimals = 7;

        public static string ToFormattedString(this float value, bool isFloat = true, int decimals = DefaultDecimals)
        {
            return ToFormattedString((double)value, isFloat, decimals);
        }

        public static string ToFormattedString(this int value)
        {
            return value.ToString("#,0", CultureInfo.CurrentCulture);
        }

        public static string ToFormattedString(this decimal value, bool isFloat = true, int decimals = DefaultDecimals)
        {
            return ToFormattedString((double)value, isFloat, decimals);
        }

        private static string ToFormattedString(double value, bool isFloat, int decimals)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return value.ToString(CultureInfo.CurrentCulture);
            }
            if (!isFloat)
            {
                return Math.Round(value, MidpointRounding.AwayFromZero).ToString("#,0", CultureInfo.CurrentCulture);
            }
            var places = Math.Max(0, Math.Min(decimals, MaxDecimals));
            return value.ToString("#,0." + new string('#', places), CultureInfo.CurrentCulture);
        }
    }
}
