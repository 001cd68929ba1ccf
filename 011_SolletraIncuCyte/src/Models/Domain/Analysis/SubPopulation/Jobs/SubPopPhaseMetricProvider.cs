/*
 * Supplies phase-channel metrics for sub-population jobs to the metric framework: fundamental
 * per-image metrics for area, count and eccentricity, two default time-plot metrics, and
 * per-object histograms of area and eccentricity. Each value is a lambda over an image stack
 * identifier, so nothing is computed until the framework calls it. The abstract
 * SubPopChannelMetricProvider below sends every object and metric lookup to the job's phase
 * channel and narrows Job and ProcDef to the sub-population types. The private helpers read those
 * values through GetMetric.
 */
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs
{
    public class SubPopPhaseMetricProvider : SubPopChannelMetricProvider
    {
        /// <summary>
        /// The channel type is fixed to phase, so callers pass only the job, the definition and the
        /// preferences.
        /// </summary>
        public SubPopPhaseMetricProvider(Jobs.BaseSubPopJob j, BaseSubPopProcDef pd, IncuCyteUserPreferences prefs) : base(j, pd, prefs, AlysChannelTypeCode.Phase.ToAlysChannelType()) { }
        #region Job and GetImageMetrics Methods
        /// <summary>
        /// This is an iterator, so the three metrics are built one at a time as the caller
        /// enumerates. The result of each With call is assigned back to the variable.
        /// </summary>
        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics() {
            MetricDescriptionSet metricDesc = GetDescriptionSet();
            //--------------------------------------------Obj1-----------------------
            FundamentalMetric areaMetric = new FundamentalMetric();
            // Confluence divides PhaseConfluence's percentage by 100 to give a fraction: 2,500 µm²
            // of objects in 10,000 µm² processed gives 25, then 0.25. Average and PerImage pass
            // the mean area and the total area through unchanged.
            areaMetric = areaMetric.WithDescription(metricDesc).WithMetricChannel(MetricChannel.Phase, ProcDef.PhaseTitle).WithMetricType(MetricTypeCode.Area);
            //Confluence
            areaMetric = areaMetric.WithMetricValue(MetricValue.Confluence, (image) => PhaseConfluence(image) / 100.0f);

            //AvgSwellArea
            areaMetric = areaMetric.WithMetricValue(MetricValue.Average, (image) => MeanArea_umSq(image));

            //PerImage  - useful for plotting average values with units of um.
            areaMetric = areaMetric.WithMetricValue(MetricValue.PerImage, (image) => TotalArea_umSq(image));
            // WithNormalizationMetrics is called with no arguments, here and for the count and
            // eccentricity metrics, so no metric carries normalization values.
            areaMetric = areaMetric.WithNormalizationMetrics(); //no normals.

            // PerWellProjected is added only when IncludeScaledPerWellValue is set. It multiplies
            // the confluence fraction by SwellAreaMicronsSq for the job: 0.25 of 1,000,000 gives
            // 250,000.
            if (IncludeScaledPerWellValue) {
                //PerWell  - useful for plotting average values with units of um.
                areaMetric = areaMetric.WithMetricValue(MetricValue.PerWellProjected, (image) => PhaseConfluence(image) / 100.0f * SwellAreaMicronsSq(Job));
            }
            yield return areaMetric;
            //--------------------------------------------Obj2-----------------------
            FundamentalMetric countMetric = new FundamentalMetric();
            // Density divides the object count by the processed area in mm² through
            // MetricDivideByZeroBehavior, which decides the result when the area is zero: 50
            // objects over 0.25 mm² give 200 per mm².
            countMetric = countMetric.WithDescription(metricDesc).WithMetricChannel(MetricChannel.Phase, ProcDef.PhaseTitle).WithMetricType(MetricTypeCode.Count);
            //PerImage - raw count per swell not scaled to per well.
            countMetric = countMetric.WithMetricValue(MetricValue.PerImage, (image) => ObjectCount(image));
            //PerMmsSq - Density
            countMetric = countMetric.WithMetricValue(MetricValue.PerMmSq, (image) => (IcMath.MetricDivideByZeroBehavior(ObjectCount(image), ProcessedArea_mmSq(image))));
            countMetric = countMetric.WithNormalizationMetrics(); //no normals.

            // The projected count multiplies by ImageToSwellScaleFactor and truncates toward zero:
            // 37 objects times 4.5 is 166.5, which becomes 166.
            if (IncludeScaledPerWellValue) {
                //PerWell - Projected Projected up to well by multiply by SwellDetail.ImagesPerSwell.
                countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected, (image) => (float)Math.Truncate(ObjectCount(image) * ImageToSwellScaleFactor(Job)));
            }
            yield return countMetric;
            //--------------------------------------------Obj3-----------------------
            FundamentalMetric eccentricityMetric = new FundamentalMetric();
            // Eccentricity carries only an Average value.
            eccentricityMetric = eccentricityMetric.WithDescription(metricDesc).WithMetricChannel(MetricChannel.Phase, ProcDef.PhaseTitle).WithMetricType(MetricTypeCode.Eccentricity);
            //Average
            eccentricityMetric = eccentricityMetric.WithMetricValue(MetricValue.Average, (image) => MeanEccentricity(image));
            eccentricityMetric = eccentricityMetric.WithNormalizationMetrics(); //no normals.
            yield return eccentricityMetric;
        }
        /// <summary>
        /// Builds a group title such as "Green Metrics within Cell Boundary" from a colour name and
        /// a phase description. The method is static and reads no provider state.
        /// </summary>
        public static string GetPhaseCoincidentColorMetricGroupName(string phaseDescription, string cubeColorName) {
            return (cubeColorName + " Metrics within " + phaseDescription + " Boundary");

        }
        /// <summary>
        /// Each of these helpers selects one field of the image's ISubPopMetrics through GetMetric.
        /// PhaseConfluence and ProcessedArea_mmSq derive values instead.
        /// </summary>
        float MeanEccentricity(ScanVesselImageStackIdentifier i) {
            return GetMetric(i, (m) => m.MeanEccentricity);
        }
        float MeanArea_umSq(ScanVesselImageStackIdentifier i) {
            return GetMetric(i, (m) => m.MeanArea_umSq);
        }
        float TotalArea_umSq(ScanVesselImageStackIdentifier i) {
            return GetMetric(i, (m) => m.TotalArea_umSq);
        }

        /// <summary>
        /// Gives confluence as a percentage: 100 times the total object area divided by the
        /// processed area. MetricDivideByZeroBehavior decides the result when the processed area is
        /// zero.
        /// </summary>
        float PhaseConfluence(ScanVesselImageStackIdentifier i) {
            return GetMetric(i, (m) => IcMath.MetricDivideByZeroBehavior((100 * m.TotalArea_umSq), m.ProcessedArea_umSq));
        }

        float ProcessedArea_umSq(ScanVesselImageStackIdentifier i) {
            return GetMetric(i, m => m.ProcessedArea_umSq);
        }

        /// <summary>
        /// Converts the processed area from µm² to mm² through ImageAreaMicronsSq. Since 1 mm² is
        /// 1,000,000 µm², 250,000 µm² becomes 0.25.
        /// </summary>
        float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i) {
            return GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value);
        }

        float ObjectCount(ScanVesselImageStackIdentifier i) {
            return GetMetric(i, m => m.Count);
        }

        /// <summary>
        /// Meant for Fixed Timeplots
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime) {
            // This method has no yield, so the exception is thrown when the method is called, not
            // when its result is enumerated.
            throw new AttemptedToRetrieveOldTimeplotMetricsException();

        }

        /// <summary>
        /// Yields two default time plots under one phase tree group named by PhaseTitle: the
        /// primary object count and the mean area, both formatted with "F1".
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime) {
            MetricDescriptionSet metricDesc = GetDescriptionSet();
            CustomTreeGroup phaseMetricGroup = ChannelMetricProvider.CreateMetricTreeGroup( ProcDef.PhaseTitle,true);

            yield return new DelegateJobTimePlotMetric(
                                                    metricDesc.CountPrimary,
                                                    "F1",
                                                    Job,
                                                    scanDateTime,
                                                    UserPrefs,
                                                    (i) => ObjectCount(i),
                                                    phaseMetricGroup,
                                                    true,
                                                    metricDesc.CountPrimaryShort,
                                                    true);
            
            yield return new DelegateJobTimePlotMetric(
                                                    metricDesc.AvgArea,
                                                    "F1",
                                                    Job,
                                                    scanDateTime,
                                                    UserPrefs,
                                                    (i) => MeanArea_umSq(i),
                                                    phaseMetricGroup,
                                                    true,
                                                    metricDesc.AvgAreaShort,
                                                    true);
            
        }

        /// <summary>
        /// Each histogram covers every site of the swell at the given scan time, from site 0 to
        /// ImagesPerSwell − 1; four images per swell give sites 0 to 3.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime) {
            SwellSite min = new SwellSite(0);
            SwellSite max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            string desc = ProcDef.PhaseDescription;
            CustomTreeGroup group = ChannelMetricProvider.CreateMetricTreeGroup(ProcDef.PhaseDescription, false);
            // funcCreateJobHistogramMetric names a histogram from its description plus a value
            // name and feeds it each object of an image through funcReturnVal. funcCreate_Phase
            // fixes the description and the tree group to the phase ones.
            Func<string, string, string, Func<ISubPopObject, float>, CustomTreeGroup, JobHistogramMetric> funcCreateJobHistogramMetric =
                (description, valueName, units, funcReturnVal, treeGroup)
                => {
                    return new JobHistogramMetric(description + " " + valueName,
                                                  units,
                                                  Job,
                                                  scanDateTime,
                                                  min,
                                                  max,
                                                  (i) => GetObjects(i).Select((o) => funcReturnVal(o)),
                                                  treeGroup);
                };

            Func<string, string, Func<ISubPopObject, float>, JobHistogramMetric> funcCreate_Phase =
                (valueName, units, funcReturnVal)
                => {
                    return funcCreateJobHistogramMetric(desc, valueName, units, funcReturnVal, group);
                };
            // Area is plotted in µm², and eccentricity is given an empty unit string.
            yield return funcCreate_Phase( "Area", "µm²", (o) => o.Area);
            yield return funcCreate_Phase( "Eccentricity", "", (o) => o.Eccentricity);
        }
        #endregion Job and GetImageMetrics Methods
    }
    /// <summary>
    /// GetObjects and GetMetrics here always ask the job for the phase channel, whatever channel
    /// type is passed to the constructor.
    /// </summary>
    public abstract class SubPopChannelMetricProvider : ChannelMetricProvider<ISubPopObject, ISubPopMetrics>
    {
        public SubPopChannelMetricProvider(BaseSubPopJob j, BaseSubPopProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act) : base(j, pd, prefs, act) { }
        protected override IEnumerable<ISubPopObject> GetObjects(IScanVesselImageStackIdentifier i) {
            return Job.GetObjects<ISubPopObject>(i, AlysChannelTypeCode.Phase.ToAlysChannelType());
        }
        protected override ISubPopMetrics GetMetrics(IScanVesselImageStackIdentifier i) {
            return Job.GetMetrics<ISubPopMetrics>(i, AlysChannelTypeCode.Phase.ToAlysChannelType());
        }
        /// <summary>
        /// Job and ProcDef hide the base members with casts to the sub-population types, so reading
        /// them throws InvalidCastException for a job or definition of any other type.
        /// </summary>
        public new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs.BaseSubPopJob Job => (Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs.BaseSubPopJob)base.Job;
        public new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs.BaseSubPopProcDef ProcDef => (Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs.BaseSubPopProcDef)base.ProcDef;
    }
}
