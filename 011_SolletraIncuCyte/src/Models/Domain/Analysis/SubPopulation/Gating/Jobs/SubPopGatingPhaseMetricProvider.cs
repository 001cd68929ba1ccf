/*
 * Builds the Phase-channel fundamental metric definitions for a sub-population gating job, and
 * supplies the per-image functions that compute their values. GetFundamentalMetrics chooses a
 * classification set from the gates configured on ProcDef: an X and a Y gate give nine
 * classifications, an X gate alone gives three, and any other setup yields nothing. For each
 * classification, GetFundamentalPhaseMetricsFiltered emits count, area and eccentricity
 * definitions whose value lambdas capture a row filter. Those lambdas run later for each image
 * stack: they fetch gating metric rows through GetSubPopGatingMetrics and aggregate only the rows
 * that pass the filter, returning NaN when no gating data exists. Time-plot and histogram queries
 * on this provider throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs
{
    /// <summary>
    /// The metric provider for the gating Phase channel. Overrides some methods for this channel in particular because of
    /// xy phase and channel abstraction.
    /// </summary>
    public class SubPopGatingPhaseMetricProvider : SubPopGatingChannelMetricProvider
    {
        /// <summary>
        /// Fixes the channel to Phase by passing the Phase channel type to the base provider, and
        /// forwards the job, processing definition and preferences unchanged.
        /// </summary>
        public SubPopGatingPhaseMetricProvider([NotNull] SubPopGatingJob j,
                                               [NotNull] SubPopGatingProcDef pd,
                                               [NotNull] IncuCyteUserPreferences prefs)
            : base(j,
                   pd,
                   prefs,
                   AlysChannelTypeCode.Phase.ToAlysChannelType())
        {
        }

        /// <summary>
        /// Yields lazily, so nothing is built until the caller enumerates. A Y gate configured
        /// without an X gate matches neither branch, and the sequence is then empty.
        /// </summary>
        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            if (ProcDef.XGate != null &&
                ProcDef.YGate != null)
            {
                var xyMet = GetFundamentalPhaseMetricsXYGate();
                foreach (var mX in xyMet)
                {
                    yield return mX;
                }
            }
            else if(ProcDef.XGate != null &&
                    ProcDef.YGate == null)
            {
                var xMet = GetFundamentalPhaseMetricXGate();
                foreach (var mX in xMet)
                {
                    yield return mX;
                }     
            }
        }

        /// <summary>
        /// Produces nine classification groups of three definitions each, 27 in all. The order is
        /// Total, then the four single-axis groups, then the four X/Y quadrant groups, because the
        /// Concat below keeps that order.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetFundamentalPhaseMetricsXYGate()
        {
            var metricX = ProcDef.XGate.GateMetricType;
            var metricY = ProcDef.YGate.GateMetricType;

            // Every group receives the full nine-entry list. GetFundamentalPhaseMetricsFiltered
            // removes a group's own classification from it, so each count metric normalizes
            // against the other eight counts.
            var xyGateClassList = GetXAndYGateClassificationList();

            // The "Total" group's filter accepts every row, so its values aggregate the whole
            // image regardless of gate.
            var defs = GetFundamentalPhaseMetricsFiltered(MetricClassification.AllXAllY,
                                                          "Total",
                                                          filter => true,
                                                          xyGateClassList);

            // Single-axis groups test only one gate's metric type against each row's Gate value. A
            // LowX row is therefore counted whatever its Y side is.
            var xLow = ProcDef.XGate.GatingLowThresholdName;
            var lowXDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.LowX,
                                                              xLow,
                                                              metric => IsLowGate(metricX, metric.Gate),
                                                              xyGateClassList);

            var xHigh = ProcDef.XGate.GatingHighThresholdName;
            var highXDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.HighX,
                                                              xHigh,
                                                              metric => IsHighGate(metricX, metric.Gate),
                                                              xyGateClassList);

            var yLow = ProcDef.YGate.GatingLowThresholdName;
            var lowyDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.LowY,
                                                              yLow,
                                                              metric => IsLowGate(metricY, metric.Gate),
                                                              xyGateClassList);

            var yHigh = ProcDef.YGate.GatingHighThresholdName;
            var highyDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.HighY,
                                                              yHigh,
                                                              metric => IsHighGate(metricY, metric.Gate),
                                                              xyGateClassList);

            // Quadrant labels join the two threshold names with " & ". Low names "A" and "B" give
            // the label "A & B".
            var valLowXY = ProcDef.XGate.GatingLowThresholdName + " & " + ProcDef.YGate.GatingLowThresholdName;
            // Both conditions are tested against the same row's Gate. A row counts here only if
            // its gate region is low on the X metric and also low on the Y metric.
            var lowXLowYDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.LowXLowY,
                                                              valLowXY,
                                                              metric => IsLowGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate),
                                                              xyGateClassList);

            var valLowXHighY = ProcDef.XGate.GatingLowThresholdName + " & " + ProcDef.YGate.GatingHighThresholdName;
            var lowXHighYDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.LowXHighY,
                                                              valLowXHighY,
                                                              metric => IsLowGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate),
                                                              xyGateClassList);

            var valHighXLowY = ProcDef.XGate.GatingHighThresholdName + " & " + ProcDef.YGate.GatingLowThresholdName;
            var highXLowYDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.HighXLowY,
                                                              valHighXLowY,
                                                              metric => IsHighGate(metricX, metric.Gate) && IsLowGate(metricY, metric.Gate),
                                                              xyGateClassList);

            var valHighHigh = ProcDef.XGate.GatingHighThresholdName + " & " + ProcDef.YGate.GatingHighThresholdName;
            var highXHighYDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.HighXHighY,
                                                              valHighHigh,
                                                              metric => IsHighGate(metricX, metric.Gate) && IsHighGate(metricY, metric.Gate),
                                                              xyGateClassList);


            // Concat is deferred, so none of the nine group iterators run until the foreach below
            // pulls from them.
            var allDefs = defs.Concat(lowXDefs)
                              .Concat(highXDefs)
                              .Concat(lowyDefs)
                              .Concat(highyDefs)
                              .Concat(lowXLowYDefs)
                              .Concat(lowXHighYDefs)
                              .Concat(highXLowYDefs)
                              .Concat(highXHighYDefs);
            
            foreach (var d in allDefs)
            {
                yield return d;
            }
        }


        /// <summary>
        /// Emits exactly three definitions for one classification: count, area and eccentricity,
        /// all labelled with classificationDesc. Each value lambda captures filter and receives an
        /// image stack identifier i when evaluated. Only the count definition carries normalization
        /// identifiers; area and eccentricity get an empty array.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetFundamentalPhaseMetricsFiltered(MetricClassification classification,
                                                                                string classificationDesc,
                                                                                Func<ISubPopMetrics, bool> filter,
                                                                                IEnumerable<MetricClassification> classificationList)
        {
            var classDescSet = GetPhaseDescriptionSet();
            // Drops the group's own classification so that its count is never normalized against
            // itself. With the X-only list and LowX, AllX and HighX remain.
            var normClassifications = classificationList.Where(i => i != classification);

            // PerMmSq divides the filtered count by the processed area in mm², so 50 objects over
            // 2 mm² give 25. That step is a plain float division and does not go through
            // MetricDivideByZeroBehavior. NaN from either side carries into the result.
            var countMetric = new FundamentalMetric()
                .WithDescription(classDescSet)
                .WithMetricChannel(MetricChannel.Phase, "Phase")
                .WithMetricClassification(classification, classificationDesc)
                .WithMetricType(MetricTypeCode.Count)
                .WithMetricValue(MetricValue.PerImage,
                                 i => ObjectCount(i, filter))
                .WithMetricValue(MetricValue.PerMmSq,
                                 i => ObjectCount(i, filter) / ProcessedArea_mmSq(i, filter))
                .WithNormalizationMetrics(GetFundamentalCountIdentifiers(normClassifications));
            // The projected per-well count keeps NaN as NaN. Otherwise it multiplies the count by
            // the job's scale factor and truncates to int, so 13 objects × 2.5 gives 32, not 32.5.
            // ObjectCount is evaluated twice per call, once for the NaN test and once for the
            // product.
            if (MetricMode.IncludeScaledPerWellValue)
            {
                countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected,
                                                          i => float.IsNaN(ObjectCount(i, filter))
                                                                   ? float.NaN
                                                                   : (int)(ObjectCount(i, filter) * ImageToSwellScaleFactor(Job)));
            }
            yield return countMetric;

            // Confluence turns PhaseConfluence's percent into a fraction, so 42.5 becomes 0.425.
            // Average is the count-weighted mean object area, and PerImage is the summed area of
            // the matching rows.
            var areaMetric = new FundamentalMetric()
                .WithDescription(classDescSet)
                .WithMetricChannel(MetricChannel.Phase, "Phase")
                .WithMetricClassification(classification, classificationDesc)
                .WithMetricType(MetricTypeCode.Area)
                .WithMetricValue(MetricValue.Confluence, i => PhaseConfluence(i, filter) / 100.0f)
                .WithMetricValue(MetricValue.Average,    i => MeanArea_umSq(i, filter))
                .WithMetricValue(MetricValue.PerImage,   i => TotalArea_umSq(i, filter))
                .WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });
            // The projected area scales the confluence fraction by SwellAreaMicronsSq(Job). A
            // fraction of 0.25 on a 4,000,000 µm² area gives 1,000,000 µm².
            if (MetricMode.IncludeScaledPerWellValue)
            {
                areaMetric = areaMetric.WithMetricValue(MetricValue.PerWellProjected,
                                                        i => PhaseConfluence(i, filter) / 100.0f * SwellAreaMicronsSq(Job));
            }
            yield return areaMetric;

            // Eccentricity only has an Average value. It has no per-image, per-area or projected
            // variant.
            yield return new FundamentalMetric()
                .WithDescription(classDescSet)
                .WithMetricChannel(MetricChannel.Phase, "Phase")
                .WithMetricClassification(classification, classificationDesc)
                .WithMetricType(MetricTypeCode.Eccentricity)
                .WithMetricValue(MetricValue.Average, i => MeanEccentricity(i, filter))
                .WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });
        }

        /// <summary>
        /// The X-only path follows the same pattern with three groups, Total, LowX and HighX,
        /// giving nine definitions. Its Total group uses AllX instead of AllXAllY.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetFundamentalPhaseMetricXGate()
        {
            var metricX = ProcDef.XGate.GateMetricType;
            var xGateClassList = GetXGateClassificationList();

            var defs = GetFundamentalPhaseMetricsFiltered(MetricClassification.AllX,
                                                          "Total",
                                                          filter => true,
                                                          xGateClassList);

            var xLow = ProcDef.XGate.GatingLowThresholdName;
            var lowXDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.LowX,
                                                              xLow,
                                                              metric => IsLowGate(metricX, metric.Gate),
                                                              xGateClassList);

            var xHigh = ProcDef.XGate.GatingHighThresholdName;
            var highXDefs = GetFundamentalPhaseMetricsFiltered(MetricClassification.HighX,
                                                              xHigh,
                                                              metric => IsHighGate(metricX, metric.Gate),
                                                              xGateClassList);

            var allDefs = defs.Concat(lowXDefs)
                              .Concat(highXDefs);

            foreach (var d in allDefs)
            {
                yield return d;
            }
        }

        /// <summary>
        /// Must list every classification the XY path emits. Normalization identifiers are built
        /// from this list, so an entry missing here drops that classification from every other
        /// group's normalization set.
        /// </summary>
        private IEnumerable<MetricClassification> GetXAndYGateClassificationList()
        {
            yield return MetricClassification.AllXAllY;
            yield return MetricClassification.LowX;
            yield return MetricClassification.HighX;
            yield return MetricClassification.LowY;
            yield return MetricClassification.HighY;
            yield return MetricClassification.LowXLowY;
            yield return MetricClassification.LowXHighY;
            yield return MetricClassification.HighXLowY;
            yield return MetricClassification.HighXHighY;                          
        }
        /// <summary>
        /// Must stay in step with the three groups built in GetFundamentalPhaseMetricXGate, for the
        /// same normalization reason.
        /// </summary>
        private IEnumerable<MetricClassification> GetXGateClassificationList()
        {
            yield return MetricClassification.AllX;
            yield return MetricClassification.LowX;
            yield return MetricClassification.HighX;             
        }


        /// <summary>
        /// Builds a new description set on each call from the metric mode and
        /// ProcDef.PhaseDescription. All definitions of one group share the same instance.
        /// </summary>
        private MetricDescriptionSet GetPhaseDescriptionSet()
        {
            return new MetricDescriptionSet(MetricMode, ProcDef.PhaseDescription, null);
        }
        /// <summary>
        /// Yields nothing when neither this processing definition nor the parent job's analyzes
        /// phase. A null Job or ParentJob counts as not analyzing. Otherwise it yields one Phase
        /// count identifier per classification, in the list's order.
        /// </summary>
        private IEnumerable<FundamentalMetricIdentifier> GetFundamentalCountIdentifiers(IEnumerable<MetricClassification> classifications)
        {
            if (!ProcDef.AnalyzesPhase &&
                !(Job?.ParentJob?.ProcDef.AnalyzesPhase ?? false))
            {
                yield break;
            }                 
            foreach (var c in classifications)
            {
                yield return new FundamentalMetricIdentifier()
                {
                    Classification = c,
                    Channel        = MetricChannel.Phase,
                    MetricType     = MetricTypeCode.Count
                };
            }            
        }
        /// <summary>
        /// Requests complete data for a single well, the identifier's Swell at its ScanDateTime,
        /// and flattens the Objects of every returned entry into one sequence.
        /// </summary>
        private IEnumerable<SubPopObject> GetSubPopObjects(ScanVesselImageStackIdentifier imageStackIdentifier)
        {
            return Job.GetSubPopCompleteData(imageStackIdentifier.ScanDateTime,
                                             new[] {imageStackIdentifier.Swell}.ToList())                                       
                                       .SelectMany(f => f.Objects);
        }
        /// <summary>
        /// Sums Count over the rows that pass the filter. It returns NaN only when there is no
        /// gating data at all; data whose rows all fail the filter sums to 0.
        /// </summary>
        private float ObjectCount(ScanVesselImageStackIdentifier imageStackIdentifier,                                 
                                  Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                return subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
            }
            return float.NaN;
        }
        /// <summary>
        /// Gives the filtered count as a share of the count over all rows. For example, 30 of 120
        /// gives 0.25. A zero total is left to IcMath.MetricDivideByZeroBehavior.
        /// </summary>
        private float ObjectCountPerTotal(ScanVesselImageStackIdentifier imageStackIdentifier,
                                          Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var differenceCount = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                var totalCount      = subPopData.GatingMetrics.Select(metric => metric.Count).Sum();
                return IcMath.MetricDivideByZeroBehavior(differenceCount, totalCount);
            }
            return float.NaN;
        }

        /// <summary>
        /// Fetches the gating data only for the null check; ObjectCount fetches it again. The
        /// result is the filtered count times scaleFactor, with no truncation.
        /// </summary>
        private float ObjectCountPerWell(ScanVesselImageStackIdentifier imageStackIdentifier,
                                          Func<ISubPopMetrics, bool> metricFilter,
                                          float scaleFactor)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                return ObjectCount(imageStackIdentifier, metricFilter) * scaleFactor;
            }
            return float.NaN;
        }
        /// <summary>
        /// Weights by object count rather than averaging per row. Rows with area 500 and count 5
        /// and with area 300 and count 1 give 800 / 6 ≈ 133.3 µm².
        /// </summary>
        private float MeanArea_umSq(ScanVesselImageStackIdentifier imageStackIdentifier,
                                    Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var areaSum  = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalArea_umSq).Sum();
                var countSum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                return IcMath.MetricDivideByZeroBehavior(areaSum, countSum);
            }
            return float.NaN;
        }

        /// <summary>
        /// Returns the summed area of the matching rows, or 0 when no row matches. NaN is reserved
        /// for missing gating data.
        /// </summary>
        private float TotalArea_umSq(ScanVesselImageStackIdentifier imageStackIdentifier,
                                     Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var areaSum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalArea_umSq).Sum();
                return areaSum;
            }
            return float.NaN;
        }

        /// <summary>
        /// Each row's mean eccentricity is multiplied back by its count before dividing. Rows (0.4,
        /// 10) and (0.8, 30) give (4 + 24) / 40 = 0.7, not the unweighted 0.6.
        /// </summary>
        private float MeanEccentricity(ScanVesselImageStackIdentifier imageStackIdentifier,
                                       Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var eccentricitySum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.MeanEccentricity * metric.Count).Sum();
                var countSum        = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                return IcMath.MetricDivideByZeroBehavior(eccentricitySum, countSum);
            }
            return float.NaN;
        }
        /// <summary>
        /// Returns the percent of processed area covered by the matching rows. For example, 250,000
        /// µm² of 1,000,000 µm² gives 25. The explicit NaN check keeps missing data from reaching
        /// the division helper.
        /// </summary>
        private float PhaseConfluence(ScanVesselImageStackIdentifier i,
                                      Func<ISubPopMetrics, bool> metricFilter)
        {
            var numerator = TotalArea_umSq(i, metricFilter);
            var denom = ProcessedArea_umSq(i, metricFilter);
            if( float.IsNaN(numerator) || float.IsNaN(denom))
            {
                return float.NaN;
            }
            return IcMath.MetricDivideByZeroBehavior(100 * numerator,
                                                     denom);
        }
        /// <summary>
        /// Returns NaN when there is no gating data or the image has no rows. PhaseConfluence and
        /// ProcessedArea_mmSq then pass that NaN on.
        /// </summary>
        private float ProcessedArea_umSq(ScanVesselImageStackIdentifier i,
                                         Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(i);
            if( subPopData == null || 
                !subPopData.GatingMetrics.Any())
            {
                return float.NaN;
            }
            // Processed area is the same value for every gate region of one image, so only the
            // first entry that passes the filter is read. If the filter matches no entry (a gate
            // region with no rows), the first entry of the image is read instead; the Any check
            // above guarantees one exists.
            return subPopData.GatingMetrics
                             .Where(metricFilter)
                             .Select(metric => new ImageAreaMicronsSq(metric.ProcessedArea_umSq).Value)
                             .DefaultIfEmpty(new ImageAreaMicronsSq(subPopData.GatingMetrics.First().ProcessedArea_umSq).Value)
                             .First();            
        }      
        /// <summary>
        /// Converts through ImageAreaMicronsSq.ToArea_mmSq. NaN is returned before conversion so it
        /// is never wrapped in an area value.
        /// </summary>
        private float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i,
                                         Func<ISubPopMetrics, bool> metricFilter)
        {
            var umSq = ProcessedArea_umSq(i, metricFilter);
            if (float.IsNaN(umSq))
            {
                return float.NaN;
            }
            return new ImageAreaMicronsSq(umSq).ToArea_mmSq().Value;
        }
        /// <summary>
        /// Returns the count-weighted mean of the rows' FLR1 mean intensities, using the same
        /// weighting as MeanEccentricity.
        /// </summary>
        private float C1MeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                         Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var intensitySum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.MeanFLR1Intensity_au * metric.Count).Sum();
                var countSum     = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                return IcMath.MetricDivideByZeroBehavior(intensitySum, countSum);
            }
            return float.NaN;
        }
        /// <summary>
        /// Sums the rows' total FLR1 integrated intensity and divides by their summed count, giving
        /// an integrated intensity per object.
        /// </summary>
        private float C1MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                   Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var intensitySum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalFLR1IntegratedIntensity_au).Sum();
                var countSum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                return IcMath.MetricDivideByZeroBehavior(intensitySum, countSum);
            }
            return float.NaN;
        }
        /// <summary>
        /// Returns the summed total FLR1 integrated intensity of the matching rows, with no
        /// division.
        /// </summary>
        private float C1TotalIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                    Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var integratedIntensity = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalFLR1IntegratedIntensity_au).Sum();
                return integratedIntensity;
            }
            return float.NaN;
        }

        /// <summary>
        /// Uses the same count-weighted mean as C1MeanIntensity_au, applied to the FLR2 fields.
        /// </summary>
        private float C2MeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                         Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var intensitySum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.MeanFLR2Intensity_au * metric.Count).Sum();
                var countSum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                return IcMath.MetricDivideByZeroBehavior(intensitySum, countSum);
            }
            return float.NaN;
        }
        /// <summary>
        /// Gives FLR2 integrated intensity per object: the summed totals divided by the summed
        /// count.
        /// </summary>
        private float C2MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                   Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var intensitySum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalFLR2IntegratedIntensity_au).Sum();
                var countSum = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.Count).Sum();
                return IcMath.MetricDivideByZeroBehavior(intensitySum, countSum);
            }
            return float.NaN;
        }
        /// <summary>
        /// Returns the summed total FLR2 integrated intensity of the matching rows.
        /// </summary>
        private float C2TotalIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                    Func<ISubPopMetrics, bool> metricFilter)
        {
            var subPopData = GetSubPopGatingMetrics(imageStackIdentifier);
            if (subPopData != null)
            {
                var integratedIntensity = subPopData.GatingMetrics.Where(metricFilter).Select(metric => metric.TotalFLR2IntegratedIntensity_au).Sum();
                return integratedIntensity;
            }
            return float.NaN;
        }

        /// <summary>
        /// These overloads take an object filter instead of a row filter. They return one raw value
        /// per matching segmented object rather than an aggregate; this one returns each object's
        /// Area.
        /// </summary>
        private IEnumerable<float> MeanArea_umSq(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                 Func<ISubPopObject, bool> objectFilter)
        {
            var subPops = GetSubPopObjects(imageStackIdentifier);
            if (subPops != null)
            {
                return subPops.Where(objectFilter).Select(f => f.Area);
            }
            return Enumerable.Empty<float>();
        }

        /// <summary>
        /// Returns each matching object's Eccentricity, unaveraged, in the order GetSubPopObjects
        /// yields them.
        /// </summary>
        private IEnumerable<float> MeanEccentricity(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                    Func<ISubPopObject, bool> objectFilter)
        {
            var subPops = GetSubPopObjects(imageStackIdentifier);
            if (subPops != null)
            {
                return subPops.Where(objectFilter).Select(f => f.Eccentricity);
            }
            return Enumerable.Empty<float>();
        }
        /// <summary>
        /// Returns each matching object's FLR1MeanIntensity, one value per object.
        /// </summary>
        private IEnumerable<float> C1MeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                      Func<ISubPopObject, bool> objectFilter)
        {
            var subPops = GetSubPopObjects(imageStackIdentifier);
            if (subPops != null)
            {
                return subPops.Where(objectFilter).Select(f => f.FLR1MeanIntensity);
            }
            return Enumerable.Empty<float>();
        }
        /// <summary>
        /// Returns each matching object's FLR1IntegratedIntensity, one value per object.
        /// </summary>
        private IEnumerable<float> C1MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                                Func<ISubPopObject, bool> objectFilter)
        {
            var subPops = GetSubPopObjects(imageStackIdentifier);
            if (subPops != null)
            {
                return subPops.Where(objectFilter).Select(f => f.FLR1IntegratedIntensity);
            }
            return Enumerable.Empty<float>();
        }
        /// <summary>
        /// The filter here is typed on SubPopObject rather than ISubPopObject. The method returns
        /// each matching object's FLR2MeanIntensity.
        /// </summary>
        private IEnumerable<float> C2MeanIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                      Func<SubPopObject, bool> objectFilter)
        {
            var subPops = GetSubPopObjects(imageStackIdentifier);
            if (subPops != null)
            {
                return subPops.Where(objectFilter).Select(f => f.FLR2MeanIntensity);
            }
            return Enumerable.Empty<float>();
        }
        /// <summary>
        /// Returns each matching object's FLR2IntegratedIntensity, one value per object.
        /// </summary>
        private IEnumerable<float> C2MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier imageStackIdentifier,
                                                                Func<ISubPopObject, bool> objectFilter)
        {
            var subPops = GetSubPopObjects(imageStackIdentifier);
            if (subPops != null)
            {
                return subPops.Where(objectFilter).Select(f => f.FLR2IntegratedIntensity);
            }
            return Enumerable.Empty<float>();
        }


        /// <summary>
        /// Always throws, whatever the scan time, so no caller can obtain pre-custom time-plot
        /// metrics from this provider.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }
        /// <summary>
        /// Always throws. Default time-plot metrics must come from elsewhere, not from this channel
        /// provider.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException("Can't get default metrics for an individual Gating phase channel; Gating is handled uniquely (as always) in the JobMetricProvider");
        }
        /// <summary>
        /// Always throws. Histogram metrics are not available per gating Phase channel.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException("Can't get histogram metrics for an individual Gating phase channel; Gating is handled uniquely (as always) in the JobMetricProvider");
        }

    }
}
