/*
 * Persisted state of a chemotaxis job. ToJob rebuilds a ChemoDualPlaneJob when the stored job type
 * does dual-plane analysis, and a ChemoTopJob otherwise.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
    public class ChemoJobState : Domain.Jobs.JobState
    {
        public ChemoJobState()
        { }

        public ChemoJobState(ChemoJob j) : base( j )
        { }

        public override Domain.Jobs.Job ToJob
            (
            Domain.Analysis.ProcDefs.ILoadedJobServices services,
            Domain.Scans.ScanVessel scanVessel,
            Domain.Jobs.JobState parentJobState
            )
        {
            // Any job type that is not dual-plane falls through to ChemoTopJob, not only a
            // top-only type.
            if( JobType.ToJobType().IsDualPlaneAnalysis )
            {
                return new ChemoDualPlaneJob( services, this, scanVessel );
            }
            else
            {
                return new ChemoTopJob( services, this, scanVessel );
            }
        }
    }
}
