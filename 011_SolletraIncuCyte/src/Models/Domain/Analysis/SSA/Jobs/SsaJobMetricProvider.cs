/*
 * Supplies the SSA job's plottable metrics: time-plot series of per-image summary values and
 * histogram series of per-object measurements. Time-plot requests are expanded over the job's scan
 * times. For each scan time they are delegated to a nested provider bound to the first activity
 * color channel, which builds the metric descriptions, one tree group and six series whose value
 * lambdas look up the summary metrics for an image stack. Histogram series instead read the
 * objects that passed filtering from the job, across every image site of the scan pattern. Both
 * enumerations are lazy, so nothing is queried until the results are iterated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.BasicChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs
{
    public class SsaJobMetricProvider : AlysJobMetricProvider, IMetricProvider
    {
        readonly SsaJob _job;
        /// <summary>
        /// Built once from the job in the constructor and handed to every nested provider, so all
        /// descriptions share the same mode.
        /// </summary>
        readonly MetricDescriptionMode MetricMode;

        public SsaJobMetricProvider(SsaJob job, IncuCyteUserPreferences userPrefs)
            : base(userPrefs)
        {
            _job = job;
            MetricMode = MetricDescriptionMode.CreateMode(job);
        }

        /// <summary>
        /// Concatenates the per-scan sequences in the job's scan-time order; a job with no scan
        /// times yields nothing.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            foreach (var i in _job.ScanDateTimes)
                foreach (var j in GetTimePlotMetrics(i))
                    yield return j;
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            var format = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

            // When the procedure does not analyze color 1 into a mask, this scan yields no
            // time-plot metrics.
            if (_job.ProcDef.AnalyzesC1MakesMask)
            {
                // A new provider is built for each scan time, and the current culture's number
                // format is passed through as the format provider of every series.
                var c1ColorMetricProvider = new SsaColorTimePlotMetricProvider(ScanVesselImageTypeCode.Color1ActivitySinglePlane, UserPrefs, _job, scanDateTime, MetricMode);
                var m = c1ColorMetricProvider.GetTimePlotMetrics(scanDateTime, format, CreateMetricTreeGroup);

                foreach (var k in m)
                    yield return k;
            }
        }

        /// <summary>
        /// Both Ex overloads forward unchanged to the plain versions.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
        {
            return GetTimePlotMetrics();
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
        {
            return GetTimePlotMetrics(scanDateTime);
        }

        /// <summary>
        /// A null color drops only the name: a description "X" with no color gives "X " with a
        /// trailing space.
        /// </summary>
        public static string GetColor1ActivityCoincidentColorDescription(string description, CubeColor c)
        {
            return $"{description} {c?.Name}";
        }

        /// <summary>
        /// With a null color the name starts with a space, e.g. " Metrics within X Boundary".
        /// </summary>
        public static string GetColor1ActivityCoincidentColorMetricGroupName(string description, CubeColor c)
        {
            return $"{c?.Name} Metrics within {description} Boundary";
        }

        /// <summary>
        /// Binds one channel type, job and scan time so that the series lambdas can fetch SSA
        /// summary metrics for whichever image stack the plot asks about.
        /// </summary>
        private class SsaColorTimePlotMetricProvider
        {
            private readonly ActivityColor1BasicImageChannelType ChannelType;
            private readonly IncuCyteUserPreferences UserPrefs;
            private readonly SsaJob Job;
            private readonly ScanDateTime ScanDateTime;
            private readonly MetricDescriptionMode MetricMode;

            public SsaColorTimePlotMetricProvider(
                ScanVesselImageTypeCode type,
                IncuCyteUserPreferences prefs,
                SsaJob j,
                ScanDateTime sdt,
                MetricDescriptionMode aMode
            )
            {
                SnAssert.NotNull(prefs, j, sdt);

                UserPrefs = prefs;
                Job = j;
                ScanDateTime = sdt;
                // Holds the conversion result only when it is an
                // ActivityColor1BasicImageChannelType; otherwise the field is null.
                ChannelType = type.ToBasicImageChannelType() as ActivityColor1BasicImageChannelType;
                MetricMode = aMode;
            }

            /// <summary>
            /// Evaluated on every value request, so each series point reads the job's metrics for
            /// that stack at that moment.
            /// </summary>
            private ISsaMetrics GetMetrics(IScanVesselImageStackIdentifier i) => ChannelType.GetSsaMetrics(Job, i);

            private string ColorDescription => ChannelType.GetSsaProcDefActivityDescription(Job.ProcDef);
            private string ColorTitle => ChannelType.GetSsaProcDefActivityTitle(Job.ProcDef);
            private string ColorUnits => ChannelType.CubeColor(Job.ProcDef.Cube).Units;

            /// <summary>
            /// Description and units are read once per call and shared by all six descriptions, and
            /// one group titled with the color title holds every series. The count uses the F0
            /// format, mean intensity F1 and the rest F2.
            /// </summary>
            public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime, IFormatProvider typical,
                Func<string, bool, CustomTreeGroup> createMetricTreeGroup
            )
            {
                var desc = ColorDescription;
                var units = ColorUnits;

                var metricDesc = new SsaMetricDescriptionSet(MetricMode, desc, units);

                var colorMetricGroup = createMetricTreeGroup(ColorTitle, true);

                yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, null, typical, "F0", Job, scanDateTime, null, UserPrefs,
                    i => ObjectCount(GetMetrics(i)), colorMetricGroup, true, null);

                yield return new DelegateJobTimePlotMetric(metricDesc.AvgMeanIntensity, null, typical, "F1", Job, scanDateTime, null, UserPrefs,
                    i => MeanIntensity(GetMetrics(i)), colorMetricGroup, true, null);

                yield return new DelegateJobTimePlotMetric(metricDesc.MeanCorrelation, null, typical, "F2", Job, scanDateTime, null, UserPrefs,
                    i => MeanCorrelation(GetMetrics(i)), colorMetricGroup, true, null);

                yield return new DelegateJobTimePlotMetric(metricDesc.MeanBurstDuration_sec, null, typical, "F2", Job, scanDateTime, null, UserPrefs,
                    i => MeanBurstDuration(GetMetrics(i)), colorMetricGroup, true, null);

                yield return new DelegateJobTimePlotMetric(metricDesc.MeanBurstRate_min, null, typical, "F2", Job, scanDateTime, null, UserPrefs,
                    i => MeanBurstRate(GetMetrics(i)), colorMetricGroup, true, null);

                yield return new DelegateJobTimePlotMetric(metricDesc.MeanBurstStrength_au, null, typical, "F2", Job, scanDateTime, null, UserPrefs,
                    i => MeanBurstStrength(GetMetrics(i)), colorMetricGroup, true, null);
            }

            /// <summary>
            /// Each accessor maps a null metrics object to NaN; ObjectCount instead returns 0, so
            /// an image without metrics plots a count of zero.
            /// </summary>
            private float TotalArea_umSq(ISsaMetrics m)
            {
                return m?.TotalArea_umSq ?? float.NaN;
            }

            private float MeanBurstRate(ISsaMetrics m)
            {
                return m?.MeanBurstRate_min ?? float.NaN;
            }

            private float MeanEccentricity(ISsaMetrics m)
            {
                return m?.MeanEccentricity ?? float.NaN;
            }

            private float MeanIntensity(ISsaMetrics m)
            {
                return m?.MeanIntensity_au ?? float.NaN;
            }

            private float MeanArea(ISsaMetrics m)
            {
                return m?.MeanArea ?? float.NaN;
            }

            private float MeanBurstDuration(ISsaMetrics m)
            {
                return m?.MeanBurstDuration_sec ?? float.NaN;
            }

            private float MeanBurstStrength(ISsaMetrics m)
            {
                return m?.MeanBurstStrength_au ?? float.NaN;
            }

            private float MeanCorrelation(ISsaMetrics m)
            {
                return m?.MeanCorrelation ?? float.NaN;
            }

            private int ObjectCount(ISsaMetrics m)
            {
                return m?.Count ?? 0;
            }

            private float ProcessedArea_umSq(ISsaMetrics m)
            {
                return m?.ProcessedArea_umSq ?? float.NaN;
            }

            /// <summary>
            /// Converts square microns to square millimetres through ImageAreaMicronsSq; when the
            /// metrics are null the pattern match fails and NaN is returned.
            /// </summary>
            private float ProcessedArea_mmSq(ISsaMetrics m)
            {
                return m?.ProcessedArea_umSq is float p ?
                    new ImageAreaMicronsSq(p).ToArea_mmSq().Value : float.NaN;
            }
        }

        /// <summary>
        /// Reads color 1 activity summary metrics from the job by the identifier's scan time, well
        /// and site.
        /// </summary>
        private ISsaMetrics GetColor1FieldMetrics(ScanVesselImageStackIdentifier i)
        {
            return _job.GetActivityMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        #region Histogram Metrics ------------------------------

        /// <summary>
        /// Uses the same scan-time expansion as the time-plot path.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            foreach (var i in _job.ScanDateTimes)
                foreach (var j in GetHistogramMetrics(i))
                    yield return j;
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Sites span the whole scan pattern for this scan: with 4 images per well the range is
            // site 0 to site 3.
            var swellMin = new SwellSite(0);
            var swellMax = new SwellSite(_job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

            // Only color 1 produces histograms; otherwise the sequence is empty. All seven series
            // share one tree group and read only the objects that passed filtering for the
            // requested vessel, scan time, well and site.
            if (_job.ProcDef.AnalyzesColor1)
            {
                var desc = _job.ProcDef.Color1Description;
                var group = CreateMetricTreeGroup(_job.ProcDef.Color1Title, false);
                var units = _job.ProcDef.Cube.Color1.Units;
                yield return new JobHistogramMetric(desc + " Area", "µm²", _job, scanDateTime, swellMin, swellMax,
                    i => _job.GetPassFilterObjects(i.VesselID, i.ScanDateTime, i.Swell, i.SwellSite).Select(o => o.Area), group
                );

                // Interpolating a null units value gives an empty string, the same result as the
                // ?? fallback used for burst strength and max burst.
                yield return new JobHistogramMetric(desc + " Mean Intensity", $"{units}", _job, scanDateTime, swellMin, swellMax,
                    i => _job.GetPassFilterObjects(i.VesselID, i.ScanDateTime, i.Swell, i.SwellSite).Select(o => o.MeanIntensity), group
                );

                yield return new JobHistogramMetric(desc + " Eccentricity", "", _job, scanDateTime, swellMin, swellMax,
                    i => _job.GetPassFilterObjects(i.VesselID, i.ScanDateTime, i.Swell, i.SwellSite).Select(o => o.Eccentricity), group
                );

                yield return new JobHistogramMetric(desc + " Burst Rate", "1/minute", _job, scanDateTime, swellMin, swellMax,
                    i => _job.GetPassFilterObjects(i.VesselID, i.ScanDateTime, i.Swell, i.SwellSite).Select(o => o.BurstRate), group
                );

                yield return new JobHistogramMetric(desc + " Burst Duration", "seconds", _job, scanDateTime, swellMin, swellMax,
                    i => _job.GetPassFilterObjects(i.VesselID, i.ScanDateTime, i.Swell, i.SwellSite).Select(o => o.BurstDuration), group
                );

                yield return new JobHistogramMetric(desc + " Burst Strength", units ?? "", _job, scanDateTime, swellMin, swellMax,
                    i => _job.GetPassFilterObjects(i.VesselID, i.ScanDateTime, i.Swell, i.SwellSite).Select(o => o.BurstStrength), group
                );

                yield return new JobHistogramMetric(desc + " Max Burst", units ?? "", _job, scanDateTime, swellMin, swellMax,
                    i => _job.GetPassFilterObjects(i.VesselID, i.ScanDateTime, i.Swell, i.SwellSite).Select(o => o.MaxBurstIntensity), group
                );
            }
        }
        #endregion
    }
}
