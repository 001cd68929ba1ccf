/*
 * Serializable shape of a metric: two timestamps, type state, flat per-site values and a column
 * count.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    public class MetricState
    {
        public DateTime ScanDateTime;
        public DateTime DateTime;
        public MetricTypeState MetricType;
        public List<SwellMetricValuesState> SwellValues;
        public int Columns;
    }
}
