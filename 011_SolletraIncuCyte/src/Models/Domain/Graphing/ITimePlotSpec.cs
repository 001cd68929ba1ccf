/*
 * Turns per-scan metric data into time-plot traces and assembles the inputs of a time plot.
 * LegacyTimePlotMetric wraps a stored Metric and yields each sector's mean and site values.
 * DelegateJobTimePlotMetric instead computes every site value through a ValueDelegate keyed by
 * vessel, scan time, sector and site. For custom metrics that delegate is composed from a
 * numerator, an optional denominator, optional baseline-scan normalization and an optional percent
 * factor. Both return sector summaries as Constituents, with NaN site values turned into nulls.
 * TimePlotSpec checks that its metrics share one name and orders them by scan time through
 * TimePlotMetricComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Models.Domain.Graphing
  {
  public class Constituents
    {
    // The value of this is an average across the site images of one sector
    public float Value { get; set; }

    // Individual values for each site image in sectors
    public List<float?> IndividualValues { get; set; }
    }

  /// <summary>
  /// I think of this as a trace. A picture with just a Y-axis and a bunch of points.
  /// </summary>
  public class LegacyTimePlotMetric : ITimePlotMetric
  {
    /// <summary>
    /// GetIndividualValuesForGraphing overwrites this metric's OutlierRemovalStyle, so that setting
    /// is shared with anything else holding the same Metric object.
    /// </summary>
    private Metric _metric;
    /// <summary>
    /// Filled from the metric's sectors on the first read of CoveredArea and reused afterwards, so
    /// later changes to the metric's Swells are not reflected.
    /// </summary>
    private MultiSectorArea _areaCache;
    private CustomTreeGroup _metricGroup;

    public ProcDefMetric CustomMetric { get; private set; }

    /// <summary>
    /// Chains to the one-argument constructor first, so the null check and the _metric assignment
    /// happen before the group is stored.
    /// </summary>
    public LegacyTimePlotMetric(Metric m, CustomTreeGroup mGrp)
      : this(m)
      {
        _metricGroup = mGrp;
      }

    public bool IsRealMetricAndNotPlaceHolder
      {
      get { return true; }
      }

    public bool IsAvailable
      {
      get { return true; }
      }

    public LegacyTimePlotMetric(Metric m)
      {
      SnAssert.NotNull(m);

      _metric = m;
      }

    public override string ToString()
      {
      return _metric.ToString();
      }

    public string ShortText { get; private set; }

    public ScanDateTime ScanDateTime
      {
      get { return new ScanDateTime(_metric.ScanDateTime); }
      }

    public string Text
      {
      get { return _metric.MetricType.Name; }
      }

    public string Units
      {
      get { return _metric.MetricType.Units; }
      }

    public bool AffectedByJobAnalysisFilter
      {
      get { return false; }
      }

    public CustomTreeGroup Group
      {
      get { return _metricGroup; }
      }

    public bool MustRemoveMetricDescriptionTopBottomSuffix
      {
      get { return false; }
      }

    public MultiSectorArea CoveredArea
      {
      get
        {
        if (_areaCache != null)
          return _areaCache;

        _areaCache = new MultiSectorArea();
        _areaCache.AddRange(_metric.Swells);

        return _areaCache;
        }
      }

    public Metric GetMetric()
      {
      return _metric;
      }

    public IEnumerable<Constituents> GetFullIndividualValuesForDataExport(VesselAreaFilter area, OutlierRemovalMethod method, Interrupter shouldInterrupt)
      {
      // For this wrapper, export and graphing return the same sequence.
      return GetIndividualValuesForGraphing(area, method, shouldInterrupt);
      }

    public IEnumerable<Constituents> GetIndividualValuesForGraphing(VesselAreaFilter area, OutlierRemovalMethod method, Interrupter shouldInterrupt)
      {
      // The removal method is set on the metric itself rather than passed to GetMean. Because this
      // is an iterator, the assignment only happens once enumeration starts.
      _metric.OutlierRemovalStyle = method;

      foreach (var swell in _metric.Swells)
        {
        if (area.Contains(swell))
          {
          // The interrupt is checked only for sectors inside the area. Stopping ends the sequence,
          // keeping the sectors already yielded.
          if ( shouldInterrupt != null && shouldInterrupt() )
            break;

          var constits = new Constituents
            {
            Value = _metric.GetMean(swell),
            IndividualValues = new List<float?>()
            };

          // A sector with no usable mean gets Int32.MinValue, as the float -2147483648, instead of
          // NaN. Its NaN site values still become null below.
          if (Single.IsNaN(constits.Value))
            constits.Value = Int32.MinValue;

          foreach (float v in _metric.GetAllValues(swell))
            constits.IndividualValues.Add(Single.IsNaN(v) ? (float?) null : v);

          yield return constits;
          }
        }
      }
  }

  public class TimePlotSpec
    {
    private List<VesselAreaFilter> _traceAreas;
    private Statistic _statistic;
    private List<ITimePlotMetric> _metrics;

    public List<VesselAreaFilter> TraceAreas
      {
      get { return _traceAreas; }
      }

    public Statistic Statistic
      {
      get { return _statistic; }
      }

    public List<ITimePlotMetric> Metrics
      {
      get { return _metrics; }
      }

    /// <summary>
    /// Null or empty metrics or areas throw. Every metric must have the same Text as the first:
    /// metrics named "A" at three scan times pass, but adding one named "B" throws.
    /// </summary>
    public TimePlotSpec(List<ITimePlotMetric> metrics, Statistic stat, List<VesselAreaFilter> areasToTrace)
      {
      if (metrics == null)
        throw new ArgumentNullException("metrics");
      if (metrics.Count == 0)
        throw new ArgumentException("metrics must contain at least one element.");
      if (areasToTrace == null)
        throw new ArgumentNullException("areasToTrace");
      if (areasToTrace.Count == 0)
        throw new ArgumentException("areasToTrace must contain at least one element.");

      for (int i = 1; i < metrics.Count; ++i)
        {
        if (metrics[i].Text != metrics[0].Text)
          throw new ArgumentException("Each TimePlotMetric in metrics must share the same name.", "metrics");
        }

      // The caller's list is stored by reference and then sorted in place. The caller therefore
      // sees its own list reordered by scan time, and later edits to that list change this spec.
      _metrics = metrics;
      metrics.Sort(new TimePlotMetricComparer());
      _statistic = stat;
      _traceAreas = areasToTrace;
      }
    }

  internal class TimePlotMetricComparer : IComparer<ITimePlotMetric>
    {
    public int Compare(ITimePlotMetric x, ITimePlotMetric y)
      {
      // Ordering uses the converted DateTime only; List.Sort is not stable, so metrics with equal
      // times keep no guaranteed order.
      return x.ScanDateTime.ToDateTime().CompareTo(y.ScanDateTime.ToDateTime());
      }
    }

  public class DelegateGatingJobTimePlotMetric : DelegateJobTimePlotMetric, ICustomGatingTreeNodeBase
    {
    /// <summary>
    /// Passes null units, no related legacy metric and the current culture's number format, and
    /// always marks the metric as real rather than a placeholder. Availability takes the base
    /// default of true.
    /// </summary>
    public DelegateGatingJobTimePlotMetric(string name, MetricClassification metricClass, string format, Job job, ScanDateTime scanDateTime, IncuCyteUserPreferences userPrefs, ValueDelegate metricRetriever, CustomTreeGroup metricGroup, string shortName)
      : base(name, null, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, format, job, scanDateTime, null, userPrefs, metricRetriever, metricGroup, true, shortName)
    {
      MetricClass = metricClass;
    }

    public MetricClassification MetricClass
      {
      get;
      private set;
      }
   }

  public class DelegateJobTimePlotMetric : ITimePlotMetric
    {
    /// <summary>
    /// Supplies the scan pattern, vessel ID and scan times from which every site identifier is
    /// built.
    /// </summary>
    protected Job _job;
    private LegacyTimePlotMetric _relatedNonAppMetric;
    private IncuCyteUserPreferences _userPrefs;
    /// <summary>
    /// Returns one float per site identifier; NaN stands for no value throughout this class.
    /// </summary>
    private ValueDelegate _metricRetriever;

    public bool IsRealMetricAndNotPlaceHolder
      {
      get;
      private set;
      }

    public ProcDefMetric CustomMetric { get; private set; }

    /// <summary>
    /// Units stay null and ShortText is left unset by this constructor. The value source comes from
    /// BuildCustomMetricRetriever, not from a caller-supplied delegate.
    /// </summary>
    public DelegateJobTimePlotMetric(ProcDefMetric customMetric, IEnumerable<FundamentalMetric> fundamentalMetrics, string format, Job job, ScanDateTime scanDateTime, IncuCyteUserPreferences userPrefs, CustomTreeGroup metricGroup)
      {
      SnAssert.NotNull(customMetric, fundamentalMetrics, format, job, scanDateTime);

      Text = customMetric.GetNameOrDefaultName( fundamentalMetrics, job );
      Units = null;
      FormatString = format;
      FormatProvider = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
      ScanDateTime = scanDateTime;
      _job = job;
      _userPrefs = userPrefs;
      _relatedNonAppMetric = null;

      // If several fundamental metrics share an identifier, the first one wins. A missing
      // numerator yields null, which fails the assert in BuildCustomMetricRetriever.
      var numMetric = fundamentalMetrics.FirstOrDefault(m => m.Identifier == customMetric.NumMetricIdentifier);
      var denomMetric = fundamentalMetrics.FirstOrDefault(m => m.Identifier == customMetric.DenomMetricIdentifier);
      _metricRetriever = BuildCustomMetricRetriever(customMetric, numMetric, denomMetric);
      Group = metricGroup;
      IsRealMetricAndNotPlaceHolder = true;
      IsAvailable = true;
      CustomMetric = customMetric;
      }

    public DelegateJobTimePlotMetric(string name, string format, Job job, ScanDateTime scanDateTime, IncuCyteUserPreferences userPrefs, ValueDelegate metricRetriever, CustomTreeGroup metricGroup, bool isRealMetricAndNotPlaceHolder = true, string shortName = null, bool isAvailable = true)
    : this(name, null, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, format, job, scanDateTime, null, userPrefs, metricRetriever, metricGroup, isRealMetricAndNotPlaceHolder, shortName, isAvailable)
      {
      }

    public DelegateJobTimePlotMetric(string name, string units, IFormatProvider provider, string format, Job job, ScanDateTime scanDateTime, LegacyTimePlotMetric related, IncuCyteUserPreferences userPrefs, ValueDelegate metricRetriever, CustomTreeGroup metricGroup, bool isRealMetricAndNotPlaceHolder = true, string shortName = null, bool isAvailable = true)
      {
      SnAssert.NotNull(name, format, job, scanDateTime);

      Text = name;
      Units = units;
      FormatString = format;
      FormatProvider = provider;
      ScanDateTime = scanDateTime;
      _job = job;
      _userPrefs = userPrefs;
      _relatedNonAppMetric = related;
      _metricRetriever = metricRetriever;
      Group = metricGroup;
      IsRealMetricAndNotPlaceHolder = isRealMetricAndNotPlaceHolder;
      CustomMetric = null;
      // A null shortName falls back to the full name.
      ShortText = shortName == null ? name : shortName;
      IsAvailable = isAvailable;
      }

    public string ShortText { get; private set; }

    public string Text { get; private set; }
    public string Units { get; private set; }
    public string FormatString { get; private set; }
    public IFormatProvider FormatProvider { get; private set; }
    public ScanDateTime ScanDateTime { get; private set; }
    public CustomTreeGroup Group { get; private set; }

    public bool MustRemoveMetricDescriptionTopBottomSuffix
      {
      // Only chemotaxis jobs ask for the top/bottom suffix to be removed from the description.
      get { return _job is Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs.ChemoJob; }
      }

    public bool IsAvailable { get; private set; }

    public override string ToString()
      {
      return Text;
      }

    public MultiSectorArea CoveredArea
      {
      get
        {
        var result = new MultiSectorArea();

        // When the job has no scan at this time, an empty area is returned and the job's scan
        // pattern is never requested.
        if (_job.ScanDateTimes.Contains(ScanDateTime))
          {
          foreach (var swell in _job.ScanPattern(ScanDateTime).Swells)
            result.Add(swell);
          }

        return result;
        }
      }

    public bool AffectedByJobAnalysisFilter
      {
      get { return true; }
      }

    /// <summary>
    /// Builds one identifier for each site index from 0 to ImagesPerSwell-1 in every pattern sector
    /// inside the area, then reads each through the retriever. For example, 2 sectors in the area
    /// with 4 images each give 8 entries. A repeated identifier would make Dictionary.Add throw.
    /// </summary>
    protected virtual IDictionary<ScanVesselImageStackIdentifier, float> CollectAllValues(VesselAreaFilter area)
      {
      var idList = new List<ScanVesselImageStackIdentifier>();

      foreach (var swell in _job.ScanPattern(ScanDateTime).Swells)
        {
        // The area is tested against a Swell rebuilt from row and column alone.
        if (area.Contains(new Swell(swell.RowZeroBased, swell.ColumnZeroBased)))
          {
          for (int i = 0; i < _job.ScanPattern(ScanDateTime).ImagesPerSwell; i++)
            idList.Add(new ScanVesselImageStackIdentifier(_job.Vessel.ID(), ScanDateTime, swell, new SwellSite(i)));
          }
        }

      var valueLookup = new Dictionary<ScanVesselImageStackIdentifier, float>();

      foreach (var iden in idList)
        {
        float v = _metricRetriever(iden);
        valueLookup.Add(iden, v);
        }

      return valueLookup;
      }

    /// <summary>
    /// This is a lazy iterator. The null check, value collection and outlier removal run only when
    /// enumeration begins, and they run again on each new enumeration.
    /// </summary>
    public IEnumerable<Constituents> GetFullIndividualValuesForDataExport(VesselAreaFilter area, OutlierRemovalMethod method, Interrupter shouldInterrupt)
      {
      SnAssert.NotNull(area);

      var lookup = CollectAllValues(area);

      var constituentCollection = new List<Constituents>();

      // Site values are grouped by the sector's string form. In each group outliers are removed,
      // and the mean is taken of the surviving non-NaN values, or NaN if there are none. Groups
      // that outlier removal emptied are dropped.
      foreach (var grp in lookup.GroupBy(v => v.Key.Swell.ToString()))
        {
        // Nothing is yielded until every group is processed, so an interrupt here ends with an
        // empty sequence.
        if ( shouldInterrupt != null && shouldInterrupt() )
          yield break;

        var dataCollection = grp.Select(pair => pair.Value).ToList();
        Outliers.Remove(dataCollection, method);
        if (dataCollection.Count > 0)
          {
          var constituents = new Constituents();

          float val = float.NaN;
          var usableValues = dataCollection.Where(va => !float.IsNaN(va));
          if (usableValues.Any())
            {
            val = Distributions.Mean(usableValues);
            }

          constituents.Value = val;

          constituents.IndividualValues = dataCollection.Select(v => Single.IsNaN(v) ? (float?)null : v).ToList();
          constituentCollection.Add(constituents);
          }
        }

      // A second outlier pass runs over the sector means. Sectors are then yielded in their
      // original order if their mean survived, and each surviving mean is consumed once it is
      // matched. So two sectors that both have mean 3.5 are both kept only if 3.5 survived twice.
      var outliers = constituentCollection.Select(v => v.Value).ToList();

      Outliers.Remove(outliers, method);

      foreach (var v in constituentCollection)
        {
        if (outliers.Contains(v.Value))
          {
          yield return v;
          outliers.Remove(v.Value);
          }
        }
      }

    public IEnumerable<Constituents> GetIndividualValuesForGraphing(VesselAreaFilter area, OutlierRemovalMethod method, Interrupter shouldInterrupt)
      {
      // Graphing and export share one computation here.
      return GetFullIndividualValuesForDataExport(area, method, shouldInterrupt);
      }

    /// <summary>
    /// Builds a standalone Metric for this one scan. It covers every site of every sector in the
    /// job's pattern and reads values through GetTaskValue. The type carries Text and Units, with
    /// empty Units when null.
    /// </summary>
    public Metric GetMetric()
      {
      var date = ScanDateTime.ToDateTime();

      var type = new MetricType(0, false,
        Text,
        Units == null ? "" : Units,
        false, float.NaN, float.NaN);

      var identifiers = new List<ScanVesselImageStackIdentifier>();

      ScanPattern pattern = _job.ScanPattern(ScanDateTime);
      foreach (var swell in pattern.Swells)
        {
        for (int i = 0; i < pattern.ImagesPerSwell; i++)
          {
          identifiers.Add(new ScanVesselImageStackIdentifier(_job.Vessel.ID(), ScanDateTime, swell, new SwellSite(i)));
          }
        }

      var rawValues = identifiers.Select(id => new { sector = id.Swell, site = (short)id.SwellSite.ValueZeroBased, value = GetTaskValue(id) }).ToList();

      // With no identifiers, the Metric gets an empty sector map and a zero count, and
      // FormatProvider and the outlier style stay unset.
      if (rawValues.Count == 0)
        {
        var swells = new SortedDictionary<Swell, Dictionary<SwellSite, float>>();
        return new Metric(date, date, type, swells, 0, FormatString);
        }

      // This is the highest zero-based site index: sites 0 to 3 give 3, and numSectorAcross + 1 =
      // 4 is passed to Metric.
      var numSectorAcross = rawValues.Max(i => i.site);

      var values = new SortedDictionary<Swell, Dictionary<SwellSite, float>>(new SwellList.SwellComparer());

      foreach (var val in rawValues)
        {
        Dictionary<SwellSite, float> ssites;
        if (!values.TryGetValue(val.sector, out ssites))
          {
          ssites = new Dictionary<SwellSite, float>();
          values.Add(val.sector, ssites);
          }
      
        var ssite = new SwellSite((int)val.site);
        // Each sector and site pair must occur once; a repeat throws UnexpectedCaseException.
        if (ssites.ContainsKey(ssite))
          {
          throw new UnexpectedCaseException("There should only be one metric value per image site");
          }

        // A null from GetTaskValue becomes NaN again, so missing values are stored as NaN.
        ssites.Add(ssite, (val.value == null) ? float.NaN : (float)val.value);
        }

      // Set FormatProvider and OutlierRemovalStyle here so that the Metric object ignores it when
      // calling SetGeneralNumberFormatString() from its constructor.
      return new Metric(date, date, type, values, numSectorAcross + 1, FormatString)
        {
        FormatProvider = FormatProvider,
        OutlierRemovalStyle = _userPrefs.OutlierRemovalStyle
        };
      }

    private delegate float? GetTaskValueCaller(ScanVesselImageStackIdentifier identifier);

    /// <summary>
    /// Maps the retriever's NaN to null and returns any other float unchanged.
    /// </summary>
    protected float? GetTaskValue(ScanVesselImageStackIdentifier identifier)
      {
      var val = _metricRetriever(identifier);

      if (!Single.IsNaN(val))
        return val;

      return null;
      }

    /// <summary>
    /// The custom metric retrievers are the fully link anonymous functions that 
    /// actually retrieve metric values. This method constructs them.
    /// </summary>
    private ValueDelegate BuildCustomMetricRetriever(ProcDefMetric metric, FundamentalMetric numFundamentalMetric, FundamentalMetric denomFundamentalMetric)
      {
      // Composition order is: the numerator value, divided by the denominator when a denominator
      // channel is set, then baseline-scan normalization of that result, then times 100 in percent
      // mode. For example, 50 over 200 gives 0.25; subtracting a baseline of 0.20 gives 0.05,
      // which shows as 5 in percent mode.
      SnAssert.NotNull(numFundamentalMetric);

      var numValueRetriver = numFundamentalMetric.GetMetricValueRetriever(metric.NumMetricValue);

      ValueDelegate finalRetriever;
      if (metric.DenomMetricChannel != MetricChannel.None)
        {
        SnAssert.NotNull(denomFundamentalMetric);
        // The denominator must be one of the numerator's listed normalization metrics.
        SnAssert.IsTrue(numFundamentalMetric.NormalizationMetrics.Any(m => m == metric.DenomMetricIdentifier));

        var denomValueRetriver = denomFundamentalMetric.GetMetricValueRetriever(metric.DenomMetricValue);
        finalRetriever = i =>
        {
          // Division goes through IcMath.MetricDivideByZeroBehavior rather than the / operator.
          return IcMath.MetricDivideByZeroBehavior(numValueRetriver(i), denomValueRetriver(i));
        };
        }
      else
        {
        finalRetriever = numValueRetriver;
        }

      if (metric.ScanNormalization == ScanNormalizationMode.None)
        {
        // SKIP THIS STEP
        }
      else
        {
        // Every normalization mode other than None needs a baseline scan time.
        SnAssert.NotNull(metric.NormalizationScanDateTime);
        finalRetriever = BuildScanNormalization(finalRetriever, metric.NormalizationScanDateTime, metric.ScanNormalization);
        }

      if (metric.UnitsOption == MetricUnitsOption.Percent)
        return i => 100 * finalRetriever(i);

      return finalRetriever;
      }

    /// <summary>
    /// Slow the retrieval operation down by getting the baseline scan data and normalizing it.
    /// </summary>
    private ValueDelegate BuildScanNormalization(ValueDelegate metricRetriever, ScanDateTime scan, ScanNormalizationMode scanNormalizationMode)
      {
      SnAssert.NotNull(metricRetriever, scan);

      // Each call reads the wrapped retriever twice: once for the requested identifier, and once
      // for the same vessel, sector and site at the baseline scan. BySubtraction returns the
      // difference, and every other mode divides by the baseline value.
      return i =>
        {
          var val = metricRetriever(i);

          // Get the base line value
          var i2 = new ScanVesselImageStackIdentifier(i.VesselID, scan, i.Swell, i.SwellSite);
          float baseval = metricRetriever(i2);

          if (scanNormalizationMode == ScanNormalizationMode.BySubtraction)
            return val - baseval;

          return IcMath.MetricDivideByZeroBehavior(val, baseval);
        };
      }
    }
  }
