/*
 * Rebuilds a saved histogram graph from format-version "5" XML into a HistogramGraphData.
 * Deserialize runs after SetContentXml and the user and preference setters, and it first checks
 * the Version attribute. It then reads bin counts, metric name and units, area spec and scan time
 * from the GraphSeries/DataSeries elements. Customizations go through
 * DeserializeGraphCustomizationData with a converter for the histogram series JSON, and the vessel
 * comes from DeserializeScanVessel. Metric and spec come back as objects that hold only the saved
 * text and numbers and answer null, zero or false for everything else. The result is read from
 * Histogram.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Statistics;
using Solletra.Graphing;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
  public class DeserializeHistogramGraph5 : GraphingSaveBase
  {
    public const string FORMAT_VERSION = "5";

    // supports output
    private HistogramGraphData _histogram;

    // supports input
    private XElement _contentXml;
    private IncuCyteUserPreferences _userPrefs;
    private User _user;
    private DeserializeGraphCustomizationData _graphCustomizationDeserializer;

    #region Public API

    public DeserializeHistogramGraph5 Deserialize()
    {
      // SetContentXml is the only setter checked here; the user and preferences are passed on as
      // set, or as null if their setters were never called.
      if (_contentXml == null) { throw WasNotCalledException("SetContentXml"); }

      // A missing Version attribute gives 0, and the string compare "0" != "5" then throws
      // VersionNotCorrectException; only a saved version of 5 passes.
      int formatVersion = _contentXml.Attributes("Version").Select(GraphXml.InvariantInt).FirstOrDefault();
      if (formatVersion.ToString() != FORMAT_VERSION)
      {
        throw new VersionNotCorrectException(string.Format("Histogram Graph file was saved with version {0}, but the current application is only on version {1}.", formatVersion, FORMAT_VERSION));
      }

      var graphSeriesXml = _contentXml.Elements("GraphSeries").FirstOrDefault();
      var series = DeserializeGraphSeries(graphSeriesXml);

      var customizationsXml = _contentXml.Elements("Customizations").FirstOrDefault();
      // A new customization deserializer is built here with the histogram converter, so SeriesData
      // becomes one five-column DataTable; with no Customizations element, customizations is null.
      var customizations = new DeserializeGraphCustomizationData()
        .SetGraphCustomizationsXml(customizationsXml)
        .SetSeriesDataConverter(new HistogramSeriesDataJsonConverter())
        .Deserialize()
        .GraphCustomizations;

      // Metric and Spec are required: if either element is absent under GraphSeries/DataSeries,
      // DeserializeMetric or DeserializeSpec throws ArgumentNullException.
      var metricXml = _contentXml.Elements("GraphSeries").Elements("DataSeries").Elements("Metric").FirstOrDefault();
      var metric = DeserializeMetric(metricXml);

      var specXml = _contentXml.Elements("GraphSeries").Elements("DataSeries").Elements("Spec").FirstOrDefault();
      var spec = DeserializeSpec(specXml);

      var scanTime = _contentXml.Elements("GraphSeries").Elements("DataSeries").FirstOrDefault().Attributes("ScanTime").Select(GraphXml.InvariantDateTime).FirstOrDefault();

      var supportData = BuildGraphSupportData(customizations);

      _histogram = new HistogramGraphData(
        series,
        scanTime,
        metric,
        spec,
        supportData);

      return this;
    }

    public HistogramGraphData Histogram
    {
      get
      {
        // Stays null until Deserialize completes, so reading this property first throws the
        // WasNotCalledException error naming Deserialize.
        if (_histogram == null) { throw WasNotCalledException("Deserialize"); }
        return _histogram;
      }
    }

    #endregion Public API

    #region Builder

    public DeserializeHistogramGraph5 SetContentXml(XElement contentXml)
    {
      if (contentXml == null) { throw new ArgumentNullException("contentXml"); }
      _contentXml = contentXml;
      return this;
    }

    public DeserializeHistogramGraph5 SetUserPreferences(IncuCyteUserPreferences userPrefs)
    {
      if (userPrefs == null) { throw new ArgumentNullException("userPrefs"); }
      _userPrefs = userPrefs;
      return this;
    }

    public DeserializeHistogramGraph5 SetUser(User user)
    {
      if (user == null) { throw new ArgumentNullException("user"); }
      _user = user;
      return this;
    }

    public DeserializeHistogramGraph5 SetGraphCustomizationDeserializer(DeserializeGraphCustomizationData deserializer)
    {
      if (deserializer == null) { throw new ArgumentNullException("deserializer"); }
      _graphCustomizationDeserializer = deserializer;
      return this;
    }

    #endregion Builder

    #region Support

    #region Series

    /// <summary>
    /// Returns null when there is no GraphSeries element; otherwise only its first DataSeries is
    /// used.
    /// </summary>
    private FloatHistogram DeserializeGraphSeries(XElement xml)
    {
      FloatHistogram series = null;
      if (xml != null)
      {
        // always a single DataSeries
        XElement dataSeriesXml = xml.Elements("DataSeries").FirstOrDefault();
        series = DeserializeDataSeries(dataSeriesXml);
      }
      return series;
    }

    /// <summary>
    /// Gives a FloatHistogram only if the DataSeries exists and MinValue, MaxValue, BinSeparation,
    /// BinCount, ItemCount and HighestCount all parse; if any one of them is missing, the result is
    /// null.
    /// </summary>
    private FloatHistogram DeserializeDataSeries(XElement xml)
    {
      FloatHistogram series = null;
      Dictionary<int, int> dataPoints = null;
      if (xml != null)
      {
        dataPoints = DeserializeDataPoints(xml);
      }

      if (dataPoints != null)
      {
        float? minValue = xml.Attributes("MinValue").Select(GraphXml.InvariantNullableFloat).FirstOrDefault();
        float? maxValue = xml.Attributes("MaxValue").Select(GraphXml.InvariantNullableFloat).FirstOrDefault();
        float? binSeparation = xml.Attributes("BinSeparation").Select(GraphXml.InvariantNullableFloat).FirstOrDefault();
        int? binCount = xml.Attributes("BinCount").Select(GraphXml.InvariantNullableInt).FirstOrDefault();
        int? itemCount = xml.Attributes("ItemCount").Select(GraphXml.InvariantNullableInt).FirstOrDefault();
        int? highestCount = xml.Attributes("HighestCount").Select(GraphXml.InvariantNullableInt).FirstOrDefault();

        int[] bins = null;
        if (binCount.HasValue)
        {
          // The length comes from BinCount, not from the points. With BinCount 4 and points {0:3,
          // 2:7} the bins are [3, 0, 7, 0]; a bin with no point stays 0, and a point whose BinID
          // falls outside 0..3 is dropped.
          bins = new int[binCount.Value];
          for (int n = 0; n < bins.Length; n++)
          {
            if (dataPoints.ContainsKey(n))
            {
              bins[n] = dataPoints[n];
            }
          }
        }

        if (minValue.HasValue && maxValue.HasValue && binSeparation.HasValue && itemCount.HasValue && highestCount.HasValue && bins != null)
        {
          series = new FloatHistogram(minValue.Value, maxValue.Value, binSeparation.Value, itemCount.Value, highestCount.Value, bins);
        }
      }

      return series;
    }

    #endregion Series

    #region DataPoints

    /// <summary>
    /// Maps BinID to Value across the DataPoint children. A point missing either attribute is
    /// skipped, and a repeated BinID keeps the later value because the indexer overwrites.
    /// </summary>
    private Dictionary<int, int> DeserializeDataPoints(XElement xml)
    {
      if (xml == null) { throw new ArgumentNullException("xml"); }

      var data = new Dictionary<int, int>();
      var dataPointsXml = xml.Elements("DataPoint").ToList();
      foreach (var dataPointXml in dataPointsXml)
      {
        int? binId = dataPointXml.Attributes("BinID").Select(GraphXml.InvariantNullableInt).FirstOrDefault();
        int? value = dataPointXml.Attributes("Value").Select(GraphXml.InvariantNullableInt).FirstOrDefault();
        if (binId.HasValue && value.HasValue)
        {
          data[binId.Value] = value.Value;
        }
      }

      return data;
    }

    #endregion DataPoints

    #region Metric

    private IHistogramMetric DeserializeMetric(XElement xml)
    {
      if (xml == null) { throw new ArgumentNullException("xml"); }

      // If MetricName or MetricUnits is absent, the name or the units stays null.
      string metricName = xml.Attributes("MetricName").Select(GraphXml.InvariantString).FirstOrDefault();
      string units = xml.Attributes("MetricUnits").Select(GraphXml.InvariantString).FirstOrDefault();

      return new DeserializedHistogramGraphMetric(metricName, units);
    }

    /// <summary>
    /// Holds only the saved name and units, which Text, ToString and Units return. ShortText, the
    /// area and site properties and both GetValues overloads return null, both GetMmArea overloads
    /// return 0, and the suffix flag is false.
    /// </summary>
    private class DeserializedHistogramGraphMetric : IHistogramMetric
    {
      private readonly string _metricName;
      private readonly string _units;

      public DeserializedHistogramGraphMetric(string metricName, string units)
      {
        _metricName = metricName;
        _units = units;
      }

      public override string ToString()
      {
        return _metricName;
      }

      public string ShortText { get { return null; } }
      public string Text { get { return _metricName; } }
      public string Units { get { return _units; } }
      public MultiSectorArea AvailableArea { get { return null; } }
      public CustomTreeGroup Group { get { return null; } }
      public SwellSite MaxSite { get { return null; } }
      public SwellSite MinSite { get { return null; } }
      public bool MustRemoveMetricDescriptionTopBottomSuffix { get { return false; } }
      public ScanDateTime ScanDateTime { get { return null; } }

      public float GetMmArea(VesselAreaFilter area)
      {
        return 0f;
      }

      public float GetMmArea(Swell sector, SwellSite site)
      {
        return 0f;
      }

      public HistogramData GetValues(VesselAreaFilter area)
      {
        return null;
      }
      public HistogramData GetValues(Swell sector, SwellSite site)
      {
        return null;
      }
    }

    #endregion Metric

    #region Spec

    private IHistogramGraphSpec DeserializeSpec(XElement xml)
    {
      if (xml == null) { throw new ArgumentNullException("xml"); }

      string areaDescription = xml.Attributes("AreaDescription").Select(GraphXml.InvariantString).FirstOrDefault();
      // A missing CoveredAreaMmSq attribute gives 0, since FirstOrDefault falls back to the float
      // default.
      float coveredAreaMmSq = xml.Attributes("CoveredAreaMmSq").Select(GraphXml.InvariantFloat).FirstOrDefault();

      return new DeserializedHistogramGraphSpec(areaDescription, coveredAreaMmSq);
    }

    /// <summary>
    /// Holds only the area description and covered area. Data, DefaultSpec, Metric, GetHistogram
    /// and GetHistogramAsync all return null.
    /// </summary>
    private class DeserializedHistogramGraphSpec : IHistogramGraphSpec
    {
      private readonly string _areaDescription;
      private readonly float _coveredAreaMmSq;

      public DeserializedHistogramGraphSpec(string areaDescription, float coveredAreaMmSq)
      {
        _areaDescription = areaDescription;
        _coveredAreaMmSq = coveredAreaMmSq;
      }

      public string AreaDescription { get { return _areaDescription; } }
      public float CoveredAreaMmSq { get { return _coveredAreaMmSq; } }
      public HistogramData Data { get { return null; } }
      public HistogramSpec DefaultSpec { get { return null; } }
      public IHistogramMetric Metric { get { return null; } }

      public FloatHistogram GetHistogram(HistogramSpec spec, IncuCyteUserPreferences prefs)
      {
        return null;
      }

      public Task<FloatHistogram> GetHistogramAsync(HistogramSpec spec, IncuCyteUserPreferences prefs)
      {
        return null;
      }
    }

    #endregion Spec

    #region supports

    /// <summary>
    /// Reads the first Vessel element under GraphSeries/DataSeries from _contentXml, so
    /// SetContentXml must have been called. The vessel is bundled with the user preferences, the
    /// user and the given customizations as they are.
    /// </summary>
    public GraphSupportData BuildGraphSupportData(GraphCustomizationData graphCustomizations)
    {
      XElement vesselXml = _contentXml.Elements("GraphSeries").Elements("DataSeries").Elements("Vessel").FirstOrDefault();
      var vessel = new DeserializeScanVessel()
        .SetVesselXml(vesselXml)
        .Deserialize()
        .Vessel;
      return new GraphSupportData(_userPrefs, _user, graphCustomizations, vessel);
    }

    #region Converters

    /// <summary>
    /// Claims only DataTable[], and reads series JSON shaped as an object whose first property
    /// holds an array of bin rows.
    /// </summary>
    private class HistogramSeriesDataJsonConverter : JsonConverter
    {
      public override bool CanConvert(Type objectType)
      {
        return objectType == typeof(DataTable[]);
      }

      public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
      {
        var dataTables = new List<DataTable>();
        // Any token other than a JSON object gives an empty array. Inside the object only the
        // first property is read, and any later properties are ignored.
        if (reader.TokenType == JsonToken.StartObject)
        {
          JObject seriesData = JObject.Load(reader);
          // For {"S": [{"BinCenter": 1.5, "BinCount": 3, ...}, ...]} the name is "S", and each
          // array item becomes one row of the single table.
          string seriesName = seriesData.Properties().First().Name;
          JToken rows = seriesData[seriesName];

          var table = new DataTable();
          table.Columns.Add("BinCenter", typeof(float));
          table.Columns.Add("BinCount", typeof(int));
          table.Columns.Add("BinPercent", typeof(float));
          table.Columns.Add("BinLowerBound", typeof(float));
          table.Columns.Add("BinUpperBound", typeof(float));
          dataTables.Add(table);

          foreach (JToken rowToken in rows)
          {
            DataRow row = table.NewRow();
            // Convert turns each JSON value into the column's float or int. A field missing from a
            // row reads as null, which Convert gives as 0.
            row["BinCenter"] = Convert.ToSingle(rowToken["BinCenter"]);
            row["BinCount"] = Convert.ToInt32(rowToken["BinCount"]);
            row["BinPercent"] = Convert.ToSingle(rowToken["BinPercent"]);
            row["BinLowerBound"] = Convert.ToSingle(rowToken["BinLowerBound"]);
            row["BinUpperBound"] = Convert.ToSingle(rowToken["BinUpperBound"]);
            table.Rows.Add(row);
          }
        }

        return dataTables.ToArray();
      }

      public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
      {
        // Only reading is supported; writing through this converter throws.
        throw new InvalidOperationException();
      }
    }

    #endregion Converters

    #endregion supports

    #endregion Support
  }
}
