/*
 * Supplies the time-plot and histogram metrics of a ScratchWound job for graphing. The whole-job
 * overloads walk every scan time of the job and chain the results of the per-scan-time overloads.
 * Those overloads are iterators, so they only run when enumerated. For each scan time, three phase
 * metrics wrap delegates that read stored phase metrics through GetPhaseMetrics, and each color
 * channel the ProcDef analyzes adds the metrics of its own SwColorMetricProvider. Histograms give
 * one wound object area metric spanning the image sites of a swell.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Metrics;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
    using Solletra.IncuCyte.Models.Domain.UIs;
    using Solletra.IncuCyte.Models.Domain.Graphing;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
    using System.Globalization;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Metric provider for ScratchWound Jobs
    /// </summary>
    public class SwJobMetricProvider : IMetricProvider
    {
        /// <summary>
        /// Set once by the constructor and read by every metric built here. The delegates capture
        /// this instance, so they read the job when they are invoked, not when they are built.
        /// </summary>
        private SwJob _job;
        private IncuCyteUserPreferences _userPrefs;

        /// <summary>
        /// Constructor has the ScratchWound job and user preferences
        /// </summary>
        public SwJobMetricProvider(SwJob job, IncuCyteUserPreferences userPrefs)
        {
            this._job = job;
            this._userPrefs = userPrefs;
        }

        #region IMetricProviderMembers

        /// <summary>
        /// Get time plot metrics for the ScratchWound job over time
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            // Scan times are visited in the order ScanDateTimes gives them, so all metrics of one
            // scan time come before those of the next.
            foreach (var dt in this._job.ScanDateTimes)
            {
                foreach (var m in this.GetTimePlotMetrics(dt))
                {
                    yield return m;
                }
            }
        }

        /// <summary>
        /// Get time plot metrics for the ScratchWound job concerning the scanDateTime.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            // Read when enumeration reaches this point, not when the method is called, because the
            // body is an iterator. Every phase and color metric of this scan time shares this
            // format info.
            var typical = CultureInfo.CurrentCulture.NumberFormat;
            // One group instance is shared by the three phase metrics of this scan time.
            var swMetricGroup = new CustomTreeGroup("Phase Metrics");

            const string StandardWidthUnits = "µm";

            // The delegate runs per image stack identifier. When the job holds no phase metrics
            // for that identifier, GetPhaseMetrics returns the NaN placeholder, so the value is
            // NaN instead of a null dereference.
            yield return new DelegateJobTimePlotMetric("Relative Wound Density (%)", null, typical, "F1", this._job, scanDateTime, null, this._userPrefs,
                                                       i =>
                                                       {
                                                           var metrics = this.GetPhaseMetrics(i);
                                                           return metrics.RelativeWoundDensity;
                                                       },
                                                       swMetricGroup);

            yield return new DelegateJobTimePlotMetric("Wound Confluence (%)", null, typical, "F1", this._job, scanDateTime, null, this._userPrefs,
                                                       i =>
                                                       {
                                                           var metrics = this.GetPhaseMetrics(i);
                                                           return metrics.Confluence;
                                                       },
                                                       swMetricGroup);

            // The unit constant gives the label Wound Width (µm). Width uses F0, the .NET
            // fixed-point specifier for no decimals, where the two percentages use F1 for one
            // decimal.
            yield return new DelegateJobTimePlotMetric("Wound Width ({0})".FormatSafe(StandardWidthUnits), null, typical, "F0", this._job, scanDateTime, null, this._userPrefs,
                                                       i =>
                                                       {
                                                           var metrics = this.GetPhaseMetrics(i);
                                                           return metrics.Width;
                                                       },
                                                       swMetricGroup);

            // Color C1

            if (this._job.ProcDef.AnalyzesColor1)
            {
                // Each analyzed channel gets a new provider bound to this scan time and channel
                // code. A channel whose Analyzes flag is false adds no metrics. The three blocks
                // differ only in the flag and the channel code.
                var provider = new SwColorMetricProvider(ScanVesselColorImageTypeCode.Color1, this._userPrefs, this._job, scanDateTime);

                var metrics = provider.GetTimePlotMetrics(scanDateTime, typical);
                foreach (var m in metrics)
                {
                    yield return m;
                }
            }

            // Color C2

            if (this._job.ProcDef.AnalyzesColor2)
            {
                var provider = new SwColorMetricProvider(ScanVesselColorImageTypeCode.Color2, this._userPrefs, this._job, scanDateTime);

                var metrics = provider.GetTimePlotMetrics(scanDateTime, typical);
                foreach (var m in metrics)
                {
                    yield return m;
                }
            }

            // Color C3

            if (this._job.ProcDef.AnalyzesColor3)
            {
                var provider = new SwColorMetricProvider(ScanVesselColorImageTypeCode.Color3, this._userPrefs, this._job, scanDateTime);

                var metrics = provider.GetTimePlotMetrics(scanDateTime, typical);
                foreach (var m in metrics)
                {
                    yield return m;
                }
            }
        }

        /// <summary>
        /// Calling this function is the same as calling GetTimePlotMetrics.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
        {
            // The Ex overloads return exactly the same sequence as the plain ones.
            return this.GetTimePlotMetrics();
        }

        /// <summary>
        /// Calling this function is the same as calling GetTimePlotMetrics.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
        {
            return this.GetTimePlotMetrics(scanDateTime);
        }

        /// <summary>
        /// Looks up the job's stored metrics by the scan time, swell and site in the identifier. A
        /// null result, or a result without phase metrics, falls back to SwPhaseMetricsNan, whose
        /// Width, Confluence and RelativeWoundDensity are NaN.
        /// </summary>
        private ISwPhaseMetrics GetPhaseMetrics(ScanVesselImageStackIdentifier i)
        {
            var metrics = this._job.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            if (metrics != null && metrics.PhaseMetrics != null)
                return metrics.PhaseMetrics;

            return new SwPhaseMetricsNan();
        }

        /// <summary>
        /// Get histogram metrics for the ScratchWound job over time.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            foreach (var dt in this._job.ScanDateTimes)
            {
                foreach (var m in this.GetHistogramMetrics(dt))
                {
                    yield return m;
                }
            }
        }

        /// <summary>
        /// Get histogram metrics for the ScratchWound job concerning the scanDateTime.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // The histogram spans sites 0 through ImagesPerSwell - 1 of the scan pattern at this
            // scan time. With 4 images per swell, that is sites 0 to 3.
            var lowerSwell = new SwellSite(0);

            var pattern = this._job.ScanPattern(scanDateTime);
            var upperSwell = new SwellSite(pattern.ImagesPerSwell - 1);

            var swMetricGroup = new CustomTreeGroup("Phase Metrics");

            // For each identifier, the delegate yields the Area of every wound object that passed
            // the filter at that vessel, scan time, swell and site.
            yield return new JobHistogramMetric("Wound Object Area", "µm²", this._job, scanDateTime, lowerSwell, upperSwell,
                                                identifier => this._job.GetSwPassFilterWoundObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area),
                                                swMetricGroup);
        }

        #endregion IMetricProviderMembers
    }
}
