/*
 * Builds the time-plot and histogram metrics for a sub-population gating job. It splits each
 * image's gating results into groups using an X gate and an optional Y gate. Each gating entry or
 * object carries a gate with one flag per metric type: a set flag puts it on the high side for
 * that type and a clear flag on the low side, and IsLowGate and IsHighGate turn a gate definition
 * into a filter. The override methods and the public histogram method take group names and filters
 * from the job's definition and pass them to private iterator builders, which wrap per-image
 * calculations in delegate metric objects. Those calculations fetch the Phase-channel gating
 * metrics or the per-object data for one image stack, filter them, and sum or weight-average the
 * fields, returning NaN when no metrics exist. With no X gate, all three group-building methods
 * return an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs {
    /// <summary>
    /// Adds gating-specific metrics to the base job metric provider. It keeps no fields of its own
    /// beyond a constant. Every metric delegate closes over this instance, so it reads the job's
    /// stored data each time the metric is evaluated.
    /// </summary>
    public class SubPopGatingJobMetricProvider
        : AlysJobMetricProvider, IMetricProvider
    {
        /// <summary>
        /// The job and preferences go to the base class, which the Job property below reads back.
        /// No null check is made here; the metric methods throw InvalidOperationException when Job
        /// is null.
        /// </summary>
        public SubPopGatingJobMetricProvider(SubPopGatingJob job, IncuCyteUserPreferences userPrefs)
            : base(userPrefs, job) {
        }

        /// <summary>
        /// Hides the base Job with the gating job type so that the gate definitions and cube on
        /// ProcDef can be reached. If the base held any other job type, this cast would throw
        /// InvalidCastException.
        /// </summary>
        protected new SubPopGatingJob Job => (SubPopGatingJob)base.Job;

        /// <summary>
        /// This method is not an iterator, so its null checks run at the call. The group sequences
        /// it joins are unstarted iterators, so nothing is computed until the caller enumerates the
        /// result.
        /// </summary>
        protected override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime) {
            if (scanDateTime == null)
                throw new ArgumentNullException("scanDateTime");

            if (Job == null)
                throw new InvalidOperationException();

            // Stays empty when there is no X gate, including when only a Y gate is set, because
            // neither branch below matches that case.
            var retVal = Enumerable.Empty<ITimePlotMetric>();
            var jobDef = Job.ProcDef;
            // Two gates give nine groups: Total, the low and high side of each gate on its own,
            // and the four quadrants formed by pairing a side of X with a side of Y.
            if (jobDef.XGate != null && jobDef.YGate != null) {
                var metricX = jobDef.XGate.GateMetricType;
                var metricY = jobDef.YGate.GateMetricType;

                // The Total filter passes every gating entry, so this group's count is the sum
                // over all entries regardless of their gate flags.
                var allPlot = GetTimePlotMetrics(scanDateTime, SUMMARY_UI_NAME, filter => true);

                var lowXname = jobDef.XGate.GatingLowThresholdName;
                var lowXplot = GetTimePlotMetrics(scanDateTime, lowXname, metric => IsLowGate(metricX, metric.Gate));

                var highXname = jobDef.XGate.GatingHighThresholdName;
                var highXplot = GetTimePlotMetrics(scanDateTime, highXname, metric => IsHighGate(metricX, metric.Gate));

                var lowYname = jobDef.YGate.GatingLowThresholdName;
                var lowYplot = GetTimePlotMetrics(scanDateTime, lowYname, metric => IsLowGate(metricY, metric.Gate));

                var highYname = jobDef.YGate.GatingHighThresholdName;
                var highYplot = GetTimePlotMetrics(scanDateTime, highYname, metric => IsHighGate(metricY, metric.Gate));

                // Quadrant names join the two side names with " & ", e.g. sides named Small and
                // Dim give the group "Small & Dim". The filter requires both the X flag and the Y
                // flag to be clear.
                var lowXlowYname = jobDef.XGate.GatingLowThresholdName + " & " + jobDef.YGate.GatingLowThresholdName;
                var lowXlowYplot = GetTimePlotMetrics(scanDateTime, lowXlowYname, metric => IsLowGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate));

                var lowXhighYname = jobDef.XGate.GatingLowThresholdName + " & " + jobDef.YGate.GatingHighThresholdName;
                var lowXhighYplot = GetTimePlotMetrics(scanDateTime, lowXhighYname, metric => IsLowGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate));

                var highXlowYname = jobDef.XGate.GatingHighThresholdName + " & " + jobDef.YGate.GatingLowThresholdName;
                var highXlowYplot = GetTimePlotMetrics(scanDateTime, highXlowYname, metric => IsHighGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate));

                var highXhighYname = jobDef.XGate.GatingHighThresholdName + " & " + jobDef.YGate.GatingHighThresholdName;
                var highXhighYplot = GetTimePlotMetrics(scanDateTime, highXhighYname, metric => IsHighGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate));

                // The concatenation order is the order in which groups reach the caller: Total,
                // then the X sides, the Y sides, and the quadrants.
                retVal = retVal.Concat(allPlot).Concat(lowXplot).Concat(highXplot).Concat(lowYplot).Concat(highYplot)
                            .Concat(lowXlowYplot).Concat(lowXhighYplot).Concat(highXlowYplot).Concat(highXhighYplot);

            } else if (jobDef.XGate != null && jobDef.YGate == null) {
                // With only an X gate there are three groups: Total and the two sides of X.
                var metricX = jobDef.XGate.GateMetricType;

                var allPlot = GetTimePlotMetrics(
                    scanDateTime, 
                    SUMMARY_UI_NAME,
                    filter => true
                    );

                var lowXname = jobDef.XGate.GatingLowThresholdName;
                var lowXplot = GetTimePlotMetrics(
                    scanDateTime, 
                    lowXname,
                    metric => IsLowGate(metricX, metric.Gate)
                );

                var highXname = jobDef.XGate.GatingHighThresholdName;
                var highXplot = GetTimePlotMetrics(
                    scanDateTime, 
                    highXname,
                    metric => IsHighGate(metricX, metric.Gate)
                );

                retVal = retVal.Concat(allPlot).Concat(lowXplot).Concat(highXplot);
            }

            return retVal;
        }

        /// <summary>
        /// Uses the same groups as the time plots, except that no Total group is built. These
        /// lambdas take per-object records, whose Gate is tested exactly as a gating entry's is.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime) {
            if (scanDateTime == null)
                throw new ArgumentNullException("scanDateTime");

            if (Job == null)
                throw new InvalidOperationException();

            var retVal = Enumerable.Empty<IHistogramMetric>();
            var jobDef = Job.ProcDef;

            // Both gates present: eight groups. Their order matches the time-plot groups without
            // Total.
            if (jobDef.XGate != null && jobDef.YGate != null){
                var metricX = jobDef.XGate.GateMetricType;
                var metricY = jobDef.YGate.GateMetricType;

                var lowXname = jobDef.XGate.GatingLowThresholdName;
                var lowXplot = GetHistogramMetrics(scanDateTime, lowXname, metric => IsLowGate(metricX, metric.Gate));

                var highXname = jobDef.XGate.GatingHighThresholdName;
                var highXplot = GetHistogramMetrics(scanDateTime, highXname, metric => IsHighGate(metricX, metric.Gate));

                var lowYname = jobDef.YGate.GatingLowThresholdName;
                var lowYplot = GetHistogramMetrics(scanDateTime, lowYname, metric => IsLowGate(metricY, metric.Gate));

                var highYname = jobDef.YGate.GatingHighThresholdName;
                var highYplot = GetHistogramMetrics(scanDateTime, highYname, metric => IsHighGate(metricY, metric.Gate));

                var lowXlowYname = jobDef.XGate.GatingLowThresholdName + " & " + jobDef.YGate.GatingLowThresholdName;
                var lowXlowYplot = GetHistogramMetrics(scanDateTime, lowXlowYname, metric => IsLowGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate));

                var lowXhighYname = jobDef.XGate.GatingLowThresholdName + " & " + jobDef.YGate.GatingHighThresholdName;
                var lowXhighYplot = GetHistogramMetrics(scanDateTime, lowXhighYname, metric => IsLowGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate));

                var highXlowYname = jobDef.XGate.GatingHighThresholdName + " & " + jobDef.YGate.GatingLowThresholdName;
                var highXlowYplot = GetHistogramMetrics(scanDateTime, highXlowYname, metric => IsHighGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate));

                var highXhighYname = jobDef.XGate.GatingHighThresholdName + " & " + jobDef.YGate.GatingHighThresholdName;
                var highXhighYplot = GetHistogramMetrics(scanDateTime, highXhighYname, metric => IsHighGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate));

                // The concatenation is lazy; each group's iterator starts only when the caller
                // enumerates past the groups before it.
                retVal = retVal.Concat(lowXplot).Concat(highXplot).Concat(lowYplot).Concat(highYplot).Concat(lowXlowYplot)
                    .Concat(lowXhighYplot).Concat(highXlowYplot).Concat(highXhighYplot);

            } else if (jobDef.XGate != null && jobDef.YGate == null) {
                // Only an X gate: the low and high sides of X, with no quadrants.
                var metricX = jobDef.XGate.GateMetricType;

                var lowXname = jobDef.XGate.GatingLowThresholdName;
                var lowXplot = GetHistogramMetrics(scanDateTime, lowXname, metric => IsLowGate(metricX, metric.Gate));

                var highXname = jobDef.XGate.GatingHighThresholdName;
                var highXplot = GetHistogramMetrics(scanDateTime, highXname, metric => IsHighGate(metricX, metric.Gate));

                retVal = retVal.Concat(lowXplot).Concat(highXplot);
            }

            return retVal;
        }


        #region Helpers

        /// <summary>
        /// Every gating lookup uses the Phase channel type. A null result means the image stack has
        /// no metrics, and each caller turns that into NaN.
        /// </summary>
        private SubPopGatingMetrics GetSubPopGatingMetrics(ScanVesselImageStackIdentifier i) {
            return Job.GetMetrics<SubPopGatingMetrics>(i, AlysChannelTypeCode.Phase.ToAlysChannelType());
        }

        /// <summary>
        /// Name of the unfiltered group, used in both the pre-custom and post-custom time plots and
        /// as the prefix of its metric names.
        /// </summary>
        public const string SUMMARY_UI_NAME = "Total";
        /// <summary>
        /// Joins a group name and a colour name with one space, e.g. "Total" and "Red" give "Total
        /// Red". It prefixes the histogram intensity metric names.
        /// </summary>
        public static string GetPhaseColorDescription(string phaseObjectName, string ccName) {
            return phaseObjectName + " " + ccName;
        }

        /// <summary>
        /// Builds the time-plot metrics for one group. Each metric wraps a per-image delegate that
        /// applies metricFilter to that image's gating entries. Because this is an iterator, the
        /// argument and state checks below throw only when the caller starts enumerating, not at
        /// the call.
        /// </summary>
        private IEnumerable<ITimePlotMetric> GetTimePlotMetrics(
            ScanDateTime scanDateTime,
            string groupName,
            Func<ISubPopMetrics, bool> metricFilter
            ) {
            if (scanDateTime == null)
                throw new ArgumentNullException("scanDateTime");

            // An empty name is rejected just like null, because the name labels every metric and
            // the tree group.
            if (string.IsNullOrEmpty(groupName))
                throw new ArgumentNullException("groupName");

            if (metricFilter == null)
                throw new ArgumentNullException("metricFilter");

            // The colour branches below read Cube and the parent job's definition. Checking them
            // first makes a job missing either fail before any metric is yielded.
            var cube = Job?.ProcDef?.Cube;
            if (cube == null) {
                throw new InvalidOperationException();
            }

            if (Job?.ParentJob?.ProcDef == null) {
                throw new InvalidOperationException();
            }

            var metricsNumberFormat = CultureInfo.CurrentCulture.NumberFormat;
            // All metrics yielded for this group share this one tree group object.
            var metricTreeGroup = ChannelMetricProvider.CreateMetricTreeGroup(groupName, false);
            {
                // This colourless description set labels the count, area and eccentricity metrics.
                // desc is replaced below with colour-specific sets.
                SubPopMetricDescriptionSet desc = new SubPopMetricDescriptionSet(MetricMode, groupName);

                yield return new DelegateJobTimePlotMetric(
                    desc.CountPrimary,
                    null,
                    metricsNumberFormat,
                    "F0",
                    Job, scanDateTime, null, this.UserPrefs,
                    p => ObjectCount(p, metricFilter),
                    metricTreeGroup
                );

                // The whole-well projection is added only when the metric mode asks for it. Its
                // scale factor is read once, when enumeration reaches this point, and the delegate
                // captures it.
                if (MetricMode.IncludeScaledPerWellValue) {
                    var scaleFactor = Job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
                    yield return new DelegateJobTimePlotMetric(
                        desc.CountSwellProjected,
                        null,
                        metricsNumberFormat,
                        "F0",
                        Job, scanDateTime, null, this.UserPrefs,
                        p => ObjectCountPerWell(p, metricFilter, scaleFactor),
                        metricTreeGroup
                    );
                }

                yield return new DelegateJobTimePlotMetric(
                    desc.AvgArea,
                    null,
                    metricsNumberFormat,
                    "F1",
                    Job, scanDateTime, null, this.UserPrefs,
                    p => MeanArea_umSq(p, metricFilter),
                    metricTreeGroup
                );

                yield return new DelegateJobTimePlotMetric(
                    desc.TotalAreaPrimary,
                    null,
                    metricsNumberFormat,
                    "F1",
                    Job, scanDateTime, null, this.UserPrefs,
                    p => TotalArea_umSq(p, metricFilter),
                    metricTreeGroup
                );

                yield return new DelegateJobTimePlotMetric(
                    desc.AvgEccentricity,
                    null,
                    metricsNumberFormat,
                    "F2",
                    Job, scanDateTime, null, this.UserPrefs,
                    p => MeanEccentricity(p, metricFilter),
                    metricTreeGroup
                );

                // Whether colour 1 metrics appear is decided by the parent job's definition, while
                // the cube colour itself comes from this job's definition.
                if (Job.ParentJob.ProcDef.AnalyzesColor1) {
                    var cubeColor = Job.ProcDef.Cube.Color1;

                    var ccName = Job.JobType.GetCubeColorDisplayName(cubeColor);
                    var ccUnits = Job.JobType.GetCubeColorDisplayUnits(cubeColor);
                    // A new description set carries this colour's units and display name, so the
                    // three intensity metrics below are labelled for colour 1.
                    desc = new SubPopMetricDescriptionSet(MetricMode, groupName, ccUnits, ccName);

                    yield return new DelegateJobTimePlotMetric(
                        desc.AvgMeanIntensity,
                        null,
                        metricsNumberFormat,
                        "F1",
                        Job, scanDateTime, null, this.UserPrefs,
                        p => C1MeanIntensity_au(p, metricFilter),
                        metricTreeGroup
                    );

                    yield return new DelegateJobTimePlotMetric(
                        desc.AvgIntegratedIntensity,
                        null,
                        metricsNumberFormat,
                        "F1",
                        Job, scanDateTime, null, this.UserPrefs,
                        p => C1MeanIntegratedIntensity_au(p, metricFilter),
                        metricTreeGroup
                    );

                    yield return new DelegateJobTimePlotMetric(
                        desc.TotalIntegratedIntensity,
                        null,
                        metricsNumberFormat,
                        "F1",
                        Job, scanDateTime, null, this.UserPrefs,
                        p => C1TotalIntegratedIntensity_au(p, metricFilter),
                        metricTreeGroup
                    );
                }

                // The same three intensity metrics for colour 2, read from the FLR2 fields. When
                // both colours are analysed, the colour 1 metrics come first.
                if (Job.ParentJob.ProcDef.AnalyzesColor2) {
                    var cubeColor = Job.ProcDef.Cube.Color2;

                    var ccName = Job.JobType.GetCubeColorDisplayName(cubeColor);
                    var ccUnits = Job.JobType.GetCubeColorDisplayUnits(cubeColor);
                    desc = new SubPopMetricDescriptionSet(MetricMode, groupName, ccUnits, ccName);

                    yield return new DelegateJobTimePlotMetric(
                        desc.AvgMeanIntensity,
                        null,
                        metricsNumberFormat,
                        "F1",
                        Job, scanDateTime, null, this.UserPrefs,
                        p => C2MeanIntensity_au(p, metricFilter),
                        metricTreeGroup
                    );

                    yield return new DelegateJobTimePlotMetric(
                        desc.AvgIntegratedIntensity,
                        null,
                        metricsNumberFormat,
                        "F1",
                        Job, scanDateTime, null, this.UserPrefs,
                        p => C2MeanIntegratedIntensity_au(p, metricFilter),
                        metricTreeGroup
                    );

                    yield return new DelegateJobTimePlotMetric(
                        desc.TotalIntegratedIntensity,
                        null,
                        metricsNumberFormat,
                        "F1",
                        Job, scanDateTime, null, this.UserPrefs,
                        p => C2TotalIntegratedIntensity_au(p, metricFilter),
                        metricTreeGroup
                    );
                }
            }
        }

        /// <summary>
        /// Builds the histogram metrics for one group. Each delegate returns one value per object
        /// that passes objectFilter, not a per-image aggregate. The set is area, eccentricity, and
        /// a mean and an integrated intensity for each analysed colour, with no total-intensity
        /// metric.
        /// </summary>
        private IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime, string groupName, Func<ISubPopObject, bool> objectFilter) {

            var minSite = new SwellSite(0);
            // The site range covers every image in the well: with 9 images per well it runs from 0
            // to 8. The scan pattern is looked up when enumeration reaches this line.
            var maxSite = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            var metricTreeGroup = ChannelMetricProvider.CreateMetricTreeGroup(groupName, false);

            // Names are the group name plus a fixed suffix, e.g. group "Small" gives "Small Area"
            // with unit µm².
            yield return new JobHistogramMetric(groupName + " Area", "µm²",
                Job, scanDateTime, minSite, maxSite,
                p => MeanArea_umSq(p, objectFilter), metricTreeGroup);

            yield return new JobHistogramMetric(groupName + " Eccentricity", "",
                Job, scanDateTime, minSite, maxSite,
               p => MeanEccentricity(p, objectFilter), metricTreeGroup);

            // Colour gating uses the same parent-job flags as the time plots. Names are built
            // through GetPhaseColorDescription, e.g. "Small Red Mean Intensity".
            if (Job.ParentJob.ProcDef.AnalyzesColor1) {
                String phaseColorDesc = GetPhaseColorDescription(groupName, Job.ProcDef.JobType.GetCubeColorDisplayName(Job.ProcDef.Cube.Color1));
                yield return new JobHistogramMetric(phaseColorDesc + " Mean Intensity", "",
                    Job, scanDateTime, minSite, maxSite,
                    p => C1MeanIntensity_au(p, objectFilter), metricTreeGroup);

                yield return new JobHistogramMetric(phaseColorDesc + " Integrated Intensity", "",
                    Job, scanDateTime, minSite, maxSite,
                    p => C1MeanIntegratedIntensity_au(p, objectFilter), metricTreeGroup);
            }

            if (Job.ParentJob.ProcDef.AnalyzesColor2) {
                String phaseColorDesc = GetPhaseColorDescription(groupName, Job.ProcDef.JobType.GetCubeColorDisplayName(Job.ProcDef.Cube.Color2));
                yield return new JobHistogramMetric(phaseColorDesc + " Mean Intensity", "",
                    Job, scanDateTime, minSite, maxSite,
                    p => C2MeanIntensity_au(p, objectFilter), metricTreeGroup);

                yield return new JobHistogramMetric(phaseColorDesc + " Integrated Intensity", "",
                    Job, scanDateTime, minSite, maxSite,
                    p => C2MeanIntegratedIntensity_au(p, objectFilter), metricTreeGroup);
            }
        }

        /// <summary>
        /// An entry is on the low side for a metric type when that type's flag is clear. Because
        /// IsHighGate returns the same flag unchanged, for any handled type each entry lands on
        /// exactly one side. The exception for an unhandled type is raised when a filter runs
        /// during metric evaluation, not when the groups are built.
        /// </summary>
        private bool IsLowGate(GatingMetricType metricType, SubPopGate metricGate) {
            if (metricType == GatingMetricType.Area)
                return !metricGate.Area;
            else if (metricType == GatingMetricType.Eccentricity)
                return !metricGate.Eccentricity;
            else if (metricType == GatingMetricType.FLR1MeanIntensity)
                return !metricGate.FLR1MeanIntensity;
            else if (metricType == GatingMetricType.FLR2MeanIntensity)
                return !metricGate.FLR2MeanIntensity;
            else if (metricType == GatingMetricType.FLR3MeanIntensity)
                return !metricGate.FLR3MeanIntensity;
            else
                throw new UnexpectedCaseException();    // Should always have a case for metricType
        }

        /// <summary>
        /// Returns the flag for metricType as it is; a set flag places the entry on the high side.
        /// </summary>
        private bool IsHighGate(GatingMetricType metricType, SubPopGate metricGate) {
            if (metricType == GatingMetricType.Area)
                return metricGate.Area;
            else if (metricType == GatingMetricType.Eccentricity)
                return metricGate.Eccentricity;
            else if (metricType == GatingMetricType.FLR1MeanIntensity)
                return metricGate.FLR1MeanIntensity;
            else if (metricType == GatingMetricType.FLR2MeanIntensity)
                return metricGate.FLR2MeanIntensity;
            else if (metricType == GatingMetricType.FLR3MeanIntensity)
                return metricGate.FLR3MeanIntensity;
            else
                throw new UnexpectedCaseException();    // Should always have a case for metricType
        }

        /// <summary>
        /// Sums Count over the entries that pass the filter. An image with metrics but no passing
        /// entries gives 0, which differs from the NaN returned when no metrics exist.
        /// </summary>
        private float ObjectCount(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                return m.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
            }

            return float.NaN;
        }

        /// <summary>
        /// Fraction of the image's objects that fall in the filtered group. For example, entries
        /// with counts 30 and 70 and a filter that passes the first give 30 / 100 = 0.3, and the
        /// percent metric turns that into 30.
        /// </summary>
        private float ObjectCountPerTotal(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {
            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var subsetCount = m.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                // The denominator ignores the filter, so it counts every entry in the image,
                // whatever its side.
                var totalCount = m.GatingMetrics.Select(metric => metric.Count).Sum();

                // The zero-total case, an image with metrics but no objects, is left to
                // MetricDivideByZeroBehavior.
                return IcMath.MetricDivideByZeroBehavior(subsetCount, totalCount);
            }

            return float.NaN;
        }

        /// <summary>
        /// Scales the filtered image count up to a whole-well estimate, e.g. 120 objects with a
        /// factor of 2.5 give 300. NaN when no metrics exist, matching ObjectCount.
        /// </summary>
        private float ObjectCountPerWell(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter, float scaleFactor) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                return this.ObjectCount(imageStackIdentifier, metricFilter) * scaleFactor;
            }

            return float.NaN;
        }

        /// <summary>
        /// Mean object area weighted by count: summed total area divided by summed count. For
        /// example, entries (area 500, count 5) and (area 300, count 3) give 800 / 8 = 100 µm².
        /// </summary>
        private float MeanArea_umSq(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var totalArea = m.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalArea_umSq).Sum();
                // When no entry passes the filter, both sums are 0 and the result depends on
                // MetricDivideByZeroBehavior.
                var totalCount = m.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();

                return IcMath.MetricDivideByZeroBehavior(totalArea, totalCount);
            }
            return float.NaN;
        }

        /// <summary>
        /// Summed area of the filtered entries: 0 when none pass, NaN when no metrics exist.
        /// </summary>
        private float TotalArea_umSq(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var totalArea = m.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalArea_umSq).Sum();
                return totalArea;
            }
            return float.NaN;
        }

        /// <summary>
        /// Count-weighted mean eccentricity across the filtered entries.
        /// </summary>
        private float MeanEccentricity(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                // Each entry stores a mean, so it is multiplied back by its count before summing.
                // For example, (0.5, count 2) and (0.8, count 1) give (1.0 + 0.8) / 3 = 0.6.
                var totalEccentricity = m.GatingMetrics.Where(metricFilter).Select(metric => metric.MeanEccentricity * metric.Count).Sum();
                var totalCount = m.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();

                return IcMath.MetricDivideByZeroBehavior(totalEccentricity, totalCount);
            }
            return float.NaN;
        }

        /// <summary>
        /// Percentage of the processed area covered by the filtered objects, e.g. 2500 µm² of
        /// objects in 10000 µm² processed gives 25.
        /// </summary>
        private float PhaseConfluence(ScanVesselImageStackIdentifier i, Func<ISubPopMetrics, bool> metricFilter) {
            float totalArea_umSq = TotalArea_umSq(i, metricFilter);
            float processedArea_umSq = ProcessedArea_umSq(i, metricFilter);

            // A NaN from either input is returned directly, before the division, so a missing
            // image never reaches MetricDivideByZeroBehavior.
            if (float.IsNaN(totalArea_umSq) || float.IsNaN(processedArea_umSq))
                return float.NaN;

            return IcMath.MetricDivideByZeroBehavior(100.0f * totalArea_umSq, processedArea_umSq);
        }

        private float ProcessedArea_umSq(ScanVesselImageStackIdentifier i, Func<ISubPopMetrics, bool> metricFilter) {
            // NaN when no metrics exist or the image has no gating entries. The empty check also
            // keeps First() in the fallback below from throwing.
            var m = this.GetSubPopGatingMetrics(i);

            if (m == null || !m.GatingMetrics.Any())
                return float.NaN;

            // ProcessedArea_umSq is treated as an image-wide value shared by every gating entry,
            // so the first entry that passes the filter supplies it. If entries exist but none
            // pass the filter, the first entry of the image supplies it.
            return m.GatingMetrics.Where(metricFilter).Select(metric => new ImageAreaMicronsSq(metric.ProcessedArea_umSq).Value)
                    .DefaultIfEmpty(new ImageAreaMicronsSq(m.GatingMetrics.First().ProcessedArea_umSq).Value).First();
        }

        /// <summary>
        /// The same processed area converted to mm² through ImageAreaMicronsSq. NaN is returned
        /// without conversion.
        /// </summary>
        private float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i, Func<ISubPopMetrics, bool> metricFilter) {
            var processedArea_umSq = ProcessedArea_umSq(i, metricFilter);

            if (float.IsNaN(processedArea_umSq))
                return float.NaN;

            var processedArea_mmSq = new ImageAreaMicronsSq(processedArea_umSq).ToArea_mmSq().Value;

            return processedArea_mmSq;
        }

        /// <summary>
        /// Count-weighted mean of colour 1 mean intensity, built like MeanEccentricity: each
        /// entry's mean times its count, summed, then divided by the summed count.
        /// </summary>
        private float C1MeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var totalIntensity = m.GatingMetrics.Where(metricFilter).Select(metric => metric.MeanFLR1Intensity_au * metric.Count).Sum();
                var totalCount = m.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();

                return IcMath.MetricDivideByZeroBehavior(totalIntensity, totalCount);
            }

            return float.NaN;
        }

        /// <summary>
        /// Mean integrated intensity per object for colour 1. Entries already store totals, so the
        /// summed total is divided by the summed count with no weighting. For example, totals 400
        /// and 200 over counts 3 and 1 give 600 / 4 = 150.
        /// </summary>
        private float C1MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var totalIntensity = m.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalFLR1IntegratedIntensity_au).Sum();
                var totalCount = m.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();

                return IcMath.MetricDivideByZeroBehavior(totalIntensity, totalCount);
            }

            return float.NaN;
        }

        /// <summary>
        /// Summed colour 1 integrated intensity of the filtered entries: 0 when none pass, NaN when
        /// no metrics exist.
        /// </summary>
        private float C1TotalIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var totalIntensity = m.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalFLR1IntegratedIntensity_au).Sum();
                return totalIntensity;
            }

            return float.NaN;
        }

        /// <summary>
        /// Colour 2 counterpart of C1MeanIntensity_au: a count-weighted mean over the FLR2 mean
        /// intensities.
        /// </summary>
        private float C2MeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var totalIntensity = m.GatingMetrics.Where(metricFilter).Select(metric => metric.MeanFLR2Intensity_au * metric.Count).Sum();
                var totalCount = m.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();

                return IcMath.MetricDivideByZeroBehavior(totalIntensity, totalCount);
            }

            return float.NaN;
        }

        /// <summary>
        /// Colour 2 counterpart of C1MeanIntegratedIntensity_au: summed FLR2 totals divided by
        /// summed count.
        /// </summary>
        private float C2MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var totalIntensity = m.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalFLR2IntegratedIntensity_au).Sum();
                var totalCount = m.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();

                return IcMath.MetricDivideByZeroBehavior(totalIntensity, totalCount);
            }

            return float.NaN;
        }

        /// <summary>
        /// Colour 2 counterpart of C1TotalIntegratedIntensity_au, summing the FLR2 totals.
        /// </summary>
        private float C2TotalIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<ISubPopMetrics, bool> metricFilter) {

            var m = GetSubPopGatingMetrics(imageStackIdentifier);
            if (m != null) {
                var totalIntensity = m.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalFLR2IntegratedIntensity_au).Sum();
                return totalIntensity;
            }

            return float.NaN;
        }

        /// <summary>
        /// Per-object overloads used by the histograms. Each returns the chosen value of every
        /// object in the image stack that passes the filter. An image with no passing objects gives
        /// an empty sequence, not NaN.
        /// </summary>
        private IEnumerable<float> MeanArea_umSq(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<SubPopObject, bool> objectFilter) {
            var fluorescents = GetSubPopObjects(imageStackIdentifier);
            if (fluorescents != null) {
                // Where and Select are deferred, so the filter and the gate lookups run only when
                // the histogram enumerates the values.
                return fluorescents.Where(objectFilter).Select(f => f.Area);
            }
            return Enumerable.Empty<float>();
        }

        private IEnumerable<float> MeanEccentricity(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<SubPopObject, bool> objectFilter) {
            var fluorescents = GetSubPopObjects(imageStackIdentifier);
            if (fluorescents != null) {
                return fluorescents.Where(objectFilter).Select(f => f.Eccentricity);
            }
            return Enumerable.Empty<float>();
        }

        private IEnumerable<float> C1MeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<SubPopObject, bool> objectFilter) {
            var fluorescents =  GetSubPopObjects(imageStackIdentifier);
            if (fluorescents != null) {
                return fluorescents.Where(objectFilter).Select(f => f.FLR1MeanIntensity);
            }
            return Enumerable.Empty<float>();
        }

        private IEnumerable<float> C1MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<SubPopObject, bool> objectFilter) {
            var fluorescents = GetSubPopObjects(imageStackIdentifier);
            if (fluorescents != null) {
                return fluorescents.Where(objectFilter).Select(f => f.FLR1IntegratedIntensity);
            }
            return Enumerable.Empty<float>();
        }

        private IEnumerable<float> C2MeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<SubPopObject, bool> objectFilter) {
            var fluorescents = GetSubPopObjects(imageStackIdentifier);
            if (fluorescents != null) {
                return fluorescents.Where(objectFilter).Select(f => f.FLR2MeanIntensity);
            }
            return Enumerable.Empty<float>();
        }

        private IEnumerable<float> C2MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
            Func<SubPopObject, bool> objectFilter) {
            var fluorescents = GetSubPopObjects(imageStackIdentifier);
            if (fluorescents != null) {
                return fluorescents.Where(objectFilter).Select(f => f.FLR2IntegratedIntensity);
            }
            return Enumerable.Empty<float>();
        }

        /// <summary>
        /// Requests complete sub-population data for the stack's scan time, limited to its single
        /// well, and flattens the object lists of every returned entry into one sequence.
        /// </summary>
        private IEnumerable<SubPopObject> GetSubPopObjects(ScanVesselImageStackIdentifier imageStackIdentifier) {
            return Job.GetSubPopCompleteData(imageStackIdentifier.ScanDateTime, new[] { imageStackIdentifier.Swell }.ToList())
                .SelectMany(f => f.Objects);
        }

        #endregion

        /// <summary>
        /// Adds a count-per-image metric and a percent-of-total metric for each group, placed under
        /// two custom tree groups. As an iterator it reads the job's definition only once
        /// enumeration starts, and with no X gate it yields nothing.
        /// </summary>
        protected override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime) {
            var gatingAlysDef = this.Job.ProcDef;
            // Every count metric shares the first group and every percent metric shares the
            // second, across all gate groups.
            var countGroup = new CustomTreeGroup("Cell Count per Image");
            var percentGroup = new CustomTreeGroup("% of Total Cells");

            // The suffixes come from the group names, so each long name ends with the label of the
            // tree it sits under. The percent label is wrapped in parentheses.
            var countSuffix = " " + countGroup.GroupName;
            var percentSuffix = " (" + percentGroup.GroupName + ")";

            // With both gates only Total and the four quadrants are built here, not the
            // single-gate sides used in the pre-custom time plots.
            if (gatingAlysDef.XGate != null && gatingAlysDef.YGate != null) {
                var metricX = gatingAlysDef.XGate.GateMetricType;
                var metricY = gatingAlysDef.YGate.GateMetricType;

                // Total gets only a count metric. Each quadrant then gets a count followed by a
                // percent metric, each tagged with its MetricClassification.
                yield return BuildCountPerImageMetric(scanDateTime, countGroup, 
                    SUMMARY_UI_NAME, SUMMARY_UI_NAME + countSuffix, MetricClassification.AllXAllY, 
                    (filter => true));
                var lowXlowYname = gatingAlysDef.XGate.GatingLowThresholdName + " & " + gatingAlysDef.YGate.GatingLowThresholdName;
                yield return BuildCountPerImageMetric(scanDateTime, countGroup,
                    lowXlowYname, lowXlowYname + countSuffix, MetricClassification.LowXLowY, 
                    (metric => IsLowGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate)));
                yield return BuildPercentOfTotalMetric(scanDateTime, percentGroup,
                    lowXlowYname, lowXlowYname + percentSuffix, MetricClassification.LowXLowY,
                    (metric => IsLowGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate)));

                var lowXhighYname = gatingAlysDef.XGate.GatingLowThresholdName + " & " + gatingAlysDef.YGate.GatingHighThresholdName;
                yield return BuildCountPerImageMetric(scanDateTime, countGroup,
                    lowXhighYname, lowXhighYname + countSuffix, MetricClassification.LowXHighY,
                    (metric => IsLowGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate)));
                yield return BuildPercentOfTotalMetric(scanDateTime, percentGroup,
                    lowXhighYname, lowXhighYname + percentSuffix, MetricClassification.LowXHighY,
                    (metric => IsLowGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate)));

                var highXlowYname = gatingAlysDef.XGate.GatingHighThresholdName + " & " + gatingAlysDef.YGate.GatingLowThresholdName;
                yield return BuildCountPerImageMetric(scanDateTime, countGroup,
                    highXlowYname, highXlowYname + countSuffix, MetricClassification.HighXLowY,
                    (metric => IsHighGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate)));
                yield return BuildPercentOfTotalMetric(scanDateTime, percentGroup,
                    highXlowYname, highXlowYname + percentSuffix, MetricClassification.HighXLowY,
                    (metric => IsHighGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate)));

                var highXhighYname = gatingAlysDef.XGate.GatingHighThresholdName + " & " + gatingAlysDef.YGate.GatingHighThresholdName;
                yield return BuildCountPerImageMetric(scanDateTime, countGroup,
                    highXhighYname, highXhighYname + countSuffix, MetricClassification.HighXHighY,
                    (metric => IsHighGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate)));
                yield return BuildPercentOfTotalMetric(scanDateTime, percentGroup,
                    highXhighYname, highXhighYname + percentSuffix, MetricClassification.HighXHighY,
                    (metric => IsHighGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate)));
            }
            else if (gatingAlysDef.XGate != null && gatingAlysDef.YGate == null) {
                // With only an X gate the classes are AllX, LowX and HighX, and each side of X
                // gets a count and a percent metric.
                var metricX = gatingAlysDef.XGate.GateMetricType;

                yield return BuildCountPerImageMetric(scanDateTime, countGroup,
                    SUMMARY_UI_NAME, SUMMARY_UI_NAME + countSuffix, MetricClassification.AllX, 
                    (filter => true));
                var lowXname = gatingAlysDef.XGate.GatingLowThresholdName;
                yield return BuildCountPerImageMetric(scanDateTime, countGroup, 
                    lowXname, lowXname + countSuffix, MetricClassification.LowX, 
                    (metric => IsLowGate(metricX, metric.Gate)));
                yield return BuildPercentOfTotalMetric(scanDateTime, percentGroup, 
                    lowXname, lowXname + percentSuffix, MetricClassification.LowX, 
                    (metric => IsLowGate(metricX, metric.Gate)));

                var highXname = gatingAlysDef.XGate.GatingHighThresholdName;
                yield return BuildCountPerImageMetric(scanDateTime, countGroup, 
                    highXname, highXname + countSuffix, MetricClassification.HighX, 
                    (metric => IsHighGate(metricX, metric.Gate)));
                yield return BuildPercentOfTotalMetric(scanDateTime, percentGroup,
                    highXname, highXname + percentSuffix, MetricClassification.HighX, 
                    (metric => IsHighGate(metricX, metric.Gate)));
            }
        }

        /// <summary>
        /// Count metric for one group: the filtered object count per image, shown with no decimals.
        /// The short name is passed separately from the long, suffixed name.
        /// </summary>
        private ITimePlotMetric BuildCountPerImageMetric(ScanDateTime scanDateTime,
            CustomTreeGroup group, string shortName, string longName, MetricClassification metricClass,
            Func<ISubPopMetrics, bool> metricFilter) {

            return new DelegateGatingJobTimePlotMetric(
                longName,
                metricClass,
                "F0",
                Job, scanDateTime, UserPrefs,
                (p) => ObjectCount(p, metricFilter),
                group,
                shortName);
        }

        /// <summary>
        /// Percent metric: ObjectCountPerTotal times 100, shown with one decimal, so a 0.3 fraction
        /// plots as 30.0. A NaN fraction stays NaN after the multiplication.
        /// </summary>
        private ITimePlotMetric BuildPercentOfTotalMetric(ScanDateTime scanDateTime,
            CustomTreeGroup group, string shortName, string longName, MetricClassification metricClass,
            Func<ISubPopMetrics, bool> metricFilter) {

            return new DelegateGatingJobTimePlotMetric(
                longName,
                metricClass,
                "F1",
                Job, scanDateTime, UserPrefs,
                (p) => 100.0f * ObjectCountPerTotal(p, metricFilter),
                group,
                shortName);
        }
    }
}
