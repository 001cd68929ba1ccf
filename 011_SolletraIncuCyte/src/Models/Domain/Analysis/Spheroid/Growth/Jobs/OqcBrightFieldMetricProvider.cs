/*
 * Supplies the bright-field metrics of an organoid QC job to the fundamental-metric, time-plot and
 * histogram views. Each scalar metric is backed by a private delegate that turns an image stack
 * identifier into one float by passing a selector over the per-image metrics to GetMetric, while
 * histograms read per-object values through GetObjects. Descriptions and group titles all come
 * from ProcDef. The time-plot and histogram methods are iterators, so their work runs only when a
 * caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs
{
    public class OqcBrightFieldMetricProvider : OqcChannelMetricProvider<ISphBfObject, ISphBfMetrics>
    {

        /// <summary>
        /// Fixes the channel type to bright field, so callers supply only the job, processing
        /// definition and preferences.
        /// </summary>
        public OqcBrightFieldMetricProvider(OqcJob j, OqcProcDef pd, IncuCyteUserPreferences prefs) : base(j, pd, prefs, AlysChannelTypeCode.Brightfield.ToAlysChannelType())
        {
        }

        /// <summary>
        /// Builds four metrics (area, count, eccentricity, intensity) that share one description
        /// set. Area and count normalize against the fundamental area and count identifiers;
        /// eccentricity and intensity get an empty normalization list.
        /// </summary>
        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            var result = new List<FundamentalMetric>();
            var metricDesc = new MetricDescriptionSet(MetricMode, ProcDef.BrightFieldDescription, null);
            result.Add(
                new FundamentalMetric()
                    .WithDescription(metricDesc)
                    .WithMetricChannel(MetricChannel.Brightfield, ProcDef.OrganoidDescription)
                    .WithMetricType(MetricTypeCode.Area)
                    .WithMetricValue(MetricValue.Average, BF_Area_avg)
                    .WithMetricValue(MetricValue.PerImage, BF_Area_perimage)
                    .WithNormalizationMetrics(
                    FundamentalAreaIdentifiers
                    .Concat(
                    FundamentalCountIdentifiers)
                    .ToArray()));

            var tempCountMetric = new FundamentalMetric()
                    .WithDescription(metricDesc)
                    .WithMetricChannel(MetricChannel.Brightfield, ProcDef.OrganoidDescription)
                    .WithMetricType(MetricTypeCode.Count)
                    .WithMetricValue(MetricValue.PerImage, BF_Count_perimage)
                    .WithMetricValue(MetricValue.PerMmSq, BF_Count_perarea)
                    .WithNormalizationMetrics(
                    FundamentalAreaIdentifiers
                    .Concat(
                    FundamentalCountIdentifiers)
                    .ToArray());
            // The projected per-well count is offered only when IncludeScaledPerWellValue is set.
            if (IncludeScaledPerWellValue)
            {
                // The value returned by WithMetricValue is assigned back to tempCountMetric before
                // it is added, so the added metric is the one that carries the projected value.
                tempCountMetric = tempCountMetric.WithMetricValue(MetricValue.PerWellProjected, BF_Count_projwell);
            }
            result.Add(tempCountMetric);

            result.Add(
                new FundamentalMetric()
                    .WithDescription(metricDesc)
                    .WithMetricChannel(MetricChannel.Brightfield, ProcDef.OrganoidDescription)
                    .WithMetricType(MetricTypeCode.Eccentricity)
                    .WithMetricValue(MetricValue.Average, BF_Eccentricity_avg)
                    .WithNormalizationMetrics(new FundamentalMetricIdentifier[] { }));

            result.Add(
                new FundamentalMetric()
                    .WithDescription(metricDesc)
                    .WithMetricChannel(MetricChannel.Brightfield, ProcDef.OrganoidDescription)
                    .WithMetricType(MetricTypeCode.OrganoidIntensity)
                    .WithMetricValue(MetricValue.Average, BF_Intensity_avg)
                    .WithNormalizationMetrics(new FundamentalMetricIdentifier[] { }));
            return result;
        }

        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            // This provider supplies no pre-custom-metric time plots; any call here throws.
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }

        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
        {
            // Four plots share one tree group: count in F0, total area in F1, eccentricity in F2
            // and intensity in F3.
            var organoidDesc = ProcDef.OrganoidDescription;
            var metricDesc = new SphMetricDescriptionSet(MetricMode, organoidDesc, null);

            var group = ChannelMetricProvider.CreateMetricTreeGroup(ProcDef.OrganoidTitle, false);
            yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, null, NumberFormatProvider, "F0",
                Job, scanDateTime, null, UserPrefs, BF_Count_perimage, group);
            yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaPrimary, null, NumberFormatProvider, "F1",
                Job, scanDateTime, null, UserPrefs, BF_Area_projwell, group);
            yield return new DelegateJobTimePlotMetric(metricDesc.AvgEccentricity, null, NumberFormatProvider, "F2",
                Job, scanDateTime, null, UserPrefs, BF_Eccentricity_avg, group);
            yield return new DelegateJobTimePlotMetric(metricDesc.OrganoidIntensity, null, NumberFormatProvider, "F3",
                Job, scanDateTime, null, UserPrefs, BF_Intensity_avg, group);
        }

        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            var min = new SwellSite(0);
            // Sites span the scan pattern at this scan time; with 4 images per well the range is
            // sites 0 to 3.
            var max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            var desc = ProcDef.OrganoidDescription;
            var group = ChannelMetricProvider.CreateMetricTreeGroup(ProcDef.OrganoidTitle, false);
            // Each histogram maps an image to the values of its individual objects rather than to
            // one per-image number; eccentricity has no unit, so its unit string is empty.
            yield return new JobHistogramMetric(desc + " Area", @"µm²", Job, scanDateTime, min, max,
                i => GetObjects(i).Select(o => o.Area), group);
            yield return new JobHistogramMetric(desc + " Eccentricity", "", Job, scanDateTime, min, max,
                i => GetObjects(i).Select(o => o.Eccentricity), group);
        }

        #region SegmentBrightField

        /// <summary>
        /// Each delegate below picks one field of the per-image metrics and leaves the lookup to
        /// GetMetric.
        /// </summary>
        private float BF_Area_avg(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanArea);
        }

        private float BF_Area_perimage(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.TotalArea_umSq);
        }

        private float BF_Count_perimage(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Count);
        }

        private float BF_Count_perarea(ScanVesselImageStackIdentifier i)
        {
            // Count per square millimetre: the processed area is converted from µm² to mm² before
            // dividing. For example 50 objects over 2,000,000 µm² (2 mm²) gives 25.
            return GetMetric(i, m => m.Count) /
                   GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value);
        }

        /// <summary>
        /// The result is the whole count times the image-to-well factor, or NaN for an image with
        /// no metrics; for example a count of 12 with a factor of 3.5 gives 42.
        /// </summary>
        private float BF_Count_projwell(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Count) * ChannelMetricProvider.ImageToSwellScaleFactor(Job);
        }

        private float BF_Eccentricity_avg(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanEccentricity);
        }

        private float BF_Intensity_avg(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.BrightfieldIntensity);
        }

        private float BF_Area_projwell(ScanVesselImageStackIdentifier i)
        {
            // Reads the same TotalArea_umSq value as BF_Area_perimage, with no image-to-well scale
            // factor applied.
            return GetMetric(i, m => m.TotalArea_umSq);
        }

        #endregion
    }
}
