/*
 * Builds the plottable brightfield metrics for a spheroid growth job: time-series metrics and
 * per-object histograms. The constructor binds the base provider to the Brightfield channel type,
 * and the private accessors each pull one value out of the per-image ISphBfMetrics through the
 * base GetMetric. GetTimePlotMetrics_DefinedPreCustomMetrics and GetHistogramMetrics are iterators
 * that wrap those accessors, or GetObjects, in delegates, so no image data is read until a
 * consumer enumerates the result and invokes each metric's delegate for an image stack.
 * Colour-coincident metrics are added only when the job reports BrightFieldColorMetricsAble, and
 * for the time plots also only when the processing definition analyzes that colour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs
{
    /// <summary>
    /// Image and well level metrics for a BrightField channel,
    /// segmenting objects on a BrightField image.
    /// </summary>
    public class SphPhaseMetricProvider : SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>
    {
        /// <summary>
        /// The job, processing definition and preferences go straight to the base class together
        /// with the Brightfield channel type; the Job, ProcDef, UserPrefs, MetricMode and
        /// NumberFormatProvider members used below come from there.
        /// </summary>
        public SphPhaseMetricProvider(SphJob j, SphProcDef pd, IncuCyteUserPreferences prefs)
            : base(j, pd, prefs, AlysChannelTypeCode.Brightfield.ToAlysChannelType())
        {
        }

        #region Metrics Methods

        /// <summary>
        /// Each accessor in this region takes one image stack identifier and returns a single float
        /// by passing a property selector to the base GetMetric. They hold no state, and all but
        /// the processed-area accessor only pick an ISphBfMetrics property, so adding a metric
        /// means adding one selector here and one delegate below.
        /// </summary>
        private float BfLargestObjectArea(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.LargestObjectArea);
        }

        private float BfTotalArea_umSq(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.TotalArea_umSq);
        }

        private float BfMeanEccentricity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanEccentricity);
        }

        private float BfMeanArea(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.MeanArea);
        }

        /// <summary>
        /// The C1, C2 and C3 groups mirror each other, each reading mean, largest-object mean, mean
        /// integrated, total integrated, mean summed and largest-object integrated intensity for
        /// its colour; the largest-object integrated variant reads the
        /// LargestObject...TotalIntegratedIntensity property.
        /// </summary>
        private float BfC1MeanIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color1MeanIntensity);
        }

        private float BfLargestObjectC1MeanIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.LargestObjectColor1MeanIntensity);
        }

        private float BfC1MeanIntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color1MeanIntegratedIntensity);
        }

        private float BfC1TotalIntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color1TotalIntegratedIntensity);
        }

        private float BfC1MeanSummedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color1MeanSummedIntensity);
        }

        private float BfLargestObjectC1IntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.LargestObjectColor1TotalIntegratedIntensity);
        }


        private float BfC2MeanIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color2MeanIntensity);
        }

        private float BfLargestObjectC2MeanIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.LargestObjectColor2MeanIntensity);
        }

        private float BfC2MeanIntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color2MeanIntegratedIntensity);
        }

        private float BfC2TotalIntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color2TotalIntegratedIntensity);
        }

        private float BfC2MeanSummedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color2MeanSummedIntensity);
        }

        private float BfLargestObjectC2IntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.LargestObjectColor2TotalIntegratedIntensity);
        }


        private float BfC3MeanIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color3MeanIntensity);
        }

        private float BfLargestObjectC3MeanIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.LargestObjectColor3MeanIntensity);
        }

        private float BfC3MeanIntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color3MeanIntegratedIntensity);
        }

        private float BfC3TotalIntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color3TotalIntegratedIntensity);
        }

        private float BfC3MeanSummedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Color3MeanSummedIntensity);
        }

        private float BfLargestObjectC3IntegratedIntensity(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.LargestObjectColor3TotalIntegratedIntensity);
        }

        /// <summary>
        /// The count comes back as a float so it fits the same delegate signature as the other
        /// metrics and can be divided directly by the processed area for the density metric.
        /// </summary>
        private float BfObjectCount(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.Count);
        }

        /// <summary>
        /// The processed area is stored in µm² and is wrapped in ImageAreaMicronsSq to get a value
        /// in mm², which becomes the divisor for the per-mm² object density; the conversion runs
        /// per image inside the selector.
        /// </summary>
        private float BfProcessedArea_mmSq(ScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value);
        }

        #endregion // #Metrics Methods

        /// <summary>
        /// Yields metrics in a fixed order: object count, count per mm², largest object area,
        /// average area, total area and average eccentricity under the brightfield group, then five
        /// intensity metrics for each enabled colour, Color1 before Color2 before Color3. Because
        /// this is an iterator, the checks on ProcDef and Job run only as the caller enumerates,
        /// and scanDateTime is passed to every metric.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            var brightFieldDesc = ProcDef.BrightFieldDescription;

            // The third argument, which the colour blocks fill with display units, is null here;
            // the set supplies the labelled descriptions such as CountPrimary and AvgArea that
            // each brightfield metric is created with.
            SphMetricDescriptionSet metricDesc = new SphMetricDescriptionSet(MetricMode, brightFieldDesc, null);
            CustomTreeGroup group = SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.CreateMetricTreeGroup(ProcDef.BrightFieldTitle, false);
            // The "F0", "F2" and "F1" arguments are standard .NET fixed-point format strings, so
            // counts show no decimals, densities two, and areas or intensities one.
            yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, null, 
                NumberFormatProvider, "F0", Job, scanDateTime, null, UserPrefs, (i) => BfObjectCount(i),group);
            // Density is count divided by processed area in mm²; for example, 150 objects on an
            // image whose processed area converts to 3 mm² gives 50.00. A zero processed area
            // makes this float division return infinity, or NaN when the count is also zero,
            // rather than throwing.
            yield return new DelegateJobTimePlotMetric(metricDesc.Count_mmSq, null, 
                NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, (i) => BfObjectCount(i) / BfProcessedArea_mmSq(i),group);
            yield return new DelegateJobTimePlotMetric(metricDesc.LargestObjectArea, null, 
                NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectArea(i),group);
            yield return new DelegateJobTimePlotMetric(metricDesc.AvgArea, null, 
                NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfMeanArea(i),group);
            yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaPrimary, null, 
                NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfTotalArea_umSq(i),group);

            if (MetricMode.IncludeScaledPerWellValue)
            {
                var imToSwellScale = Job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
            }

            // Eccentricity lands in the brightfield group because group and metricDesc are
            // reassigned only inside the colour blocks, so it has to be yielded before them.
            yield return new DelegateJobTimePlotMetric(metricDesc.AvgEccentricity, null, 
                NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, i => BfMeanEccentricity(i),group);

            // Both flags must hold; if the job cannot produce brightfield colour metrics, no
            // colour group appears even when the processing definition analyzes the colour.
            if (ProcDef.AnalyzesColor1 && Job.BrightFieldColorMetricsAble)
            {
                var cc = ProcDef.Cube.Colors.Color1;
                var ccName = ProcDef.JobType.GetCubeColorDisplayName(cc);
                var ccUnits = ProcDef.JobType.GetCubeColorDisplayUnits(cc);
                // The colour's display name is combined with the brightfield description to label
                // the metrics and the tree group, while the display units go into the description
                // set and the integrated-intensity descriptions.
                var colorDesc = GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescription, ccName);

                // metricDesc and group are overwritten here, so every metric yielded after this
                // point in the block is labelled and grouped under this colour rather than under
                // brightfield.
                metricDesc = new SphMetricDescriptionSet(MetricMode, colorDesc, ccUnits);
                var colorGroupName = GetBrightFieldCoincidentColorMetricGroupName(ProcDef.BrightFieldDescription, ccName);
                group = SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.CreateMetricTreeGroup(colorGroupName, true);

                yield return new DelegateJobTimePlotMetric(metricDesc.MeanSummedIntensity, null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC1MeanSummedIntensity(i),group);
                // The mean and total integrated intensity descriptions come from the shared
                // MetricDescriptionSet helpers instead of the per-colour set, and only the total
                // variant also receives MetricMode.
                yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobAvgIntegratedIntensity(ProcDef.BrightFieldDescription, ccName, ccUnits), null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC1MeanIntegratedIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobTotalIntegratedIntensity(ProcDef.BrightFieldDescription, ccName, ccUnits, MetricMode), null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC1TotalIntegratedIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(metricDesc.LargestObjectMeanIntensity, null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC1MeanIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(metricDesc.LargestObjectIntegratedIntensity, null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC1IntegratedIntensity(i),group);
            }

            if (ProcDef.AnalyzesColor2 && Job.BrightFieldColorMetricsAble)
            {
                var cc = ProcDef.Cube.Colors.Color2;
                // Here the variable named ccUnits holds the display name and ccName holds the
                // display units, and each later call receives them in the matching positions, so
                // the calls get the same kinds of values as in the Color1 and Color3 blocks.
                var ccUnits = ProcDef.JobType.GetCubeColorDisplayName(cc);
                var ccName = ProcDef.JobType.GetCubeColorDisplayUnits(cc);
                var colorDesc = GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescription, ccUnits);

                metricDesc = new SphMetricDescriptionSet(MetricMode, colorDesc, ccName);
                var colorGroupName = GetBrightFieldCoincidentColorMetricGroupName(ProcDef.BrightFieldDescription, ccUnits);
                group = SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.CreateMetricTreeGroup(colorGroupName, true);

                yield return new DelegateJobTimePlotMetric(metricDesc.MeanSummedIntensity, null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC2MeanSummedIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobAvgIntegratedIntensity(ProcDef.BrightFieldDescription, ccUnits, ccName), null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC2MeanIntegratedIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobTotalIntegratedIntensity(ProcDef.BrightFieldDescription, ccUnits, ccName, MetricMode), null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC2TotalIntegratedIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(metricDesc.LargestObjectMeanIntensity, null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC2MeanIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(metricDesc.LargestObjectIntegratedIntensity, null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC2IntegratedIntensity(i),group);
            }

            // Same sequence as the Color1 block, reading the Color3 selectors.
            if (ProcDef.AnalyzesColor3 && Job.BrightFieldColorMetricsAble)
            {
                var cc = ProcDef.Cube.Colors.Color3;
                var ccName = ProcDef.JobType.GetCubeColorDisplayName(cc);
                var ccUnits = ProcDef.JobType.GetCubeColorDisplayUnits(cc);
                var colorDesc = GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescription, ccName);

                metricDesc = new SphMetricDescriptionSet(MetricMode, colorDesc, ccUnits);
                var colorGroupName = GetBrightFieldCoincidentColorMetricGroupName(ProcDef.BrightFieldDescription, ccName);
                group = SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.CreateMetricTreeGroup(colorGroupName, true);

                yield return new DelegateJobTimePlotMetric(metricDesc.MeanSummedIntensity, null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC3MeanSummedIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobAvgIntegratedIntensity(ProcDef.BrightFieldDescription, ccName, ccUnits), null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC3MeanIntegratedIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobTotalIntegratedIntensity(ProcDef.BrightFieldDescription, ccName, ccUnits, MetricMode), null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfC3TotalIntegratedIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(metricDesc.LargestObjectMeanIntensity, null, 
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC3MeanIntensity(i),group);
                yield return new DelegateJobTimePlotMetric(metricDesc.LargestObjectIntegratedIntensity, null,
                    NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC3IntegratedIntensity(i),group);
            }
        }

        /// <summary>
        /// Yields area and eccentricity histograms for the brightfield objects, then a mean and an
        /// integrated intensity histogram for each analyzed core colour channel when the job allows
        /// colour metrics. Each histogram's delegate maps an image stack to one value per segmented
        /// object returned by the base GetObjects.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Try to make things smaller by only grabbing images from a min and max site
            SwellSite min = new SwellSite(0);
            // Site indices start at zero, so the last site is ImagesPerSwell minus one; with 4
            // images per swell the bounds are sites 0 and 3, and with one image both bounds are
            // site 0.
            SwellSite max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            string desc = ProcDef.BrightFieldDescription;
            CustomTreeGroup group = SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.CreateMetricTreeGroup(ProcDef.BrightFieldTitle, false);
            // Units are literal strings here: µm² for area and an empty string for the unitless
            // eccentricity.
            yield return new JobHistogramMetric(desc + " Area", "µm²", Job, scanDateTime, min, max, i => GetObjects(i).Select(o => o.Area),group);
            yield return new JobHistogramMetric(desc + " Eccentricity", "", Job, scanDateTime, min, max, i => GetObjects(i).Select(o => o.Eccentricity),group);

            if (Job.BrightFieldColorMetricsAble)
            {
                // Unlike the time plots, which test three fixed colour slots, this loop covers
                // whichever core colour channels ProcDef.AnalyzedCoreColorChannels lists, in that
                // order.
                foreach (CoreColorAlysChannelType bfObjCct in ProcDef.AnalyzedCoreColorChannels)
                {
                    // The lambdas below run later, when the histogram is computed, so each must
                    // capture its own channel; the local copy gives every iteration a separate
                    // variable.
                    var cct = bfObjCct;
                    // The channel is mapped to its source image channel type and then to the cube
                    // colour, whose display name and units label the histograms.
                    var cubeColor = cct.GetSourceImageChannelType(ProcDef).CubeColor(ProcDef.Cube);
                    var ccName = ProcDef.JobType.GetCubeColorDisplayName(cubeColor);
                    var ccUnits = ProcDef.JobType.GetCubeColorDisplayUnits(cubeColor);
                    var colorDesc = GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescription, ccName);
                    var metricDesc = new SphMetricDescriptionSet(MetricMode, colorDesc, ccUnits);

                    var colorGroupName = GetBrightFieldCoincidentColorMetricGroupName(ProcDef.BrightFieldDescription, ccName);
                    CustomTreeGroup colorGroup = SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.CreateMetricTreeGroup(colorGroupName, true);
                    // Mean intensity is labelled in the colour's display units, while the
                    // integrated intensity histogram on the next line is labelled in those units
                    // times µm²; each reads its per-object value through the channel's own
                    // accessor.
                    yield return new JobHistogramMetric(colorDesc + " Mean Intensity", ccUnits, Job, scanDateTime, min, max, i => GetObjects(i).Select(cct.GetBfColorMeanIntensity),colorGroup);
                    yield return new JobHistogramMetric(colorDesc + " Integrated Intensity", ccUnits + " x µm²", Job, scanDateTime, min, max, i => GetObjects(i).Select(cct.GetBfColorIntegratedIntensity),colorGroup);
                }
            }
        }
    }
}
