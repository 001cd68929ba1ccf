using System;
using System.Globalization;

namespace Solletra
{
    /// <summary>
    /// Day bounds, stored-time normalisation and culture-proof texts for dates and times.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Databases hand times back with an unspecified kind: those are taken as local; a UTC
        /// time is moved to local time.
        /// </summary>
        public static DateTime EnsureLocal(this DateTime dt)
        {
            switch (dt.Kind)
            {
                case DateTimeKind.Utc:
                    return dt.ToLocalTime();
                case DateTimeKind.Unspecified:
                    return DateTime.SpecifyKind(dt, DateTimeKind.Local);
                default:
                    return dt;
            }
        }

        public static DateTime BeginOfDay(this DateTime dt) => dt.Date;

        public static bool IsMinOrMaxValue(this DateTime dt) => dt == DateTime.MinValue || dt == DateTime.MaxValue;

        /// <summary>The same time of day on 1 January 2000, so that times of day compare alone.</summary>
        public static DateTime ThisTimeOnFirstDayOf2000(this DateTime dt)
        {
            return new DateTime(2000, 1, 1, dt.Hour, dt.Minute, dt.Second, dt.Millisecond, dt.Kind);
        }

        /// <summary>E.g. "2 days 3 hours 4 minutes 5 seconds"; parts that are zero are left out.</summary>
        public static string ToFriendlyString(this TimeSpan ts)
        {
            return Describe(ts, " day", " hour", " minute", " second", true);
        }

        /// <summary>E.g. "2d 3h 4m 5s"; parts that are zero are left out.</summary>
        public static string ToAbbreviatedFriendlyString(this TimeSpan ts)
        {
            return Describe(ts, "d", "h", "m", "s", false);
        }

        private static string Describe(TimeSpan ts, string day, string hour, string minute, string second, bool plural)
        {
            var sign = ts < TimeSpan.Zero ? "-" : "";
            ts = ts.Duration();
            var parts = new System.Collections.Generic.List<string>();
            void Add(int n, string unit)
            {
                if (n != 0)
                    parts.Add(n + unit + (plural && n != 1 ? "s" : ""));
            }
            Add(ts.Days, day);
            Add(ts.Hours, hour);
            Add(ts.Minutes, minute);
            Add(ts.Seconds, second);
            return parts.Count == 0 ? "0" + second + (plural ? "s" : "") : sign + string.Join(" ", parts);
        }

        /// <summary>The last tick of the day; for the last day of the calendar that is DateTime.MaxValue.</summary>
        public static DateTime EndOfDay(this DateTime dt) => dt.Date.AddTicks(TimeSpan.TicksPerDay - 1);

        /// <summary>Read back by <see cref="SnDateTime.ParseDateTimeInvariant"/>.</summary>
        public static string ToStringInvariant(this DateTime dt) => dt.ToString(CultureInfo.InvariantCulture);

        /// <summary>E.g. "21y03m14d09h05m".</summary>
        public static string ToUnambiguousYear2MonthDayHour24MinString(this DateTime dt)
        {
            return string.Format("{0:yy}y{0:MM}m{0:dd}d{0:HH}h{0:mm}m", dt);
        }

        /// <summary>E.g. "2021y03m14d".</summary>
        public static string ToUnambiguousYearMonthDayString(this DateTime dt)
        {
            return string.Format("{0:yyyy}y{0:MM}m{0:dd}d", dt);
        }

        /// <summary>E.g. "2021y03m14d_09h05m", with "07s" after it when seconds are asked for.</summary>
        public static string ToFilenamePart(this DateTime dt, bool includeSeconds)
        {
            var part = string.Format("{0:yyyy}y{0:MM}m{0:dd}d_{0:HH}h{0:mm}m", dt);
            return includeSeconds ? part + string.Format("{0:ss}s", dt) : part;
        }

        public static double? GetTotalSeconds(this TimeSpan? ts) => ts?.TotalSeconds;
    }
}
