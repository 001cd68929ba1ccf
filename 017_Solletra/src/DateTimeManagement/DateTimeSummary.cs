using System;

namespace Solletra.DateTimeManagement
{
    /// <summary>
    /// A machine's clock and time zone at one moment, so that the desktop can compare its own
    /// with the device's (see <see cref="DateTimeManager.GetSummary"/>).
    /// </summary>
    public class DateTimeSummary
    {
        /// <summary>Local time when the summary was made.</summary>
        public DateTime CreationDateTime { get; set; }

        public string StandardTimeZoneName { get; set; }

        public string DaylightTimeZoneName { get; set; }

        public bool UsesDaylightSavings { get; set; }

        /// <summary>True when CreationDateTime fell in daylight saving time.</summary>
        public bool IsDaylightSavingTime { get; set; }

        /// <summary>Offset of standard time from UTC, in minutes.</summary>
        public int BaseUtcOffset_min { get; set; }

        public string GetAppropriateTimeZoneName()
        {
            return IsDaylightSavingTime ? DaylightTimeZoneName : StandardTimeZoneName;
        }

        /// <summary>
        /// Same offset from UTC and same use of daylight saving, whatever language names the zone.
        /// </summary>
        public bool IsCoreTimeZoneEqualTo(DateTimeSummary other)
        {
            return other != null && BaseUtcOffset_min == other.BaseUtcOffset_min && UsesDaylightSavings == other.UsesDaylightSavings;
        }
    }

    public class DateTimeManager
    {
        private static readonly DateTimeManager _one = new DateTimeManager();

        public static DateTimeManager One => _one;

        /// <summary>This machine's clock and time zone now.</summary>
        public DateTimeSummary GetSummary()
        {
            DateTime now = DateTime.Now;
            TimeZoneInfo zone = TimeZoneInfo.Local;
            return new DateTimeSummary
            {
                CreationDateTime = now,
                StandardTimeZoneName = zone.StandardName,
                DaylightTimeZoneName = zone.DaylightName,
                UsesDaylightSavings = zone.SupportsDaylightSavingTime,
                IsDaylightSavingTime = zone.IsDaylightSavingTime(now),
                BaseUtcOffset_min = (int)zone.BaseUtcOffset.TotalMinutes
            };
        }
    }
}
