using System;
using System.Globalization;
using System.Drawing;

namespace Solletra.IncuCyte.Client.Models.Graphs
{
    /// <summary>
    /// Converts strings to typed values with fixed rules, so results don't depend on the current
    /// thread culture; each Parse method throws on bad input, while each ParseNullable method
    /// returns null for bad or null input.
    /// </summary>
    public static class InvariantParse
    {
        public static string ParseString(string s) => s;

        public static Guid ParseGuid(string s) => Guid.Parse(s);

        /// <summary>
        /// Matches names case-insensitively; Enum.Parse also accepts numeric text, and unknown
        /// names throw ArgumentException.
        /// </summary>
        public static TEnum ParseEnum<TEnum>(string s) => (TEnum)Enum.Parse(typeof(TEnum), s, true);

        public static TEnum? ParseNullableEnum<TEnum>(string s) where TEnum : struct
        {
            if(Enum.TryParse(s, true, out TEnum retVal))
                return retVal;
            return null;
        }

        /// <summary>
        /// The integer is read as packed 32-bit ARGB; for example "-16777216" is 0xFF000000, which
        /// is opaque black.
        /// </summary>
        public static Color ParseColor(string s) => Color.FromArgb(ParseInt(s));

        public static DateTime ParseDateTime(string s) =>
            DateTime.Parse(s, CultureInfo.InvariantCulture);

        public static DateTime? ParseNullableDateTime(string s)
        {
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime retVal)) return retVal;
            return null;
        }

        /// <summary>
        /// Accepts "true" or "false" in any letter case, but not "1" or "0".
        /// </summary>
        public static bool ParseBool(string s) => bool.Parse(s);

        public static bool? ParseNullableBool(string s)
        {
            if (bool.TryParse(s, out bool retVal)) return retVal;
            return null;
        }

        /// <summary>
        /// NumberStyles.Integer allows surrounding whitespace and a leading sign but no thousands
        /// separators; values outside the int range throw OverflowException.
        /// </summary>
        public static int ParseInt(string s) => int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);

        public static int? ParseNullableInt(string s)
        {
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int retVal)) return retVal;
            return null;
        }

        /// <summary>
        /// NumberStyles.Float allows a decimal point and an exponent, so "1.5e3" gives 1500, but
        /// "1,5" fails.
        /// </summary>
        public static float ParseFloat(string s) => float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);

        public static float? ParseNullableFloat(string s)
        {
            if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float retVal)) return retVal;
            return null;
        }

        public static double ParseDouble(string s) => double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);

        public static double? ParseNullableDouble(string s)
        {
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double retVal)) return retVal;
            return null;
        }
    }
}
