/*
 * Builds the display labels for analysis metrics from three inputs fixed at construction: a
 * MetricDescriptionMode, an optional channel description and a units string. Each property drops
 * these into a format constant, so one label can carry a channel prefix, the mode's Image or Well
 * term and the units. Labels are computed on each read, so they follow the current Units value,
 * which derived classes may set. IsSpheroid switches the word order of the area and eccentricity
 * labels for spheroid subclasses. Two static helpers build composite labels straight from caller
 * strings, with no instance.
 */
using System;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;

namespace Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics
{
  /// <summary>
  /// This is a container of unit descriptions that can be used in various UI contexts.
  /// </summary>
  public class MetricDescriptionSet
  {
    #region 'public' API

    /// <summary>
    /// Used for composite descriptions
    /// </summary>
    public static string GetJobAvgIntegratedIntensity(string colorLessChannelDescription, string cubeColorName, string units)
    {
      // The caller's strings are joined with spaces added here; for example ("Red", "Orange",
      // "RCU") gives "All Red Avg Orange Integrated Intensity (RCU x µm²)".
      return "All " + colorLessChannelDescription + " Avg " + cubeColorName + " Integrated Intensity (" + units + " x µm²)";
    }

    /// <summary>
    /// Used for composite descriptions
    /// </summary>
    public static string GetJobTotalIntegratedIntensity(string colorLessChannelDescription, string cubeColorName, string units, MetricDescriptionMode mode)
    {
      // The per-unit term comes from the mode, so a null mode throws here; with AllWellMetricMode
      // the label ends "x µm²/Well)", and with any other mode it ends "x µm²/Image)".
      return "All " + colorLessChannelDescription + " Total " + cubeColorName + " Integrated Intensity (" + units + " x µm²/" + mode.ImageOrWellTerm + ")";
    }

    /// <summary>
    /// Mode is stored as given and not checked, but most labels read Mode.ImageOrWellTerm, so a
    /// null mode fails on those reads and not here.
    /// </summary>
    public MetricDescriptionSet(MetricDescriptionMode aMode, string aChannelDescription = null, string aUnits = null)
    {
      Mode = aMode;
      // A trailing space is added so a format such as "{0}Count" reads "Phase Count" for "Phase";
      // blank input leaves ChannelDescription null, so no channel prefix is added.
      if (!string.IsNullOrWhiteSpace(aChannelDescription))
        ChannelDescription = aChannelDescription.TrimEnd() + " ";
      // Blank or null units fall back to "CU", so labels always carry some unit text.
      if (string.IsNullOrWhiteSpace(aUnits))
        Units = "CU";
      else
        Units = aUnits;
    }

    /// <summary>
    /// True selects AllWellMetricMode, giving "Well" labels, and false selects DefaultMetricMode,
    /// giving "Image" labels; there is no channel prefix and units are "CU".
    /// </summary>
    public MetricDescriptionSet(bool usePerWell) : this(MetricDescriptionMode.CreateMode(usePerWell), null, null) { }

    #endregion 'public' API

    #region Protected & Private

    #region Unit Values

    /// <summary>
    /// In the full formats {0} is always the channel prefix, which has no space before the
    /// following word; the Short forms leave the channel out and move the other placeholders down
    /// by one.
    /// </summary>
    private const string _CountPrimary = "{0}" + "Count (Per {1})";
    private const string _CountPrimaryShort = "Count (Per {0})";
    private const string _Count_mmSq = "{0}" + "Count (Per mm²)";
    private const string _Count_mmSqShort = "Count (Per mm²)";
    private const string _CountSwellProjected = "{0}" + "Count (Per Well)";
    private const string _CountSwellProjectedShort = "Count (Per Well)";
    private const string _Confluence = "{0}" + "Confluence (%)";
    private const string _ConfluenceShort = "Confluence (%)";
    private const string _AvgAreaShort = "Avg Area (µm²)";
    private const string _AvgIntegratedIntensity = "Avg {0}" + "Integrated Intensity ({1} x µm²)";
    private const string _AvgIntegratedIntensityShort = "Avg Integrated Intensity ({0} x µm²)";
    /// <summary>
    /// Placeholder order is channel, per-unit term, then units, so callers, including derived
    /// classes, must pass arguments in that order.
    /// </summary>
    protected const string _TotalIntegratedIntensity = "Total {0}" + "Integrated Intensity ({2} x µm²/{1})";
    private const string _TotalIntegratedIntensityShort = "Total Integrated Intensity ({1} x µm²/{0})";
    private const string AvgEccentricityFormatShort = "Avg Eccentricity";
    protected const string _AvgMeanIntensity = "Avg {0}" + "Mean Intensity ({1})";
    private const string _AvgMeanIntensityShort = "Avg Mean Intensity ({0})";
    protected const string _OrganoidIntensity = "{0}" + "Darkness";
    private const string TotalAreaSwellProjectedFormatShort = "Total Area (µm²/Well)";
    private const string TotalAreaPrimaryFormatShort = "Total Area (µm²/{0})";

