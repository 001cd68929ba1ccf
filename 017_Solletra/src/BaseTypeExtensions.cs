using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Solletra.Security;

namespace Solletra
{
    /// <summary>
    /// Small conversions and texts on built-in types that the parts above call in extension form.
    /// </summary>
    public static class BaseTypeExtensions
    {
        #region DateTime and TimeSpan

        /// <summary>The two largest units that are not zero, abbreviated, e.g. "3d 4h"; a zero span is "0s".</summary>
        public static string ToShortFriendlyString(this TimeSpan ts)
        {
            var parts = Units(ts).Where(u => u.Item1 != 0).Take(2).Select(u => u.Item1 + u.Item2.Substring(0, 1)).ToList();
            return parts.Any() ? string.Join(" ", parts) : "0s";
        }

        private static IEnumerable<Tuple<int, string>> Units(TimeSpan ts)
        {
            ts = ts.Duration();
            yield return Tuple.Create(ts.Days, "day");
            yield return Tuple.Create(ts.Hours, "hour");
            yield return Tuple.Create(ts.Minutes, "minute");
            yield return Tuple.Create(ts.Seconds, "second");
        }

        #endregion

        #region Numbers and flags

        /// <summary>Any count but zero is true.</summary>
        public static bool ToBool(this int i) => i != 0;

        // Verbs agreeing with a count, as "s" (StringExtensions.s) does for nouns.
        public static string IsAre(this int count) => count == 1 ? "is" : "are";

        public static string WasWere(this int count) => count == 1 ? "was" : "were";

        public static string HaveHas(this int count) => count == 1 ? "has" : "have";

        public static string ItsTheir(this int count) => count == 1 ? "its" : "their";

        /// <summary><see cref="SnMath.DisplayWithSignificantDigits"/>.</summary>
        public static string DisplayWithSignificantDigits(this float value, int digits) => SnMath.DisplayWithSignificantDigits(value, digits);

        #endregion

        #region Strings

        /// <summary>Whether XML can hold the text as it is (see StringExtensions.FilterOutCharsInvalidForXml).</summary>
        public static bool IsValidForXml(this string s) => s == null || s == s.FilterOutCharsInvalidForXml();

        /// <summary>Whether two of the texts are equal but for case.</summary>
        public static bool AnyCaseInsensitiveDuplicates(this IEnumerable<string> texts)
        {
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            return texts.Any(t => !seen.Add(t ?? ""));
        }

        /// <summary><see cref="SnDateTime.ParseDateTimeInvariant"/>.</summary>
        public static DateTime ParseDateTimeInvariant(this string s) => SnDateTime.ParseDateTimeInvariant(s);

        /// <summary><see cref="Encryption.EncryptedString"/>.</summary>
        public static string SnEncrypt(this string s) => Encryption.EncryptedString(s);

        /// <summary>The text with every character a file name cannot hold replaced by the replacement.</summary>
        public static string RemoveInvalidFileChars(this string s, string replacement)
        {
            return s == null ? null : string.Concat(s.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? replacement : c.ToString()));
        }

        /// <summary>The text with every character a file name cannot hold replaced by '_'.</summary>
        public static string ToFilenamePart(this string s) => s.RemoveInvalidFileChars("_");

        #endregion

        public static float Area(this RectangleF r) => r.Width * r.Height;

        /// <summary>Black on light colours, white on dark ones.</summary>
        public static Color ForegroundTextColor(this Color background)
        {
            return background.R * 0.299 + background.G * 0.587 + background.B * 0.114 > 150 ? Color.Black : Color.White;
        }

        /// <summary>Disposes the object, if there is one.</summary>
        public static void DisposeAndClear(this IDisposable disposable) => disposable?.Dispose();
    }
}
