/*
 * Turns GraphCustomizationData into a Customizations XML element. Each part (chart layout, legend
 * titles, series data, palette name, ranges) is stored as JSON text inside its own child element.
 * SetGraphCustomizations must come before Serialize, and the result is then read from
 * GraphCustomizationsXml.
 */
using System;
using System.Data;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    public class SerializeGraphCustomizationData
    {
        private XElement _customizationsXml;

        private GraphCustomizationData _customizations;

        public SerializeGraphCustomizationData Serialize()
        {
            // Each call builds a new element, replacing any result from an earlier call.
            _customizationsXml = new XElement("Customizations");

            // TypeNameHandling.All writes .NET type names into the JSON, so values held in
            // base-typed members can be rebuilt as their real types when the file is read back.
            var settings = new JsonSerializerSettings {TypeNameHandling = TypeNameHandling.All};
            var serializedChartLayout = JsonConvert.SerializeObject(_customizations.ChartLayout, settings);
            var chartLayoutXml = new XElement("ChartLayout", serializedChartLayout);
            _customizationsXml.Add(chartLayoutXml);

            var serializedLegends = JsonConvert.SerializeObject(_customizations.LegendTitles, settings);
            var legendXml = new XElement("Legends", serializedLegends);
            _customizationsXml.Add(legendXml);

            // The series tables are wrapped in one DataSet so they serialize as a single JSON
            // value.
            var seriesDataSet = BuildSeriesDataSet(_customizations.SeriesData);
            var serializedSeriesData = JsonConvert.SerializeObject(seriesDataSet, settings);
            var seriesDataXml = new XElement("SeriesData", serializedSeriesData);
            _customizationsXml.Add(seriesDataXml);

            var serializedColorPaletteName = JsonConvert.SerializeObject(_customizations.PaletteName, settings);
            var seriesPalettesXml = new XElement("PaletteName", serializedColorPaletteName);
            _customizationsXml.Add(seriesPalettesXml);

            var serializedRanges = JsonConvert.SerializeObject(_customizations.Ranges, settings);
            var rangesXml = new XElement("Ranges", serializedRanges);
            _customizationsXml.Add(rangesXml);

            return this;
        }

        public XElement GraphCustomizationsXml
        {
            get { return _customizationsXml; }
        }

        public SerializeGraphCustomizationData SetGraphCustomizations(GraphCustomizationData customizations)
        {
            if (customizations == null)
            {
                throw new ArgumentNullException("customizations");
            }

            _customizations = customizations;
            return this;
        }

        /// <summary>
        /// Null input returns a null DataSet, which Json.NET writes as null; an empty array gives
        /// an empty DataSet. Each table is copied so renaming it does not touch the caller's table.
        /// A DataSet refuses two tables with the same name, so each copy gets a fresh GUID name:
        /// two tables both called "Series" can then sit side by side.
        /// </summary>
        private DataSet BuildSeriesDataSet(DataTable[] seriesData)
        {
            DataSet seriesDataSet = null;
            if (seriesData != null)
            {
                seriesDataSet = new DataSet();
                foreach (var data in seriesData)
                {
                    var dt = data.Copy();
                    dt.TableName = Guid.NewGuid().ToString();
                    seriesDataSet.Tables.Add(dt);
                }
            }
            return seriesDataSet;
        }
    }
}
