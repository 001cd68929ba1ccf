/*
 * Holder with settable properties that pairs a scan vessel state with a job details state.
 */
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class ScanVesselJobDetailPair {
        public ScanVesselState ScanVessel { get; set; }
        public JobDetailsState JobDetails { get; set; }
    }
}
