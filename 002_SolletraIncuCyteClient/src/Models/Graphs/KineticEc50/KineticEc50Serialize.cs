/*
 * Writes kinetic EC50 graphs to XML text and reads them back. The root holds the Base64 chart
 * layout and one element per compound source. Each compound element's children are that compound's
 * per-scan dose-response sources, written by SerializeDoseResponseGraph. Reading parses each scan
 * source, which refits it, and then calls Calculate on the compound with the earliest first scan
 * time as the time origin. Serialize and Deserialize must agree on the element and attribute names
 * declared here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Models.GraphingSave;

namespace Solletra.IncuCyte.Client.Models.Graphs.KineticEc50
{
    /// <summary>
    /// XML text of kinetic EC50 graphs: the chart layout and, per compound, its settings and the
    /// concentration response of every scan. Reading it back refits each scan and rebuilds the
    /// EC50-over-time table.
    /// </summary>
    public class KineticEc50Serialize
    {
        private const string ElementGraph = "KineticEc50Graph";
        private const string ElementSource = "KineticEc50DataSource";

        public bool IsKineticEc50(XElement xml) => xml != null && xml.Name == ElementGraph;

        public string Serialize(byte[] layout, List<KineticEc50DataSource> dataSourceList)
        {
            if (dataSourceList == null) throw new ArgumentNullException(nameof(dataSourceList));
            // Null strings are written as empty attributes, so they read back as empty text, not
            // null.
            var xml = new XElement(ElementGraph,
                new XElement("ChartLayout", Convert.ToBase64String(layout ?? new byte[0])),
                dataSourceList.Select(k => new XElement(ElementSource,
                    new XAttribute(nameof(k.DataSourceID), k.DataSourceID),
                    new XAttribute(nameof(k.VesselName), k.VesselName ?? ""),
                    new XAttribute(nameof(k.CompoundReplicateName), k.CompoundReplicateName ?? ""),
                    new XAttribute(nameof(k.MetricName), k.MetricName ?? ""),
                    new XAttribute(nameof(k.CompoundUnits), k.CompoundUnits ?? ""),
                    new XAttribute(nameof(k.CompoundColor), k.CompoundColor.ToArgb().ToString(CultureInfo.InvariantCulture)),
                    new XAttribute(nameof(k.ScientificNotationAxisY), k.ScientificNotationAxisY),
                    k.ConcentrationData.Select(SerializeDoseResponseGraph.SerializeDataSource))));
            // The final text comes from SerializeGraphXml, which takes the element and exposes the
            // result as Text after Serialize.
            return new SerializeGraphXml().SetContent(xml).Serialize().Text;
        }

        public void Deserialize(string text, out byte[] layout, out List<KineticEc50DataSource> dataSourceList)
        {
            // XElement.Parse throws XmlException for text that is not XML, before the root name is
            // checked.
            var xml = XElement.Parse(text);
            if (!IsKineticEc50(xml)) throw new FormatException("Not a kinetic EC50 graph.");
            // A missing ChartLayout element gives an empty layout array.
            layout = Convert.FromBase64String((string)xml.Element("ChartLayout") ?? "");
            dataSourceList = xml.Elements(ElementSource).Select(x =>
            {
                // A missing DataSourceID or ScientificNotationAxisY attribute throws, because the
                // conversions below receive null.
                var k = new KineticEc50DataSource
                {
                    DataSourceID = Guid.Parse((string)x.Attribute(nameof(KineticEc50DataSource.DataSourceID))),
                    VesselName = (string)x.Attribute(nameof(KineticEc50DataSource.VesselName)),
                    CompoundReplicateName = (string)x.Attribute(nameof(KineticEc50DataSource.CompoundReplicateName)),
                    MetricName = (string)x.Attribute(nameof(KineticEc50DataSource.MetricName)),
                    CompoundUnits = (string)x.Attribute(nameof(KineticEc50DataSource.CompoundUnits)),
                    CompoundColor = System.Drawing.Color.FromArgb(int.Parse((string)x.Attribute(nameof(KineticEc50DataSource.CompoundColor)), CultureInfo.InvariantCulture)),
                    ScientificNotationAxisY = (bool)x.Attribute(nameof(KineticEc50DataSource.ScientificNotationAxisY)),
                    ConcentrationData = x.Elements().Select(SerializeDoseResponseGraph.DeserializeDataSource).ToList()
                };
                // The earliest first scan time among the scans becomes the origin passed to
                // Calculate; with no scans it is DateTime.MinValue. For example, scans first taken
                // at 08:00 and 09:00 give 08:00.
                var start = k.ConcentrationData.Select(d => d.FirstScanTime).DefaultIfEmpty(DateTime.MinValue).Min();
                return k.Calculate(start);
            }).ToList();
        }
    }
}
