/*
 * Minute-based span used to list the scan intervals on offer and to format them as hours and
 * minutes. GetIntervalsUsedForScanning returns the fixed choices from 24 hours down to 1 minute,
 * and ToString renders one for display, for example in ScheduleGroup.GetHeaderText.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public struct TimelineInterval {
        private readonly System.TimeSpan timeSpan;

        private const string HOUR = " Hour";
        private const string MINUTE = " Minute";

        private const int MINUTES_PER_HOUR = 60;

        /// <summary>
        /// A new list is built on each call, in descending order from 1440 minutes down to 1.
        /// </summary>
        public static List<TimelineInterval> GetIntervalsUsedForScanning() {
            return new List<TimelineInterval> {
                                                  new TimelineInterval(1440),
                                                  new TimelineInterval(12*MINUTES_PER_HOUR),
                                                  new TimelineInterval(8*MINUTES_PER_HOUR),
                                                  new TimelineInterval(6*MINUTES_PER_HOUR),
                                                  new TimelineInterval(4*MINUTES_PER_HOUR),
                                                  new TimelineInterval(3*MINUTES_PER_HOUR),
                                                  new TimelineInterval(2*MINUTES_PER_HOUR),
                                                  new TimelineInterval(90),
                                                  new TimelineInterval(MINUTES_PER_HOUR),
                                                  new TimelineInterval(45),
                                                  new TimelineInterval(30),
                                                  new TimelineInterval(20),
                                                  new TimelineInterval(15),
                                                  new TimelineInterval(10),
                                                  new TimelineInterval(5),
                                                  new TimelineInterval(4),
                                                  new TimelineInterval(3),
                                                  new TimelineInterval(2),
                                                  new TimelineInterval(1),
                                              };
        }

        public TimelineInterval(int minutes) {
            // TimeSpan splits the minutes into days, hours and minutes, so 90 becomes 1h 30m and
            // 1440 becomes 1 day.
            timeSpan = new System.TimeSpan(0, minutes, 0);
        }

        public int TotalMinutes {
            // Cast to int, which drops any fraction; values come from whole minutes.
            get { return (int)timeSpan.TotalMinutes; }
        }

        public override string ToString() {
            string s = null;
            // Applies only when the span has no hours or minutes left; a span of 1500 minutes (1
            // day 1 hour) is replaced by "1 Hour" on the next line.
            if (timeSpan.Days == 1) s = "24 Hours";
            if (timeSpan.Hours != 0) { s = timeSpan.Hours + HOUR + timeSpan.Hours.s(); }
            if (timeSpan.Minutes != 0) {
                string mins = timeSpan.Minutes + MINUTE + timeSpan.Minutes.s();
                // Example: 90 minutes gives "1 Hour" and "30 Minute" joined by a space, each
                // followed by the suffix from s().
                if (timeSpan.Hours != 0) s += " " + mins;
                else s = mins;
            }
            // Null for zero minutes, and for 2880 minutes or more when the hours and minutes are
            // both zero.
            return s;
        }
    }
}
