/*
 * Supplies a job's time-plot and histogram metrics by flattening the output of channel metric
 * providers that the job type's factory builds once in the constructor. When the job type supports
 * custom metrics, the time-plot metrics for each scan time are the user-defined metrics from
 * CustomMetricProvider wrapped in DelegateJobTimePlotMetric, then a placeholder row if none exist
 * or any failed to build, then the channels' default metrics. Otherwise the channels' predefined
 * metrics are returned as they are. Histogram metrics always come straight from the channels. The
 * list of failed metric IDs is state shared across calls: the whole-job enumeration clears it when
 * iteration starts, and per-scan-time calls add to it and read it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Rules;
using Solletra.Log;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Metrics
{
    public class AlysJobMetricProvider : IMetricProvider
    {
        /// <summary>
        /// Metric IDs whose construction threw. A failed ID is skipped at later scan times, so it
        /// is logged and flagged only once per whole-job enumeration.
        /// </summary>
        private readonly List<int> _invalidCustomMetricIds = new List<int>();

        public AlysJobMetricProvider(IncuCyteUserPreferences userPrefs, Job job)
        {
            SnAssert.NotNull(job);
            UserPrefs = userPrefs;
            Job = job;
            // ToList runs the factory once, so every later enumeration reuses the same providers.
            ChannelMetricProviders = job.JobType.Factory.CreateChannelMetricProviders(job, job.ProcDef, userPrefs).ToList();
            MetricMode = MetricDescriptionMode.CreateMode(Job);
            // CustomMetricProvider stays null for other job types; the custom-metric getters guard
            // it with AssertJobSupportsCustomMetrics.
            if (Job.JobType.SupportsCustomMetrics)
            {
                CustomMetricProvider = new CustomMetricProvider(Job, Job.ProcDef, UserPrefs);
            }
        }

        protected IncuCyteUserPreferences UserPrefs { get; private set; }
        protected Job Job { get; private set; }
        protected CustomMetricProvider CustomMetricProvider { get; private set; }
        protected IEnumerable<ChannelMetricProvider> ChannelMetricProviders { get; private set; }
        protected MetricDescriptionMode MetricMode { get; private set; }

        private IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics()
        {
            // The method group picks the virtual per-scan-time overload, so a subclass that
            // overrides it changes the whole-job result too.
            return Job.ScanDateTimes.SelectMany(GetTimePlotMetrics_DefinedPreCustomMetrics);
        }

        protected virtual IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime sdt)
        {
            return ChannelMetricProviders.SelectMany(cmp => cmp.GetTimePlotMetrics_DefinedPreCustomMetrics(sdt));
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            // The branch is chosen on each call from the job type; the per-scan-time overload
            // below makes the same choice.
            return Job.JobType.SupportsCustomMetrics
                ? GetTimeplotMetrics_DefinedPostCustomMetrics(Job)
                : GetTimePlotMetrics_DefinedPreCustomMetrics();
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime sdt)
        {
            return Job.JobType.SupportsCustomMetrics
                ? GetTimeplotMetrics_DefinedPostCustomMetrics(Job, sdt)
                : GetTimePlotMetrics_DefinedPreCustomMetrics(sdt);
        }

        protected virtual IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime sdt)
        {
            AssertJobSupportsCustomMetrics();
            return
                ChannelMetricProviders.SelectMany(
                    cmp => cmp.GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(sdt));
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Spec.")]
        protected IEnumerable<ITimePlotMetric> GetTimeplotMetrics_DefinedPostCustomMetrics(Job job)
        {
            // Because this is an iterator, the list is cleared only when enumeration begins, not
            // when the method is called.
            _invalidCustomMetricIds.Clear();
            foreach (var sdt in job.ScanDateTimes)
            {
                foreach (var tpm in GetTimeplotMetrics_DefinedPostCustomMetrics(job, sdt))
                {
                    yield return tpm;
                }    
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Spec.")]
        protected IEnumerable<ITimePlotMetric> GetTimeplotMetrics_DefinedPostCustomMetrics(Job job, ScanDateTime scanDateTime)
        {
            // A new tree group is made for each scan time and shared by every row yielded for it.
            var customMetricTreeGroup = ChannelMetricProvider.CreateMetricTreeGroup("User Defined Metrics", true);
            var customMetrics = GetCustomMetrics();
            var fundamentalMetrics = GetFundamentalMetrics();

            // Filtering happens before the emptiness check, so if it removes every metric, the
            // add-metrics placeholder is shown instead.
            if (ProcDefMetricRules.ShouldHideAtpCorrectedRatio(job))
            {
                customMetrics = ProcDefMetricRules.FilterOutCorrectedAtpRatioCustomMetrics(customMetrics);
            }

            if (customMetrics.Any())
            {
                Boolean customMetricLoadError = false;
                foreach (var m in customMetrics)
                {

                    // Example: with scan times T0 and T1 and metric 5 failing at T0, T0 logs it
                    // and yields the failure row, while T1 skips metric 5 silently and yields no
                    // failure row.
                    if (!_invalidCustomMetricIds.Contains(m.ID))
                    {
                        ITimePlotMetric dm;
                        try
                        {
                            dm = new DelegateJobTimePlotMetric(m, fundamentalMetrics,
                                "F3", job, scanDateTime, UserPrefs,
                                customMetricTreeGroup);
                        }
                        catch (Exception ex)
                        {
                            customMetricLoadError = true;
                            _invalidCustomMetricIds.Add(m.ID);
                            var msg = string.Format(
                                "Invalid metric - JobID: {0} MetricID: {1}",
                                job.ID,
                                m.ID);
                            SnTrace.WriteLine(msg);
                            ((Logger)GUILogger.Instance).WriteLog(msg, ex);
                            // The failed metric yields nothing, and the loop continues so one bad
                            // metric does not block the rest.
                            continue;
                        }
                        yield return dm;
                    }
                }
                if (customMetricLoadError)
                {
                    // Placeholder rows report 0 for every index.
                    yield return new DelegateJobTimePlotMetric(
                        "User defined metrics exist but failed to load.",
                        "F0", 
                        job, 
                        scanDateTime, 
                        UserPrefs,
                        (i) => 0.0f, 
                        customMetricTreeGroup,
                        false, 
                        null, 
                        true);
                }
            }
            else
            {
                yield return new DelegateJobTimePlotMetric(
                    "Click the + button above to add additional metrics and normalizations.",
                    "F0", 
                    job, 
                    scanDateTime, 
                    UserPrefs,
                    (i) => 0.0f, 
                    customMetricTreeGroup,
                    false, 
                    null, 
                    true);
            }
            // Default channel metrics follow the custom ones whether the custom list was empty or
            // not.
            foreach (var dtpm in GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(scanDateTime))
            {
                yield return dtpm;
            }

        }

        public IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            AssertJobSupportsCustomMetrics();
            return CustomMetricProvider.GetFundamentalMetrics();
        }

        public IEnumerable<ProcDefMetric> GetCustomMetrics()
        {
            AssertJobSupportsCustomMetrics();
            return CustomMetricProvider.CustomMetrics;
        }

        /// <summary>
        /// Throws IcNotExpectedFunctionalityException for job types without custom metric support
        /// before the null CustomMetricProvider can be touched.
        /// </summary>
        private void AssertJobSupportsCustomMetrics()
        {
            if (!Job.JobType.SupportsCustomMetrics)
            {
                throw new IcNotExpectedFunctionalityException("Job type '" + Job.JobType.FriendlyName + "' does not currently support custom metrics");
            }
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            // Flattens the per-scan-time histograms in the job's scan order.
            return Job.ScanDateTimes.SelectMany(sdt => GetHistogramMetrics(sdt));
        }

        public virtual IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime sdt)
        {
            return ChannelMetricProviders.SelectMany(cmp => cmp.GetHistogramMetrics(sdt));
        }
    }
}
