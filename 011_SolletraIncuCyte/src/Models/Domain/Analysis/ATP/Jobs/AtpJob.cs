/*
 * Represents an ATP analysis job on one scan vessel, built on single-plane analysis; ToJobState
 * and AtpJobState.ToJob convert between the job and its state form.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs {
    public class AtpJob : JobSinglePlaneAnalysis {
        public AtpJob(ILoadedJobServices aServices, AtpJobState aState, ScanVessel aScanVessel) : base(aServices, aState, aScanVessel, null) {}

        public override JobState ToJobState() {
            return new AtpJobState(this);
        }
    }
}
