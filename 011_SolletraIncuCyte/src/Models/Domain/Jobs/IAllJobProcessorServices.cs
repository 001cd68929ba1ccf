using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    /// <summary>
    /// The services every job type's processor may need; a job type hands on the part its
    /// processor takes. The job store provides them.
    /// </summary>
    public interface IAllJobProcessorServices : ISwJobProcessorServices, ISubPopGatingJobProcessorServices
    {
    }
}
