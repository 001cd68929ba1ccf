/*
 * Caches one job's per-site metrics, keyed by scan time and filled on demand from a retriever
 * delegate. Each lookup and retrieval runs under one lock, so callers never read or write the
 * dictionary at the same time. A slow retrieval therefore also blocks callers asking for other
 * scan times. A null result from the retriever is returned but not stored, so the next call for
 * that scan time calls the retriever again.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Metrics
{
    public class JobMetricCacheBase
    {
        public JobMetricCacheBase() { }
    }

    public class JobMetricCache<TMetric> : JobMetricCacheBase
    {
        int JobID; //The job ID
        /// <summary>
        /// Called with the job ID and the scan time, and may return null when there are no metrics.
        /// </summary>
        Func<int, ScanDateTime, Dictionary<SwellSitePair, TMetric>> MetricRetriever; //The delegate that retrieves the metric for this job
        Dictionary<ScanDateTime, Dictionary<SwellSitePair, TMetric>> Dict; //The data structure built from the retriever
        object LoadLock;

        public JobMetricCache(int aJobID, Func<int, ScanDateTime, Dictionary<SwellSitePair, TMetric>> aMetricRetriever)
        {
            SnAssert.NotNull(aMetricRetriever);

            JobID = aJobID;
            MetricRetriever = aMetricRetriever;
            Dict = new Dictionary<ScanDateTime, Dictionary<SwellSitePair, TMetric>>();
            LoadLock = new object();
        }

        /// <summary>
        /// Returns the cached entry when present; otherwise it retrieves the metrics, stores them
        /// if they are non-null, and returns them.
        /// </summary>
        public Dictionary<SwellSitePair, TMetric> GetMetrics(ScanDateTime sdt)
        {
            Dictionary<SwellSitePair, TMetric> metric = null;
            lock (LoadLock)
            {
                if (!Dict.TryGetValue(sdt, out metric))
                {
                    metric = MetricRetriever(JobID, sdt);
                    if (metric != null)
                    {
                        Dictionary<SwellSitePair, TMetric> existingMetric = null;
                        if (Dict.TryGetValue(sdt, out existingMetric))
                        {
                            return existingMetric;
                        }
                        else
                        {
                            try
                            {
                                // Dictionary.Add throws ArgumentException on a duplicate key. That
                                // is traced and swallowed, and the freshly retrieved metrics are
                                // still returned.
                                Dict.Add(sdt, metric);
                            }
                            catch (ArgumentException e)
                            {
                                SnTrace.WriteLine(e);
                            }
                        }
                    }
                }
            }
            return metric;
        }
    }
}
