/*
 * Supplies phase-channel metrics for ATP jobs: fundamental confluence/area, count and eccentricity
 * metrics; one default time-plot metric for confluence; and area and eccentricity histograms. Each
 * value is given as a lambda over an image stack identifier that reads the phase metrics through
 * GetMetric. Which normalization identifiers are offered depends on whether the processing
 * definition analyzes phase. Requests for time-plot metrics defined before custom metrics throw.
 */
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
  public class AtpPhaseMetricProvider : AtpChannelMetricProvider<IPhaseObject, IPhaseMetrics>
  {
    public AtpPhaseMetricProvider(AtpJob j, AtpProcDef pd, IncuCyteUserPreferences prefs)
      : base(j, pd, prefs, AlysChannelTypeCode.Phase.ToAlysChannelType()) { }

    /// <summary>
    /// Iterator that yields three metrics in order: area/confluence, count, then eccentricity.
    /// Confluence is stored as a percent and divided by 100 here, so 45% becomes 0.45.
    /// </summary>
    public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
    {
      MetricDescriptionSet metricDesc = GetPhaseDescriptionSet();

      FundamentalMetric confMetric = new FundamentalMetric()
      .WithDescription(metricDesc)
      .WithMetricChannel(MetricChannel.Phase, ProcDef.PhaseTitle)
      .WithMetricType(MetricTypeCode.Area)
      .WithMetricValue(MetricValue.Confluence,
        i => Confluence(i) / 100.0f)
      .WithMetricValue(MetricValue.Average, i => MeanArea(i))
      .WithMetricValue(MetricValue.PerImage, i => TotalArea(i))
      .WithNormalizationMetrics(GetFundamentalAreaNormalizationIdentifiers());
      // Per-well projection is added only when IncludeScaledPerWellValue is set. It scales the
      // confluence fraction by the swell area in µm²; for example, 0.45 of a swell area gives 0.45
      // times that area.
      if (IncludeScaledPerWellValue)
      {
        confMetric = confMetric.WithMetricValue(MetricValue.PerWellProjected,
          i => (Confluence(i) / 100.0f) * ChannelMetricProvider.SwellAreaMicronsSq(Job));
      }
      yield return confMetric;


      FundamentalMetric countMetric = new FundamentalMetric()
      .WithDescription(metricDesc)
      .WithMetricChannel(MetricChannel.Phase, ProcDef.PhaseTitle)
      .WithMetricType(MetricTypeCode.Count)
      .WithMetricValue(MetricValue.PerImage, i => ObjectCount(i))
      .WithMetricValue(MetricValue.PerMmSq, i => ObjectCount(i) / ProcessedArea_mmSq(i))
      .WithNormalizationMetrics(GetFundamentalCountNormalizationIdentifiers());
      if (IncludeScaledPerWellValue)
      {
        // Casting NaN to int does not give NaN, so a missing count is kept as NaN explicitly.
        // Otherwise the projection is truncated; for example, 37 × 12.6 = 466.2 becomes 466.
        countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected,
          i => float.IsNaN(ObjectCount(i)) ? float.NaN : (int)(ObjectCount(i) * ChannelMetricProvider.ImageToSwellScaleFactor(Job)));
      }
      yield return countMetric;


      yield return new FundamentalMetric()
      .WithDescription(metricDesc)
      .WithMetricChannel(MetricChannel.Phase, ProcDef.PhaseTitle)
      .WithMetricType(MetricTypeCode.Eccentricity)
      .WithMetricValue(MetricValue.Average, i => MeanEccentricity(i))
      .WithNormalizationMetrics();
    }

    /// <summary>
    /// Phase count is offered for area normalization only when the definition analyzes phase. ATP
    /// area and count are always offered.
    /// </summary>
    private IEnumerable<FundamentalMetricIdentifier> GetFundamentalAreaNormalizationIdentifiers()
    {
      if (ProcDef.AnalyzesPhase)
      {
        yield return AtpFundamentalIdentifiers.Phase.Count;
      }
      yield return AtpFundamentalIdentifiers.Atp.Area;
      yield return AtpFundamentalIdentifiers.Atp.Count;
    }

    /// <summary>
    /// Mirrors the area list: phase area is offered only when phase is analyzed, followed by ATP
    /// area and count.
    /// </summary>
    private IEnumerable<FundamentalMetricIdentifier> GetFundamentalCountNormalizationIdentifiers()
    {
      if (ProcDef.AnalyzesPhase)
      {
        yield return AtpFundamentalIdentifiers.Phase.Area;
      }
      yield return AtpFundamentalIdentifiers.Atp.Area;
      yield return AtpFundamentalIdentifiers.Atp.Count;
    }

    private MetricDescriptionSet GetPhaseDescriptionSet()
    {
      return new MetricDescriptionSet(MetricMode, ProcDef.PhaseDescription);
    }

    private float MeanArea(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, (IPhaseMetrics m) => m.MeanArea);
    }

    private float TotalArea(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.TotalArea);
    }

    private float ObjectCount(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.Count);
    }

    private float ProcessedArea_mmSq(IScanVesselImageStackIdentifier i)
    {
      // ProcessedArea is taken as µm² and converted to mm² for the PerMmSq density.
      return GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea).ToArea_mmSq().Value);
    }

    private float MeanEccentricity(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.MeanEccentricity);
    }

    private float Confluence(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.Confluence_Percent);
    }

    #region Timeplot

    public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
    {
      // Time-plot metrics from before custom metrics are not supported for this provider, so any
      // call throws.
      throw new AttemptedToRetrieveOldTimeplotMetricsException();
    }

    public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
    {
      MetricDescriptionSet phaseMetricDescriptions = new MetricDescriptionSet(MetricMode, ProcDef.PhaseDescription);
      CustomTreeGroup phaseMainGroup = CreateMetricTreeGroup(ProcDef.PhaseTitle);

      // Unlike the fundamental metric, this time-plot value is the raw percent and is not divided
      // by 100.
      yield return new DelegateJobTimePlotMetric(phaseMetricDescriptions.Confluence, "F1", Job, scanDateTime,
        UserPrefs, i => Confluence(i), phaseMainGroup, true, phaseMetricDescriptions.ConfluenceShort);
    }

    #endregion

    #region Histogram

    public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
    {
      // Histograms cover sites 0 through ImagesPerSwell − 1 of the scan pattern at this time; for
      // example, 4 images per swell covers sites 0 to 3.
      SwellSite firstSwellSite = new SwellSite(0);
      SwellSite lastSwellSite = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
      string metricDescription = ProcDef.PhaseDescription;
      CustomTreeGroup phaseMainGroup = CreateMetricTreeGroup(ProcDef.PhaseDescription, false);
      PhaseAtpHistogramJobMetricFactory pFactory = new PhaseAtpHistogramJobMetricFactory(metricDescription, phaseMainGroup, Job, firstSwellSite, lastSwellSite, scanDateTime);

      yield return pFactory.CreatePhaseHistogramMetric("Area", "µm²", o => o.Area);
      yield return pFactory.CreatePhaseHistogramMetric("Eccentricity", string.Empty, o => o.Eccentricity);
    }

    #endregion
  }
}
