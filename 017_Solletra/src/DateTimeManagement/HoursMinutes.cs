using System;

namespace Solletra.DateTimeManagement
{
    /// <summary>
    /// Range that the hours of an "hh:mm" text may take.
    /// </summary>
    public enum HoursMinutesPeriodCode
    {
        /// <summary>A time within one day: hours 0 to 23.</summary>
        DayCentered
    }

    /// <summary>
    /// Hours and minutes read from "hh:mm" text; a part that is missing or out of range stays null.
    /// </summary>
    public class HoursMinutes
    {
        public HoursMinutes(int? hours, int? minutes)
        {
            Hours = hours;
            Minutes = minutes;
        }

        public int? Hours { get; }
        public int? Minutes { get; }
        public bool IsComplete => Hours.HasValue && Minutes.HasValue;

        public static HoursMinutes Parse(string text, HoursMinutesPeriodCode period)
        {
            string[] parts = (text ?? "").Split(':');
            int? hours = Part(parts[0], 23);
            int? minutes = parts.Length == 2 ? Part(parts[1], 59) : null;
            return new HoursMinutes(hours, minutes);
        }

        private static int? Part(string text, int max)
        {
            int value;
            return int.TryParse(text.Trim(), out value) && value >= 0 && value <= max ? value : (int?)null;
        }

        /// <summary>
        /// "01:10"; a missing part shows as "--".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}:{1}", Hours?.ToString("00") ?? "--", Minutes?.ToString("00") ?? "--");
        }
    }
}
