/*
 * Its state set uses the same object and metric types as SubPopGatingTaskResult. The constructor
 * that takes a result passes it straight to the base, while the empty one leaves the base
 * defaults.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks
{
    /// <summary>
    /// Task result without the data - lighter weight, keeps gating params.
    /// </summary>
    public class SubPopGatingTaskResultState : TaskResults.JobTaskResultState<AlysChannelTaskResultStateSet<ISubPopObject, SubPopGatingMetrics>>
    {
        public SubPopGatingTaskResultState()
        {
        }
        public SubPopGatingTaskResultState(SubPopGatingTaskResult result)
            : base(result)
        {
        }
    }
}