    private const string UncorrectedRatioFormat = "Uncorrected {0}" + "Ratio";
    private const string CorrectedRatioFormat = "Corrected {0}" + "Ratio";
    private const string FundamentalAreaFormat = "Total {0}" + "Area (µm²)";
    private const string FundamentalAreaFormatShort = "Total Area (µm²)";
    private const string FundamentalCountFormat = "{0}" + "Count";
    private const string FundamentalCountFormatShort = "Count";
    private const string FundamentalAvgEccentricityFormat = "Average {0}" + "Eccentricity";
    private const string FundamentalAvgEccentricityFormatShort = "Average Eccentricity";
    private const string FundamentalAvgIntensityFormat = "Average {0}" + "Mean Intensity ({1})";
    private const string FundamentalAvgIntensityFormatShort = "Average Mean Intensity ({0})";
    private const string FundamentalIntegratedIntensityFormat = "Total {0}" + "Integrated Intensity ({2} x µm²/{1})";
    private const string FundamentalIntegratedIntensityFormatShort = "Total Integrated Intensity ({1} x µm²/{0})";

    #endregion Unit Values

    #region Properties

    /// <summary>
    /// Decided by runtime type, so every label built on it changes as soon as a
    /// SphMetricDescriptionSet is constructed.
    /// </summary>
    public bool IsSpheroid => this is SphMetricDescriptionSet;

    public MetricDescriptionMode Mode { get; private set; }

    public string ChannelDescription { get; private set; }

    /// <summary>
    /// Derived classes may replace the units after construction; the unit-bearing labels pick up
    /// the new value on their next read.
    /// </summary>
    public string Units { get; protected set; }

    /// <summary>
    /// With channel "GFP" and AllWellMetricMode this gives "GFP Count (Per Well)".
    /// </summary>
    public string CountPrimary => _CountPrimary.FormatSafe(ChannelDescription, Mode.ImageOrWellTerm);

    public string CountPrimaryShort => _CountPrimaryShort.FormatSafe(Mode.ImageOrWellTerm);

    public string Count_mmSq => _Count_mmSq.FormatSafe(ChannelDescription);

    public string Count_mmSqShort => _Count_mmSqShort;

    public string CountSwellProjected => _CountSwellProjected.FormatSafe(ChannelDescription);

    public string CountSwellProjectedShort => _CountSwellProjectedShort;

    public string Confluence => _Confluence.FormatSafe(ChannelDescription);

    public string ConfluenceShort => _ConfluenceShort;

    /// <summary>
    /// Spheroid sets put the channel first ("Phase Avg Area (µm²)"), while others put it after Avg
    /// ("Avg Phase Area (µm²)").
    /// </summary>
    private string _AvgArea => IsSpheroid ? "{0}Avg Area (µm²)" : "Avg {0}Area (µm²)";

    public string AvgArea => _AvgArea.FormatSafe(ChannelDescription);

    public string AvgAreaShort => _AvgAreaShort;

    public string AvgIntegratedIntensity => _AvgIntegratedIntensity.FormatSafe(ChannelDescription, Units);

    public string AvgIntegratedIntensityShort => _AvgIntegratedIntensityShort.FormatSafe(Units);

