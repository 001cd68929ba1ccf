/*
 * Writes metrics through BLL.Metrics.InsertMetric into the device database on the shared SQL
 * Server host and checks the stored rows with direct queries. The Host field is initialized once,
 * and that setup points the connection-string setting at the host before any test calls BLL.
 * NewMetric gives each metric three wells in one column. Each test uses a fresh GUID-based name,
 * so rows from earlier runs never match.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Solletra.IncuCyte.Server.DomainModel;
using Solletra.IncuCyte.Tests;
using Xunit;

namespace Solletra.IncuCyte.Server.Tests
{
    /// <summary>
    /// The acquisition program's metric write-back (COM SrInterop22 hands it to BLL.Metrics), run by
    /// the server's own T-SQL on the device database in the SQL Server stand-in.
    /// </summary>
    public class MetricWriteBackTests
    {
        private static readonly SqlServerStandInHost Host = Start();

        private static SqlServerStandInHost Start()
        {
            var host = SqlServerStandInHost.Shared;
            IncuCyte.Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
            return host;
        }

        private static object Scalar(string sql, int id)
        {
            using (var c = new SqlConnection(Host.ConnectionString("IncuCyteDB")))
            {
                c.Open();
                var cmd = new SqlCommand(sql, c);
                cmd.Parameters.AddWithValue("@id", id);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Rows A1, B2 and C3 pair with the values in order. With Columns set to 1, each value
        /// belongs to one well.
        /// </summary>
        private static Metric NewMetric(string name, params float[] values)
        {
            return new Metric
            {
                MetricType = new MetricType { Name = name, Units = "%" },
                DateTime = new DateTime(2026, 1, 2, 3, 4, 5),
                MetricDataSet = new MetricDataSet
                {
                    Columns = 1,
                    Rows = new List<Sector> { new Sector("A1"), new Sector("B2"), new Sector("C3") },
                    Data = values
                }
            };
        }

        [Fact]
        public void InsertMetric_stores_the_metric_and_one_row_per_measured_well()
        {
            // A1 gets 12.5, B2 gets NaN and C3 gets 40.
            var metric = NewMetric("Confluence " + Guid.NewGuid().ToString("N"), 12.5f, float.NaN, 40f);

            // InsertMetric fills in MetricType.MetricTypeID, which the next query uses to find the
            // newest metric row of that type.
            BLL.Metrics.InsertMetric(new DateTime(2026, 1, 2, 3, 0, 0), 7, metric);

            int metricId = Convert.ToInt32(Scalar("SELECT MAX(ScanVesselMetricID) FROM ScanVesselMetrics WHERE ScanVesselMetricTypeID = @id", metric.MetricType.MetricTypeID));
            // The NaN of well B2 is not stored.
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ScanVesselMetricSwells WHERE ScanVesselMetricID = @id", metricId)));
            // Well C3 is stored as row 2, column 2, counting from zero, and keeps its value of 40.
            Assert.Equal(40f, Convert.ToSingle(Scalar("SELECT Value FROM ScanVesselMetricSwells WHERE ScanVesselMetricID = @id AND SwellRow = 2 AND SwellColumn = 2", metricId)));
        }

        [Fact]
        public void A_second_metric_of_the_same_name_and_units_reuses_its_type()
        {
            string name = "Count " + Guid.NewGuid().ToString("N");
            var first = NewMetric(name, 1f, 2f, 3f);
            var second = NewMetric(name, 4f, 5f, 6f);

            BLL.Metrics.InsertMetric(new DateTime(2026, 1, 2, 3, 0, 0), 7, first);
            BLL.Metrics.InsertMetric(new DateTime(2026, 1, 2, 4, 0, 0), 7, second);

            // The second insert takes over the first one's type ID instead of creating a new type,
            // and both metric rows are counted under it.
            Assert.Equal(first.MetricType.MetricTypeID, second.MetricType.MetricTypeID);
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ScanVesselMetrics WHERE ScanVesselMetricTypeID = @id", first.MetricType.MetricTypeID)));
        }
    }
}
