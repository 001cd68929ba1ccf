using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// A compound's EC50 over time: one concentration response (<see cref="DoseResponseDataSource"/>)
    /// per scan, and the table of their EC50 values (columns ScanTime, HoursElapsed, DaysElapsed,
    /// EC50, FitModelResultType, Color, Marker, MarkerSize) that the kinetic EC50 series plots.
    /// </summary>
    public class KineticEc50DataSource
    {
        public KineticEc50DataSource()
        {
            DataSourceID = Guid.NewGuid();
            CompoundColor = Color.Blue;
        }

        public Guid DataSourceID { get; set; }
        public string VesselName { get; set; }
        public string CompoundReplicateName { get; set; }
        public string MetricName { get; set; }
        public string CompoundUnits { get; set; }
        public Color CompoundColor { get; set; }
        public bool ScientificNotationAxisY { get; set; }
        public List<DoseResponseDataSource> ConcentrationData { get; set; } = new List<DoseResponseDataSource>();
        public DataTable DataSource { get; set; }

        /// <summary>
        /// Fits each scan's concentration response and tabulates the EC50s against the time
        /// elapsed since <paramref name="start"/>. Scans whose fit gives no EC50 are left out.
        /// </summary>
        public KineticEc50DataSource Calculate(DateTime start)
        {
            var table = new DataTable(CompoundReplicateName + " - " + MetricName);
            table.Columns.Add("ScanTime", typeof(DateTime));
            table.Columns.Add("HoursElapsed", typeof(double));
            table.Columns.Add("DaysElapsed", typeof(double));
            table.Columns.Add("EC50", typeof(double));
            table.Columns.Add("FitModelResultType", typeof(DoseResponseDataSource.FitModelResultType));
            table.Columns.Add("Color", typeof(Color));
            table.Columns.Add("Marker", typeof(string));
            table.Columns.Add("MarkerSize", typeof(int));

            foreach (var scan in ConcentrationData.OrderBy(d => d.ScanTime))
            {
                if (scan.WellMeanDataSource == null)
                {
                    scan.Calculate();
                }

                if (scan.FitModelResult == DoseResponseDataSource.FitModelResultType.NotFitted)
                {
                    continue;
                }

                table.Rows.Add(scan.ScanTime, GraphTable.ToHours(scan.ScanTime, start), GraphTable.ToDays(scan.ScanTime, start),
                    scan.Ec50Value, scan.FitModelResult, CompoundColor, "Circle", 8);
            }

            DataSource = table;
            return this;
        }
    }
}
