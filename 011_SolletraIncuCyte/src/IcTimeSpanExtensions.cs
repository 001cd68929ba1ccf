/*
 * Formats a TimeSpan as a day/hour/minute label, either spaced for display or zero-padded for file
 * names. Version 1 shows up to 96 hours as plain hours and switches to days above that. Version 2
 * uses version 1 unless the caller says the total exceeds 96 hours, in which case it always
 * includes days.
 */
using System;
using System.Text;

namespace Solletra.IncuCyte
{
    public static class IcTimeSpanExtensions
    {
        public static string FormatRelativeTime(this TimeSpan relativeTime, bool isFileNameFormatting, bool useVersion1, bool totalHoursGreaterThan96)
        {
            if (useVersion1)
            {
                // The totalHoursGreaterThan96 argument is ignored on this path.
                return CalcRelativeHoursStringV1Approach(relativeTime, isFileNameFormatting);
            }

            return CalcRelativeHoursStringV2Approach(relativeTime, isFileNameFormatting, totalHoursGreaterThan96);
        }

        /// <summary>
        /// A label in hours and minutes as FormatRelativeTime(false, false, false) gives it, with
        /// the seconds appended when getSeconds is set, e.g. "53h 4m 9s".
        /// </summary>
        public static string FormatRelativeTime(this TimeSpan relativeTime, bool getSeconds)
        {
            var label = relativeTime.FormatRelativeTime(false, false, false);
            // Seconds come from the Seconds component (0–59), not from the total.
            return getSeconds ? label + " {0}s".FormatSafe(relativeTime.Seconds) : label;
        }

        private static string CalcRelativeHoursStringV1Approach(TimeSpan relativeTime, bool isFileNameFormatting)
        {
            // For 3d 5h 4m, totalHours is 77 and the label is "77h 4m", or "77h04m" for file
            // names. Exactly 96 hours still shows as "96h".
            int totalHours = relativeTime.Days * 24 + relativeTime.Hours;
            int displayHours = totalHours;
            int displayDays = 0;

            if (totalHours > 96)
            {
                displayDays = 4;
                displayHours = 0;

                // For 5d 3h 7m, totalHours is 123 and the remainder 27, which gives 5 days and 3
                // hours: "5d 3h 7m", or "05d03h07m" for file names.
                int remainder = totalHours - 96;

                displayDays += remainder / 24;
                displayHours += remainder % 24;
            }

            int displayMinutes = relativeTime.Minutes;
            int ignore = relativeTime.Seconds;

            var sb = new StringBuilder();

            if (!isFileNameFormatting)
            {
                if (displayDays > 0)
                {
                    sb.Append("{0}d ".FormatSafe(displayDays));
                }

                sb.Append("{0}h ".FormatSafe(displayHours));
                sb.Append("{0}m".FormatSafe(displayMinutes));
            }
            else
            {
                if (displayDays > 0)
                {
                    // Padding is a minimum width: day counts of 100 or more print three digits.
                    sb.Append("{0}d".FormatSafe(displayDays.ToString("00")));
                }

                sb.Append("{0}h".FormatSafe(displayHours.ToString("00")));
                sb.Append("{0}m".FormatSafe(displayMinutes.ToString("00")));
            }

            return sb.ToString();
        }

        private static string CalcRelativeHoursStringV2Approach(TimeSpan relativeTime, bool isFileNameFormatting, bool totalHoursGreaterThan96)
        {
            // The flag comes from the caller and is not checked against the span.
            if (!totalHoursGreaterThan96)
            {
                return CalcRelativeHoursStringV1Approach(relativeTime, isFileNameFormatting);
            }

            int displayHours = relativeTime.Hours;
            int displayDays = relativeTime.Days;
            int displayMinutes = relativeTime.Minutes;
            int ignore = relativeTime.Seconds;

            var sb = new StringBuilder();

            if (!isFileNameFormatting)
            {
                // Days are always written, even when zero: 2h 5m with the flag set gives "0d 2h
                // 5m".
                sb.Append("{0}d ".FormatSafe(displayDays));
                sb.Append("{0}h ".FormatSafe(displayHours));
                sb.Append("{0}m".FormatSafe(displayMinutes));
            }
            else
            {
                sb.Append("{0}d".FormatSafe(displayDays.ToString("00")));
                sb.Append("{0}h".FormatSafe(displayHours.ToString("00")));
                sb.Append("{0}m".FormatSafe(displayMinutes.ToString("00")));
            }

            return sb.ToString();
        }
    }
}
