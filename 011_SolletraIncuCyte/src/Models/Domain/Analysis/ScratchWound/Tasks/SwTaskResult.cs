/*
 * Links the scratch wound task result to its state snapshot and to its preview metric grid.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Logging;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    public class SwTaskResult : JobTaskResult<SwAlysChannelTaskResultSet>
    {
        public override JobTaskResultState ToTaskResultState()
        {
            return new SwTaskResultState(this);
        }

        /// <summary>
        /// Passes false for vessel view, so these preview grids omit the relative wound density
        /// column. The image stack is passed on, but the data source constructor doesn't read it.
        /// </summary>
        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
        {
            return new SwPreviewMetricGridDataSource(this, result.Stack, false, context);
        }
    }
}
