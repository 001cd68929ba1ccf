/*
 * Adapts the generic channel metric provider to the basic analyzer job and, for a color channel,
 * turns stored per-image metrics into metric definitions. The private accessors each read one
 * field through GetMetric for an image stack identifier. The fundamental, time-plot and histogram
 * builders wrap those accessors in lambdas that run only when a consumer evaluates a metric. Every
 * builder is an iterator, so no metric exists until the result is enumerated, and
 * IncludeScaledPerWellValue is read at that point rather than at the call. The pre-custom
 * time-plot path throws; only the post-custom path yields time-plot metrics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;

using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;

using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.UIs;
using VelveVo.Processing;


namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
    //----------------------------------------------------------
    public abstract class BaChannelMetricProvider<TObject, TMetrics> 
        : ChannelMetricProvider<TObject, TMetrics> 
        where TObject : IAlysObject 
        where TMetrics : IChannelMetrics
    {
        /// <summary>
        /// Forwards everything to the base constructor; the channel type comes last here, while the
        /// color subclass takes it first and reorders it.
        /// </summary>
        public BaChannelMetricProvider(BaJob j, BaProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act) 
            : base(j, pd, prefs, act) { }

        /// <summary>
        /// The new modifier only hides the base property, so callers typed as the base class still
        /// see the untyped Job. The cast holds as long as base.Job is the BaJob handed to the
        /// constructor.
        /// </summary>
        public new BaJob Job { get { return (BaJob)base.Job; } }
        /// <summary>
        /// Same hiding-and-cast pattern as Job, narrowing the procedure definition to BaProcDef.
        /// </summary>
        public new BaProcDef ProcDef { get { return (BaProcDef)base.ProcDef; } }
    }

    //----------------------------------------------------------
    public class BaColorMetricProvider 
        : BaChannelMetricProvider<IBasicColorObject, IBasicColorMetrics>
    {
        /// <summary>
        /// The color channel type is taken first and passed on in the base class's argument order.
        /// </summary>
        public BaColorMetricProvider(ColorAlysChannelType act, BaJob j, BaProcDef pd, IncuCyteUserPreferences prefs) 
            : base (j, pd, prefs, act) {}

        #region Measure Acquisition -- Basic Color
        /// <summary>
        /// Each accessor below hands GetMetric a selector over the image's IBasicColorMetrics, so
        /// the lookup lives in one place and each metric is a single field read.
        /// </summary>
        private float TotalIntegratedIntensity(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.TotalIntegratedIntensity_au); }
        private float MeanIntegratedIntensity(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.MeanIntegratedIntensity); }
        private float MeanEccentricity(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.MeanEccentricity); }
        private float MeanIntensity(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.MeanIntensity); }
        private float MeanArea(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.MeanArea); }
        private float TotalArea(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.TotalArea); }
        private float Confluence(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.Confluence_Percent); }
        /// <summary>
        /// Count comes back as a float from GetMetric, NaN for an image with no metrics.
        /// </summary>
        private float ObjectCount(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.Count); }
        private float ProcessedArea_umSq(ScanVesselImageStackIdentifier i) { return GetMetric(i, (m) => m.ProcessedArea_umSq); }
        /// <summary>
        /// Converts inside the selector, so a missing metric and a present one take the same path.
        /// The result is the divisor for every PerMmSq value below.
        /// </summary>
        private float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i) { 
            return GetMetric(i, (m) => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value); 
        }
        #endregion


        #region Fundamental Metrics
        /// <summary>
        /// Yields five metrics in a fixed order: confluence, count, eccentricity, intensity,
        /// integrated intensity.
        /// </summary>
        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            // One description set is shared by all five metrics.
            var metricDesc = GetDescriptionSet();

            #region Confluence
            // Confluence_Percent is a percentage and is divided by 100 into a fraction, so 45
            // becomes 0.45. Average and PerImage report mean and total object area instead.
            FundamentalMetric confluenceMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.Area)
                .WithMetricValue(MetricValue.Confluence, (serp) => { return Confluence(serp) / 100f; })
                .WithMetricValue(MetricValue.Average, (serp) => { return MeanArea(serp); })
                .WithMetricValue(MetricValue.PerImage, (serp) => { return TotalArea(serp); })
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));

            // ADD SCALED WELL AREA IF REQUESTED
            if (IncludeScaledPerWellValue)
                confluenceMetric = confluenceMetric.WithMetricValue(MetricValue.PerWellProjected,
                    (serp) => { return Confluence(serp) / 100 * SwellAreaMicronsSq(Job); });

            // PerWellProjected is present only if the flag was set when enumeration reached the
            // check. It multiplies the confluence fraction by the well area from
            // SwellAreaMicronsSq(Job), so 0.45 of a well of 30,000,000 µm² projects to 13,500,000
            // µm².
            yield return confluenceMetric;
            #endregion


            #region Count
            // PerMmSq divides the count by the processed area in mm², so 150 objects over 2 mm²
            // give 75. Under float division, a zero area yields Infinity, or NaN when the count is
            // also zero.
            FundamentalMetric countMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.Count)
                .WithMetricValue(MetricValue.PerImage, (serp) => { return ObjectCount(serp); })
                .WithMetricValue(MetricValue.PerMmSq, (serp) => { return ObjectCount(serp) / ProcessedArea_mmSq(serp); })
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));

            // ADD SCALED WELL AREA IF REQUESTED
            if (IncludeScaledPerWellValue)
                countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected,
                    (serp) => { return float.IsNaN(ObjectCount(serp)) ? float.NaN : (int)(ObjectCount(serp) * ImageToSwellScaleFactor(Job)); });

            // NaN is passed through explicitly because casting NaN to int would not give NaN.
            // Otherwise the scaled count is truncated toward zero, so 151 objects × 10.5 becomes
            // 1585.
            yield return countMetric;
            #endregion


            #region Eccentricity
            // Eccentricity takes no normalization metrics, hence the empty identifier array.
            yield return new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.Eccentricity)
                .WithMetricValue(MetricValue.Average, (serp) => { return MeanEccentricity(serp); })
                .WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });
            #endregion


            #region Intensity
            // Mean intensity is normalized against area and mean-intensity identifiers, not
            // counts.
            yield return new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.Intensity)
                .WithMetricValue(MetricValue.Average, (serp) => { return MeanIntensity(serp); })
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalMeanIntensityIdentifiers));
            #endregion


            #region Integrated Intensity
            // Combines three normalization sets: area, count and integrated intensity.
            var integIntensityMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel, ChannelTitle)
                .WithMetricType(MetricTypeCode.IntegratedIntensity)
                .WithMetricValue(MetricValue.Average, (serp) => { return MeanIntegratedIntensity(serp); })
                .WithMetricValue(MetricValue.PerImage, (serp) => { return TotalIntegratedIntensity(serp); })
                .WithMetricValue(MetricValue.PerMmSq, (serp) => { return TotalIntegratedIntensity(serp) / ProcessedArea_mmSq(serp); })
                .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers.Concat(FundamentalIntegratedIntensityIdentifiers)));

            // ADD SCALED WELL AREA IF REQUESTED
            if (IncludeScaledPerWellValue)
                integIntensityMetric = integIntensityMetric.WithMetricValue(MetricValue.PerWellProjected,
                    (serp) => { return TotalIntegratedIntensity(serp) * ImageToSwellScaleFactor(Job); });

            // Unlike the count, the projected integrated intensity is scaled by
            // ImageToSwellScaleFactor without rounding. A NaN total stays NaN through the
            // multiplication.
            yield return integIntensityMetric;
            #endregion
        }
        #endregion


        #region Time-Plot Metrics
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            // This older entry point is no longer served; callers must use the post-custom-metrics
            // method below.
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }

        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
        {
            // Builds its description set from mode, channel description and units directly, rather
            // than through GetDescriptionSet as the fundamental metrics do.
            var metricDesc = new MetricDescriptionSet(MetricMode, ChannelDescription, ColorUnits);
            // The group is created with true here, while the histograms create theirs with false.
            var colorMetricGroup = CreateMetricTreeGroup(ChannelTitle, true);

            // Count is formatted with "F0" so it shows as a whole number.
            yield return new DelegateJobTimePlotMetric(
                metricDesc.CountPrimary,
                "F0",
                Job,
                scanDateTime,
                UserPrefs,
                (serp) => { return ObjectCount(serp); },
                colorMetricGroup,
                true,
                metricDesc.CountPrimaryShort,
                true);

            // Total area is derived rather than read from TotalArea: the confluence fraction times
            // the processed area. So 30 percent of 4,000,000 µm² gives 1,200,000 µm².
            yield return new DelegateJobTimePlotMetric(
                metricDesc.TotalAreaPrimary,
                "F1",
                Job,
                scanDateTime,
                UserPrefs,
                (serp) => { return Confluence(serp) / 100f * ProcessedArea_umSq(serp); },
                colorMetricGroup,
                true,
                metricDesc.TotalAreaPrimaryShort,
                true);

            // Same shape as the count metric, showing total integrated intensity to one decimal
            // place.
            yield return new DelegateJobTimePlotMetric(
                metricDesc.TotalIntegratedIntensity,
                "F1",
                Job,
                scanDateTime,
                UserPrefs,
                (serp) => { return TotalIntegratedIntensity(serp); },
                colorMetricGroup,
                true,
                metricDesc.TotalIntegratedIntensityShort,
                true);
        }
        #endregion


        #region Histograms
        /// <summary>
        /// Histograms are built from individual objects rather than from per-image summaries.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // The site range is inclusive from 0 to ImagesPerSwell - 1, so a pattern with 9 images
            // per well covers sites 0 through 8.
            SwellSite min = new SwellSite(0);
            SwellSite max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            
            // A single group is shared by all four histograms.
            var colorMetricGroup = CreateMetricTreeGroup(ChannelTitle, false);

            // Each histogram lambda projects one property of every object found for the image.
            yield return new JobHistogramMetric(
                string.Format("{0} Area", ChannelDescription),
                "µm²",
                Job, scanDateTime, min, max,
                (serp) => { return GetObjects(serp).Select((o) => o.Area); },
                colorMetricGroup);

            // The unit label comes from ColorUnits, the same units the time-plot descriptions use.
            yield return new JobHistogramMetric(
                string.Format("{0} Mean Intensity", ChannelDescription),
                "{0}".FormatSafe(ColorUnits),
                Job, scanDateTime, min, max,
                (serp) => { return GetObjects(serp).Select((o) => o.MeanIntensity); },
                colorMetricGroup);

            // The unit combines the intensity units with µm², since integrated intensity is
            // intensity summed over area.
            yield return new JobHistogramMetric(
                string.Format("{0} Integrated Intensity", ChannelDescription),
                "{0} x {1}".FormatSafe(ColorUnits, "µm²"),
                Job, scanDateTime, min, max,
                (serp) => { return GetObjects(serp).Select((o) => o.IntegratedIntensity); },
                colorMetricGroup);

            // Eccentricity is unitless, so its unit label is the empty string.
            yield return new JobHistogramMetric(
                string.Format("{0} Eccentricity", ChannelDescription),
                "",
                Job, scanDateTime, min, max,
                (serp) => { return GetObjects(serp).Select((o) => o.Eccentricity); },
                colorMetricGroup);
        }
        #endregion
    }
}
