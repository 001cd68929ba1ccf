/*
 * Builds the per-channel time-plot and histogram metrics for chemotaxis jobs, where each channel
 * is on the top or the bottom side. The abstract generic base casts the job and processing
 * definition to their chemotaxis types and adds the labels that mark a metric as Top or Bottom. It
 * also fetches a site's metrics from the first scan of the top partner channel. The color provider
 * divides by that initial top reading for its normalized count and area series.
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
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
    public abstract class ChemoChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider<TObject, TMetrics>
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics
    {
        public ChemoChannelMetricProvider( ChemoJob j, ChemoProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act ) : base( j, pd, prefs, act )
        { }

        public new ChemoJob Job => ( ChemoJob ) base.Job; 
        public new ChemoProcDef ProcDef => ( ChemoProcDef ) base.ProcDef;
        /// <summary>
        /// Read from the channel type each time: "Top" when IsTop is true, otherwise "Bottom".
        /// Every label suffix below uses it.
        /// </summary>
        public string TopOrBottom => ( AlysChannelType.IsTop ) ? "Top" : "Bottom";

        /// <summary>
        /// This hides the base method rather than overriding it. Calls from the derived providers
        /// bind here, but code that calls through the base type gets the base version.
        /// </summary>
        protected new TMetrics GetInitialSdtMetrics( IScanVesselImageStackIdentifier i )
        {
            // Keeps the vessel, well and site of the requested stack but uses the job's first scan
            // time, so every time point at a site is compared with that site's initial reading.
            // First throws if ScanDateTimes is empty.
            var stackInit = new ScanVesselImageStackIdentifier( i.VesselID, Job.ScanDateTimes.First( ), i.Swell, i.SwellSite );
            // Reads from the top partner channel, not from this channel, so a bottom channel is
            // normalized to the top side's initial value. A null result is turned into NaN by the
            // callers.
            return Job.GetMetrics<TMetrics>( stackInit, AlysChannelType.ChemoTopPartnerForMetricNormalizationToTop );
        }

        #region Naming Metrics to indicate Top or Bottom
        /// <summary>
        /// Header form with no brackets: for example, "Phase" on a top channel becomes "Phase Top".
        /// </summary>
        public string AddJobMetricTopBottomHeaderSuffix( string metricDesc ) => $"{metricDesc} {TopOrBottom}";
        /// <summary>
        /// Bracketed form: for example, "Count" on a bottom channel becomes "Count [Bottom]".
        /// </summary>
        public string AddJobMetricTopBottomSuffix( string metricDesc ) => $"{metricDesc} [{TopOrBottom}]";
        public string AddJobMetricTopBottomSuffix( string channelDesc, string metricName ) => $"{channelDesc} {metricName} [{TopOrBottom}]";
        /// <summary>
        /// Removes every " [Top]" and " [Bottom]", so "Area [Top]" becomes "Area". The unbracketed
        /// header form is left unchanged.
        /// </summary>
        public static string RemoveJobMetricTopBottomSuffix( string metricDescwithTopOrBottom ) => metricDescwithTopOrBottom.Replace( $" [{"Top"}]", "" ).Replace( $" [{"Bottom"}]", "" );
        #endregion
    }

    public class ChemoColorMetricProvider : ChemoChannelMetricProvider<IBasicColorObject, IBasicColorMetrics>
    {
        public ChemoColorMetricProvider( ChemoJob j, ChemoProcDef pd, IncuCyteUserPreferences prefs, CoreColorAlysChannelType act ) : base( j, pd, prefs, act ) { }

        private float MeanArea( IScanVesselImageStackIdentifier i ) => GetMetric( i, ( m => m.MeanArea ) );
        private float ObjectCount( IScanVesselImageStackIdentifier i ) => GetMetric( i, ( m => m.Count ) );
        private float TotalArea( IScanVesselImageStackIdentifier i ) => GetMetric( i, ( m => m.TotalArea ) );
        /// <summary>
        /// Gives NaN if the current metrics or the initial top metrics are missing. Otherwise it
        /// divides the current count by the initial top count; for example, 30 now over 60 at the
        /// first top scan gives 0.5.
        /// </summary>
        private float ObjectCountNormalizedToInitalTopValue( IScanVesselImageStackIdentifier i )
        {
            IBasicColorMetrics mSelection = GetMetrics( i );
            if( mSelection != null )
            {
                IBasicColorMetrics mInit = GetInitialSdtMetrics( i );
                return ( mInit != null ) ? IcMath.MetricDivideByZeroBehavior( mSelection.Count, mInit.Count ) : float.NaN;
            }
            return float.NaN;
        }
        private float TotalAreaNormalizedToInitialTopValue( IScanVesselImageStackIdentifier i )
        {
            IBasicColorMetrics mSelection = GetMetrics( i );
            if( mSelection != null )
            {
                IBasicColorMetrics mInit = GetInitialSdtMetrics( i );
                return ( mInit != null ) ? IcMath.MetricDivideByZeroBehavior( mSelection.TotalArea, mInit.TotalArea ) : float.NaN;
            }
            return float.NaN;
        }

        /// <summary>
        /// Yields five series in a fixed order: count, normalized count, total area, normalized
        /// total area and mean area. All of them go in one group named after the channel title with
        /// the bracketed suffix.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics( ScanDateTime scanDateTime )
        {
            var metricDesc = new MetricDescriptionSet( MetricMode, this.ChannelDescription, ColorUnits );
            CustomTreeGroup colorMetricGroup = CreateMetricTreeGroup( AddJobMetricTopBottomSuffix( ChannelTitle ), false );
            // Each delegate captures this provider and reads a stack's values through the private
            // helpers. Counts are formatted "F0" and areas "F1".
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( metricDesc.CountPrimary ), null, NumberFormatProvider, "F0", Job, scanDateTime, null, UserPrefs, i => ObjectCount( i ), colorMetricGroup, true );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( $"{ChannelDescription} Count Normalized to Initial Top Value" ), null, NumberFormatProvider, "F0", Job, scanDateTime, null, UserPrefs, i => ObjectCountNormalizedToInitalTopValue( i ), colorMetricGroup, true );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( metricDesc.TotalAreaPrimary ), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => TotalArea( i ), colorMetricGroup, true );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( $"Total {ChannelDescription} Area Normalized to Initial Top Value" ), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => TotalAreaNormalizedToInitialTopValue( i ), colorMetricGroup, true );
            yield return new DelegateJobTimePlotMetric( AddJobMetricTopBottomSuffix( metricDesc.AvgArea ), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => MeanArea( i ), colorMetricGroup, true );
        }

        /// <summary>
        /// Yields four per-object histograms: area, mean intensity, integrated intensity and
        /// eccentricity. They share one site range and the header-suffixed group.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics( ScanDateTime scanDateTime )
        {
            var min = new SwellSite( 0 );
            // Sites are zero-based, so with 4 images per well the range runs from site 0 to site
            // 3.
            var max = new SwellSite( Job.ScanPattern( scanDateTime ).ImagesPerSwell - 1 );
            CustomTreeGroup group = CreateMetricTreeGroup( AddJobMetricTopBottomHeaderSuffix( ChannelTitle ), false );
            yield return new JobHistogramMetric( AddJobMetricTopBottomSuffix( this.ChannelDescription, "Area" ), "µm²", Job, scanDateTime, min, max, i => GetObjects( i ).Select( o => o.Area ), group );
            yield return new JobHistogramMetric( AddJobMetricTopBottomSuffix( this.ChannelDescription, "Mean Intensity" ), $"{ColorUnits}", Job, scanDateTime, min, max, i => GetObjects( i ).Select( o => o.MeanIntensity ), group );
            yield return new JobHistogramMetric( AddJobMetricTopBottomSuffix( this.ChannelDescription, "Integrated Intensity" ), $"{ColorUnits} x {"µm²"}", Job, scanDateTime, min, max, i => GetObjects( i ).Select( o => o.IntegratedIntensity ), group );
            yield return new JobHistogramMetric( AddJobMetricTopBottomSuffix( this.ChannelDescription, "Eccentricity" ), "", Job, scanDateTime, min, max, i => GetObjects( i ).Select( o => o.Eccentricity ), group );
        }
    }
}
