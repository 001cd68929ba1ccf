/*
 * Converts a time-plot graph to an XML tree and back. Serialize first checks that every table
 * shares one session type, session descriptor, vessel and job, and writes those once as attributes
 * of a Graph element. It then adds a Metric child, plus GraphSeries (processed tables) and
 * RawSeries (raw tables) children; each holds DataSeries elements with an Area child and one
 * DataPoint per row. Deserialize reverses this: it rebuilds both table sets, copies the
 * graph-level attributes back onto the rebuilt tables and recreates the metric as a placeholder
 * holding only its name and filter flag. It also attaches the matching support data by graph ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.UIs;
using Newtonsoft.Json;
using System.Data;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// Holds only static members, so it is used without creating an instance; the writing and
    /// reading halves must agree on element and attribute names.
    /// </summary>
    public class TimePlotGraphDataSerialization
    {
        #region Outer Methods
        /// <summary>
        /// Writes graph attributes first, then Metric, then GraphSeries and RawSeries; Deserialize
        /// looks children up by name, so reading does not depend on this order.
        /// </summary>
        public static XElement Serialize(TimePlotGraphData timePlot)
        {
            XElement graphXml = BuildGraphXml(timePlot);
            BuildMetricXml(timePlot, graphXml);
            BuildGraphSeriesXml(timePlot, graphXml);
            return graphXml;
        }

        /// <summary>
        /// Any disagreement between tables throws InvalidOperationException without a message, so a
        /// caller sees only the exception type.
        /// </summary>
        public static XElement BuildGraphXml(TimePlotGraphData timePlot)
        {
            SnAssert.NotNull(timePlot);

            // On an empty GraphTables, FirstOrDefault gives null, so an empty graph fails here
            // with ArgumentNullException.
            var sessionType = timePlot.GraphTables.Select(f => f.SessionType).FirstOrDefault();
            if (sessionType == null)
            {
                throw new ArgumentNullException("sessionType");
            }

            // Only TypeCode is compared, so two distinct session-type objects with the same code
            // count as a match.
            if (!timePlot.GraphTables.Select(f => f.SessionType.TypeCode).All(p => p == sessionType.TypeCode))
            {
                throw new InvalidOperationException();
            }

            var sessionDescriptor = timePlot.GraphTables.Select(f => f.SessionDescriptor).FirstOrDefault();
            if (string.IsNullOrEmpty(sessionDescriptor))
            {
                throw new ArgumentNullException("sessionDescriptor");
            }

            if (!timePlot.GraphTables.Select(f => f.SessionDescriptor).All(p => p == sessionDescriptor))
            {
                throw new InvalidOperationException();
            }

            // The vessel ID is checked only for agreement across tables, not for emptiness.
            var vesselID = timePlot.GraphTables.Select(f => f.VesselID).FirstOrDefault();
            if (!timePlot.GraphTables.Select(f => f.VesselID).All(p => p == vesselID))
            {
                throw new InvalidOperationException();
            }

            // Takes the first non-null job. For example, with tables holding null, job (5, A) and
            // null, job becomes (5, A), and only the one non-null reference is compared below.
            // When all are null, job is null, but the Where filters out every table, so All sees
            // nothing and passes without dereferencing job.
            var job = timePlot.GraphTables.Select(f => f.JobRef).FirstOrDefault(j => j != null);
            //There is a mixture of 'null' and 'assigned' job reference, however there can only be one genuine job.
            if (!timePlot.GraphTables.Where(p => p.JobRef != null ).Select(f => f.JobRef).All(p => p.JobID == job.JobID && p.JobTypeCode == job.JobTypeCode))
            {
                throw new InvalidOperationException();
            }

            // Job attributes use ?. so a graph without a job still writes; on reading, the job is
            // rebuilt only when both JobID and JobType parse.
            return new XElement("Graph",
                GraphXml.InvariantXAttribute("GraphID", timePlot.GraphID),
                GraphXml.InvariantXAttribute("SessionType", sessionType.TypeCode),
                GraphXml.InvariantXAttribute("SessionDescriptor", sessionDescriptor),
                GraphXml.InvariantXAttribute("VesselID", vesselID),
                GraphXml.InvariantXAttribute("JobID", job?.JobID),
                GraphXml.InvariantXAttribute("JobType", job?.JobTypeCode),
                GraphXml.InvariantXAttribute("IsRateOfChange", timePlot.IsRateOfChange)
                );
        }

        /// <summary>
        /// Both sets use the same layout, so DeserializeGraphSeries can read either one. The
        /// processed tables come from enumerating GraphTables and the raw ones from its RawTables
        /// list.
        /// </summary>
        public static void BuildGraphSeriesXml(TimePlotGraphData timePlot, XElement graphXml)
        {
            SnAssert.NotNull(timePlot, graphXml);

            // Processed data
            var graphSeriesXml = BuildGraphSeriesXml(timePlot.GraphTables.ToList(), "GraphSeries");
            graphXml.Add(graphSeriesXml);

            // Raw data
            XElement rawSeriesXml = BuildGraphSeriesXml(timePlot.GraphTables.RawTables, "RawSeries");
            graphXml.Add(rawSeriesXml);
        }

        /// <summary>
        /// Writes one DataSeries per table in list order, each with one DataPoint per row in row
        /// order; an empty list yields an empty element named seriesName.
        /// </summary>
        public static XElement BuildGraphSeriesXml(List<GraphTable> graphTables, String seriesName)
        {
            if (graphTables == null)
            {
                throw new ArgumentNullException("graphTables");
            }
            if (String.IsNullOrEmpty(seriesName))
            {
                throw new ArgumentNullException("seriesName");
            }

            var graphSeriesXml = new XElement(seriesName);
            foreach (GraphTable table in graphTables)
            {
                var xml = BuildDataSeriesXml(table);
                foreach (DataRow row in table.Rows)
                {
                    var dataPointXml = BuildDataPointXml(row);
                    xml.Add(dataPointXml);
                }

                graphSeriesXml.Add(xml);
            }

            return graphSeriesXml;
        }

        public static XElement BuildDataSeriesXml(GraphTable graphTable)
        {
            if (graphTable == null)
            {
                throw new ArgumentNullException("graphTable");
            }

            // Area is written as a child element, not attributes. A null Area passes null for both
            // values, and on reading, an Area is rebuilt only when both values parse.
            XElement xml = new XElement("DataSeries",
                //Area
                new XElement("Area", //Swell values stored as element as there is no add function to XAttribute
                    GraphXml.InvariantXAttribute("RowZeroBased", graphTable.Area?.RowZeroBased), //Area is Nullable because Average graph doesn't have one
                    GraphXml.InvariantXAttribute("ColumnZeroBased", graphTable.Area?.ColumnZeroBased)
                ),

                GraphXml.InvariantXAttribute("SeriesName", graphTable.TableName),
                GraphXml.InvariantXAttribute("AbsoluteStart", graphTable.AbsoluteStart),
                GraphXml.InvariantXAttribute("HoursOffset", graphTable.HoursOffset),
                GraphXml.InvariantXAttribute("HasStandardDeviation", graphTable.HasStandardDeviation),
                GraphXml.InvariantXAttribute("IsGrouped", graphTable.IsGrouped),
                GraphXml.InvariantXAttribute("IsAverageGraph", graphTable.IsAverageGraph)
                );

            return xml;
        }

        /// <summary>
        /// Scan and Value are cast directly, so a DBNull in either column throws
        /// InvalidCastException. The nullable statistics go through GetValueOrDefault, so a null
        /// per-well deviation or count is written as 0 rather than left out.
        /// </summary>
        public static XElement BuildDataPointXml(DataRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            string sampleValues = null;
            // The as cast yields null for DBNull or any other column type, and the SampleValues
            // attribute then gets null; a list such as 1.5, null, 2.0 becomes the JSON array
            // [1.5,null,2.0].
            var samples = row["SampleValues"] as List<float?>;
            if (samples != null)
            {
                sampleValues = JsonConvert.SerializeObject(samples);
            }
            var xml = new XElement("DataPoint",
                GraphXml.InvariantXAttribute("Scan", (DateTime)row["Scan"]),
                GraphXml.InvariantXAttribute("Value", (float)row["Value"]),
                GraphXml.InvariantXAttribute("MeanValue", row.Field<float?>("MeanValue").GetValueOrDefault()),
                GraphXml.InvariantXAttribute("MedianValue", row.Field<float?>("MedianValue").GetValueOrDefault()),
                GraphXml.InvariantXAttribute("StandardDeviationPerImage", row.Field<float?>("StandardDeviationPerImage").GetValueOrDefault()),
                GraphXml.InvariantXAttribute("SampleCountPerImage", row.Field<int?>("SampleCountPerImage").GetValueOrDefault()),
                GraphXml.InvariantXAttribute("StandardDeviationPerWell", row.Field<float?>("StandardDeviationPerWell").GetValueOrDefault()),
                GraphXml.InvariantXAttribute("SampleCountPerWell", row.Field<int?>("SampleCountPerWell").GetValueOrDefault()),
                GraphXml.InvariantXAttribute("SampleValues", sampleValues));

            return xml;
        }

        /// <summary>
        /// Despite its parameter name, graphSeries here is the root Graph element that Serialize
        /// passes in, and the Metric element is appended to it.
        /// </summary>
        static void BuildMetricXml(TimePlotGraphData timePlot, XElement graphSeries)
        {
            var metric = timePlot.Metric;
            graphSeries.Add(BuildMetricXml(metric));
        }

        public static XElement BuildMetricXml(ITimePlotMetric metric)
        {
            if (metric == null)
            {
                throw new ArgumentNullException("metric");
            }
            var xml = new XElement("Metric",
                GraphXml.InvariantXAttribute("MetricName", metric.Text),
                GraphXml.InvariantXAttribute("AffectedByJobAnalysisFilter", metric.AffectedByJobAnalysisFilter));
            return xml;
        }

        /// <summary>
        /// Order matters: both table sets are rebuilt before SetAbsoluteStartTime and
        /// SelectAllScans run, and the graph-level session, vessel and job values are copied on
        /// afterwards. A missing GraphSeries or RawSeries element reaches DeserializeGraphSeries as
        /// null and throws ArgumentNullException.
        /// </summary>
        public static TimePlotGraphData Deserialize(XElement graphXml, string graphTitle, List<GraphSupportData> graphSupportDataList)
        {
            var xmlGraphSeries = graphXml.Elements("GraphSeries").FirstOrDefault();
            var xmlRawSeries = graphXml.Elements("RawSeries").FirstOrDefault();

            var graphTables = DeserializeGraphSeries(xmlGraphSeries);
            graphTables.RawTables = DeserializeGraphSeries(xmlRawSeries);
            graphTables.Title = graphTitle;

            graphTables.SetAbsoluteStartTime();
            graphTables.SelectAllScans();
            DeserializeDataSeriesProperties(graphXml, graphTables);

            var xmlMetric = graphXml.Elements("Metric").FirstOrDefault();
            var metric = DeserializeMetric(xmlMetric);

            // A missing or unparseable IsRateOfChange leaves the nullable empty, and the load is
            // rejected with the GraphingSaveBase helper's exception.
            var rateOfChange = graphXml.Attributes("IsRateOfChange")
                .Select(GraphXml.InvariantNullableBool).FirstOrDefault();
            if (!rateOfChange.HasValue)
            {
                throw new GraphingSaveBase().XmlAttributeInvalidValueException("IsRateOfChange");
            }

            // A missing GraphID attribute gives Guid.Empty, while a malformed one makes Guid.Parse
            // throw FormatException. The support entry is matched by Vessel.GraphID, and no match
            // passes null to the constructor.
            Guid graphID = graphXml.Attributes("GraphID").Select(GraphXml.InvariantString).Select(Guid.Parse).FirstOrDefault();
            var graphSupportData = graphSupportDataList.Where(p => p.Vessel.GraphID == graphID).FirstOrDefault();
            // The object initializer runs after the constructor, so the GraphID read from the XML
            // is the value the returned object ends up with.
            return new TimePlotGraphData(graphTables, metric, rateOfChange.Value, graphSupportData, false)
            {
                GraphID = graphID,
            };
        }
        #endregion Outer Methods

        #region Thread Methods
        /// <summary>
        /// Each DataSeries becomes a GraphTable, and its rows are created with that table's NewRow
        /// so they share its columns before being added.
        /// </summary>
        public static GraphTableCollection DeserializeGraphSeries(XElement graphSeriesXml)
        {
            if (graphSeriesXml == null)
            {
                throw new ArgumentNullException("graphSeriesXml");
            }

            var graphTables = new GraphTableCollection();
            foreach (XElement item in graphSeriesXml.Elements("DataSeries").ToList())
            {
                var graphTable = DeserializeDataSeries(item);

                foreach (XElement itemPoint in item.Elements("DataPoint").ToList())
                {
                    DataRow row = DeserializeDataPoint(itemPoint, graphTable);
                    graphTable.Rows.Add(row);
                }

                graphTables.Add(graphTable);
            }

            return graphTables;
        }
        #endregion Thread Methods

        #region Main Thread Methods
        /// <summary>
        /// SessionType, SessionDescriptor and VesselID are required and each throws when missing or
        /// unparseable. The job is optional: it is set only when both JobID and JobType parse. For
        /// example, JobID "12" with no JobType leaves JobRef null.
        /// </summary>
        public static void DeserializeDataSeriesProperties(XElement graphXml, GraphTableCollection graphTables)
        {
            if (graphXml == null)
            {
                throw new ArgumentNullException("graphXml");
            }

            if (graphTables == null)
            {
                throw new ArgumentNullException("graphTables");
            }

            var sessionTypeCode = graphXml.Attributes("SessionType").Select(GraphXml.InvariantNullableEnum<SessionTypeCode>).FirstOrDefault();
            if (!sessionTypeCode.HasValue)
            {
                throw new GraphingSaveBase().XmlAttributeInvalidValueException("SessionType");
            }

            var sessionDescriptor = graphXml.Attributes("SessionDescriptor").Select(GraphXml.InvariantString).FirstOrDefault();
            if (string.IsNullOrEmpty(sessionDescriptor))
            {
                throw new GraphingSaveBase().XmlAttributeInvalidValueException("SessionDescriptor");
            }

            var vesselID = graphXml.Attributes("VesselID").Select(GraphXml.InvariantNullableInt).FirstOrDefault();
            if (!vesselID.HasValue)
            {
                throw new GraphingSaveBase().XmlAttributeInvalidValueException("VesselID");
            }

            // JobID and JobTypeID are optional; so we accept null values for them.
            var jobID = graphXml.Attributes("JobID").Select(GraphXml.InvariantNullableInt).FirstOrDefault();
            var jobType = graphXml.Attributes("JobType").Select(GraphXml.InvariantNullableEnum<Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode>).FirstOrDefault();

            foreach (var graphTable in graphTables)
            {
                // Every table gets the same values, mirroring the agreement that BuildGraphXml
                // demands before writing.
                graphTable.SessionType = sessionTypeCode.Value.ToSessionType();
                graphTable.SessionDescriptor = sessionDescriptor;
                graphTable.VesselID = vesselID.Value;

                if (jobID != null && jobType != null)
                {
                    graphTable.JobRef = new Solletra.IncuCyte.Models.Domain.Jobs.JobReference(jobID.Value, jobType.Value);
                }
                else
                {
                    graphTable.JobRef = null;
                }
            }
        }

        /// <summary>
        /// An absent attribute leaves whatever FirstOrDefault gives for the parser's result type,
        /// so older files without the newer attributes still load.
        /// </summary>
        public static GraphTable DeserializeDataSeries(XElement xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException("xml");
            }

            GraphTable table = null;
            if (xml != null)  // not necessary, but maybe for safety.
            {
                table = new GraphTable();

                // Without an Area element both values come back null, and the table keeps a null
                // Area as an average graph would.
                var rowZeroBased = xml.Elements("Area").Attributes("RowZeroBased").Select(GraphXml.InvariantNullableInt).FirstOrDefault();
                var columnZeroBased = xml.Elements("Area").Attributes("ColumnZeroBased").Select(GraphXml.InvariantNullableInt).FirstOrDefault();

                //swell can be null if it's an average graph.
                table.Area = null;
                if (rowZeroBased.HasValue && columnZeroBased.HasValue)
                {
                    table.Area = new Swell(rowZeroBased.Value, columnZeroBased.Value);
                }

                table.TableName = xml.Attributes("SeriesName").Select(GraphXml.InvariantString).FirstOrDefault();
                table.AbsoluteStart = xml.Attributes("AbsoluteStart").Select(GraphXml.InvariantDateTime).FirstOrDefault();
                table.HoursOffset = xml.Attributes("HoursOffset").Select(GraphXml.InvariantDouble).FirstOrDefault();
                table.HasStandardDeviation = xml.Attributes("HasStandardDeviation").Select(GraphXml.InvariantBool).FirstOrDefault(); //For backwards compatibility Sept 18, 2020
                table.IsGrouped = xml.Attributes("IsGrouped").Select(GraphXml.InvariantBool).FirstOrDefault();
                table.IsAverageGraph = xml.Attributes("IsAverageGraph").Select(GraphXml.InvariantBool).FirstOrDefault();
            }

            return table;
        }

        /// <summary>
        /// The standard-error columns are not stored in the XML; they are recomputed here from the
        /// deviation and sample count. Per-image fields use the plain parsers, while per-well
        /// fields use the nullable ones.
        /// </summary>
        public static DataRow DeserializeDataPoint(XElement xml, GraphTable table)
        {
            if (xml == null)
            {
                throw new ArgumentNullException("xml");
            }

            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            DataRow row = table.NewRow();
            row["Scan"] = xml.Attributes("Scan").Select(GraphXml.InvariantDateTime).FirstOrDefault();
            row["Value"] = xml.Attributes("Value").Select(GraphXml.InvariantFloat).FirstOrDefault();
            row["MeanValue"] = xml.Attributes("MeanValue").Select(GraphXml.InvariantFloat).FirstOrDefault(); //For backwards compatibility Sept 18, 2020

            row["MedianValue"] = xml.Attributes("MedianValue").Select(GraphXml.InvariantFloat).FirstOrDefault(); //For backwards compatibility Sept 18, 2020
            var standardDeviationPerImageValue = xml.Attributes("StandardDeviationPerImage").Select(GraphXml.InvariantFloat).FirstOrDefault();
            row["StandardDeviationPerImage"] = standardDeviationPerImageValue;
            var sampleCountPerImageValue = xml.Attributes("SampleCountPerImage").Select(GraphXml.InvariantInt).FirstOrDefault();
            row["SampleCountPerImage"] = sampleCountPerImageValue;

            float? standardDeviationPerWell = xml.Attributes("StandardDeviationPerWell").Select(GraphXml.InvariantNullableFloat).FirstOrDefault();
            row["StandardDeviationPerWell"] = standardDeviationPerWell;
            int? sampleCountPerWell = xml.Attributes("SampleCountPerWell").Select(GraphXml.InvariantNullableInt).FirstOrDefault();
            row["SampleCountPerWell"] = sampleCountPerWell;

            // Standard error is deviation divided by the square root of the count. For example,
            // deviation 2.0 with 4 samples gives 2.0 / 2 = 1.0, while a count of 0 gives NaN. The
            // arithmetic with Math.Sqrt produces a double.
            var standardErrorPerImage = standardDeviationPerImageValue != Single.NaN && sampleCountPerImageValue > 0 ? standardDeviationPerImageValue / Math.Sqrt(sampleCountPerImageValue) : Single.NaN;
            row["StandardErrorPerImage"] = standardErrorPerImage;
            // A missing per-well deviation or count, or a count of zero or less, yields NaN;
            // otherwise deviation 3.0 with 9 samples gives 3.0 / 3 = 1.0.
            var standardErrorPerWell = (standardDeviationPerWell == null || sampleCountPerWell == null || standardDeviationPerWell == Double.NaN || sampleCountPerWell <= 0) ? Single.NaN : (standardDeviationPerWell.Value / Math.Sqrt(sampleCountPerWell.Value));
            row["StandardErrorPerWell"] = standardErrorPerWell; // determine its value depending on available sampling technique.

            List<float?> sampleValues = null;
            // An absent or empty attribute leaves the list null, matching the null that
            // BuildDataPointXml writes when the row had no list; "[1.5,null]" parses to two
            // entries.
            var sampleValuesString = xml.Attributes("SampleValues").Select(GraphXml.InvariantString).FirstOrDefault();
            if (!String.IsNullOrEmpty(sampleValuesString))
            {
                sampleValues = JsonConvert.DeserializeObject<List<float?>>(sampleValuesString);
            }
            row["SampleValues"] = sampleValues;

            return row;
        }

        /// <summary>
        /// Stands in for the original metric after loading and carries only the saved name and
        /// filter flag. It wraps a Metric built from a MetricType holding that name, an empty value
        /// table and DateTime.MinValue times, and every other member returns null or a fixed value.
        /// </summary>
        private class DeserializedTimePlotGraphMetric : ITimePlotMetric {
            private readonly Metric _metric;
            private readonly bool _affectedByJobAnalysisFilter;

            public DeserializedTimePlotGraphMetric(string metricName,  bool affectedByJobAnalysisFilter) {
                _affectedByJobAnalysisFilter = affectedByJobAnalysisFilter;
                var metricType = new MetricType(0, false, metricName, "", false, 0, 0);
                var dummyTable = new SortedDictionary<Swell, Dictionary<SwellSite, float>>();
                _metric = new Metric(DateTime.MinValue, DateTime.MinValue, metricType, dummyTable, 0, "");
            }

            /// <summary>
            /// Never assigned, so it is always null.
            /// </summary>
            public ProcDefMetric CustomMetric { get; }
            public bool IsRealMetricAndNotPlaceHolder { get; } = true;
            public bool IsAvailable { get; } = true;
            public bool AffectedByJobAnalysisFilter => _affectedByJobAnalysisFilter;

            public Metric GetMetric()
            {
                return _metric;
            }

            public MultiSectorArea CoveredArea => null;
            public CustomTreeGroup Group => null;
            public bool MustRemoveMetricDescriptionTopBottomSuffix => false;
            public ScanDateTime ScanDateTime => null;
            public string ShortText => null;
            /// <summary>
            /// Text reads the name back through the wrapped MetricType, so writing this metric
            /// again with BuildMetricXml reproduces the same MetricName.
            /// </summary>
            public string Text => _metric.MetricType.Name;
            public string Units => null;

            /// <summary>
            /// Both value-fetching methods return null, so the placeholder offers no per-well data
            /// for export.
            /// </summary>
            public IEnumerable<Constituents> GetFullIndividualValuesForDataExport(VesselAreaFilter area, Solletra.Statistics.OutlierRemovalMethod method, Interrupter shouldInterrupt)
            {
                return null;
            }

            public IEnumerable<Constituents> GetIndividualValuesForGraphing(VesselAreaFilter area, Solletra.Statistics.OutlierRemovalMethod method, Interrupter shouldInterrupt)
            {
                return null;

            }
        }

        /// <summary>
        /// Only a missing element throws. An empty name or a missing or unparseable
        /// AffectedByJobAnalysisFilter returns null, and Deserialize passes that null on to the
        /// TimePlotGraphData constructor.
        /// </summary>
        public static ITimePlotMetric DeserializeMetric(XElement xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException("xml");
            }

            ITimePlotMetric metric = null;
            string metricName = null;
            bool? affectedByJobAnalysisFilter = null;
            if (xml != null)
            {
                metricName = xml.Attributes("MetricName").Select(GraphXml.InvariantString).FirstOrDefault();
                affectedByJobAnalysisFilter = xml.Attributes("AffectedByJobAnalysisFilter").Select(GraphXml.InvariantNullableBool).FirstOrDefault();
            }

            if (!string.IsNullOrEmpty(metricName) && affectedByJobAnalysisFilter.HasValue)
            {
                metric = new DeserializedTimePlotGraphMetric(metricName, affectedByJobAnalysisFilter.Value);
            }

            return metric;
        }
        #endregion Main Thread Methods
    }
}
