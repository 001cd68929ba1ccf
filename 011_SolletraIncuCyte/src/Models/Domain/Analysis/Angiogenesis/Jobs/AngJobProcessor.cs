/*
 * Creates the job processor for angiogenesis jobs by fixing the base processor's job type to
 * Angiogenesis. The job ID, services, task processor factory, user and settings are passed
 * straight through.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs {
  public class AngJobProcessor : JobProcessor {
    public AngJobProcessor(IJobProcessorServices aServices,
                           ITaskProcessorFactory aProcessorFactory,
                           int aJobID,
                           User aUser,
                           JobProcessorSettings aSettings)
        : base(JobTypeCode.Angiogenesis.ToJobType(), aJobID, aServices, aProcessorFactory, aUser, aSettings) {
    }
  }
}
