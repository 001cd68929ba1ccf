/*
 * Task result for a spheroid job, grouping the bright-field result and two color-channel results,
 * any of which may be null. It turns itself into a SphTaskResultState for persistence and builds
 * the metric grid source for previews. User-called disposal disposes each channel result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	public class SphTaskResult : JobTaskResult
	{
		public SphBrightFieldChannelTaskResult BrightField { get; set; }
		public SphColorChannelTaskResult Color1 { get; set; }
		public SphColorChannelTaskResult Color2 { get; set; }

		protected override void Dispose(bool userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					// Each channel is detached before it is disposed, so the property is already
					// null even if that Dispose throws.
					SphBrightFieldChannelTaskResult b = BrightField;
					BrightField = null;
					if (b != null) b.Dispose();
					SphColorChannelTaskResult c1 = Color1;
					Color1 = null;
					if (c1 != null) c1.Dispose();
					SphColorChannelTaskResult c2 = Color2;
					Color2 = null;
					if (c2 != null) c2.Dispose();
				}
			}
			base.Dispose(userCalled);
		}

		public override JobTaskResultState ToTaskResultState()
		{
			// Must run before Dispose, because the channel states read each channel's
			// LabelsContext and Background.
			return new SphTaskResultState(this);
		}

		public override AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(PreviewResult result, IProcDefObjectNameContext context)
		{
			// Only complete results give a grid. A missing bright-field result gives null metrics
			// and false for both include flags, and a missing color channel gives null metrics.
			if(Status.TypeCode != JobTaskStatusTypeCode.Complete) return null;
			return new SphPreviewMetricGridDataSource(
				BrightField == null ? null : BrightField.Metrics,
				BrightField == null ? false : BrightField.IncludesC1Metrics,
				BrightField == null ? false : BrightField.IncludesC2Metrics,
				Color1 == null ? null : Color1.Metrics,
				Color2 == null ? null : Color2.Metrics, 
				result, context);
		}
	}
}
