/*
 * Turns a customizations XML element, whose child elements each hold JSON text, into a
 * GraphCustomizationData with chart layout bytes, legend strings, series tables, a palette name
 * and ranges. Callers set the element, and optionally a JsonConverter, through the chained
 * setters, then call Deserialize and read GraphCustomizations. Each child element is read on its
 * own. An element that is absent, or that fails to parse, leaves only its field at the default
 * while the others still load.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
  public class DeserializeGraphCustomizationData
  {
    // client input
    private XElement _customizationsXml;
    /// <summary>
    /// Applied only to the SeriesData element; all other elements are read with settings that hold
    /// no converter.
    /// </summary>
    private JsonConverter _seriesConverter;

    // client output
    private GraphCustomizationData _customizations;

    #region Public API

    public DeserializeGraphCustomizationData Deserialize()
    {
      // Cleared first so that a call with no XML set gives null rather than a result left from an
      // earlier call.
      _customizations = null;
      if (_customizationsXml != null)
      {
        // With TypeNameHandling.None, $type properties in the JSON text do not choose which types
        // get created.
        var cleanSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None };
        JsonSerializerSettings serializationSettings;
        if (_seriesConverter != null)
        {
          serializationSettings = new JsonSerializerSettings
          {
            TypeNameHandling = TypeNameHandling.None,
            Converters = new JsonConverter[] { _seriesConverter }
          };
        }
        else
        {
          serializationSettings = cleanSettings;
        }

        byte[] chartLayout = null;
        // Only the first ChartLayout child counts, and its text must be a JSON value that Json.NET
        // can read as a byte array.
        string chartLayoutText = _customizationsXml.Elements("ChartLayout").Select(f => f.Value).FirstOrDefault();
        if (!string.IsNullOrEmpty(chartLayoutText))
        {
          try
          {
            chartLayout = JsonConvert.DeserializeObject<byte[]>(chartLayoutText, cleanSettings);
          }
          catch (Exception ex)
          {
            // On a parse failure the exception is passed to SnTrace.WriteLine and chartLayout
            // stays null; legends, series data and ranges follow the same pattern.
            SnTrace.WriteLine(ex);
          }
        }

        List<string> legends = null;
        string legendsXml = _customizationsXml.Elements("Legends").Select(f => f.Value).FirstOrDefault();
        if (!string.IsNullOrEmpty(legendsXml))
        {
          try
          {
            legends = JsonConvert.DeserializeObject<List<string>>(legendsXml, cleanSettings);
          }
          catch (Exception ex)
          {
            SnTrace.WriteLine(ex);
          }
        }

        DataTable[] seriesData = null;
        string seriesDataText = _customizationsXml.Elements("SeriesData").Select(f => f.Value).FirstOrDefault();
        if (!string.IsNullOrEmpty(seriesDataText))
        {
          try
          {
            // Only this element uses serializationSettings, so a converter given to
            // SetSeriesDataConverter decides how the series JSON becomes DataTable[].
            seriesData = JsonConvert.DeserializeObject<DataTable[]>(seriesDataText, serializationSettings);
          }
          catch (Exception ex)
          {
            SnTrace.WriteLine(ex);
          }
        }

        string paletteName = "";
        string paletteNameText = _customizationsXml.Elements("PaletteName").Select(f => f.Value).FirstOrDefault();
        if (!string.IsNullOrEmpty(paletteNameText))
        {
          // Unlike the other elements this read has no try/catch, so palette JSON that fails to
          // parse throws out of Deserialize; when the element is absent the name stays the empty
          // string, not null.
          paletteName = JsonConvert.DeserializeObject<string>(paletteNameText, cleanSettings);
        }

        GraphRanges ranges = null;
        string rangesText = _customizationsXml.Elements("Ranges").Select(f => f.Value).FirstOrDefault();
        if (!string.IsNullOrEmpty(rangesText))
        {
          try
          {
            ranges = JsonConvert.DeserializeObject<GraphRanges>(rangesText, cleanSettings);
          }
          catch (Exception ex)
          {
            SnTrace.WriteLine(ex);
          }
        }

        // Built even when every child element is missing, so an empty customizations element still
        // gives a non-null result with default fields.
        _customizations = new GraphCustomizationData(chartLayout, legends, seriesData, paletteName, ranges);
      }

      return this;
    }

    public GraphCustomizationData GraphCustomizations { get { return _customizations; } }

    #endregion Public API

    #region Builder

    public DeserializeGraphCustomizationData SetGraphCustomizationsXml(XElement customizationXml)
    {
      // Has no null check: after a null element, Deserialize leaves GraphCustomizations null.
      _customizationsXml = customizationXml;
      return this;
    }

    public DeserializeGraphCustomizationData SetSeriesDataConverter(JsonConverter seriesConverter)
    {
      _seriesConverter = seriesConverter;
      return this;
    }

    #endregion Builder
  }
}
