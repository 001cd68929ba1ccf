/*
 * Supplies the colour-channel metrics for a spheroid invasion job: per-image fundamental metrics,
 * one time-plot entry and per-object histograms. Private accessors each read one field of the
 * channel's colour metrics through the inherited GetMetric. The public methods wrap those
 * accessors in lambdas that are evaluated later, once per scan-vessel image stack. All three
 * metric-producing methods are iterators, so no metric is built until the caller enumerates them.
 * Time-plot and histogram output appears only when ColorMakesMask is true, and the older
 * pre-custom time-plot path throws.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
    using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
    using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Graphing;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.UIs;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using System;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Works on IBasicColorObject segmented objects and ISphColorMetrics summary metrics for one
    /// colour channel.
    /// </summary>
    public class SphInvColorMetricProvider : SphInvChannelMetricProvider<IBasicColorObject, ISphColorMetrics>
    {

        /// <summary>
        /// The arguments are reordered for the base class, which takes the channel type last.
        /// </summary>
        public SphInvColorMetricProvider(ColorAlysChannelType act, SphInvJob j, SphInvProcDef pd, IncuCyteUserPreferences prefs)
            : base(j, pd, prefs, act)
        {
        }


        /// <summary>
        /// Hides the base property to return the colour-specific type; the constructor only accepts
        /// a ColorAlysChannelType, which it hands to the base.
        /// </summary>
        public new ColorAlysChannelType AlysChannelType
        {
            get { return (ColorAlysChannelType)base.AlysChannelType; }
        }

        private float LargestObjectArea(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.LargestObjectArea);
        }

        private float TotalArea_umSq(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.TotalArea_umSq);
        }

        private float TotalIntegratedIntensity(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.TotalIntegratedIntensity);
        }

        private float MeanIntegratedIntensity(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanIntegratedIntensity);
        }

        private float MeanEccentricity(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanEccentricity);
        }

        private float MeanIntensity(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanIntensity);
        }

        private float MeanArea(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanArea);
        }

        private float ObjectCount(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Count);
        }

        private float ProcessedArea_umSq(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.ProcessedArea_umSq);
        }

        /// <summary>
        /// Converts the processed area from µm² to mm² so it can serve as the denominator of the
        /// PerMmSq values; 500,000 µm² becomes 0.5 mm².
        /// </summary>
        private float ProcessedArea_mmSq(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m =>
            {
                var ia = new ImageAreaMicronsSq(m.ProcessedArea_umSq);
                var sa = ia.ToArea_mmSq();
                return sa.Value;
            });
        }


        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            var metricDesc = GetDescriptionSet();

            // The Average value is the mean object area and the PerImage value is the total area
            // in µm²; either can be normalised by the area and count identifiers.
            yield return new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.Area)
                .WithMetricValue(MetricValue.Average, i => MeanArea(i))
                .WithMetricValue(MetricValue.PerImage, i => TotalArea_umSq(i))
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));

            // Kept in a variable so the projected per-well value can be appended before it is
            // yielded.
            var countMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.Count)
                .WithMetricValue(MetricValue.PerImage, i => ObjectCount(i))
                .WithMetricValue(MetricValue.PerMmSq, i => ObjectCount(i) / ProcessedArea_mmSq(i))
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));

            // Scales the per-image count by the image-to-well factor and truncates it with an int
            // cast, so 13 objects × 3.5 gives 45. The NaN check keeps missing counts as NaN,
            // because casting NaN to int does not produce NaN.
            if (IncludeScaledPerWellValue)
            {
                countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected, i => float.IsNaN(ObjectCount(i)) ? float.NaN : (int)(ObjectCount(i) * ImageToSwellScaleFactor(Job)));
            }

            yield return countMetric;

            // Eccentricity has only an Average value and an empty normalisation list, so it cannot
            // be normalised by any other metric.
            yield return new FundamentalMetric()
                            .WithDescription(metricDesc)
                            .WithMetricChannel(MetricChannel, ChannelTitle)
                            .WithMetricType(MetricTypeCode.Eccentricity)
                            .WithMetricValue(MetricValue.Average, i => MeanEccentricity(i))
                            .WithNormalizationMetrics(new FundamentalMetricIdentifier[0]);

            yield return new FundamentalMetric()
                            .WithDescription(metricDesc)
                            .WithMetricChannel(MetricChannel, ChannelTitle)
                            .WithMetricType(MetricTypeCode.Intensity)
                            .WithMetricValue(MetricValue.Average, i => MeanIntensity(i))
                            .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalMeanIntensityIdentifiers));

            // Integrated intensity can be normalised by area, count and integrated-intensity
            // identifiers; its PerMmSq value divides the image total by processed mm², as the
            // count metric does.
            var metric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.IntegratedIntensity)
                .WithMetricValue(MetricValue.Average, i => MeanIntegratedIntensity(i))
                .WithMetricValue(MetricValue.PerImage, i => TotalIntegratedIntensity(i))
                .WithMetricValue(MetricValue.PerMmSq, i => TotalIntegratedIntensity(i) / ProcessedArea_mmSq(i))
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers).Concat(FundamentalIntegratedIntensityIdentifiers));     //added normal counts

            // Math.Truncate returns NaN for NaN input, so unlike the count projection this one
            // needs no explicit NaN guard.
            if (IncludeScaledPerWellValue)
            {
                // Truncated toward zero the same way as the projected count.
                metric = metric.WithMetricValue(MetricValue.PerWellProjected, i => (float)Math.Truncate(TotalIntegratedIntensity(i) * ImageToSwellScaleFactor(Job)));
            }

            yield return metric;
        }


        #region Metric providers

        /// <summary>
        /// Always throws, so callers must take the post-custom-metrics path for this provider's
        /// time plots.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }


        /// <summary>
        /// Yields nothing when the colour does not make a mask; otherwise it yields a single
        /// largest-object-area series shown with one decimal place.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
        {
            if (!this.ColorMakesMask) yield break;

            var cd = ChannelDescription;
            var cu = ColorUnits;

            // Built here from MetricMode, the channel description and colour units rather than
            // from GetDescriptionSet, which the fundamental metrics use.
            var metricDesc = new SphMetricDescriptionSet(this.MetricMode, cd, cu);

            var group = ChannelMetricProvider.CreateMetricTreeGroup(ChannelTitle, false);


            yield return new DelegateJobTimePlotMetric(
                   metricDesc.LargestObjectArea,
                   null,
                   NumberFormatProvider,
                   "F1",
                   Job,
                   scanDateTime,
                   null,
                   UserPrefs,
                   i => LargestObjectArea(i),
                   group,
                   true);
        }


        /// <summary>
        /// The histograms span every site of a well, from site 0 to ImagesPerSwell - 1, so a
        /// pattern of 4 images per well covers sites 0 to 3. Because this is an iterator, the scan
        /// pattern is read only on enumeration, and it is read even when no histogram is yielded.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            var minSwell = new SwellSite(0);
            var maxSwell = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);


            if (this.ColorMakesMask)
            {
                var group = ChannelMetricProvider.CreateMetricTreeGroup(ChannelTitle, false);

                // Each histogram projects one property from every segmented object that GetObjects
                // returns for the image, and all four share one tree group.
                yield return new JobHistogramMetric(ChannelDescription + " Area", "µm²",
                    Job, scanDateTime, minSwell, maxSwell,
                    i => GetObjects(i).Select((o => o.Area)), group);

                yield return new JobHistogramMetric(ChannelDescription + " Mean Intensity", "{0}".FormatSafe(ColorUnits), Job, scanDateTime, minSwell, maxSwell,
                    i => GetObjects(i).Select(t => t.MeanIntensity), group);

                yield return new JobHistogramMetric(ChannelDescription + " Integrated Intensity", ColorUnits + " x µm²", Job, scanDateTime, minSwell, maxSwell,
                    i => GetObjects(i).Select(t => t.IntegratedIntensity), group);

                // Eccentricity is unitless, so its unit string is empty.
                yield return new JobHistogramMetric(ChannelDescription + " Eccentricity", "", Job, scanDateTime, minSwell, maxSwell,
                    i => GetObjects(i).Select(t => t.Eccentricity), group);
            }
        }
        #endregion
    }
}
