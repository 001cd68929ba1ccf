/*
 * Sub-population task result: it builds the grid data source for previewing its metrics and
 * converts itself into a SubPopTaskResultState for saving.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public class SubPopTaskResult : JobTaskResult<SubPopAlysChannelTaskResultSet>
    {
        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
        {
            // The grid is told which colour channels produced a result, and the phase metrics are
            // passed as null when there is no phase result.
            var hasColor1 = ChannelTaskResults.Color1 != null;
            var hasColor2 = ChannelTaskResults.Color2 != null;
            var hasColor3 = ChannelTaskResults.Color3 != null;

            return new SubPopPreviewMetricGridDataSource(ChannelTaskResults.Phase?.Metrics, hasColor1, hasColor2,
                                                         hasColor3, result, context);
        }

        #region Serialization

        public override JobTaskResultState ToTaskResultState()
        {
            return new SubPopTaskResultState(this);
        }

        #endregion
    }
}
