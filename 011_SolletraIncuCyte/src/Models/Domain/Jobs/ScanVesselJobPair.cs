/*
 * Pairs a scan vessel with a job. Both are set in the constructor and are read-only afterwards,
 * and it implements IScanVesselJobPair.
 */
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class ScanVesselJobPair : IScanVesselJobPair {
        public ScanVesselJobPair(ScanVessel v, Job j) { 
            this.ScanVessel = v;
            this.Job = j;
        }

        public ScanVessel ScanVessel { get; private set; }
        public Job Job { get; private set; }
    }
}
