/*
 * Reads a bright-field analysis channel task result for a job, from the job task identifier, the
 * job image info and the bright-field analysis channel type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs
{
  public interface IBrightFieldJobRepository
  {
    AlysChannelTaskResultState GetBfTaskResult(JobTaskIdentifierState id,
                                               JobImageInfoState info,
                                               BrightFieldAlysChannelType act);
  }
}
