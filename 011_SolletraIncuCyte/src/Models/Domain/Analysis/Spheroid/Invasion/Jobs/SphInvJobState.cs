/*
 * Stores the saved state of a spheroid invasion job. ToJob rebuilds a SphInvJob from this state
 * and the scan vessel.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs
{
    public class SphInvJobState : BaseSphJobState
    {
        public SphInvJobState() { }
        public SphInvJobState(SphInvJob j) : base(j) { }

        public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState) { return new SphInvJob(services, this, scanVessel); }
    }
}
