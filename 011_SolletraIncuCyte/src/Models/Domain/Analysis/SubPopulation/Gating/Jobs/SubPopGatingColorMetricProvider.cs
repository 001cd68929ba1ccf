/*
 * Computes intensity metrics for one color channel of a subpopulation gating job, from the gating
 * metrics stored for each image stack. Subpopulations are picked by a filter on their gate
 * membership, and their counts, mean intensities, integrated intensities and processed area are
 * combined into one value per image. A null metrics record for an image gives NaN rather than an
 * error. GetFundamentalMetrics chooses the gate classifications from the gates the proc def has,
 * either both X and Y or X only. For each classification it yields two FundamentalMetric builders
 * whose value delegates capture that classification's filter. Time-plot and histogram requests
 * throw, so this class only serves fundamental metrics.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;


namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs
{
    /// <summary>
    /// Titles and descriptions come from the parent job's proc def, so Job.ParentJob must be a
    /// BaseSubPopJob; any other parent makes the cast in ParentProcDef throw an
    /// InvalidCastException.
    /// </summary>
    public class SubPopGatingColorMetricProvider : SubPopGatingChannelMetricProvider
    {
        /// <summary>
        /// Retypes the base channel type as ColorAlysChannelType so the color-specific GetSubPop*
        /// intensity accessors and GetTitle/GetDescription can be called on it.
        /// </summary>
        public ColorAlysChannelType AlysChannelType { get { return (ColorAlysChannelType) base.AlysChannelType; } }

        /// <summary>
        /// Read again on every access with nothing cached, so title and description follow the
        /// parent job's current proc def.
        /// </summary>
        private BaseSubPopProcDef ParentProcDef { get { return ((BaseSubPopJob) Job.ParentJob).ProcDef; } }

        public override string ChannelDescription { get { return AlysChannelType.GetDescription(ParentProcDef); } } 
        
        public override string ChannelTitle { get { return AlysChannelType.GetTitle(ParentProcDef); } }

        /// <summary>
        /// The base constructor takes the channel type last, unlike the order of this constructor's
        /// parameters.
        /// </summary>
        public SubPopGatingColorMetricProvider(ColorAlysChannelType act, SubPopGatingJob j, SubPopGatingProcDef pd, IncuCyteUserPreferences prefs)
            : base(j, pd, prefs, act)
        {
        }

        /// <summary>
        /// Example: the filter matches nothing and the first stored entry's area is 500 µm², so 500
        /// is returned. Each area passes through ImageAreaMicronsSq before its Value is read.
        /// </summary>
        private float ProcessedArea_umSq(ScanVesselImageStackIdentifier i, Func<ISubPopMetrics, bool> metricFilter)
        {
            SubPopGatingMetrics gatingMetrics = GetSubPopGatingMetrics(i);
            // Data is not always available.  Just report NaN so we can keep going
            if (gatingMetrics == null || !gatingMetrics.GatingMetrics.Any())
            {
                return float.NaN;
            }
            // Every subpopulation's processed area is taken to be the same image area, so whichever
            // passes the filter first supplies it; if none passes, the image's first entry does.
            return gatingMetrics.GatingMetrics.Where(metricFilter).Select(metric => new ImageAreaMicronsSq(metric.ProcessedArea_umSq).Value)
                                .DefaultIfEmpty(new ImageAreaMicronsSq(gatingMetrics.GatingMetrics.First().ProcessedArea_umSq).Value).First();
        }

        /// <summary>
        /// The NaN check comes first so a missing area is returned as NaN without being passed to
        /// the unit conversion.
        /// </summary>
        private float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i, Func<ISubPopMetrics, bool> metricFilter)
        {
            float ma = ProcessedArea_umSq(i,metricFilter);
            if (float.IsNaN(ma)) { return float.NaN; }
            return new ImageAreaMicronsSq(ma).ToArea_mmSq().Value;
        }


        /// <summary>
        /// Count-weighted mean over the filtered subpopulations. Example: means 10 and 40 with
        /// counts 2 and 1 give (20 + 40) / 3 = 20. An empty metrics list does not return NaN here;
        /// it reaches the divide as 0 / 0, which MetricDivideByZeroBehavior handles.
        /// </summary>
        private float CMeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier, Func<ISubPopMetrics, bool> metricFilter)
        {
            // Data is not always available.  Just report NaN so we can keep going
            var gatingMetrics = GetSubPopGatingMetrics(imageStackIdentifier);
            if (gatingMetrics != null)
            {
                // The filter is applied separately for each of the two sums, so it must give the
                // same answer each time it is called on a metric.
                float totalPop = gatingMetrics.GatingMetrics.Where(metricFilter).Select(metric => AlysChannelType.GetSubPopMeanIntensity(metric) * metric.Count).Sum();
                int numObjects = gatingMetrics.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                return IcMath.MetricDivideByZeroBehavior(totalPop, numObjects);
            }

            return float.NaN;
        }

        private float CMeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                 Func<ISubPopMetrics, bool> metricFilter)
        {
            // Data is not always available.  Just report NaN so we can keep going
            var gatingMetrics = GetSubPopGatingMetrics(imageStackIdentifier);
            if (gatingMetrics != null)
            {
                // The per-subpopulation value from GetSubPopMeanIntegratedIntensity is weighted
                // by Count, as in CMeanIntensity_au, and the sum is then
                // divided by the total object count.
                var totalPopSum = gatingMetrics.GatingMetrics.Where(metricFilter)
                                   .Select(metric => AlysChannelType.GetSubPopMeanIntegratedIntensity(metric) * metric.Count).Sum();
                var numObjectsSum = gatingMetrics.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();

                // A zero total count is handled by MetricDivideByZeroBehavior, as in
                // CMeanIntensity_au.
                return IcMath.MetricDivideByZeroBehavior(totalPopSum, numObjectsSum);
            }
            return float.NaN;
        }

        /// <summary>
        /// Plain sum with no division, so a filter that matches nothing gives 0. Only a null
        /// metrics record gives NaN.
        /// </summary>
        private float CTotalIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                   Func<ISubPopMetrics, bool> metricFilter)
        {
            // Data is not always available.  Just report NaN so we can keep going
            var gatingMetrics = GetSubPopGatingMetrics(imageStackIdentifier);
            if (gatingMetrics != null)
            {
                // The channel type's method group is used directly as the selector, taking each
                // subpopulation's total integrated intensity.
                return gatingMetrics.GatingMetrics.Where(metricFilter).Select(AlysChannelType.GetSubPopTotalIntegratedIntensity).Sum();
            }

            return float.NaN;
        }

        /// <summary>
        /// Lazy iterator that yields nothing when XGate is null, and that includes the case where
        /// only YGate is set.
        /// </summary>
        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            if (ProcDef.XGate != null && ProcDef.YGate != null)
            {
                foreach (var fundamentalMetric in GetFundamentalColorMetricsXYGate())
                {
                    yield return fundamentalMetric;
                }
            }
            else if (ProcDef.XGate != null && ProcDef.YGate == null)
            {
                foreach (var fundamentalMetric in GetFundamentalColorMetricXGate())
                {
                    yield return fundamentalMetric;
                }
            }
        }

        /// <summary>
        /// Builds nine classifications in a fixed order: total, the four single-gate halves, then
        /// the four quadrants. Each gives two metrics, 18 in all. The order of the Concat chain is
        /// the order consumers receive them.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetFundamentalColorMetricsXYGate()
        {
            var metricX = ProcDef.XGate.GateMetricType;
            var metricY = ProcDef.YGate.GateMetricType;

            var allXAllY = GetFundamentalColorMetricsFiltered(filter => true, MetricClassification.AllXAllY, "Total");

            var lowX = ProcDef.XGate.GatingLowThresholdName;
            var lowXFm = GetFundamentalColorMetricsFiltered(metric => IsLowGate(metricX, metric.Gate), MetricClassification.LowX, lowX);

            var highX = ProcDef.XGate.GatingHighThresholdName;
            var highXFm = GetFundamentalColorMetricsFiltered(metric => IsHighGate(metricX, metric.Gate), MetricClassification.HighX, highX);

            var lowY = ProcDef.YGate.GatingLowThresholdName;
            var lowYFm = GetFundamentalColorMetricsFiltered(metric => IsLowGate(metricY, metric.Gate), MetricClassification.LowY, lowY);

            var highY = ProcDef.YGate.GatingHighThresholdName;
            var highYFm = GetFundamentalColorMetricsFiltered(metric => IsHighGate(metricY, metric.Gate), MetricClassification.HighY, highY);

            // Quadrant labels join the two gate threshold names with " & ". For example, names A
            // and B give "A & B".
            var lowXlowY = ProcDef.XGate.GatingLowThresholdName + " & " + ProcDef.YGate.GatingLowThresholdName;
            // A subpopulation counts for a quadrant only when its Gate passes both the X test and
            // the Y test.
            var lowXlowYFm = GetFundamentalColorMetricsFiltered(metric => IsLowGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate), MetricClassification.LowXLowY, lowXlowY);

            var lowXhighY = ProcDef.XGate.GatingLowThresholdName + " & " + ProcDef.YGate.GatingHighThresholdName;
            var lowXhighYFm = GetFundamentalColorMetricsFiltered(metric => IsLowGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate), MetricClassification.LowXHighY, lowXhighY);

            var highXlowY = ProcDef.XGate.GatingHighThresholdName + " & " + ProcDef.YGate.GatingLowThresholdName;
            var highXlowYFm = GetFundamentalColorMetricsFiltered(metric => IsHighGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate), MetricClassification.HighXLowY, highXlowY);

            var highXhighY = ProcDef.XGate.GatingHighThresholdName + " & " + ProcDef.YGate.GatingHighThresholdName;
            var highXhighYFm = GetFundamentalColorMetricsFiltered(metric => IsHighGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate), MetricClassification.HighXHighY, highXhighY);

            var fundamentalMetrics = allXAllY.Concat(lowXFm)
                                             .Concat(highXFm)
                                             .Concat(lowYFm)
                                             .Concat(highYFm)
                                             .Concat(lowXlowYFm)
                                             .Concat(lowXhighYFm)
                                             .Concat(highXlowYFm)
                                             .Concat(highXhighYFm);

            foreach (var fundamentalMetric in fundamentalMetrics)
            {
                yield return fundamentalMetric;
            }
        }
            
        /// <summary>
        /// The X-only case has three classifications (total, low X, high X), giving six metrics.
        /// The local allAllY carries the AllX classification.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetFundamentalColorMetricXGate()
        {
            var metricX = ProcDef.XGate.GateMetricType;

            // The always-true filter makes the total include every subpopulation.
            var allAllY = GetFundamentalColorMetricsFiltered(filter => true, MetricClassification.AllX, "Total");

            var lowX = ProcDef.XGate.GatingLowThresholdName;
            var lowXFm = GetFundamentalColorMetricsFiltered(metric => IsLowGate(metricX, metric.Gate), MetricClassification.LowX, lowX);

            var highX = ProcDef.XGate.GatingHighThresholdName;
            var highXFm = GetFundamentalColorMetricsFiltered(metric => IsHighGate(metricX, metric.Gate), MetricClassification.HighX, highX);

            var fundamentalMetrics = allAllY.Concat(lowXFm)
                                             .Concat(highXFm);

            foreach (var fundamentalMetric in fundamentalMetrics)
            {
                yield return fundamentalMetric;
            }
        }

        /// <summary>
        /// Yields two metrics for one classification. The delegates capture the filter and are run
        /// later for each image stack, so no metric data is read when the builders are made.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetFundamentalColorMetricsFiltered(Func<ISubPopMetrics, bool> filter, MetricClassification classification, string description)
        {
            ValueDelegate valueFunctionMeanIntensity =
                i => CMeanIntensity_au(i, filter);

            ValueDelegate valueFunctionMeanIntegratedIntensity =
                i => CMeanIntegratedIntensity_au(i, filter);

            ValueDelegate valueFunctionIntegratedIntensity =
                i => CTotalIntegratedIntensity_au(i, filter);

            // Divides the total integrated intensity by the processed area in mm², with both
            // computed under the same filter.
            ValueDelegate valueFunctionIntegratedIntensityPerMmSq =
                i => IcMath.MetricDivideByZeroBehavior(this.CTotalIntegratedIntensity_au(i, filter),
                                                       this.ProcessedArea_mmSq(i, filter));
            // Multiplies the per-image total by the job's ImageToSwellScaleFactor. This delegate
            // is attached only when IncludeScaledPerWellValue is set.
            ValueDelegate valueFunctionIntegratedIntensityPer1000Images =
                i => this.CTotalIntegratedIntensity_au(i, filter) *
                     ChannelMetricProvider.ImageToSwellScaleFactor(this.Job);

            var metrics = this;

            // One descriptor set is shared by both metrics built below.
            var descriptors = GetDescriptionSet();

            // The first metric is of type Intensity and carries only an Average value, the
            // count-weighted mean intensity.
            var fundamentalMetric = new FundamentalMetric().WithDescription(descriptors)
                                                           .WithMetricChannel(metrics.MetricChannel, metrics.ChannelTitle)
                                                           .WithMetricClassification(classification, description)
                                                           .WithMetricType(MetricTypeCode.Intensity)
                                                           .WithMetricValue(MetricValue.Average,
                                                                            valueFunctionMeanIntensity)
                                                           .WithNormalizationMetrics();

            yield return fundamentalMetric;

            // The second metric is of type IntegratedIntensity and carries three values: Average
            // (count-weighted mean), PerImage (summed total) and PerMmSq (total over area).
            var fundamentalMetric2 = new FundamentalMetric().WithDescription(descriptors)
                                                            .WithMetricChannel(metrics.MetricChannel, metrics.ChannelTitle)
                                                            .WithMetricClassification(classification, description)
                                                            .WithMetricType(MetricTypeCode.IntegratedIntensity)
                                                            .WithMetricValue(MetricValue.Average,
                                                                             valueFunctionMeanIntegratedIntensity)
                                                            .WithMetricValue(MetricValue.PerImage,
                                                                             valueFunctionIntegratedIntensity)
                                                            .WithMetricValue(MetricValue.PerMmSq,
                                                                             valueFunctionIntegratedIntensityPerMmSq)
                                                            .WithNormalizationMetrics();

            if (IncludeScaledPerWellValue)
            {
                // The result of WithMetricValue is assigned back, so the yielded metric includes
                // the PerWellProjected value.
                fundamentalMetric2 =
                    fundamentalMetric2.WithMetricValue(MetricValue.PerWellProjected,
                                                       valueFunctionIntegratedIntensityPer1000Images);
            }

            yield return fundamentalMetric2;
        }

        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            // Always throws. This provider offers no metrics of this older time-plot kind.
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }

        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
        {
            // Always throws, so callers must not ask a gating color channel for default time-plot
            // metrics.
            throw new IcNotExpectedFunctionalityException(
                "Can't get default metrics for an individual Gating color channel; Gating is handled uniquely (as always) in the JobMetricProvider");
        }

        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Always throws, in the same way as the default time-plot request.
            throw new IcNotExpectedFunctionalityException(
                "Can't get histogram metrics for an individual Gating color channel; Gating is handled uniquely (as always) in the JobMetricProvider");
        }
    }
}
