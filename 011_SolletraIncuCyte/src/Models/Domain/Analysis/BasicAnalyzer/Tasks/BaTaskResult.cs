/*
 * Ties the basic analyzer's job task result to BaAlysChannelTaskResultSet and supplies two
 * overrides: one converts the result to a BaTaskResultState, and the other builds a
 * BaPreviewMetricGridDataSource over the channel results for a preview.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks
{
    public class BaTaskResult : JobTaskResult<BaAlysChannelTaskResultSet>
    {
        public override JobTaskResultState ToTaskResultState()
        {
            return new BaTaskResultState(this);
        }

        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
        {
            // Passes the inherited ChannelTaskResults set unchanged, together with the caller's
            // preview result and naming context.
            return new BaPreviewMetricGridDataSource(ChannelTaskResults, result, context);
        }

    }
}
