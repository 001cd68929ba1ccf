using System;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Client.Models.Status
{
    /// <summary>
    /// One reading of the device status as the main window and the status views show it.
    /// </summary>
    public class DeviceStatusResult
    {
        public DateTime DateTime { get; set; }
        public string ActiveObjective { get; set; }
        public string Cube { get; set; }
        public float DegreesCelsius { get; set; } = float.MinValue;
        public DateTime NextScan { get; set; } = DateTime.MinValue;
        public UpcomingScanWorkload Workload { get; set; }
        public string SetBy { get; set; }
        public string SetAt { get; set; }
        public string Status { get; set; } = "N/A";
        public DeviceActivity DeviceActivity { get; set; }
        public bool IsAutomationModeEnabled { get; set; }
        public Color StatusColor { get; set; }
        public DrawerStatusTypeCode DrawerStatus { get; set; }
        public bool ScanCompleted { get; set; }
        public DateTime ScanCompletedAt { get; set; }
        public long TotalDiskBytes { get; set; }
        public long FreeDiskBytes { get; set; }
        public long UsedDiskBytes { get; set; }
        public string FreeDiskSpace { get; set; }
        public string FreeDbSpace { get; set; }

        /// <summary>
        /// The next scan's date and time and who set it, or "N/A" when no scan is scheduled.
        /// </summary>
        public static string BuildNextScanString(DateTime nextScan, string setBy)
        {
            if (nextScan == DateTime.MinValue)
                return "N/A";
            string when = nextScan.ToShortDateString() + " " + nextScan.ToShortTimeString();
            return string.IsNullOrEmpty(setBy) ? when : when + " set by " + setBy;
        }

        /// <summary>
        /// The time until the next scan in whole days, hours and minutes, e.g. "1 day 2 hrs 5 mins".
        /// </summary>
        public static string BuildNextScanString(TimeSpan untilNextScan)
        {
            string Part(int n, string unit) => n == 0 ? null : n + " " + unit + (n == 1 ? "" : "s");
            string text = string.Join(" ", new[] { Part(untilNextScan.Days, "day"), Part(untilNextScan.Hours, "hr"), Part(untilNextScan.Minutes, "min") }
                .Where(p => p != null));
            return text.Length == 0 ? "0 mins" : text;
        }

        /// <summary>
        /// The next scan as the main window words it, seen from now: "1 day 2 hrs (date set by
        /// user)", or "N/A" when no scan is scheduled.
        /// </summary>
        public string GetNextScanString(DateTime now)
        {
            string when = BuildNextScanString(NextScan, SetBy);
            return when == "N/A" ? when : string.Format("{0} ({1})", BuildNextScanString(NextScan - now), when);
        }

        /// <summary>
        /// The status bar's line: the device's status and, when a scan is scheduled, the next scan.
        /// </summary>
        public string GetStatusString(DateTime now)
        {
            string next = GetNextScanString(now);
            return next == "N/A" ? Status : Status + " - Next Scan: " + next;
        }
    }
}
