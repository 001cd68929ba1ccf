/*
 * Pairs the angiogenesis job with its persisted state. AngJobState.ToJob rebuilds an AngJob from
 * the state and a scan vessel, and AngJob.ToJobState captures a new state from the job, so the two
 * convert back and forth.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs {
  public class AngJobState : JobState {
    public AngJobState()
        : base() {
    }

    public AngJobState(AngJob j) : base(j) {
    }

    /// <summary>
    /// The parent job state argument is not used.
    /// </summary>
    public override Job ToJob(
        ILoadedJobServices services,
        ScanVessel scanVessel,
        JobState parentJobState) {
      return new AngJob(services, this, scanVessel);
    }
  }

  public class AngJob : JobSinglePlaneAnalysis {
    public AngJob(
        ILoadedJobServices aServices,
        AngJobState aState,
        ScanVessel aScanVessel)
        : base(aServices, aState, aScanVessel, null) {
    }

    public override JobState ToJobState() {
      return new AngJobState(this);
    }
  }
}
