/*
 * Saves a time plot the way a graph file is written and opens it again through the version-5
 * validator and deserializer. The file is a Graph root with Version, Title and IsTimePlot
 * attributes, holding the vessel XML, the customization XML and the plot's own series XML.
 * Reopening must bring back the title, metric, vessel and palette, and must drop the NaN point.
 * Changing only the version to 6 must make the read fail, and so must plain text. Everything lives
 * in a fresh temporary folder that the finally block deletes even when an assertion fails.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Models.GraphingSave;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Models
{
    public class GraphFileTests
    {
        [Fact]
        public void SavedTimePlotOpensWithItsSeriesMetricAndVessel()
        {
            // A new GUID folder for each run keeps runs from sharing or overwriting each other's
            // prefs.xml and graph.xml.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                var prefs = new IncuCyteUserPreferences(Path.Combine(dir, "prefs.xml"), skipLoad: true);
                var graphID = Guid.NewGuid();
                var vessel = new SavedGraphVessel(graphID, 12, RegionGroup.Rows, "Bright", null);
                var support = new GraphSupportData(prefs, null, new GraphCustomizationData { PaletteName = "Bright" }, vessel);
                var start = new DateTime(2026, 3, 1, 9, 0, 0);
                var table = new GraphTable { TableName = "Row A", AbsoluteStart = start, SessionType = SessionTypeCode.Demo.ToSessionType(), SessionDescriptor = "Demo", VesselID = 12 };
                // There are three points at 0, 3 and 6 hours. The NaN at 3 hours is the one the
                // opened graph must drop, leaving 5 and 9.
                foreach (var (hours, value) in new[] { (0, 5f), (3, float.NaN), (6, 9f) })
                {
                    var row = table.NewRow();
                    row["Scan"] = start.AddHours(hours);
                    row["Value"] = value;
                    table.Rows.Add(row);
                }
                var tables = new GraphTableCollection { table };
                tables.RawTables = new GraphTableCollection();
                tables.Title = "Phase Confluence";
                // The metric is built with the same DeserializeMetric used when reading, so its
                // MetricName "Confluence" is what Metric.Text must show after the round trip.
                var metric = TimePlotGraphDataSerialization.DeserializeMetric(XElement.Parse("<Metric MetricName='Confluence' AffectedByJobAnalysisFilter='true' />"));
                var timePlot = new TimePlotGraphData(tables, metric, false, support) { GraphID = graphID };

                // The Title attribute repeats tables.Title, and the opened GraphTitle is checked
                // against it. The version-6 case below works by rewriting this Version attribute.
                var document = new XElement("Graph", new XAttribute("Version", "5"), new XAttribute("Title", "Phase Confluence"), new XAttribute("IsTimePlot", "true"),
                    new SerializeScanVessel().SetVessel(vessel).Serialize().VesselXml,
                    new SerializeGraphCustomizationData().SetGraphCustomizations(support.GraphCustomizations).Serialize().GraphCustomizationsXml,
                    timePlot.Serialize());
                var file = Path.Combine(dir, "graph.xml");
                File.WriteAllText(file, new SerializeGraphXml().SetContent(document).Serialize().Text);

                // The validator reads the file from its path and gives back the parsed XML. The
                // deserializer takes that XML, not the path, so the two calls must run in this
                // order.
                var validator = new ValidateGraphFile5().SetFilePath(file).Validate();
                Assert.True(validator.IsTimePlot);
                // Single() also checks that the file holds exactly one time plot.
                var opened = new DeserializeTimePlotGraph5().SetContentXml(validator.FileContentXml).SetUserPreferences(prefs).Deserialize().TimePlotList.Single();

                Assert.Equal("Phase Confluence", opened.GraphTitle);
                Assert.Equal("Confluence", opened.Metric.Text);
                Assert.Equal(graphID, opened.SupportData.Vessel.GraphID);
                Assert.Equal(RegionGroup.Rows, opened.SupportData.Vessel.GroupBy);
                Assert.Equal(12, opened.SupportData.Vessel.VesselID);
                Assert.Equal("Bright", opened.SupportData.GraphCustomizations.PaletteName);
                // the saved NaN point is left out of the opened graph
                Assert.Equal(new[] { 5f, 9f }, opened.GraphTables.Single().Rows.Cast<DataRow>().Select(r => (float)r["Value"]));

                // Only the Version text changes, so the rest of the document is still valid. Any
                // exception in the lambda therefore comes from the version.
                File.WriteAllText(file, document.ToString().Replace("Version=\"5\"", "Version=\"6\""));
                Assert.Throws<VersionNotCorrectException>(() =>
                    new DeserializeTimePlotGraph5().SetContentXml(new ValidateGraphFile5().SetFilePath(file).Validate().FileContentXml).Deserialize());

                // This content is not XML at all, so Validate must fail before there is any
                // content to deserialize.
                File.WriteAllText(file, "not a graph");
                Assert.Throws<FileCouldNotBeParsedException>(() => new ValidateGraphFile5().SetFilePath(file).Validate());
            }
            finally
            {
                // The delete is recursive, so prefs.xml and graph.xml are removed along with the
                // folder.
                Directory.Delete(dir, true);
            }
        }
    }
}
