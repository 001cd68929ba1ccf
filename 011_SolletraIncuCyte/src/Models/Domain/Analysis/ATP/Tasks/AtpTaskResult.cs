/*
 * Typed result of one ATP task. It builds the preview metric grid from the phase and color metrics
 * and converts itself to AtpTaskResultState for storage.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks
{
    public class AtpTaskResult : JobTaskResult<AtpAlysChannelTaskResultSet>
    {
        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
        {
            // Phase metrics are passed as null when no phase result exists, which happens when
            // phase is not analyzed. The color metrics are always read.
            return new AtpPreviewMetricGridDataSource(ChannelTaskResults.Phase?.Metrics, ChannelTaskResults.Color.Metrics, result, context);
        }

        public override JobTaskResultState ToTaskResultState()
        {
            return new AtpTaskResultState(this);
        }
    }
}
