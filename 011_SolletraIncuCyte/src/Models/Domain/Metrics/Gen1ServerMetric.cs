using System;

namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    /// <summary>
    /// Gen1ServerMetric model class to hold all the metric data.
    /// Note: This is separate from class Metric since we don't fully lod tha data like the
    /// new/regular Metric class but only a meric dataset.
    /// </summary>
    public class Gen1ServerMetric
    {
        // The overall metric type
        private MetricTypeState metricType;

        // The date and time
        private DateTime dt;

        // Scan date and time.
        private System.DateTime scanDateTime;

        // The metric dataset
        private Gen1ServerMetricDataSet metricDataSet;

        /// <summary>
        /// Gen1ServerMetric model class to hold all the metric data.
        /// </summary>
        public Gen1ServerMetric()
        {
        }

        /// <summary>
        /// The overall metric type of this record.
        /// </summary>
        public MetricTypeState MetricType
        {
            get { return metricType; }
            set { metricType = value; }
        }

        /// <summary>
        /// Stored as given; no relation to ScanDateTime is enforced here.
        /// </summary>
        public DateTime DateTime
        {
            get { return dt; }
            set { dt = value; }
        }

        public DateTime ScanDateTime
        {
            get { return scanDateTime; }
            set { scanDateTime = value; }
        }

        /// <summary>
        /// The record holds only a dataset of type Gen1ServerMetricDataSet, not a MetricDataSet.
        /// </summary>
        public Gen1ServerMetricDataSet MetricDataSet
        {
            get { return metricDataSet; }
            set { metricDataSet = value; }
        }
    }
}
