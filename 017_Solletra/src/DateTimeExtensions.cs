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

        /// <summary>The last tick of the day.</summary>
        public static DateTime EndOfDay(this DateTime dt) => dt.Date.AddDays(1).AddTicks(-1);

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
