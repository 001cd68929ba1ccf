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

        public static bool IsMinOrMaxValue(this DateTime dt)
        {
            return dt.Ticks == DateTime.MinValue.Ticks || dt.Ticks == DateTime.MaxValue.Ticks;
        }

        /// <summary>The same time of day on 1 January 2000, of the same kind.</summary>
        public static DateTime ThisTimeOnFirstDayOf2000(this DateTime dt)
        {
            return new DateTime(2000, 1, 1, 0, 0, 0, dt.Kind).Add(dt.TimeOfDay);
        }

        /// <summary>E.g. "1 day, 2 hours, 5 seconds"; units that are zero are left out, a zero span is "0 seconds".</summary>
        public static string ToFriendlyString(this TimeSpan ts)
        {
            var parts = Units(ts).Where(u => u.Item1 != 0).Select(u => u.Item1 + " " + u.Item2 + (u.Item1 == 1 ? "" : "s")).ToList();
            return parts.Any() ? string.Join(", ", parts) : "0 seconds";
        }

        /// <summary>E.g. "1d 2h 5s"; a zero span is "0s".</summary>
        public static string ToAbbreviatedFriendlyString(this TimeSpan ts)
        {
            var parts = Units(ts).Where(u => u.Item1 != 0).Select(u => u.Item1 + u.Item2.Substring(0, 1)).ToList();
            return parts.Any() ? string.Join(" ", parts) : "0s";
        }

        /// <summary>The two largest units of <see cref="ToAbbreviatedFriendlyString"/>, e.g. "3d 4h".</summary>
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

        public static string ToOnOff(this bool b) => b ? "On" : "Off";

        /// <summary>"True", "False", or "null" when there is no value.</summary>
        public static string ToValueOrExplicitNullString(this bool? b) => b.HasValue ? b.Value.ToString() : "null";

        public static float UmToMm(this float um) => um / 1000f;

        public static float UmSqToMmSq(this float umSq) => umSq / 1000000f;

        /// <summary>Whether a database identity (seeded at 1) has been given.</summary>
        public static bool HasValue_Identity1(this int? id) => id.HasValue && id.Value >= 1;

        /// <summary><see cref="Sn.AnyNull"/> on the items.</summary>
        public static bool AnyNull(this object[] items) => Sn.AnyNull(items);

        /// <summary><see cref="Sn.NullMatch"/> on the items: all null or none.</summary>
        public static bool NullMatch(this object[] items) => Sn.NullMatch(items);

        #endregion

        #region Strings

        /// <summary>The text before the first separator, or all of it.</summary>
        public static string FirstLine(this string s, string separator)
        {
            if (s == null) return null;
            int i = s.IndexOf(separator, StringComparison.Ordinal);
            return (i < 0 ? s : s.Substring(0, i)).TrimEnd('\r');
        }

        public static string FormatWith(this string format, params object[] args) => string.Format(format, args);

        /// <summary>
        /// Control characters other than tab and line breaks (the database rejects NUL) become spaces.
        /// </summary>
        public static string ReplaceDbRejectChars(this string s)
        {
            return s == null ? null : new string(s.Select(c => char.IsControl(c) && c != '\t' && c != '\r' && c != '\n' ? ' ' : c).ToArray());
        }

        /// <summary><see cref="Encryption.EncryptedString"/>.</summary>
        public static string SnEncrypt(this string s) => Encryption.EncryptedString(s);

        /// <summary>The text with every character a file name cannot hold replaced by '_'.</summary>
        public static string ToFilenamePart(this string s)
        {
            var invalid = Path.GetInvalidFileNameChars();
            return s == null ? null : new string(s.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        #endregion

        public static RectangleF Intersection(this RectangleF r, RectangleF other) => RectangleF.Intersect(r, other);

        public static float Area(this RectangleF r) => r.Width * r.Height;
    }
}
