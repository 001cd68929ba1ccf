/*
 * Result of one spheroid growth task, holding typed channel results. It converts to
 * SphTaskResultState for storage. It also builds the preview metric grid, whose rows come from the
 * bright-field and color channel results.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Sets;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks
{
    public class SphTaskResult : BaseSphTaskResult<SphAlysChannelTaskResultSet>
    {
        public override JobTaskResultState ToTaskResultState()
        {
            return new SphTaskResultState(this);
        }

        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
        {
            return new SphPreviewMetricGridDataSource(this.ChannelTaskResults, result, context);
        }
    }
}
