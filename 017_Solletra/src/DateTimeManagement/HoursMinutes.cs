using System.Text.RegularExpressions;

namespace Solletra.DateTimeManagement
{
    /// <summary>
    /// The range of hours a <see cref="HoursMinutes"/> text may name.
    /// </summary>
    public enum HoursMinutesPeriodCode
    {
        /// <summary>An offset within a day either side of a point: -23:59 to 23:59.</summary>
        DayCentered
    }

    /// <summary>
    /// A time of day or offset typed as "h:mm" (or "hh:mm", a leading '-' for an earlier offset).
    /// Hours and Minutes stay null when the text does not name a time in the period.
    /// </summary>
    public class HoursMinutes
    {
        private static readonly Regex Pattern = new Regex(@"^\s*(-?)(\d{1,2}):(\d{2})\s*$");

        public int? Hours { get; private set; }

        public int? Minutes { get; private set; }

        public bool IsComplete => Hours.HasValue && Minutes.HasValue;

        public static HoursMinutes Parse(string text, HoursMinutesPeriodCode period)
        {
            var result = new HoursMinutes();
            var m = Pattern.Match(text ?? "");
            if (m.Success)
            {
                int hours = int.Parse(m.Groups[2].Value), minutes = int.Parse(m.Groups[3].Value);
                if (hours < 24 && minutes < 60)
                {
                    int sign = m.Groups[1].Value == "-" ? -1 : 1;
                    result.Hours = sign * hours;
                    result.Minutes = sign * minutes;
                }
            }
            return result;
        }

        /// <summary>"hh:mm", with a leading '-' for a negative offset; empty when incomplete.</summary>
        public override string ToString()
        {
            if (!IsComplete) return "";
            bool negative = Hours < 0 || Minutes < 0;
            return string.Format("{0}{1:00}:{2:00}", negative ? "-" : "", System.Math.Abs(Hours.Value), System.Math.Abs(Minutes.Value));
        }
    }
}
