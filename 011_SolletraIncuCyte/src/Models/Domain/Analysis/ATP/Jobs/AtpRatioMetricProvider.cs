/*
 * Supplies the ATP channel's metrics for one job: fundamental ratio, area, count and eccentricity
 * metrics, the default time-plot ratio metrics, and per-object histograms. Each metric value comes
 * from a small per-image accessor that reads one field of the image stack's metrics through the
 * base class's GetMetric, except the corrected ratio, which is computed from the whole metrics
 * set. The plate map is used only to decide whether the corrected-ratio time plot is marked
 * available. The older time-plot entry point throws instead of returning metrics.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Rules;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs {

    public class AtpRatioMetricProvider : AtpChannelMetricProvider<IATPObject, IATPMetrics> {
        private PlateMap PlateMap { get; }

        /// <summary>
        /// Binds the base provider to channel C2 and keeps the plate map for the time-plot
        /// availability check.
        /// </summary>
        public AtpRatioMetricProvider(AtpJob j, AtpProcDef pd, IncuCyteUserPreferences prefs, PlateMap platemap) : base(j, pd, prefs, AlysChannelTypes.AlysChannelTypeCode.C2.ToAlysChannelType()) {
            PlateMap = platemap;
        }

        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics() {
            var metricDesc = GetAtpDescriptionSet();
            
            var ratioMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Atp, ProcDef.AtpTitle)
                .WithMetricType(MetricTypeCode.Ratio)
                .WithMetricValue(MetricValue.UncorrectedRatio, UncorrectedRatio)
                .WithNormalizationMetrics();

            // The uncorrected ratio is always attached; the corrected ratio is added only when the
            // rules do not hide it for this job.
            if (!ProcDefMetricRules.ShouldHideAtpCorrectedRatio(Job)) {
                ratioMetric.WithMetricValue(MetricValue.CorrectedRatio, CorrectedRatio);
            }

            yield return ratioMetric;

            var areaMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Atp, ProcDef.AtpTitle)
                .WithMetricType(MetricTypeCode.Area)
                .WithMetricValue(MetricValue.Confluence, a => Confluence(a) / 100f)
                .WithMetricValue(MetricValue.Average, MeanArea)
                .WithMetricValue(MetricValue.PerImage, TotalArea)
                .WithNormalizationMetrics(GetFundamentalAreaNormalizationIdentifiers());

            if (MetricMode.IncludeScaledPerWellValue) {
                // Projected per-well area multiplies that fraction by the well area in µm², so
                // 0.45 of a 1,000,000 µm² well gives 450,000.
                areaMetric = areaMetric.WithMetricValue(MetricValue.PerWellProjected, a => Confluence(a) / 100f * SwellAreaMicronsSq(Job));
            }

            yield return areaMetric;

            var countMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Atp, ProcDef.AtpTitle)
                .WithMetricType(MetricTypeCode.Count)
                .WithMetricValue(MetricValue.PerImage, ObjectCount)
                .WithMetricValue(MetricValue.PerMmSq, a => ObjectCount(a) / ProcessedArea_mmSq(a))
                .WithNormalizationMetrics(GetFundamentalCountNormalizationIdentifiers());

            if (MetricMode.IncludeScaledPerWellValue) {
                // A NaN count is returned as NaN explicitly, because casting NaN to int would not
                // keep it NaN; otherwise the scaled count is truncated, so 37 × 10.5 = 388.5
                // becomes 388.
                countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected, a => float.IsNaN(ObjectCount(a)) ? float.NaN : (int)(ObjectCount(a) * ImageToSwellScaleFactor(Job)));
            }

            yield return countMetric;

            yield return new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Atp, ProcDef.AtpTitle)
                .WithMetricType(MetricTypeCode.Eccentricity)
                .WithMetricValue(MetricValue.Average, MeanEccentricity)
                .WithNormalizationMetrics();
        }

        /// <summary>
        /// Area metrics normalize by phase area and count only when the proc def analyzes phase,
        /// and always by ATP count; the count variant below uses ATP area instead, so neither
        /// metric is offered as a normalizer of itself.
        /// </summary>
        private IEnumerable<FundamentalMetricIdentifier> GetFundamentalAreaNormalizationIdentifiers() {
            if (ProcDef.AnalyzesPhase) {
                yield return AtpFundamentalIdentifiers.Phase.Area;
                yield return AtpFundamentalIdentifiers.Phase.Count;
            }
            yield return AtpFundamentalIdentifiers.Atp.Count;
        }

        private IEnumerable<FundamentalMetricIdentifier> GetFundamentalCountNormalizationIdentifiers() {
            if (ProcDef.AnalyzesPhase) {
                yield return AtpFundamentalIdentifiers.Phase.Area;
                yield return AtpFundamentalIdentifiers.Phase.Count;
            }
            yield return AtpFundamentalIdentifiers.Atp.Area;
        }

        private MetricDescriptionSet GetAtpDescriptionSet() { return new MetricDescriptionSet(MetricMode, ProcDef.AtpDescription); }

        private float MeanArea(IScanVesselImageStackIdentifier i) { return GetMetric(i, m => m.MeanArea); }
        private float TotalArea(IScanVesselImageStackIdentifier i) { return GetMetric(i, m => m.TotalArea); }
        private float UncorrectedRatio(IScanVesselImageStackIdentifier i) { return GetMetric(i, m => m.MeanATPRatio); }
        /// <summary>
        /// Unlike the other accessors, this passes the job, the image identifier and the full
        /// metrics to a calculator rather than reading one field.
        /// </summary>
        private float CorrectedRatio(IScanVesselImageStackIdentifier i) { return new CalculateAtpCorrectedRatioMetric(Job, i, GetMetrics(i)).Calculate(); }
        private float ObjectCount(IScanVesselImageStackIdentifier i) { return GetMetric(i, m => m.Count); }
        /// <summary>
        /// Processed area is stored in µm², and the conversion to mm² here feeds the per-mm² count.
        /// </summary>
        private float ProcessedArea_mmSq(IScanVesselImageStackIdentifier i) { return GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value); }
        private float MeanEccentricity(IScanVesselImageStackIdentifier i) { return GetMetric(i, m => m.MeanEccentricity); }
        private float Confluence(IScanVesselImageStackIdentifier i) { return GetMetric(i, m => m.Confluence_Percent); }

        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime) {
            // This entry point is not served by this provider; callers must use the
            // post-custom-metrics method below.
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }

        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime) {
            var atpMetricDesc = new MetricDescriptionSet(MetricMode, ProcDef.AtpDescription, string.Empty);
            var atpMetricGroup = CreateMetricTreeGroup(ProcDef.AtpTitle, true);
            // hasControl is false when the plate map is null or has no ATP binding well with a
            // control well.
            var hasControl = PlateMap?.HasAtLeastOneAtpBindingWellWithAControlWell() ?? false;
            var unavailable = hasControl ? "" : " (Unavailable)";

            // Without a control well, the corrected ratio's long and short names get "
            // (Unavailable)" appended and hasControl is passed as false, whereas the uncorrected
            // ratio always passes true.
            yield return new DelegateJobTimePlotMetric(atpMetricDesc.CorrectedRatio + unavailable, "F1", Job, scanDateTime, UserPrefs, i => CorrectedRatio(i), atpMetricGroup, true, atpMetricDesc.CorrectedRatioShort + unavailable, hasControl);
            yield return new DelegateJobTimePlotMetric(atpMetricDesc.UncorrectedRatio, "F1", Job, scanDateTime, UserPrefs, i => UncorrectedRatio(i), atpMetricGroup, true, atpMetricDesc.UncorrectedRatioShort, true);
        }

        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime) {
            var min = new SwellSite(0);
            // The histogram covers sites 0 through ImagesPerSwell − 1 of the scan pattern at that
            // time, so 4 images per well give sites 0 to 3.
            var max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            var descA = ProcDef.AtpDescription;
            ProcDef.JobType.GetCubeColorDisplayUnits(ProcDef.Cube.Color1);
            var groupA = CreateMetricTreeGroup(ProcDef.AtpTitle, false);
            // Each histogram name is the ATP description plus the given name, and its values come
            // from every object in the image stack.
            JobHistogramMetric createMetric(string name, string units, System.Func<IATPObject, float> getVal) =>
                new JobHistogramMetric(descA + " " + name, units, Job, scanDateTime, min, max, i => GetObjects(i).Select(getVal), groupA);

            yield return createMetric("Area", "µm²", o => o.Area);
            yield return createMetric("Eccentricity", "", o => o.Eccentricity);
            // The histogram labeled uncorrected ratio takes each object's FretRatio.
            yield return createMetric("Uncorrected Ratio", "", o => o.FretRatio);
        }
    }
}
