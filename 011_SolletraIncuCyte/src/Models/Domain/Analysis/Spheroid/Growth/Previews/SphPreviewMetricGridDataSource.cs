/*
 * Builds the preview metric grid for a spheroid growth result. The constructor adds one
 * bright-field row from the bright-field metrics, flagging which of the three color channels
 * exist, then lets the base class add the color rows from the same channel results.
 */
using System.ComponentModel;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Sets;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Previews
{
	/// <summary>
	/// Collects spheroid metric results for the preview grid.
	/// </summary>
    [DesignerCategory("Code")]
    public class SphPreviewMetricGridDataSource : BaseSphPreviewMetricGridDataSource
	{
        public override JobType JobType
        {
            get
            {
                return JobTypeCode.Spheroid.ToJobType();
            }
        }

        public SphPreviewMetricGridDataSource(SphAlysChannelTaskResultSet channelTaskResults, PreviewResult result, IProcDefObjectNameContext context) : 
			base(result)
		{
		    // If no bright-field result is present, null metrics are passed instead of an
		    // exception being thrown.
		    AddSpheroidRow(channelTaskResults.BrightField?.Metrics, channelTaskResults.Color1 != null, channelTaskResults.Color2 != null, channelTaskResults.Color3 != null, MetricDesc, context, JobImageTypeCode.SphBrightFieldMask);
			AddAllColorRows(channelTaskResults, result, context);
		}
	}
}
