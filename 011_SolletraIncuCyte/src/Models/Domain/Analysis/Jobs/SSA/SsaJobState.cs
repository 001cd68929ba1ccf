/*
 * Saved state for an SsaJob: the empty constructor relies on base defaults, the job constructor
 * captures state through the base, and ToJob rebuilds an SsaJob without using parentJobState.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA
{
    public class SsaJobState : JobState
    {
        public SsaJobState()
        {
        }

        public SsaJobState(SsaJob j) : base(j)
        {
        }

        public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState)
        {
            return new SsaJob(services, this, scanVessel);
        }
    }
}
