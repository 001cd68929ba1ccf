/*
 * Writes one histogram graph as version-5 graph XML text. A Graph root carries the title and kind
 * flags. Under it, a GraphSeries holds a single DataSeries with the vessel, metric and spec
 * elements and one DataPoint per bin, followed by the customization element. Serialize builds the
 * tree through the private builders, calls the vessel and customization serializers it was given,
 * and turns the tree into text through SerializeGraphXml, exposed as Text. SetHistogramData and
 * SetGraphCustomizationSerializer are checked before building, and BuildVesselXml calls the
 * serializer from SetScanVesselSerializer.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.Statistics;
using System;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    public class SerializeHistogramGraph5 : GraphingSaveBase
    {
        /// <summary>
        /// Written as the Version attribute of the Graph root element.
        /// </summary>
        private const string FORMAT_VERSION = "5";

        /// <summary>
        /// Null until Serialize has run.
        /// </summary>
        private string _serializedXml;

        private HistogramGraphData _histogram;
        private SerializeGraphCustomizationData _graphCustomizationSerializer;
        private SerializeScanVessel _scanVesselSerializer;

        public SerializeHistogramGraph5 Serialize()
        {
            if (_histogram == null)
            {
                throw WasNotCalledException("SetHistogramData");
            }

            if (_graphCustomizationSerializer == null)
            {
                throw WasNotCalledException("SetGraphCustomizationSerializer");
            }

            // Children are appended in this order, so the DataSeries element lists the vessel,
            // then the metric, then the spec, and only then the data points.
            var xmlContent = BuildGraphXml();

            var seriesElement = new XElement("GraphSeries");
            xmlContent.Add(seriesElement);

            var dataSeriesXml = BuildDataSeriesXml(_histogram.ScanTime, _histogram.Data);
            seriesElement.Add(dataSeriesXml);

            var vesselXml = BuildVesselXml();
            dataSeriesXml.Add(vesselXml);

            var metricXml = BuildMetricXml(_histogram.Metric.Text, _histogram.Metric.Units);
            dataSeriesXml.Add(metricXml);

            var specXml = BuildGraphSpecXml(_histogram.Spec.AreaDescription, _histogram.Spec.CoveredAreaMmSq);
            dataSeriesXml.Add(specXml);

            // One DataPoint per entry of the bins array, in array order.
            for (int i = 0; i < _histogram.Data.Bins.Length; ++i)
            {
                var dataPoint = SerializeDataPoint(_histogram.Data.Bins, i);
                dataSeriesXml.Add(dataPoint);
            }

            // The customization serializer's Serialize is called here, so the caller only needs to
            // set its data.
            var customizationsXml = _graphCustomizationSerializer.Serialize().GraphCustomizationsXml;
            xmlContent.Add(customizationsXml);

            // The element tree becomes the final text only at this point; Text returns exactly
            // this string.
            _serializedXml = new SerializeGraphXml().SetContent(xmlContent).Serialize().Text;

            return this;
        }

        public string Text
        {
            get { return _serializedXml; }
        }

        public SerializeHistogramGraph5 SetHistogramData(HistogramGraphData histogram)
        {
            if (histogram == null)
            {
                throw new ArgumentNullException("histogram");
            }

            _histogram = histogram;
            return this;
        }

        public SerializeHistogramGraph5 SetGraphCustomizationSerializer(SerializeGraphCustomizationData serializer)
        {
            if (serializer == null)
            {
                throw new ArgumentNullException("serializer");
            }

            _graphCustomizationSerializer = serializer;
            return this;
        }

        public SerializeHistogramGraph5 SetScanVesselSerializer(SerializeScanVessel serializer)
        {
            if (serializer == null)
            {
                throw new ArgumentNullException("serializer");
            }

            _scanVesselSerializer = serializer;
            return this;
        }

        /// <summary>
        /// The kind flags are written as fixed values, false for time plot and true for histogram,
        /// because this class writes only histograms.
        /// </summary>
        private XElement BuildGraphXml()
        {
            var graphXml = new XElement("Graph"
                , GraphXml.InvariantXAttribute("Version", FORMAT_VERSION)
                , GraphXml.InvariantXAttribute("Title", _histogram.GraphTitle)
                , GraphXml.InvariantXAttribute("IsTimePlot", false)
                , GraphXml.InvariantXAttribute("IsHistogram", true));

            return graphXml;
        }

        /// <summary>
        /// These attributes carry only the histogram's summary values (range, bin separation, bin
        /// count, item count, highest count); the per-bin counts are written separately as
        /// DataPoint elements.
        /// </summary>
        private XElement BuildDataSeriesXml(DateTime scanTime, FloatHistogram histogram)
        {
            var dataSeriesXml = new XElement("DataSeries"
                , GraphXml.InvariantXAttribute("ScanTime", scanTime)
                , GraphXml.InvariantXAttribute("MinValue", histogram.Min)
                , GraphXml.InvariantXAttribute("MaxValue", histogram.Max)
                , GraphXml.InvariantXAttribute("BinSeparation", histogram.BinSeparation)
                , GraphXml.InvariantXAttribute("BinCount", histogram.BinCount)
                , GraphXml.InvariantXAttribute("ItemCount", histogram.ItemCount)
                , GraphXml.InvariantXAttribute("HighestCount", histogram.HighestCount)
                );

            return dataSeriesXml;
        }

        /// <summary>
        /// BinID is the array index, not a value range. For bins [3, 0, 7], index 2 gives BinID 2
        /// with Value 7.
        /// </summary>
        private XElement SerializeDataPoint(int[] bins, int index)
        {
            var dataPointXml = new XElement("DataPoint"
                , GraphXml.InvariantXAttribute("BinID", index)
                , GraphXml.InvariantXAttribute("Value", bins[index])
                );

            return dataPointXml;
        }

        /// <summary>
        /// The vessel serializer runs again on every call, so its element reflects whatever that
        /// serializer holds when this class serializes.
        /// </summary>
        private XElement BuildVesselXml()
        {
            var serializedInfo = _scanVesselSerializer.Serialize();
            var vesselXml = serializedInfo.VesselXml;
            return vesselXml;
        }

        private XElement BuildMetricXml(string metricName, string metricUnits)
        {
            var metricXml = new XElement("Metric"
                , GraphXml.InvariantXAttribute("MetricName", metricName)
                , GraphXml.InvariantXAttribute("MetricUnits", metricUnits));

            return metricXml;
        }

        /// <summary>
        /// Records the area description and the covered area in square millimetres, taken from the
        /// histogram's Spec.
        /// </summary>
        private XElement BuildGraphSpecXml(string areaDescription, float coveredAreaMmSq)
        {
            var specXml = new XElement("Spec"
                , GraphXml.InvariantXAttribute("AreaDescription", areaDescription)
                , GraphXml.InvariantXAttribute("CoveredAreaMmSq", coveredAreaMmSq));

            return specXml;
        }
    }
}
