/*
 * Pairs the organoid task result with its state form. The result builds the preview metric grid
 * from its own channel task results plus the preview result and name context. ToTaskResultState
 * converts it to the state type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Previews;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks
{
    public class OqcTaskResult : JobTaskResult<OqcAlysChannelTaskResultSet>
    {
        public override JobTaskResultState ToTaskResultState() => new OqcTaskResultState(this);
        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context) => 
            new OqcPreviewMetricGridDataSource(ChannelTaskResults, result, context);
    }

    public class OqcTaskResultState : JobTaskResultState<OqcAlysChannelTaskResultStateSet>
    {
        /// <summary>
        /// Empty state, for building one without a live result.
        /// </summary>
        public OqcTaskResultState() { }
        public OqcTaskResultState(OqcTaskResult result) : base(result) { }
    }
}
