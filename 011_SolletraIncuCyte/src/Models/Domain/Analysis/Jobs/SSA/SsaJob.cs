/*
 * Job kind that adds nothing to single-plane analysis except saving itself as an SsaJobState,
 * which rebuilds an SsaJob, so the pair round-trips.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA
{
    public class SsaJob : JobSinglePlaneAnalysis
    {
        public SsaJob(
            ILoadedJobServices aServices,
            SsaJobState aState,
            Scans.ScanVessel aScanVessel)
            : base(aServices, aState, aScanVessel)
        {
        }

        public override JobState ToJobState()
        {
            return new SsaJobState(this);
        }
    }
}
