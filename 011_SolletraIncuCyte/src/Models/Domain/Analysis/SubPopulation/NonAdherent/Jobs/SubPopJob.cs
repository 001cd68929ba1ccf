/*
 * Pairs the non-adherent sub-population job with its saved state. SubPopJob converts itself into a
 * SubPopJobState, and SubPopJobState rebuilds a SubPopJob from the services and scan vessel it is
 * given.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs {
    public class SubPopJob : BaseSubPopJob {
        public SubPopJob(ILoadedJobServices aServices, SubPopJobState aState, ScanVessel aScanVessel) : base(aServices, aState, aScanVessel) {}

        public override JobState ToJobState() {
            return new SubPopJobState(this);
        }
    }

    public class SubPopJobState : JobState {
        public SubPopJobState() {}

        public SubPopJobState(SubPopJob val) : base(val) {}

        /// <summary>
        /// The parent job state is ignored, so the job is rebuilt only from this state and the
        /// given vessel.
        /// </summary>
        public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState) {
            return new SubPopJob(services, this, scanVessel);
        }
    }
}
