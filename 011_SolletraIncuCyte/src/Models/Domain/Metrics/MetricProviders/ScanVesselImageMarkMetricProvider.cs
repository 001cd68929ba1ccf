/*
 * Supplies image-mark time-plot metrics for a vessel in two ways.
 * ScanVesselImageMarkMetricProvider reads them from the ScanVessel and keeps a sorted list.
 * GraphExportImageMarkMetricProvider asks IGraphExportApi for mark groups and scan times, then
 * yields one metric per group and time; each metric pulls its counts later through a two-level
 * cache (group ID, then DateTime). A shared base gives both providers empty histogram results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders
{
    /// <summary>
    /// Both image-mark providers get their histogram methods from here, and both methods yield
    /// nothing.
    /// </summary>
    public abstract class ImageMarkMetricProviderBase
    {
        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            yield break;
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            yield break;
        }
    }

    public class ScanVesselImageMarkMetricProvider : ImageMarkMetricProviderBase, IMetricProvider
    {
        private ScanVessel _vessel;
        private List<ITimePlotMetric> _metrics;

        public ScanVesselImageMarkMetricProvider(ScanVessel vessel)
        {
            if (vessel == null) throw new ArgumentNullException("vessel");
            _vessel = vessel;
        }

        private void Build()
        {
            _metrics = _vessel.ImageMarkMetrics().Cast<ITimePlotMetric>().OrderByDescending(m => m.Text).ToList();
        }

        /// <summary>
        /// The list is built lazily on first access and then reused. Sorting is descending by Text,
        /// so "B" comes before "A". Later changes to the vessel are not picked up.
        /// </summary>
        protected List<ITimePlotMetric> Metrics
        {
            get
            {
                if (_metrics == null)
                    _metrics = _vessel.ImageMarkMetrics().Cast<ITimePlotMetric>().OrderByDescending(m => m.Text).ToList();
                return _metrics;
            }
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            return Metrics;
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            // This is a deferred filter over the cached list, so it runs again each time the
            // result is enumerated.
            return Metrics.Where(m => m.ScanDateTime.Equals(scanDateTime));
        }
    }

    public class DateTimeImageMarkMetric
    {
        /// <summary>
        /// Results are cached per DateTime within one group; a null result is stored too, so it is
        /// never fetched again.
        /// </summary>
        private Dictionary<DateTime, ImageMarkMetricState> _cache = new Dictionary<DateTime, ImageMarkMetricState>();

        public ImageMarkMetricState TryToGetValue(IGraphExportApi api, int groupID, int vesselID, DateTime dt)
        {
            if (_cache.ContainsKey(dt))
            {
                return _cache[dt];
            }
            var counts = api.GetVesselImageMarkMetrics(groupID, vesselID, dt);
            _cache.Add(dt, counts);
            return counts;
        }
    }

    public class ImageMarkMetricCache
    {
        private IGraphExportApi _api;
        private Dictionary<int, DateTimeImageMarkMetric> _cache = new Dictionary<int, DateTimeImageMarkMetric>();

        public ImageMarkMetricCache(IGraphExportApi api)
        {
            _api = api;
        }

        /// <summary>
        /// The cache is keyed by group ID, then time; vesselID only reaches the API on a miss. A
        /// new group entry is kept only if its first fetch returns non-null. For example, a null
        /// for group 5 at t1 discards the inner cache, so the next call for group 5 calls the API
        /// again.
        /// </summary>
        public ImageMarkMetricState GetMetrics(int groupID, int vesselID, DateTime dt)
        {
            if (_cache.ContainsKey(groupID))
            {
                return _cache[groupID].TryToGetValue(_api, groupID, vesselID, dt);
            }
            var mdt = new DateTimeImageMarkMetric();
            var counts = mdt.TryToGetValue(_api, groupID, vesselID, dt);
            if (counts != null)
            {
                _cache.Add(groupID, mdt);
            }
            return counts;
        }
    }

    public class GraphExportImageMarkMetricProvider : ImageMarkMetricProviderBase, IMetricProvider
    {
        private ScanVessel _vessel;
        private IGraphExportApi _api;
        private ImageMarkMetricCache _cache;
        IEnumerable<VesselImageMarkGroup> _imageMarkGroups;

        public GraphExportImageMarkMetricProvider(IGraphExportApi api, ScanVessel vessel)
        {
            SnAssert.NotNull(api);
            _api = api;
            _vessel = vessel;
            _cache = new ImageMarkMetricCache(_api);
        }

        /// <summary>
        /// Fetched once on first access. If the API returns null, the fetch is repeated on every
        /// access.
        /// </summary>
        public IEnumerable<VesselImageMarkGroup> ImageMarkGroups
        {
            get
            {
                if (_imageMarkGroups == null)
                {
                    _imageMarkGroups = _api.GetImageMarkMetricGroups(_vessel.ID());
                }
                return _imageMarkGroups;
            }
        }

        private ImageMarkMetricState PoiCounts(int groupId, int vesselId, DateTime dt)
        {
            return _cache.GetMetrics(groupId, vesselId, dt);
        }

        /// <summary>
        /// Because this is an iterator, scan times and groups are fetched only when enumeration
        /// starts. The output is the group × time product with groups outermost: 2 groups and 3
        /// times give 6 metrics, ordered g1t1, g1t2, g1t3, g2t1 and so on. The lambda defers each
        /// count lookup to the shared cache until the metric asks for it.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            var sdts = _api.VesselScanTimes(_vessel.ID());
            foreach (var g in ImageMarkGroups)
                foreach (var dt in sdts)
                    yield return new DelegateImageMarkTimePlotMetric(g, new ScanDateTime(dt), (i, j, k) => PoiCounts(i, j, k));
        }

        /// <summary>
        /// Yields one metric per group for the given time, without checking that the vessel was
        /// actually scanned at that time.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            foreach (var g in ImageMarkGroups)
                yield return new DelegateImageMarkTimePlotMetric(g, scanDateTime, (i, j, k) => PoiCounts(i, j, k));
        }
    }
}
