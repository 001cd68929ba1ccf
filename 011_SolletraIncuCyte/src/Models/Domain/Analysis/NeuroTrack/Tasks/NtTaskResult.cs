/*
 * Task result whose channel results form a NeuroTrack set. It converts itself to an
 * NtTaskResultState and builds the metric preview grid from itself and the preview stack.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
	public class NtTaskResult : JobTaskResult<NtAlysChannelTaskResultSet>
	{
		public override JobTaskResultState ToTaskResultState()
		{
			return new NtTaskResultState(this);
		}

		public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
		{
			return new Previews.NtPreviewMetricGridDataSource(this, result.Stack);
		}
	}
}
