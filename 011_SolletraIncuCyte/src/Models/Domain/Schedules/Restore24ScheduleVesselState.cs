using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary>
    /// more like a restore24 schedule that does not have a next, since it is just a current schedule kept until restored
    /// </summary>
    public class Restore24ScheduleVesselState {
        /// <summary>
        /// Holds the vessel state kept while a restore is pending; no next scan is derived from it.
        /// </summary>
        public ScheduleVesselState ScheduleVesselState;
        /// <summary>
        /// did we revert the scan pattern or use the current scan pattern (wasnt validated against current vesselType)
        /// </summary>
        public bool RevertedScanPattern;
        /// <summary>
        /// Set when jobs attached to this vessel continue past the restore.
        /// </summary>
        public bool HasContinuingJobs;
        /// <summary>
        /// this is the scan pattern from the job only
        /// </summary>
        public ScanPatternState OriginalScanPattern;
    }
}
