/*
 * Supplies nucleus-channel metrics for angiogenesis jobs. Time-plot metrics read one per-image
 * value from the nucleus metrics through GetMetric: counts per mm² and network length per
 * intra-network nucleus. Histogram metrics gather one value per segmented object through
 * GetObjects. Both methods are iterators, so the metric objects are built only as the caller
 * enumerates. Each metric wraps a lambda that runs later, when the metric is evaluated for a given
 * argument.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Linq;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs
{
    public class AngNucleusMetricProvider : AngChannelMetricProvider<IBasicColorObject, IAngNucleusMetrics>
    {
        /// <summary>
        /// The channel type is fixed to AngNucleus, so callers supply only the job, definition and
        /// preferences.
        /// </summary>
        public AngNucleusMetricProvider(AngJob j, AngProcDef pd, IncuCyteUserPreferences prefs)
            : base(AlysChannelTypeCode.AngNucleus.ToAngAlysChannelType(), j, pd, prefs)
        {
        }

        /// <summary>
        /// Yields four metrics. One goes under "Nucleus Metrics" and three under the combined
        /// group, all formatted "F2", so a value of 12.3456 displays as 12.35.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            var nmGroup = new CustomTreeGroup("Nucleus Metrics");
            yield return new DelegateJobTimePlotMetric("Nucleus Count (Per mm²)", null, this.NumberFormatProvider, "F2", this.Job, scanDateTime, null, this.UserPrefs, i =>
            {
                return this.GetMetric(i, m =>
                   m.NucleusCount_perMmSq
                );
            }, nmGroup);

            // One group instance is shared by the next three metrics so they are placed together
            // under one tree node.
            var combinedMetricsGroup = new CustomTreeGroup("Network & Nucleus Combined Metrics");
            yield return new DelegateJobTimePlotMetric("Intra-Network Nucleus Count (Per mm²)", null, this.NumberFormatProvider, "F2", this.Job, scanDateTime, null, this.UserPrefs, i =>
            {
                return this.GetMetric(i, m =>
                    m.TubeNucleusCount_perMmSq
                );
            }, combinedMetricsGroup);
            yield return new DelegateJobTimePlotMetric("Extra-Network Nucleus Count (Per mm²)", null, this.NumberFormatProvider, "F2", this.Job, scanDateTime, null, this.UserPrefs, i =>
            {
                return this.GetMetric(i, m =>
                    m.NonTubeNucleusCount_perMmSq
                );
            }, combinedMetricsGroup);

            yield return new DelegateJobTimePlotMetric("Network Length (mm/[Intra-Network Nucleus])", null, this.NumberFormatProvider, "F2", this.Job, scanDateTime, null, this.UserPrefs, i =>
            {
                return this.GetMetric(i, m =>
                    m.TubeLengthPerTubeNuclei
                );
            }, combinedMetricsGroup);

        }

        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Histogram site bounds span every image of a swell: with 9 images per swell, min is
            // site 0 and max is site 8.
            var min = new SwellSite(0);
            var max = new SwellSite(this.Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            // The nucleus color's display units are reused directly for mean intensity and
            // combined with µm² for integrated intensity.
            var nucUnits = this.ProcDef.NucleusCubeColor.GetDisplayUnits(true);
            var nucMetricsGroup = new CustomTreeGroup("Nucleus Metrics");


            // Each histogram lambda projects a single property from every object returned by
            // GetObjects for that argument.
            yield return new JobHistogramMetric("Nucleus Area", "µm²", this.Job, scanDateTime, min, max, i =>
            {
                return this.GetObjects(i).Select(o => o.Area);
            }, nucMetricsGroup);
            yield return new JobHistogramMetric("Nucleus Mean Intensity", nucUnits, this.Job, scanDateTime, min, max, i =>
            {
                return this.GetObjects(i).Select(o => o.MeanIntensity);
            }, nucMetricsGroup);
            // The unit label is the intensity unit followed by " x µm²", matching intensity summed
            // over area.
            yield return new JobHistogramMetric("Nucleus Integrated Intensity", "{0} x {1}".FormatSafe(nucUnits, "µm²"), this.Job, scanDateTime, min, max, i =>
            {
                return this.GetObjects(i).Select(o => o.IntegratedIntensity);
            }, nucMetricsGroup);
            // Eccentricity is a ratio, so its unit label is empty.
            yield return new JobHistogramMetric("Nucleus Eccentricity", "", this.Job, scanDateTime, min, max, i =>
            {
                return this.GetObjects(i).Select(o => o.Eccentricity);
            }, nucMetricsGroup);
        }


    }

}
