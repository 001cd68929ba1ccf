/*
 * Fills the preview metric grid for a spheroid invasion result. It adds one spheroid row for the
 * whole-object bright-field channel, then one for the invading-cells channel, and then the colour
 * rows, which the base class builds from the whole result set.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Previews
{
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Sets;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using System.ComponentModel;

    [DesignerCategory("Code")]
    public class SphInvPreviewMetricGridDataSource : BaseSphPreviewMetricGridDataSource
    {
        public override JobType JobType
        {
            get
            {
                return JobTypeCode.SpheroidInvasion.ToJobType();
            }
        }
        /// <summary>
        /// Only the PreviewResult goes to the base. The channel set and name context are used only
        /// in this constructor body.
        /// </summary>
        public SphInvPreviewMetricGridDataSource(SphInvAlysChannelTaskResultSet channelTaskResultSet, PreviewResult result, IProcDefObjectNameContext context)
            : base(result)
        {
            // The null-conditional hands AddSpheroidRow null metrics when the whole-object channel
            // result is absent. The three flags report which colour channels have results, and the
            // image type code ties the row to the whole-object mask.
            this.AddSpheroidRow(channelTaskResultSet.WholeObjectBrightField?.Metrics, channelTaskResultSet.Color1 != null, channelTaskResultSet.Color2 != null, channelTaskResultSet.Color3 != null, this.MetricDesc, context, JobImageTypeCode.SphWholeObjectMask);
            this.AddSpheroidRow(channelTaskResultSet.InvadingCellsBrightField?.Metrics, channelTaskResultSet.Color1 != null, channelTaskResultSet.Color2 != null, channelTaskResultSet.Color3 != null, this.MetricDesc, context, JobImageTypeCode.SphInvadingCellObjectMask);

            // Colour rows are added after both bright-field rows, so they appear below them in the
            // grid.
            this.AddAllColorRows(channelTaskResultSet, result, context);
        }
    }
}
