/*
 * Builds the plotting metrics for one analyzed color channel of an SSA job: six time-plot series
 * and seven histogram series. Time-plot metrics exist only when ColorMakesMask is true, and each
 * wraps a selector over per-image metric records read through GetMetric. Histogram metrics each
 * pull one per-object property from GetObjects across every site of a well for the chosen scan.
 * Both methods are iterators, so no metric object is built until the caller enumerates the result.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs
{
    public class SsaColorMetricProvider : SsaChannelMetricProvider
    {
        /// <summary>
        /// The channel type comes first here but is passed last to the base constructor; keep that
        /// order if the signature changes.
        /// </summary>
        public SsaColorMetricProvider(
            AlysChannelType act, SsaJob j, SsaProcDef pd, IncuCyteUserPreferences prefs) : 
            base(j, pd, prefs, act) {
        }

        /// <summary>
        /// When ColorMakesMask is false the caller gets an empty sequence, not null, so callers can
        /// enumerate without a check.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            if (!ColorMakesMask) { yield break; }
            var metricDesc = new SsaMetricDescriptionSet(MetricMode, ChannelDescription, ColorUnits);
            // One group instance is shared by all six time-plot metrics so they appear together
            // under ChannelTitle; the histograms pass false for the same flag.
            var colorMetricGroup = ChannelMetricProvider.CreateMetricTreeGroup(ChannelTitle, true);
            // Format strings set the shown precision: F0 keeps counts whole, F1 is used for
            // intensity, and F2 for the rest, so 12.3456 shows as "12.35".
            yield return new DelegateJobTimePlotMetric(
                    metricDesc.CountPrimary, null, NumberFormatProvider, "F0", Job, scanDateTime,
                    null, UserPrefs,
                    i => GetMetric(i, m => m.Count), colorMetricGroup
                );
            yield return new DelegateJobTimePlotMetric(
                    metricDesc.AvgMeanIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime,
                    null, UserPrefs,
                    i => GetMetric(i, m => m.MeanIntensity_au), colorMetricGroup
                );
            yield return new DelegateJobTimePlotMetric(
                    metricDesc.MeanCorrelation, null, NumberFormatProvider, "F2", Job, scanDateTime,
                    null, UserPrefs,
                    i => GetMetric(i, m => m.MeanCorrelation), colorMetricGroup
                );
            yield return new DelegateJobTimePlotMetric(
                    metricDesc.MeanBurstDuration_sec, null, NumberFormatProvider, "F2", Job, scanDateTime,
                    null, UserPrefs,
                    i => GetMetric(i, m => m.MeanBurstDuration_sec), colorMetricGroup
                );
            yield return new DelegateJobTimePlotMetric(
                    metricDesc.MeanBurstRate_min, null, NumberFormatProvider, "F2", Job, scanDateTime,
                    null, UserPrefs,
                    i => GetMetric(i, m => m.MeanBurstRate_min), colorMetricGroup
                );
            yield return new DelegateJobTimePlotMetric(
                    metricDesc.MeanBurstStrength_au, null, NumberFormatProvider, "F2", Job, scanDateTime,
                    null, UserPrefs,
                    i => GetMetric(i, m => m.MeanBurstStrength_au), colorMetricGroup
                );
        }

        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime) {
            // The site range is inclusive from 0 to ImagesPerSwell-1: a pattern with 4 images per
            // well gives sites 0 to 3. ScanPattern is read once, when enumeration starts.
            var min = new SwellSite(0);
            var max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell-1);
            var group = ChannelMetricProvider.CreateMetricTreeGroup(ChannelTitle, false);
            
            // Area always uses square micrometers, while intensity-based histograms take their
            // unit from ColorUnits.
            yield return new JobHistogramMetric(
                    $"{ChannelDescription} Area", "µm²", Job, scanDateTime, min, max,
                    e => GetObjects(e).Select(o => o.Area), group);
            
            yield return new JobHistogramMetric(
                    $"{ChannelDescription} Mean Intensity", $"{ColorUnits}", Job, scanDateTime, min, max,
                    e => GetObjects(e).Select(o => o.MeanIntensity), group);
            
            // Eccentricity passes an empty unit string because it has no unit.
            yield return new JobHistogramMetric(
                    $"{ChannelDescription} Eccentricity", "", Job, scanDateTime, min, max,
                    e => GetObjects(e).Select(o => o.Eccentricity), group);
            // Burst rate is labelled per minute and burst duration in seconds, matching the _min
            // and _sec time-plot metrics above.
            yield return new JobHistogramMetric(
                    $"{ChannelDescription} Burst Rate", "1/minute", Job, scanDateTime, min, max,
                    e => GetObjects(e).Select(o => o.BurstRate), group);
            yield return new JobHistogramMetric(
                    $"{ChannelDescription} Burst Duration", "seconds", Job, scanDateTime, min, max,
                    e => GetObjects(e).Select(o => o.BurstDuration), group);
            yield return new JobHistogramMetric(
                    $"{ChannelDescription} Burst Strength", $"{ColorUnits}", Job, scanDateTime, min, max,
                    e => GetObjects(e).Select(o => o.BurstStrength), group);
            yield return new JobHistogramMetric(
                    $"{ChannelDescription} Max Burst", $"{ColorUnits}", Job, scanDateTime, min, max,
                    e => GetObjects(e).Select(o => o.MaxBurstIntensity), group);
        }
    }
}
