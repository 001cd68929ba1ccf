/*
 * Represents the spheroid invasion job. It relies on the shared spheroid base and saves itself as
 * a SphInvJobState, which turns back into this type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs
{
    public class SphInvJob : BaseSphJob
    {
        public SphInvJob(ILoadedJobServices aServices, SphInvJobState aState, ScanVessel aScanVessel)
            : base(aServices, aState, aScanVessel)
        {

        }

        public override JobState ToJobState() { return new SphInvJobState(this); }
    }

  
}
