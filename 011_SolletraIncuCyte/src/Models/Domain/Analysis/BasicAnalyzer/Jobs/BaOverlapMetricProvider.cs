/*
 * Exposes the overlap metrics that a parent BaJob computed for one overlap channel as graphable
 * and time-plot metrics. Private accessors each pull one field from the per-image-stack metrics by
 * handing a selector to the base class's GetMetric. GetFundamentalMetrics wraps those accessors in
 * lambdas on FundamentalMetric builders, so no value is read until a consumer asks for it for a
 * given image stack. Time plots come only from the post-custom-metrics method: the pre-custom
 * method throws, and histograms are always empty.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
    using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
    using Solletra.IncuCyte.Models.Domain.Graphing;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.UIs;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides access to metrics calculated for a given <see cref="OverlapChannelType"/> by a parent <see cref="BaJob"/>.
    /// </summary>
    public class BaOverlapMetricProvider : BaChannelMetricProvider<IOverlapObject, IOverlapMetrics>
    {
        /// <summary>
        /// Each accessor below takes the image stack identifier i and returns the field its
        /// selector picks from that stack's overlap metrics.
        /// </summary>
        private float MeanArea(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanArea);
        }

        private float TotalArea(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.TotalArea);
        }

        private float Confluence(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Confluence_Percent);
        }

        private float ObjectCount(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Count);
        }

        private float ProcessedArea_umSq(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.ProcessedArea_umSq);
        }

        private float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i)
        {
            // The stored area is in square microns and goes through ImageAreaMicronsSq to square
            // millimetres, the divisor for every PerMmSq density below.
            return GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value);
        }

        private float TotalIntegratedIntensity(ScanVesselImageStackIdentifier i, ImageChannelTypeCode code)
        {
            // Maps the fluorescence channel code to the matching FLR1, FLR2 or FLR3 field; any
            // code other than C1 to C3 throws UnexpectedCaseException, as in the two methods
            // below.
            switch (code)
            {
                case ImageChannelTypeCode.C1:
                    return GetMetric(i, m => m.FLR1IntegratedIntensity_au);
                case ImageChannelTypeCode.C2:
                    return GetMetric(i, m => m.FLR2IntegratedIntensity_au);
                case ImageChannelTypeCode.C3:
                    return GetMetric(i, m => m.FLR3IntegratedIntensity_au);
                default:
                    throw new UnexpectedCaseException();
            }
        }

        private float MeanIntegratedIntensity(ScanVesselImageStackIdentifier i, ImageChannelTypeCode code)
        {
            switch (code)
            {
                case ImageChannelTypeCode.C1:
                    return GetMetric(i, m => m.FLR1MeanIntegratedIntensity);
                case ImageChannelTypeCode.C2:
                    return GetMetric(i, m => m.FLR2MeanIntegratedIntensity);
                case ImageChannelTypeCode.C3:
                    return GetMetric(i, m => m.FLR3MeanIntegratedIntensity);
                default:
                    throw new UnexpectedCaseException();
            }
        }

        private float MeanIntensity(ScanVesselImageStackIdentifier i, ImageChannelTypeCode code)
        {
            switch (code)
            {
                case ImageChannelTypeCode.C1:
                    return GetMetric(i, m => m.FLR1MeanIntensity);
                case ImageChannelTypeCode.C2:
                    return GetMetric(i, m => m.FLR2MeanIntensity);
                case ImageChannelTypeCode.C3:
                    return GetMetric(i, m => m.FLR3MeanIntensity);
                default:
                    throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public BaOverlapMetricProvider(OverlapChannelType act, BaJob j, BaProcDef pd, IncuCyteUserPreferences prefs)
            : base(j, pd, prefs, act)
        {
        }

        /// <summary>
        /// From <see cref="IFundamentalMetricsHandler"/>.
        /// </summary>
        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            // One description set is shared by every metric this iterator yields.
            MetricDescriptionSet metricDesc = GetDescriptionSet();

            FundamentalMetric areaMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.Area)
                .WithMetricValue(MetricValue.Confluence, i => Confluence(i) / 100f)
                .WithMetricValue(MetricValue.Average, i => MeanArea(i))
                .WithMetricValue(MetricValue.PerImage, i => TotalArea(i))
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));
            // The per-well projection is added only when IncludeScaledPerWellValue is set; it
            // scales the confluence fraction by the well area, so 0.45 of the well area in square
            // microns.
            if (IncludeScaledPerWellValue)
            {
                areaMetric = areaMetric
                    .WithMetricValue(MetricValue.PerWellProjected, i => Confluence(i) / 100f * ChannelMetricProvider.SwellAreaMicronsSq(Job));
            }

            // Because this is an iterator, nothing below runs until the caller enumerates past
            // this metric.
            yield return areaMetric;

            // PerMmSq is a density, for example 120 objects over 0.5 mm² gives 240.
            FundamentalMetric countMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.Count)
                .WithMetricValue(MetricValue.PerImage, i => ObjectCount(i))
                .WithMetricValue(MetricValue.PerMmSq, i => ObjectCount(i) / ProcessedArea_mmSq(i))
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));
            if (IncludeScaledPerWellValue)
            {
                // NaN is checked first because casting NaN to int gives an unspecified value in
                // C#; otherwise the cast truncates, so 25 objects times a scale factor of 12.3
                // gives 307.5 and then 307.
                countMetric = countMetric
                    .WithMetricValue(MetricValue.PerWellProjected, i => float.IsNaN(ObjectCount(i)) ? float.NaN : (int)(ObjectCount(i) * ChannelMetricProvider.ImageToSwellScaleFactor(Job)));
            }

            yield return countMetric;

            // Intensity metrics are emitted when the job reports updated overlap object metrics,
            // or when there is no job at all, since a null Job makes the condition true.
            if (Job?.HasUpdatedOverlapObjectsMetrics ?? true)
            {
                // AlysChannelType is the OverlapChannelType given to the constructor; each of its
                // cube colors in the procedure definition yields one mean-intensity metric and one
                // integrated-intensity metric.
                foreach (CubeColor c in (AlysChannelType as OverlapChannelType).CubeColors(ProcDef.Cube.Colors))
                {
                    yield return new FundamentalMetric()
                        .WithDescription(metricDesc)
                        .WithMetricChannel(MetricChannel, ChannelTitle)
                        .WithMetricType(MetricTypeCode.Intensity)
                        .WithMetricColor(c)
                        .WithMetricValue(MetricValue.Average, i => MeanIntensity(i, c.ChannelType.Code))
                        .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalMeanIntensityIdentifiers));

                    FundamentalMetric integratedIntensityMetric = new FundamentalMetric()
                        .WithDescription(metricDesc)
                        .WithMetricChannel(MetricChannel, ChannelTitle)
                        .WithMetricType(MetricTypeCode.IntegratedIntensity)
                        .WithMetricColor(c)
                        .WithMetricValue(MetricValue.Average, i => MeanIntegratedIntensity(i, c.ChannelType.Code))
                        .WithMetricValue(MetricValue.PerImage, i => TotalIntegratedIntensity(i, c.ChannelType.Code))
                            .WithMetricValue(MetricValue.PerMmSq, i => TotalIntegratedIntensity(i, c.ChannelType.Code) / ProcessedArea_mmSq(i))
                        .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers).Concat(FundamentalIntegratedIntensityIdentifiers));
                    if (IncludeScaledPerWellValue)
                    {
                        // Unlike the projected count, the projected integrated intensity is left
                        // as a float and is not truncated.
                        integratedIntensityMetric = integratedIntensityMetric
                                .WithMetricValue(MetricValue.PerWellProjected, i => TotalIntegratedIntensity(i, c.ChannelType.Code) * ChannelMetricProvider.ImageToSwellScaleFactor(Job));
                    }

                    yield return integratedIntensityMetric;
                }
            }

        }

        /// <summary>
        /// From <see cref="ITimePlotMetricsHandler"/>.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            // Callers must use GetDefaultTimeplotMetrics_DefinedPostCustomMetrics for this
            // provider, because this method always throws.
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }

        /// <summary>
        /// From <see cref="ITimePlotMetricsHandler"/>.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
        {
            // This description set is built directly from MetricMode and ChannelDescription
            // instead of through GetDescriptionSet.
            MetricDescriptionSet metricDesc = new MetricDescriptionSet(MetricMode, ChannelDescription);

            // Both time-plot metrics below go into the same tree group, titled after the channel.
            CustomTreeGroup metricGroup = ChannelMetricProvider.CreateMetricTreeGroup(ChannelTitle, true);

            // "F0" and "F1" are standard .NET numeric format strings that give zero and one
            // decimal place, so counts plot as whole numbers.
            yield return new DelegateJobTimePlotMetric(
                metricDesc.CountPrimary,
                "F0",
                Job,
                scanDateTime,
                UserPrefs,
                i => ObjectCount(i),
                metricGroup,
                true,
                metricDesc.CountPrimaryShort,
                true
            );
            // Total area is computed as the confluence fraction times the processed area rather
            // than read from TotalArea; 30 percent of 2,000,000 µm² gives 600,000 µm².
            yield return new DelegateJobTimePlotMetric(
                metricDesc.TotalAreaPrimary,
                "F1",
                Job,
                scanDateTime,
                UserPrefs,
                i => Confluence(i) / 100f * ProcessedArea_umSq(i),
                metricGroup,
                true,
                metricDesc.TotalAreaPrimaryShort,
                true
            );
        }

        /// <summary>
        /// From <see cref="IHistogramMetricsHandler"/>.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Nothing
            yield break;
        }
    }
}
