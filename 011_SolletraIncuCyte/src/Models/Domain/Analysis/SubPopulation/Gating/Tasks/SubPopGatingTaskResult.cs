/*
 * The result of a gating task, holding a channel result set of ISubPopObject with
 * SubPopGatingMetrics. It turns into SubPopGatingTaskResultState for lighter storage. It supplies
 * no preview grid: CreatePreviewJobGridDataSource returns null, so callers must handle that.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks
{
    public class SubPopGatingTaskResult : JobTaskResult<AlysChannelTaskResultSet<ISubPopObject, SubPopGatingMetrics>>
    {
        public override JobTaskResultState ToTaskResultState()
        {
            return new SubPopGatingTaskResultState(this);
        }
        
        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
        {                                                                                                                     
            return null;
        }
    }
}
