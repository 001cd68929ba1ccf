/*
 * Holds the result of one angiogenesis task in an AngAlysChannelTaskResultSet. It converts itself
 * to an AngTaskResultState for storage. It also builds a preview metric grid source from the tube
 * and nucleus channel metrics and the preview's image stack.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Sets;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Previews;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
    public class AngTaskResult : JobTaskResult<AngAlysChannelTaskResultSet>
    {
        /// <summary>
        /// The state constructor copies channel results only when the task status is Complete.
        /// </summary>
        public override JobTaskResultState ToTaskResultState()
        {
            return new AngTaskResultState(this);
        }

        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
        {
            // Null-conditional access, because the tube or nucleus channel may be missing, for
            // example when the task did not complete.
            return new AngPreviewMetricGridDataSource(ChannelTaskResults.Tube?.Metrics, ChannelTaskResults.Nucleus?.Metrics, result.Stack);
        }
    }
}
