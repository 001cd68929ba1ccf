/*
 * Builds the time-plot and histogram metrics for the phase channel of a chemotaxis job, on either
 * the top or the bottom side. Private accessors each read one value from the current stack's
 * metrics. Two of them divide by the initial top-side metrics from the base class. The two public
 * methods yield labelled metric objects in groups whose names carry the Top or Bottom suffix.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
    public class ChemoPhaseMetricProvider : ChemoChannelMetricProvider<IPhaseObject, IPhaseMetrics>
    {
        public ChemoPhaseMetricProvider( ChemoJob j, ChemoProcDef pd, IncuCyteUserPreferences prefs, PhaseAlysChannelType act ) : base( j, pd, prefs, act ) { }

        /// <summary>
        /// Read through Job.ProcDef here, while GetHistogramMetrics reads the same values through
        /// this.ProcDef.
        /// </summary>
        private string PhaseDescription => Job.ProcDef.PhaseDescription;
        private string PhaseTitle => Job.ProcDef.PhaseTitle;
        private float PhaseConfluence( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => m.Confluence_Percent );
        private float PhaseObjectCount( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => m.Count );
        private float PhaseMeanEccentricity( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => m.MeanEccentricity );
        private float PhaseMeanArea( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => m.MeanArea );
        private float PhaseMeanBrightness( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => m.MeanBrightness );
        private float PhaseMeanEntropy( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => m.MeanEntropy );
        /// <summary>
        /// Wraps the stored µm² value in ImageAreaMicronsSq to report it in mm².
        /// </summary>
        private float ProcessedArea_mmSq( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => new ImageAreaMicronsSq( m.ProcessedArea ).ToArea_mmSq( ).Value );
        private float ProcessedAreaMicronsSq( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => m.ProcessedArea );
        private float TotalArea( IScanVesselImageStackIdentifier i ) => GetMetric( i, m => m.TotalArea );
        private float ObjectCountNormalizedToInitialTopValue( IScanVesselImageStackIdentifier i )
        {
            // The "is var" patterns always match, so the explicit null checks are what return NaN
            // when the current or the initial top metrics are missing. Otherwise the count is
            // divided by the initial top count; for example, 45 over 90 gives 0.5.
            if( GetMetrics( i ) is var mSelection && mSelection != null &&
                GetInitialSdtMetrics( i ) is var mInit && mInit != null )
                return IcMath.MetricDivideByZeroBehavior( mSelection.Count, mInit.Count );
            return float.NaN;
        }
        private float TotalAreaNormalizedToInitialTopValue( IScanVesselImageStackIdentifier i )
        {
            // Same checks as the count version, but the ratio is current total area over initial
            // top total area.
            if( GetMetrics( i ) is var mSelection && mSelection != null &&
                GetInitialSdtMetrics( i ) is var mInit && mInit != null )
                return IcMath.MetricDivideByZeroBehavior( mSelection.TotalArea, mInit.TotalArea );
            return float.NaN;
        }

        /// <summary>
        /// Yields five series in a fixed order: total area, normalized total area, count,
        /// normalized count and mean area. Total areas use "F2", mean area "F1" and counts "F0".
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics( ScanDateTime scanDateTime )
        {
            string pDesc = this.PhaseDescription;
            // Passes null for units where the color provider passes its color units.
            var metricDesc = new MetricDescriptionSet( MetricMode, pDesc, null );
            // Calls the static group factory on the non-generic ChannelMetricProvider by its full
            // name. The name takes the unbracketed header suffix, so a title of "Phase" on a top
            // channel becomes "Phase Top".
            CustomTreeGroup pGrp = Solletra.IncuCyte.Models.Domain.Analysis.Metrics.ChannelMetricProvider.CreateMetricTreeGroup( AddJobMetricTopBottomHeaderSuffix( PhaseTitle ), false );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( metricDesc.TotalAreaPrimary ), null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, i => TotalArea( i ), pGrp, true );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( $"Total {pDesc} Area Normalized to Initial Top Value" ), null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, i => TotalAreaNormalizedToInitialTopValue( i ), pGrp, true );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( metricDesc.CountPrimary ), null, NumberFormatProvider, "F0", Job, scanDateTime, null, UserPrefs, i => PhaseObjectCount( i ), pGrp, true );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( $"{pDesc} Count Normalized to Initial Top Value" ), null, NumberFormatProvider, "F0", Job, scanDateTime, null, UserPrefs, i => ObjectCountNormalizedToInitialTopValue( i ), pGrp, true );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( metricDesc.AvgArea ), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => PhaseMeanArea( i ), pGrp, true );
        }

        /// <summary>
        /// Yields only two histograms, area and eccentricity, over sites 0 to ImagesPerSwell - 1 of
        /// the scan's pattern. For example, 9 images per well gives sites 0 to 8.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics( ScanDateTime scanDateTime )
        {
            var min = new SwellSite( 0 );
            var max = new SwellSite( Job.ScanPattern( scanDateTime ).ImagesPerSwell - 1 );
            string desc = this.ProcDef.PhaseDescription;

            CustomTreeGroup phaseMetricGroup = CreateMetricTreeGroup( AddJobMetricTopBottomHeaderSuffix( this.ProcDef.PhaseTitle ), false );
            // Each selector lists the objects of one stack and takes one property from each, so
            // every object adds one value to the histogram.
            yield return new JobHistogramMetric( AddJobMetricTopBottomSuffix( desc, "Area" ), "µm²", Job, scanDateTime, min, max, i => GetObjects( i ).Select( o => o.Area ), phaseMetricGroup );
            yield return new JobHistogramMetric( AddJobMetricTopBottomSuffix( desc, "Eccentricity" ), "", Job, scanDateTime, min, max, i => GetObjects( i ).Select( o => o.Eccentricity ), phaseMetricGroup );
        }
    }
}
