/*
 * Pairs a histogram metric with the region it should cover, and builds description text for graphs
 * from a scanned vessel's documentation. The two spec classes differ only in scope. One asks the
 * metric for values and covered area within a single site of one sector. The other asks within a
 * vessel area filter. Both read the metric again on every property access. The three describers
 * supply name and description strings that are empty, set by the caller, or built from the vessel
 * when read.
 */
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;


namespace Solletra.IncuCyte.Models.Domain.Graphing
  {
  public class SingleSiteHistogramSpec : HistogramGraphSpecBase, IHistogramGraphSpec
    {
    private SingleSectorArea _imageSector;
    private SwellSite _singleSite;

    /// <summary>
    /// The _metric field is assigned here but not declared in this class. Each property call goes
    /// back to the metric, so results reflect its current state rather than a snapshot taken at
    /// construction.
    /// </summary>
    public SingleSiteHistogramSpec(IHistogramMetric metric, SingleSectorArea sectorContainingImage, SwellSite singleSite, string description)
      : base(description)
      {
      SnAssert.NotNull( metric, sectorContainingImage, singleSite );

      _metric = metric;
      _imageSector = sectorContainingImage;
      _singleSite = singleSite;
      }

    public float CoveredAreaMmSq
      {
      // Only the sector's Swell and the single site are handed to the metric; nothing else about
      // the sector area is consulted.
      get { return _metric.GetMmArea( _imageSector.Swell, _singleSite ); }
      }

    public override HistogramData Data
      {
      get { return _metric.GetValues( _imageSector.Swell, _singleSite ); }
      }
    }

  public class AreaHistogramSpec : HistogramGraphSpecBase, IHistogramGraphSpec
    {
    private VesselAreaFilter _area;

    public AreaHistogramSpec(IHistogramMetric metric, VesselAreaFilter areaToCount, string description)
      : base(description)
      {
      SnAssert.NotNull( metric, areaToCount );

      _metric = metric;
      _area = areaToCount;
      }

    public float CoveredAreaMmSq
      {
      get { return _metric.GetMmArea( _area ); }
      }

    public override HistogramData Data
      {
      get { return _metric.GetValues( _area ); }
      }
    }

  /// <summary>
  /// Used when no vessel applies; every text property returns the empty string.
  /// </summary>
  public class NoVesselMetricDescriber : IMetricDescriber
    {
    public string MetricName
      {
      get { return ""; }
      }

    public string MinimalDescription
      {
      get { return ""; }
      }

    public string FullDescription
      {
      get { return ""; }
      }
    }

  public class SavedGraphMetricDescriber : IMetricDescriber
    {
    public string MetricName { get; set; }

    public string MinimalDescription { get; set; }

    public string FullDescription { get; set; }
    }

  public class VesselMetricDescriber : IMetricDescriber
    {
    private ScanVessel _vessel;
    private string _metricName;
    private string _jobName;
    private string _filterDescription;

    public VesselMetricDescriber(ScanVessel v, string metricName, 
      string jobName, string filterDescription)
      {
      // jobName and filterDescription may be null; they only decide which optional lines
      // FullDescription appends.
      SnAssert.NotNull( v, metricName );

      _vessel = v;
      _metricName = metricName;
      _jobName = jobName;
      _filterDescription = filterDescription;
      }

    public string MetricName
      {
      get { return _metricName; }
      }

    public string MinimalDescription
      {
      get 
        {
        return StringExtensions.FormatSafe("Vessel Name: {0}", _vessel.Documentation().Label);
        }
      }

    public string FullDescription
      {
      get 
        {
        // AppendLine ends every line with a line terminator, so the text has a trailing newline. A
        // describer built without job or filter gives exactly five lines.
        var sb = new System.Text.StringBuilder();

        sb.AppendLine(MinimalDescription);
        sb.AppendLine("Metric: " + _metricName);
        sb.AppendLine("Cell Type: " + _vessel.Documentation().CellType);
        sb.AppendLine("Passage: " + _vessel.Documentation().Passage);
        sb.AppendLine("Notes: " + _vessel.Documentation().Notes);
        if (_jobName != null)
          sb.AppendLine("Analysis: " + _jobName);
        if (_filterDescription != null)
          sb.AppendLine("Analysis Filter: " + _filterDescription);

        return sb.ToString();
        }
      }
    }
  }
