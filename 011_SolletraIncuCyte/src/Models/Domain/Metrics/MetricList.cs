/*
 * A list of Metric objects with lookup by metric type ID, sorting by scan time, and a flag
 * recording whether a metric character limit was reached.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    public class MetricList : List<Metric>
    {
        private const int MAX_METRIC_STRING_CHARS = 6000;
        private bool ExceededMaxMetricChars;

        public MetricList() : base() { }

        public MetricList(IEnumerable<Metric> metrics) : base(metrics) { }


        /// <summary>
        /// Maps a fixed set of metric names to numeric IDs by exact, case-sensitive match; any
        /// other name gives -1.
        /// </summary>
        private static int GetVersion1MetricTypeID(string metricTypeName)
        {
            switch (metricTypeName)
            {
                case "Confluence v1.0":
                    return 0;
                case "Confluence v1.1":
                    return 1;
                case "Image Mean":
                    return 2;
                case "Sharpness (Image)":
                    return 3;
                case "Focus Position":
                    return 4;
                case "Exposure Time":
                    return 5;
                case "Sharpness (Autofocus)":
                    return 6;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Plain flag that callers read and write; nothing in the list sets it itself.
        /// </summary>
        public bool UsedMaxMetricChars
        {
            get
            {
                return ExceededMaxMetricChars;
            }
            set
            {
                ExceededMaxMetricChars = value;
            }
        }

        public void SortByScanDateTime()
        {
            Sort(new CompareMetricByDateTime());
        }

        public bool ContainsMetricType(MetricType mt)
        {
            return GetFirstMetricWithType(mt) != null;
        }

        /// <summary>
        /// Returns the first metric in list order whose MetricTypeID matches, comparing IDs rather
        /// than instances. It returns null for a null type or when nothing matches.
        /// </summary>
        public Metric GetFirstMetricWithType(MetricType mt)
        {
            if (mt == null)
            {
                return null;
            }
            foreach (Metric metric in this)
            {
                if (metric.MetricType.MetricTypeID == mt.MetricTypeID)
                {
                    return metric;
                }
            }
            return null;
        }

        /// <summary>
        /// Orders by ScanDateTime, breaking ties with DateTime, and a null on either side compares
        /// as equal. List.Sort is not stable, so metrics equal on both times may change order.
        /// </summary>
        class CompareMetricByDateTime : Comparer<Metric>
        {
            public override int Compare(Metric x, Metric y)
            {
                if (x != null && y != null)
                {
                    int comp = x.ScanDateTime.CompareTo(y.ScanDateTime);
                    if (comp != 0)
                    {
                        return comp;
                    }
                    return x.DateTime.CompareTo(y.DateTime);
                }
                return 0;
            }
        }
    }
}
