using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// One plotted series of a time plot: a row per scan with its value and statistics, plus the
    /// session, vessel, job and well the series comes from.
    /// </summary>
    public class GraphTable : DataTable
    {
        public GraphTable()
        {
            Columns.Add("Scan", typeof(DateTime));
            Columns.Add("Value", typeof(float));
            Columns.Add("MeanValue", typeof(float));
            Columns.Add("MedianValue", typeof(float));
            Columns.Add("StandardDeviationPerImage", typeof(float));
            Columns.Add("SampleCountPerImage", typeof(int));
            Columns.Add("StandardDeviationPerWell", typeof(float));
            Columns.Add("SampleCountPerWell", typeof(int));
            Columns.Add("StandardErrorPerImage", typeof(double));
            Columns.Add("StandardErrorPerWell", typeof(double));
            Columns.Add("SampleValues", typeof(List<float?>));
        }

        public SessionType SessionType { get; set; }

        public string SessionDescriptor { get; set; }

        public int VesselID { get; set; }

        public JobReference JobRef { get; set; }

        /// <summary>
        /// The well or sector; null for an average graph.
        /// </summary>
        public Swell Area { get; set; }

        public DateTime AbsoluteStart { get; set; }

        public double HoursOffset { get; set; }

        public bool HasStandardDeviation { get; set; }

        public bool IsGrouped { get; set; }

        public bool IsAverageGraph { get; set; }

        /// <summary>
        /// A copy with the same series properties and schema, and the rows whose Value is a number.
        /// </summary>
        public GraphTable WithoutNans()
        {
            var table = new GraphTable
            {
                TableName = TableName,
                SessionType = SessionType,
                SessionDescriptor = SessionDescriptor,
                VesselID = VesselID,
                JobRef = JobRef,
                Area = Area,
                AbsoluteStart = AbsoluteStart,
                HoursOffset = HoursOffset,
                HasStandardDeviation = HasStandardDeviation,
                IsGrouped = IsGrouped,
                IsAverageGraph = IsAverageGraph,
            };
            foreach (DataRow row in Rows)
            {
                if (!float.IsNaN((float)row["Value"]))
                {
                    table.ImportRow(row);
                }
            }
            return table;
        }

        public static double ToDays(DateTime scan, DateTime start)
        {
            return (scan - start).TotalDays;
        }

        public static double ToHours(DateTime scan, DateTime start)
        {
            return (scan - start).TotalHours;
        }
    }
}
