using System;

namespace Solletra.DateTimeManagement
{
    /// <summary>
    /// A machine's clock and time zone at one moment, so that the desktop can compare its own
    /// with the device's (see <see cref="DateTimeManager.GetSummary"/>).
    /// </summary>
    public class DateTimeSummary
    {
        public DateTimeSummary()
        {
        }

        public DateTimeSummary(string standardTimeZoneName, string daylightSavingsTimeZoneName, bool usesDaylightSavings,
            DateTime daylightSavingsStart, DateTime daylightSavingsStop, TimeSpan utcOffset, DateTime creationDateTime)
        {
            StandardTimeZoneName = standardTimeZoneName;
            DaylightSavingsTimeZoneName = daylightSavingsTimeZoneName;
            UsesDaylightSavings = usesDaylightSavings;
            DaylightSavingsStart = daylightSavingsStart;
            DaylightSavingsStop = daylightSavingsStop;
            UtcOffset_TimeSpanTicks = utcOffset.Ticks;
            CreationDateTime = creationDateTime;
        }

        /// <summary>Local time when the summary was made.</summary>
        public DateTime CreationDateTime { get; set; }

        public string StandardTimeZoneName { get; set; }

        public string DaylightSavingsTimeZoneName { get; set; }

        public bool UsesDaylightSavings { get; set; }

        /// <summary>Local time at which daylight saving time starts in CreationDateTime's year.</summary>
        public DateTime DaylightSavingsStart { get; set; }

        /// <summary>Local time at which daylight saving time ends in CreationDateTime's year.</summary>
        public DateTime DaylightSavingsStop { get; set; }

        /// <summary>Offset of standard time from UTC, as ticks (the form the device sends).</summary>
        public long UtcOffset_TimeSpanTicks { get; set; }

        /// <summary>True when CreationDateTime fell in daylight saving time.</summary>
        public bool IsDaylightSavingTime => UsesDaylightSavings && CreationDateTime >= DaylightSavingsStart && CreationDateTime < DaylightSavingsStop;

        public string GetAppropriateTimeZoneName()
        {
            return IsDaylightSavingTime ? DaylightSavingsTimeZoneName : StandardTimeZoneName;
        }

        /// <summary>
        /// Same offset from UTC and same use of daylight saving, whatever language names the zone.
        /// </summary>
        public bool IsCoreTimeZoneEqualTo(DateTimeSummary other)
        {
            return other != null && UtcOffset_TimeSpanTicks == other.UtcOffset_TimeSpanTicks && UsesDaylightSavings == other.UsesDaylightSavings;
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
            var daylight = TimeZone.CurrentTimeZone.GetDaylightChanges(now.Year);
            return new DateTimeSummary(zone.StandardName, zone.DaylightName, zone.SupportsDaylightSavingTime,
                daylight.Start, daylight.End, zone.BaseUtcOffset, now);
        }
    }
}
