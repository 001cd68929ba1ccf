using System.Collections.Generic;

namespace Solletra
{
    /// <summary>
    /// Extension forms of small value helpers the domain code calls on its own values.
    /// </summary>
    public static class SnValueExtensions
    {
        /// <summary>True when any of the items is null.</summary>
        public static bool AnyNull(this object[] items)
        {
            return Sn.AnyNull(items);
        }

        /// <summary>True when the items are all null or all set (as Sn.NullMatch).</summary>
        public static bool NullMatch(this object[] items)
        {
            return Sn.NullMatch(items);
        }

        public static string ToOnOff(this bool value)
        {
            return value ? "On" : "Off";
        }

        /// <summary>The items as one delimited text (as SnStr.Delimit).</summary>
        public static string Delimit<T>(this IEnumerable<T> items)
        {
            return SnStr.Delimit(items);
        }

        /// <summary>
        /// True for a key the database has assigned: identity columns start at 1, so an unsaved
        /// row has no key or 0.
        /// </summary>
        public static bool HasValue_Identity1(this int? id)
        {
            return id.HasValue && id.Value >= 1;
        }
    }
}
