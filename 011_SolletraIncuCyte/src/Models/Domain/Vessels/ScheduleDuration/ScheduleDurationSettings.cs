/*
 * Mutable holder for the three duration inputs: scan count, relative time span and absolute end
 * time.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration {
    public class ScheduleDurationSettings : IScheduleDurationSettings {
        public int NumberOfScans { get; set; }
        public TimeSpan RelativeTimeSpan { get; set; }
        public DateTime AbsoluteScanEndTime { get; set; }
    }
}
