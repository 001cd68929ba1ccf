/*
 * Single-plane analysis job that adds only its conversion back to an SwJobState, the inverse of
 * SwJobState.ToJob.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
  public class SwJob : JobSinglePlaneAnalysis
  {
    public SwJob(ILoadedJobServices aServices, SwJobState aState, ScanVessel aScanVessel)
      : base(aServices, aState, aScanVessel)
    {
    }

    public override JobState ToJobState()
    {
      return new SwJobState(this);
    }
  }
}
