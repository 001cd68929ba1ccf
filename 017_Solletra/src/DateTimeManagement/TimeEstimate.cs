using System;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.DateTimeManagement
{
    /// <summary>
    /// Estimates the time a task has left from how far it got since this estimate was made, on
    /// the assumption that it keeps its pace.
    /// </summary>
    public class TimeEstimate
    {
        private readonly DateTime _start = DateTime.Now;

        /// <summary>Time left at the last update; null until some progress is known.</summary>
        public TimeSpan? Remaining { get; private set; }

        /// <summary>E.g. "About 3 minutes remaining"; empty until some progress is known.</summary>
        public string EstimateString { get; private set; } = string.Empty;

        public void Update(FloatPercentage completed)
        {
            float percent = Math.Min(completed.Value, 100f);
            if (percent <= 0f)
            {
                return;
            }
            TimeSpan elapsed = DateTime.Now - _start;
            Remaining = TimeSpan.FromTicks((long)(elapsed.Ticks * (100f - percent) / percent));
            EstimateString = Describe(Remaining.Value);
        }

        private static string Describe(TimeSpan remaining)
        {
            if (remaining.TotalMinutes < 1)
            {
                return "Less than a minute remaining";
            }
            if (remaining.TotalHours < 1)
            {
                int minutes = (int)Math.Ceiling(remaining.TotalMinutes);
                return "About {0} minute{1} remaining".FormatSafe(minutes, minutes == 1 ? "" : "s");
            }
            return "About {0:0.#} hours remaining".FormatSafe(remaining.TotalHours);
        }
    }
}
