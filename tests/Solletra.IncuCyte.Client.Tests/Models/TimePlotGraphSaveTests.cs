/*
 * Tests the time-plot series serialization, the table helpers and the metric exporter directly,
 * without a view. Series builds one GraphTable with a row every two hours from its start. Each row
 * has standard deviation 2 over 4 samples and a sample list of the value followed by a null. With
 * these known numbers the tests can trace a series round trip and its derived standard errors.
 * They also cover NaN filtering, choosing a job ID when saving, rejecting a graph without a
 * session type, and the export layouts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Models.GraphingSave;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Models
{
    public class TimePlotGraphSaveTests
    {
        static readonly DateTime Start = new DateTime(2026, 1, 5, 8, 0, 0);

        static GraphTable Series(string name, DateTime start, params float[] values)
        {
            // HasStandardDeviation is set so the deviation columns take part in saving; the
            // round-trip test checks that the flag comes back.
            var table = new GraphTable { TableName = name, AbsoluteStart = start, HasStandardDeviation = true };
            for (int i = 0; i < values.Length; i++)
            {
                var row = table.NewRow();
                // Row i is at start + 2i hours: 0, 2, 4 and so on.
                row["Scan"] = start.AddHours(2 * i);
                row["Value"] = values[i];
                row["StandardDeviationPerImage"] = 2f;
                row["SampleCountPerImage"] = 4;
                // The null in the sample list checks that missing samples survive the round trip
                // as null.
                row["SampleValues"] = new List<float?> { values[i], null };
                table.Rows.Add(row);
            }
            return table;
        }

        [Fact]
        public void SavedSeriesReadBackWithTheirPointsAndStandardErrors()
        {
            // B3 starts one hour after B2. This offset is what SetAbsoluteStartTime removes later.
            var xml = TimePlotGraphDataSerialization.BuildGraphSeriesXml(
                new List<GraphTable> { Series("B2", Start, 10f, 12.5f), Series("B3", Start.AddHours(1), 7f) }, "GraphSeries");

            // The XML goes through text and is parsed again, so the read works on the same form a
            // saved file would hold.
            var tables = TimePlotGraphDataSerialization.DeserializeGraphSeries(XElement.Parse(xml.ToString()));

            Assert.Equal(new[] { "B2", "B3" }, tables.Select(t => t.TableName));
            Assert.True(tables[0].HasStandardDeviation);
            Assert.Equal(new[] { 10f, 12.5f }, tables[0].Rows.Cast<DataRow>().Select(r => (float)r["Value"]));
            Assert.Equal(Start.AddHours(2), (DateTime)tables[0].Rows[1]["Scan"]);
            // deviation 2 over 4 samples
            Assert.Equal(1.0, (double)tables[0].Rows[0]["StandardErrorPerImage"], 6);
            // no per-well values were saved
            Assert.True(double.IsNaN((double)tables[0].Rows[0]["StandardErrorPerWell"]));
            Assert.Equal(new float?[] { 12.5f, null }, (List<float?>)tables[0].Rows[1]["SampleValues"]);

            // Both tables started at different times, Start and Start + 1 h. Afterwards both
            // report Start, the earlier of the two.
            tables.SetAbsoluteStartTime();
            Assert.All(tables, t => Assert.Equal(Start, t.AbsoluteStart));
            // B2's second scan is at Start + 2 h. Measured from B3's start, now Start, that is 2.0
            // hours.
            Assert.Equal(2.0, GraphTable.ToHours((DateTime)tables[0].Rows[1]["Scan"], tables[1].AbsoluteStart));
        }

        [Fact]
        public void EmptyPointsAreFilteredAndOnlyEqualScansAllowATableLayout()
        {
            // Both series have scans at 0, 2 and 4 hours, so the scans match and a table layout is
            // available. B2 has a NaN at 2 hours.
            var tables = new GraphTableCollection { Series("B2", Start, 1f, float.NaN, 3f), Series("B3", Start, 4f, 5f, 6f) };
            tables.Title = "Confluence";

            Assert.True(tables.TableLayoutAvailable);
            // FilterNans returns a new collection and leaves the original alone: B2 still has 3
            // rows. Once the NaN row is gone, B2 has no 2-hour scan while B3 does, so the filtered
            // collection no longer offers a table layout.
            var filtered = tables.FilterNans();

            Assert.Equal(3, tables[0].Rows.Count);
            Assert.Equal(new[] { 1f, 3f }, filtered[0].Rows.Cast<DataRow>().Select(r => (float)r["Value"]));
            Assert.Equal("Confluence", filtered.Title);
            Assert.False(filtered.TableLayoutAvailable);
        }

        [Fact]
        public void GraphWhoseFirstSeriesHasNoJobIsSavedWithTheOtherSeriesJob()
        {
            // Both tables share the same session and vessel. Only the second gets a JobReference.
            var first = Series("B2", Start, 1f);
            var second = Series("B3", Start, 2f);
            foreach (var table in new[] { first, second })
            {
                table.SessionType = SessionTypeCode.Device.ToSessionType();
                table.SessionDescriptor = "Demo";
                table.VesselID = 3;
            }
            second.JobRef = new JobReference(7, JobTypeCode.BasicAnalyzer);
            // GetUninitializedObject skips the constructor, and reflection sets only GraphTables.
            // BuildGraphXml is thus checked with nothing but the two tables in place.
            var plot = (TimePlotGraphData)FormatterServices.GetUninitializedObject(typeof(TimePlotGraphData));
            typeof(TimePlotGraphData).GetProperty("GraphTables").SetValue(plot, new GraphTableCollection { first, second });

            var graphXml = TimePlotGraphDataSerialization.BuildGraphXml(plot);

            // The first table has no job, so the JobID written, 7, comes from the second table.
            Assert.Equal("7", (string)graphXml.Attribute("JobID"));
        }

        [Fact]
        public void GraphWithoutSessionTypeCannotBeOpened()
        {
            // The element has SessionDescriptor and VesselID but no SessionType attribute.
            var graphXml = new XElement("Graph", new XAttribute("SessionDescriptor", "Demo"), new XAttribute("VesselID", "3"));

            var ex = Assert.Throws<FileCouldNotBeParsedException>(() =>
                TimePlotGraphDataSerialization.DeserializeDataSeriesProperties(graphXml, new GraphTableCollection { Series("B2", Start, 1f) }));
            // The exception message names the missing attribute.
            Assert.Contains("SessionType", ex.Message);
        }
    
        [Fact]
        public void MetricExportDropsPlaceholdersAndLaysSeriesOutByScan()
        {
            // B2 holds 1, NaN and int.MinValue as a float. B3 holds 4 and 5.
            var tables = new GraphTableCollection { Series("B2", Start, 1f, float.NaN, int.MinValue), Series("B3", Start, 4f, 5f) };
            var describer = new SavedGraphMetricDescriber { MetricName = "Confluence (%)" };

            var exporter = new TimePlotMetricExporter(describer, tables);

            // The constructor removed the int.MinValue row from the caller's own B2 table, leaving
            // 2 rows. The NaN row stays and is exported as the "-" text.
            Assert.Equal(2, tables[0].Rows.Count);
            Assert.True(exporter.TableLayoutAvailable);
            Assert.True(exporter.StatisticsAvailable);
            // The exporter writes the header and records as they are: each record starts its own line,
            // one record a scan (a file each in a file-per-scan export), the labels before the first.
            var table = exporter.GetExportRecords(MetricExportRecordLayout.Table, true, "-", MetricStatisticsShown.StdErrorPerImage,
                false, false, true, null).Select(r => r.record).ToList();
            Assert.Equal(2, table.Count);
            Assert.All(table, r => Assert.StartsWith(Environment.NewLine, r));
            // The records are split into lines so that the header and each scan row can be
            // compared one by one. Two records yield three lines because the header shares the
            // first record.
            table = string.Concat(table).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(l => Environment.NewLine + l).ToList();
            // Elapsed time is written as days, hours and minutes, so 2 hours is 0d02h00m. At 2
            // hours B2 shows "-" for its NaN, and there is no 4-hour line because that row was
            // removed.
            Assert.Equal(new[]
            {
                "Elapsed\tB2 (Confluence (%))\tB2 (StdErrorPerImage)\tB3 (Confluence (%))\tB3 (StdErrorPerImage)",
                "0d00h00m\t1\t-\t4\t-",
                "0d02h00m\t-\t-\t5\t-",
            }, table.Select(r => r.Substring(Environment.NewLine.Length)));

            var lines = exporter.GetExportRecords(MetricExportRecordLayout.SingleColumn, false, "", MetricStatisticsShown.Average,
                true, false, true, null).Select(r => r.record).ToList();
            // In the single-column layout each line is well, elapsed time and values. The last
            // line is B3 at 2 hours, with 5 written once as the point and once under the Average
            // statistic.
            Assert.Equal(Environment.NewLine + "B3\t0d02h00m\t5\t5\t", lines.Last());
        }
    }
}
