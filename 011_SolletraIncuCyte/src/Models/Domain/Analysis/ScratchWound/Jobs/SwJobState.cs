/*
 * State object paired with SwJob. SwJob.ToJobState builds one from a job, and ToJob turns it back
 * into an SwJob with the given services and scan vessel, ignoring parentJobState.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
  public class SwJobState
    : JobState
  {
    public SwJobState()
    {
    }

    public SwJobState(SwJob j)
      : base(j)
    {
    }

    public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState)
    {
      return new SwJob(services, this, scanVessel);
    }
  }
}
