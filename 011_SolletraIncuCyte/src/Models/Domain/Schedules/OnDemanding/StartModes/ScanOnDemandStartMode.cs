/*
 * Base for the scan start choices. GetScanTime adds the mode's offset to the local time and drops
 * the seconds. Example: at 10:04:55, a 300-second offset gives 10:09:55, which is returned as
 * 10:09:00.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes
{
    using System;

    public abstract class ScanOnDemandStartMode
    {
        public abstract ScanOnDemandStartModeCode Code { get; }
        public abstract string Description { get; }
        public abstract int StartOffsetSeconds { get; }

        public DateTime GetScanTime()
        {
            var now = DateTime.Now.AddSeconds(this.StartOffsetSeconds);

            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
        }

        public override string ToString() { return this.Description; }
    }
}
