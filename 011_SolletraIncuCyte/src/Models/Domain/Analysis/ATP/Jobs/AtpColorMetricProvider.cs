/*
 * Supplies the metrics for one colour channel of an ATP analysis job to graphing. Per-image values
 * are read from the job's ATP metrics for an image stack through the colour channel type's
 * accessors. They are wrapped as fundamental metrics with lazily evaluated value functions and
 * lists of normalizing metrics. Histograms take per-object values from the job's ATP objects
 * across every image site of a scan. Time-plot requests are not served: the pre-custom call throws
 * and the post-custom call yields nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs {
    public class AtpColorMetricProvider : AtpChannelMetricProvider<IATPObject, IATPMetrics> {
        public AtpColorMetricProvider(ColorAlysChannelType act, AtpJob j, AtpProcDef pd, IncuCyteUserPreferences prefs) : base(j, pd, prefs, act) {}

        public ColorAlysChannelType AlysChannelType {
            get { return (ColorAlysChannelType) base.AlysChannelType; }
        }

        /// <summary>
        /// Both lookups pass the C2 channel type to the job whichever colour channel this provider
        /// was built for; the channel-specific value is then picked by the AlysChannelType
        /// accessors.
        /// </summary>
        protected override IEnumerable<IATPObject> GetObjects(IScanVesselImageStackIdentifier i) {
            return Job.GetObjects<IATPObject>(i, AlysChannelTypeCode.C2.ToAlysChannelType());
        }

        protected override IATPMetrics GetMetrics(IScanVesselImageStackIdentifier i) {
            return Job.GetMetrics<IATPMetrics>(i, AlysChannelTypeCode.C2.ToAlysChannelType());
        }

        private float TotalIntegratedIntensity(IScanVesselImageStackIdentifier i) {
            return GetMetric(i, AlysChannelType.GetAtpTotalIntegratedIntensity);
        }

        private float MeanIntegratedIntensity(IScanVesselImageStackIdentifier i) {
            return GetMetric(i, AlysChannelType.GetAtpMeanIntegratedIntensity);
        }

        private float MeanIntensity(IScanVesselImageStackIdentifier i) {
            return GetMetric(i, AlysChannelType.GetAtpMeanIntensity);
        }

        /// <summary>
        /// Converts the processed area from square microns to square millimetres, so 500,000 µm²
        /// becomes 0.5 mm².
        /// </summary>
        private float ProcessedArea_mmSq(IScanVesselImageStackIdentifier i) {
            return GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value);
        }

        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics() {
            MetricDescriptionSet metricDesc = GetDescriptionSet();

            yield return new FundamentalMetric().WithDescription(metricDesc).WithMetricChannel(MetricChannel, ChannelTitle).WithMetricType(MetricTypeCode.Intensity)
                .WithMetricValue(MetricValue.Average, i => MeanIntensity(i))
                .WithNormalizationMetrics(GetFundamentalMeanIntensityNormalizationIdentifiers());

            // The PerMmSq value divides total integrated intensity by processed area, so 2,000
            // over 0.5 mm² gives 4,000; a zero area yields infinity or NaN under float division.
            var metric = new FundamentalMetric().WithDescription(metricDesc).WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.IntegratedIntensity)
                .WithMetricValue(MetricValue.Average, i => MeanIntegratedIntensity(i))
                .WithMetricValue(MetricValue.PerImage, i => TotalIntegratedIntensity(i))
                .WithMetricValue(MetricValue.PerMmSq, i => TotalIntegratedIntensity(i) / ProcessedArea_mmSq(i))
                .WithNormalizationMetrics(GetFundamentalIntegratedIntensityNormalizationIdentifiers());

            // The projected per-well value is truncated to a whole number, so any fraction is
            // dropped.
            if (IncludeScaledPerWellValue) {
                // The per-image total is scaled by the job's image-to-well factor before
                // truncation, so 1001.3 × 3 = 3003.9 becomes 3003.
                metric = metric.WithMetricValue(MetricValue.PerWellProjected, i => (float)Math.Truncate(TotalIntegratedIntensity(i) * ChannelMetricProvider.ImageToSwellScaleFactor(Job)));
            }

            yield return metric;
        }

        /// <summary>
        /// The list is built lazily, so ProcDef.AnalyzesPhase is read each time it is enumerated.
        /// Phase area comes first only when phase is analysed, then ATP area, then the mean
        /// intensity of the other colour channel: Color1 pairs with Color2, and any other channel
        /// pairs with Color1.
        /// </summary>
        private IEnumerable<FundamentalMetricIdentifier> GetFundamentalMeanIntensityNormalizationIdentifiers() {
            if (ProcDef.AnalyzesPhase) {
                yield return AtpFundamentalIdentifiers.Phase.Area;
            }
            yield return AtpFundamentalIdentifiers.Atp.Area;
            var colorIdentifier = new AtpFundamentalIdentifiers.Color(MetricChannel == MetricChannel.Color1 ? MetricChannel.Color2 : MetricChannel.Color1);
            yield return colorIdentifier.MeanIntensity;
        }

        /// <summary>
        /// Same order as the mean-intensity list, but each area is followed by its count, and the
        /// list ends with the other colour channel's integrated intensity.
        /// </summary>
        private IEnumerable<FundamentalMetricIdentifier> GetFundamentalIntegratedIntensityNormalizationIdentifiers() {
            if (ProcDef.AnalyzesPhase) {
                yield return AtpFundamentalIdentifiers.Phase.Area;
                yield return AtpFundamentalIdentifiers.Phase.Count;
            }
            yield return AtpFundamentalIdentifiers.Atp.Area;
            yield return AtpFundamentalIdentifiers.Atp.Count;
            var colorIdentifier = new AtpFundamentalIdentifiers.Color(MetricChannel == MetricChannel.Color1 ? MetricChannel.Color2 : MetricChannel.Color1);
            yield return colorIdentifier.IntegratedIntensity;
        }

        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime) {
            // Throws on every call, whatever the scan time.
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }

        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(
            ScanDateTime scanDateTime) {
            yield break;
        }

        /// <summary>
        /// Sites run from 0 to ImagesPerSwell minus one at the given scan time, so four images per
        /// well give sites 0 to 3. Each histogram is titled with the channel description plus a
        /// value name. Each reads per-object values lazily from GetObjects for each image stack
        /// identifier, and both histograms share one tree group.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime) {
            var min = new SwellSite(0);
            var max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            var group = CreateMetricTreeGroup(false);
            Func<string, Func<IATPObject, float>, JobHistogramMetric> createMetric = (name, getVal) => new JobHistogramMetric(ChannelDescription + " " + name, ColorUnits, Job, scanDateTime, min, max, identifier => GetObjects(identifier).Select(getVal), group);

            yield return createMetric("Mean Intensity", o => AlysChannelType.GetAtpMeanIntensity(o));
            yield return createMetric("Integrated Intensity", o => AlysChannelType.GetAtpIntegratedIntensity(o));
        }
    }
}
