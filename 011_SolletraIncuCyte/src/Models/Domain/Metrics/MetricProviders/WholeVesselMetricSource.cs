/*
 * Gives time-plot metrics for a whole vessel, taken from IGraphExportApi. The vessel's metric list
 * is fetched once and kept. Every time-plot call re-applies the QC-user filter, the time ordering
 * and the "Scan Metrics" wrapping over that list. Histogram queries are always empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders
{
    public class WholeVesselMetricSource : IMetricProvider
    {
        private int _vesselID;
        private MetricList _metrics;
        private bool _loaded;
        private IGraphExportApi _api;
        private int _imagesPerWell;

        public WholeVesselMetricSource(IGraphExportApi api, int vesselID, int imagesPerWell)
        {
            SnAssert.NotNull(api);
            _api = api;
            _vesselID = vesselID;
            _imagesPerWell = imagesPerWell;
        }

        private MetricList ConnectionMetrics
        {
            get
            {
                // _loaded is set even when the API returns null, so a null list is kept and never
                // fetched again. If the fetch throws, _loaded stays false and the next call tries
                // again.
                if (!_loaded)
                {
                    _metrics = _api.GetVesselMetrics(_vesselID);
                }
                _loaded = true;
                return _metrics;
            }
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            var mgrp = new CustomTreeGroup("Scan Metrics");
            var metrics = ConnectionMetrics;

            // hide quality metrics unless ebqc user
            if (!_api.User().IsAlviRoQCUser)
            {
                // Unlike ScanVesselMetricProvider, this checks the current API user on every call,
                // and it copies the filtered metrics into a new MetricList.
                metrics = new MetricList(metrics.Where(m => !m.MetricType.Name.StartsWith("[")));
            }

            // The result is a deferred query, so it is sorted and re-wrapped, with a new
            // LegacyTimePlotMetric per item, on each enumeration.
            return metrics.OrderBy(m => m.DateTime).Select(m => (ITimePlotMetric) new LegacyTimePlotMetric(m, mgrp));
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            // Builds the whole ordered sequence and then filters it by scan time, so each call
            // costs as much as a full listing.
            return GetTimePlotMetrics().Where(m => m.ScanDateTime.Equals(scanDateTime));
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            return Enumerable.Empty<IHistogramMetric>();
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            return Enumerable.Empty<IHistogramMetric>();
        }
    }
}