    /// <summary>
    /// Arguments follow the constant's order: channel, term, units; with "GFP", Image and "CU" this
    /// gives "Total GFP Integrated Intensity (CU x µm²/Image)".
    /// </summary>
    public string TotalIntegratedIntensity => _TotalIntegratedIntensity.FormatSafe(ChannelDescription, Mode.ImageOrWellTerm, Units);

    public string TotalIntegratedIntensityShort => _TotalIntegratedIntensityShort.FormatSafe(Mode.ImageOrWellTerm, Units);

    private string AvgEccentricityFormat => IsSpheroid ? "{0}Avg Eccentricity" : "Avg {0}Eccentricity";

    public string AvgEccentricity => AvgEccentricityFormat.FormatSafe(ChannelDescription);

    public string AvgEccentricityShort => AvgEccentricityFormatShort;

    public string AvgMeanIntensity => _AvgMeanIntensity.FormatSafe(ChannelDescription, Units);

    public string AvgMeanIntensityShort => _AvgMeanIntensityShort.FormatSafe(Units);

    public string OrganoidIntensity => _OrganoidIntensity.FormatSafe(ChannelDescription);

    /// <summary>
    /// The per-well suffix is fixed here, unlike TotalAreaPrimary, which takes its term from the
    /// mode.
    /// </summary>
    private string TotalAreaSwellProjectedFormat => IsSpheroid ? "{0}Total Area (µm²/Well)" : "Total {0}Area (µm²/Well)";

    public string TotalAreaSwellProjected => TotalAreaSwellProjectedFormat.FormatSafe(ChannelDescription);

    public string TotalAreaSwellProjectedShort => TotalAreaSwellProjectedFormatShort;

    private string TotalAreaPrimaryFormat => IsSpheroid ? "{0}Total Area (µm²/{1})" : "Total {0}Area (µm²/{1})";

    /// <summary>
    /// For a non-spheroid set with channel "Phase" and a default mode this gives "Total Phase Area
    /// (µm²/Image)".
    /// </summary>
    public string TotalAreaPrimary => TotalAreaPrimaryFormat.FormatSafe(ChannelDescription, Mode.ImageOrWellTerm);

    public string TotalAreaPrimaryShort => TotalAreaPrimaryFormatShort.FormatSafe(Mode.ImageOrWellTerm);

    public string UncorrectedRatio => UncorrectedRatioFormat.FormatSafe(ChannelDescription);

    public string UncorrectedRatioShort => "Uncorrected Ratio";

    public string CorrectedRatio => CorrectedRatioFormat.FormatSafe(ChannelDescription);

    public string CorrectedRatioShort => "Corrected Ratio";

    /// <summary>
    /// This is fixed text with no channel prefix, unlike OrganoidIntensity, which adds the channel
    /// before the same word.
    /// </summary>
    public string Intensity => "Darkness"; // This one is weird.

    public string FundamentalArea => FundamentalAreaFormat.FormatSafe(ChannelDescription);

    public string FundamentalAreaShort => FundamentalAreaFormatShort;

    public string FundamentalCount => FundamentalCountFormat.FormatSafe(ChannelDescription);

    public string FundamentalCountShort => FundamentalCountFormatShort;

    public string FundamentalAvgEccentricity => FundamentalAvgEccentricityFormat.FormatSafe(ChannelDescription);

    public string FundamentalAvgEccentricityShort => FundamentalAvgEccentricityFormatShort;

    public string FundamentalAvgIntensity => FundamentalAvgIntensityFormat.FormatSafe(ChannelDescription, Units);

    public string FundamentalAvgIntensityShort => FundamentalAvgIntensityFormatShort.FormatSafe(Units);

    /// <summary>
    /// Uses the same placeholder order as TotalIntegratedIntensity, but its constant is private, so
    /// derived classes cannot reuse it.
    /// </summary>
    public string FundamentalIntegratedIntensity => FundamentalIntegratedIntensityFormat.FormatSafe(ChannelDescription, Mode.ImageOrWellTerm, Units);

    public string FundamentalIntegratedIntensityShort => FundamentalIntegratedIntensityFormatShort.FormatSafe(Mode.ImageOrWellTerm, Units);

    #endregion Properties

    #endregion Protected & Private
  }
}
