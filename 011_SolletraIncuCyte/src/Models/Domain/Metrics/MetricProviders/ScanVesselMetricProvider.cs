/*
 * Turns a ScanVessel's legacy metrics into time-plot metrics. On first use it hides quality
 * metrics from non-QC users, sorts by time, wraps each metric in one shared "Scan Metrics" group,
 * and caches that list. Histogram queries are always empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders
{
    public class ScanVesselMetricProvider : IMetricProvider
    {
        private ScanVessel _vessel;
        private List<ITimePlotMetric> _metrics;
        private User _user;

        public ScanVesselMetricProvider(ScanVessel vessel, User user)
        {
            if (vessel == null)
                throw new ArgumentNullException("vessel");
            _vessel = vessel;
            _user = user;
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            // The first call of either time-plot method builds the list; after that, both methods
            // reuse it.
            if (_metrics == null)
                Build();
            return _metrics;
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            if (_metrics == null)
                Build();
            return _metrics.Where(m => m.ScanDateTime.Equals(scanDateTime));
        }

        private void Build()
        {
            var mgrp = new CustomTreeGroup("Scan Metrics");
            var metrics = _vessel.Metrics();

            // hide quality metrics unless ebqc user
            if (!_user.IsAlviRoQCUser)
            {
                // A quality metric is recognized only by a type name starting with "[". _user is
                // read here, so a null user throws on the first build.
                metrics = metrics.Where(m => !m.MetricType.Name.StartsWith("["));
            }

            // The list is sorted ascending by DateTime and built once, so a later change to the
            // user's QC status has no effect.
            _metrics = metrics.OrderBy(m=>m.DateTime).Select(m => (ITimePlotMetric)new LegacyTimePlotMetric(m, mgrp)).ToList();
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            yield break;
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            yield break;
        }
    }
}
