/*
 * Two placeholder schedule job types with no underlying JobType. Every instance of one class
 * equals every other instance of that class and has a fixed hash, 0 or -1. Each shows fixed
 * display text and "N/A" for the engine version.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
    public class NoJobType : ScheduleJobType
    {
        public override bool Equals(object obj)
        {
            return obj is NoJobType;
        }

        public override string ToString()
        {
            return "<Defer analysis until later>";
        }

        public override int GetHashCode() { return 0; }

        public override string CurrentEngineVersionName { get { return "N/A"; } }

        /// <summary>
        /// Null marks that no real job type is behind this choice.
        /// </summary>
        public override JobType BaseType() { return null; }
    }

    public class ExpiredLicenseJobType : ScheduleJobType
    {
        public override bool Equals(object obj)
        {
            return obj is ExpiredLicenseJobType;
        }

        public override string ToString()
        {
            return "<Selection has expired license>";
        }

        public override int GetHashCode() { return -1; }

        public override string CurrentEngineVersionName { get { return "N/A"; } }

        public override JobType BaseType() { return null; }
    }
}
