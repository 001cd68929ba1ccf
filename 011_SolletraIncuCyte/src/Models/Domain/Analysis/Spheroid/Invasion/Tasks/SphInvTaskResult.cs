/*
 * Result of one spheroid invasion task, holding its per-channel results as a
 * SphInvAlysChannelTaskResultSet through the spheroid base. It saves to SphInvTaskResultState and
 * builds the preview metric grid from those channel results.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks
{
    public class SphInvTaskResult : BaseSphTaskResult<SphInvAlysChannelTaskResultSet>
    {
        public override JobTaskResultState ToTaskResultState()
        {
            return new SphInvTaskResultState(this);
        }

        public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result,
                                                                                           IProcDefObjectNameContext context)
        {
            // The grid source receives the channel results together with the preview result and
            // the naming context.
            return new SphInvPreviewMetricGridDataSource(ChannelTaskResults, result, context);
        }
    }
}
