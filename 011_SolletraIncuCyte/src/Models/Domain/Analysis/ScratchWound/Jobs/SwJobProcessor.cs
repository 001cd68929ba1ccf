/*
 * Runs ScratchWound jobs on the shared JobProcessor. It fetches task specs through its own
 * services and flips the phase wound masks along with the base images.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
  public class SwJobProcessor : JobProcessor
  {
    public SwJobProcessor(ISwJobProcessorServices aServices, 
      ITaskProcessorFactory aProcessorFactory,
      int aJobID, User aUser, JobProcessorSettings aSettings)
      : base(JobTypeCode.ScratchWound.ToJobType(), aJobID, 
          aServices, aProcessorFactory, aUser, aSettings)
    {
    }

    protected ISwJobProcessorServices Services
    {
      get { return (ISwJobProcessorServices)base.Services; }
    }

    protected override JobTaskSpec GetTaskSpec(int jobTaskID)
    {
      return Services.GetSwTaskByTaskID(Spec.JobID, jobTaskID);
    }

    /// <summary>
    /// The base flip runs first. The cast throws if the task is not an SwTask, and the
    /// null-conditionals skip the mask flip when Phase or its mask list is null.
    /// </summary>
    protected override void FlipImages(JobTask task)
    {
      base.FlipImages(task);
      ((SwTask)task).Result.ChannelTaskResults.Phase
        ?.ScratchWoundMaskImages?.FlipVertical();
    }
  }
}
