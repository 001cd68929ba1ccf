using System;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// The value span and time span a vessel graph's traces are drawn over.
    /// </summary>
    public class GraphExtents
    {
        public GraphExtents()
        {
        }

        public GraphExtents(double minValue, double maxValue, DateTime minTime, DateTime maxTime)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            MinTime = minTime;
            MaxTime = maxTime;
        }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public DateTime MinTime { get; set; }

        public DateTime MaxTime { get; set; }
    }
}
