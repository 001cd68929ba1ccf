/*
 * Reads a version-5 time plot graph save from an XML element into a list of TimePlotGraphData. A
 * caller supplies the content element, user preferences and user through the fluent setters, calls
 * Deserialize, and then reads TimePlotList. Deserialize checks the Version attribute and reads the
 * customizations with a JSON converter that rebuilds series DataTables. It then builds one
 * GraphSupportData per Vessel element and passes that whole list, with the Title, to the
 * deserialization of every Graph element. When a vessel element cannot be read in the current
 * layout, a legacy reader supplies the vessel from the first Vessel and Graph elements of the
 * content.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Users;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Solletra.RootNamespaceTypes.Extensions.Json;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    public class DeserializeTimePlotGraph5 : GraphingSaveBase
    {
        #region Constants
        public const string FORMAT_VERSION = "5";
        #endregion
        #region Member Variables
        private List<TimePlotGraphData> _timePlotList;
        private XElement _contentXml;
        private IncuCyteUserPreferences _userPrefs;
        private User _user;
        #endregion
        #region Public Methods

        /// <summary>
        /// Rebuilds _timePlotList on each call, so a second call replaces the earlier result rather
        /// than appending to it. It returns this so TimePlotList can be read in the same chain.
        /// </summary>
        public DeserializeTimePlotGraph5 Deserialize()
        {
            if (_contentXml == null) throw WasNotCalledException($"SetContentXml");

            // A missing Title attribute leaves Title null rather than throwing.
            string Title = _contentXml.Attributes("Title").Select(GraphXml.InvariantString).FirstOrDefault();

            // A missing Version attribute gives 0 from FirstOrDefault and fails the check below. A
            // value that is not an integer makes InvariantInt throw FormatException before the
            // check is reached.
            int versionNum = _contentXml.Attributes("Version").Select(GraphXml.InvariantInt).FirstOrDefault();

            // The comparison is on strings, so Version "5" passes and any other integer, such as 4
            // or 0, throws.
            if (versionNum.ToString() != FORMAT_VERSION)
            {
                throw new VersionNotCorrectException($"TimePlot Graph file was saved with version {versionNum}, but the current application is only on version {FORMAT_VERSION}.");
            }
            // This is null when there is no Customizations element; it is passed on unchanged.
            XElement customXml = _contentXml.Elements("Customizations").FirstOrDefault();
            // The converter lets the customization reader turn JSON objects into DataTable[]
            // values (see TimePlotSeriesDataJsonConverter below).
            GraphCustomizationData customizations = new DeserializeGraphCustomizationData().SetGraphCustomizationsXml(customXml)
                .SetSeriesDataConverter(new TimePlotSeriesDataJsonConverter())
                .Deserialize()
                .GraphCustomizations;

            _timePlotList = new List<TimePlotGraphData>();
            List<GraphSupportData> graphSupport = new List<GraphSupportData>();

            // Vessels are processed before graphs because every graph receives the complete
            // support list.
            foreach (XElement vesselXml in _contentXml.Elements("Vessel").ToList())
            {
                GraphSupportData supportData = BuildGraphSupportData(vesselXml, customizations);
                graphSupport.Add(supportData);
            }

            foreach (XElement graphXml in _contentXml.Elements("Graph").ToList())
            {
                // Every graph gets the same Title and the full support list, not only the support
                // data of one vessel.
                TimePlotGraphData customData = TimePlotGraphDataSerialization.Deserialize(graphXml, Title, graphSupport);
                _timePlotList.Add(customData);
            }

            return this;
        }

        #endregion
        #region Member Properties
        public List<TimePlotGraphData> TimePlotList
        {
            get
            {
                // Guards against reading before Deserialize has filled the list.
                if (_timePlotList == null) throw WasNotCalledException($"{nameof(Deserialize)}");
                return _timePlotList;
            }
        }
        #endregion
        #region Public Manual Dependency Injection Methods
        public DeserializeTimePlotGraph5 SetContentXml(XElement contentXml)
        {
            if (contentXml == null) throw new ArgumentNullException(nameof(contentXml));

            _contentXml = contentXml;

            return this;
        }

        /// <summary>
        /// Deserialize does not check the preferences or the user. If SetUserPreferences or SetUser
        /// is never called, null goes into every GraphSupportData.
        /// </summary>
        public DeserializeTimePlotGraph5 SetUserPreferences(IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs == null) throw new ArgumentNullException(nameof(userPrefs));

            _userPrefs = userPrefs;

            return this;
        }

        public DeserializeTimePlotGraph5 SetUser(User user)
        {
            if (user == null) throw new ArgumentNullException(nameof(user));

            _user = user;

            return this;
        }


        /// <summary>
        /// This method is public, but its legacy fallback reads _contentXml, so SetContentXml must
        /// be called first.
        /// </summary>
        public GraphSupportData BuildGraphSupportData(XElement vesselXml, GraphCustomizationData graphCustomizations)
        {
            DeserializeScanVessel deserializeScanVessel = (new DeserializeScanVessel()).SetVesselXml(vesselXml);

            SavedGraphVessel vessel = null;

            if (deserializeScanVessel.CanDeserialize())
            {
                vessel = deserializeScanVessel.Deserialize().Vessel;
            }


            // Reached both when the current reader rejects the element and when it returns no
            // vessel.
            if (vessel == null)
            {
                // The fallback ignores vesselXml and uses the first Vessel and Graph of the whole
                // content. With several vessels, every one that fails here gets the same legacy
                // vessel, which may itself be null.
                vessel = BuildSavedGraphVessel_2018A_RC1(); //legacy
            }


            return new GraphingExporting.GraphSupportData(_userPrefs, _user, graphCustomizations, vessel);
        }

        public SavedGraphVessel BuildSavedGraphVessel_2018A_RC1()
        {
            XElement vesselXml = _contentXml.Elements("Vessel").FirstOrDefault();
            XElement graphXml = _contentXml.Elements("Graph").FirstOrDefault();


            DeserializeScanVessel_2018A_RC1 deserializeScanVessel = (new DeserializeScanVessel_2018A_RC1())
                .SetVesselXml(vesselXml)
                .SetGraphXml(graphXml);

            SavedGraphVessel vessel = null;

            if (deserializeScanVessel.CanDeserialize())
            {
                vessel = deserializeScanVessel.Deserialize().Vessel;
            }

            // Null when the legacy reader cannot deserialize either.
            return vessel;
        }
        #endregion
        #region Inner Classes

        /// <summary>
        /// Read-only converter for DataTable[]. It turns a JSON object whose properties each hold a
        /// list of row objects into one table per property, with the fixed time plot columns.
        /// </summary>
        class TimePlotSeriesDataJsonConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(DataTable[]);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                List<DataTable> tables = new List<DataTable>();
                // Any token other than a JSON object yields an empty DataTable array.
                if (reader.TokenType == JsonToken.StartObject)
                {
                    JObject jObject = JObject.Load(reader);
                    // Each property becomes one table. For example, {"A":[r1,r2],"B":[r3]} gives
                    // two tables, one with two rows and one with a single row.
                    foreach (var item in jObject.Properties())
                    {
                        var tableSeries = jObject[item.Name];
                        var firstSeries = tableSeries.FirstOrDefault();
                        DataTable table = new DataTable();
                        table.Columns.Add("GraphID", typeof(Guid));
                        table.Columns.Add("SeriesName", typeof(string));
                        table.Columns.Add("DaysElapsed", typeof(double));
                        table.Columns.Add("HoursElapsed", typeof(double));
                        table.Columns.Add("Scan", typeof(DateTime));
                        table.Columns.Add("MedianValue", typeof(float));
                        table.Columns.Add("MeanValue", typeof(float));
                        // The RateOfChange column exists only if the first row has that key. When
                        // the first row lacks it, RateOfChange values in later rows are dropped.
                        if (firstSeries != null && firstSeries["RateOfChange"] != null)
                        {
                            table.Columns.Add("RateOfChange", typeof(float));
                        }

                        table.Columns.Add("StandardDeviationPerImage", typeof(double));
                        table.Columns.Add("StandardDeviationPerWell", typeof(double));
                        table.Columns.Add("StandardErrorPerImage", typeof(double));
                        table.Columns.Add("StandardErrorPerWell", typeof(double));

                        // An empty row list leaves the table unnamed, with the fixed columns and
                        // no rows.
                        if (firstSeries != null)
                        {
                            table.TableName = firstSeries["SeriesName"].ToObject<string>();
                        }

                        tables.Add(table);

                        foreach (var series in tableSeries)
                        {

                            var row = table.NewRow();

                            // Only JSON keys matching a column name are read and other keys are
                            // ignored. Columns without a value that passes IsNotNull keep DBNull.
                            foreach (DataColumn column in table.Columns)
                            {

                                var jname = column.ColumnName;
                                if (series[jname].IsNotNull())
                                {
                                    // ToObject converts to the column's type, so a "Scan" string
                                    // becomes a DateTime; a value that cannot convert throws.
                                    row[jname] = series[jname].ToObject(column.DataType);
                                }
                            }
                            table.Rows.Add(row);
                        }
                    }
                }

                return tables.ToArray();
            }

            /// <summary>
            /// Writing is not supported; this converter only reads.
            /// </summary>
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new InvalidOperationException();
            }
        }
        #endregion
    }
}
