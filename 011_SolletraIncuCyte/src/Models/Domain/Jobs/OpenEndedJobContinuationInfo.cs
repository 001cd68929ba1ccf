namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using Vessels;

    /// <summary>
    ///     Open-ended job continuation info that identifies the Job Id, Vessel Id, the best-scoring
    ///     scan date time, and the corresponding scan pattern id, so that a new (continuing) job
    ///     can be created.
    ///     </summary>
    public class OpenEndedJobContinuationInfo {

        /// <summary>Previous Job Id. </summary>
        public int JobID;

        /// <summary>Vessel Id.</summary>
        public int VesselID;

        /// <summary>Best scan date time</summary>
        public ScanDateTime ScanDateTime;

        /// <summary>Best scan pattern id.</summary>
        public int ScanPatternID;

        /// <summary>To string (written to log messages.)</summary>
        public override string ToString() {
            // The format is used in logs, e.g. "Vid=3 Sdt='...' JobID=7 SpID=2", with the scan
            // date time quoted so an empty value is still visible.
            return "Vid={0} Sdt='{1}' JobID={2} SpID={3}".FormatSafe(
                VesselID, ScanDateTime, JobID, ScanPatternID
            );
        }
    }
}
