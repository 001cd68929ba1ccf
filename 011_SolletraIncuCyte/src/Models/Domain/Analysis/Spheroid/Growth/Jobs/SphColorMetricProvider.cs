/*
 * Builds the time-plot and histogram metrics for one colour channel of a spheroid growth job. Each
 * time-plot metric holds a delegate that calls one of the private accessors below. Each accessor
 * reads a single per-image value through the base class's GetMetric, so values are read only when
 * a plot evaluates an image stack identifier. Histograms instead take the per-object list from
 * GetObjects and select one property per object. Both sequences are produced only when
 * ColorMakesMask is true.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs
{
  public class SphColorMetricProvider : SphChannelMetricProvider<IBasicColorObject, ISphColorMetrics>
  {
    public SphColorMetricProvider(ColorAlysChannelType act, SphJob j, SphProcDef pd, IncuCyteUserPreferences prefs)
      : base(j, pd, prefs, act)
    {
    }

    /// <summary>
    /// Each accessor below passes GetMetric a selector over the stored metrics object, so adding a
    /// plotted value needs only another one-line accessor.
    /// </summary>
    private float LargestObjectArea(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.LargestObjectArea);
    } // LargestObjectArea

    private float TotalArea_umSq(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.TotalArea_umSq);
    } // TotalArea_umSq

    private float TotalIntegratedIntensity(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.TotalIntegratedIntensity);
    } // TotalIntegratedIntensity

    private float MeanIntegratedIntensity(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.MeanIntegratedIntensity);
    } // MeanIntegratedIntensity

    private float MeanEccentricity(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.MeanEccentricity);
    } // MeanEccentricity

    private float MeanIntensity(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.MeanIntensity);
    } // MeanIntensity

    private float MeanArea(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.MeanArea);
    } // MeanArea

    /// <summary>
    /// The stored count comes back as a float and the cast truncates it toward zero, so 12.0
    /// becomes 12.
    /// </summary>
    private int ObjectCount(IScanVesselImageStackIdentifier i)
    {
      return (int) GetMetric(i, m => m.Count);
    } // ObjectCount

    private float ProcessedArea_umSq(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.ProcessedArea_umSq);
    } // ProcessedArea_umSq

    private float ProcessedArea_mmSq(IScanVesselImageStackIdentifier i)
    {
      // The stored square-micron area is wrapped in ImageAreaMicronsSq and converted with
      // ToArea_mmSq, which supplies the denominator for the density metric.
      return GetMetric(i, m => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value);
    } // ProcessedArea_mmSq

    public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
    {
      // This is an iterator, so the check runs on first enumeration; without a mask the sequence
      // ends with no metrics.
      if (!ColorMakesMask)
        yield break;

      var metricDesc = new SphMetricDescriptionSet(MetricMode, ChannelDescription, ColorUnits);

      // All nine metrics yielded below are attached to this one group, created again on each call.
      var colorMetricGroup = CreateMetricTreeGroup(ChannelTitle, false);

      // The format string sets displayed precision: F0 for the count, F2 for density and
      // eccentricity, F1 for areas and intensities.
      yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, null, NumberFormatProvider, "F0", Job, scanDateTime, null, UserPrefs, i => ObjectCount(i), colorMetricGroup, true, null, true);

      // Objects per square millimetre: 50 objects over 2.5 mm² gives 20. The int count is promoted
      // to float, so a zero processed area yields Infinity, or NaN when the count is also zero,
      // rather than throwing.
      yield return new DelegateJobTimePlotMetric(metricDesc.Count_mmSq, null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, i => ObjectCount(i) / ProcessedArea_mmSq(i), colorMetricGroup, true, null, true);

      yield return new DelegateJobTimePlotMetric(metricDesc.LargestObjectArea, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => LargestObjectArea(i), colorMetricGroup, true, null, true);

      yield return new DelegateJobTimePlotMetric(metricDesc.AvgArea, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => MeanArea(i), colorMetricGroup, true, null, true);

      yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaPrimary, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => TotalArea_umSq(i), colorMetricGroup, true, null, true);

      if (MetricMode.IncludeScaledPerWellValue)
        Job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();

      yield return new DelegateJobTimePlotMetric(metricDesc.AvgMeanIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => MeanIntensity(i), colorMetricGroup, true, null, true);

      yield return new DelegateJobTimePlotMetric(metricDesc.AvgIntegratedIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => MeanIntegratedIntensity(i), colorMetricGroup, true, null, true);

      yield return new DelegateJobTimePlotMetric(metricDesc.TotalIntegratedIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => TotalIntegratedIntensity(i), colorMetricGroup, true, null, true);

      yield return new DelegateJobTimePlotMetric(metricDesc.AvgEccentricity, null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, i => MeanEccentricity(i), colorMetricGroup, true, null, true);
    } // GetTimePlotMetrics_DefinedPreCustomMetrics

    public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
    {
      // The histogram covers swell sites from 0 through ImagesPerSwell - 1 inclusive; with 4
      // images per swell that is sites 0 to 3.
      var min = new SwellSite(0);
      // These bounds are computed before the mask check, so the scan pattern is looked up on every
      // enumeration even when no histograms follow.
      var max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

      if (ColorMakesMask)
      {
        var group = CreateMetricTreeGroup(ChannelTitle, false);

        // Each histogram selects one property of every object in the image stack, giving one value
        // per object instead of a per-image summary.
        yield return new JobHistogramMetric(ChannelDescription + " Area", "µm²", Job, scanDateTime, min, max, (i) => GetObjects(i).Select(o => o.Area), group);

        yield return new JobHistogramMetric(ChannelDescription + " Mean Intensity", StringExtensions.FormatSafe("{0}", ColorUnits), Job, scanDateTime, min, max, (i) => GetObjects(i).Select(o => o.MeanIntensity), group);

        // The unit label joins the colour units with square microns, since integrated intensity is
        // intensity summed over area.
        yield return new JobHistogramMetric(ChannelDescription + " Integrated Intensity", ColorUnits + " x µm²", Job, scanDateTime, min, max, (i) => GetObjects(i).Select(o => o.IntegratedIntensity), group);

        // Eccentricity gets an empty unit string because it has no unit.
        yield return new JobHistogramMetric(ChannelDescription + " Eccentricity", "", Job, scanDateTime, min, max, (i) => GetObjects(i).Select(o => o.Eccentricity), group);
      }
    } // GetHistogramMetrics
  } // SphColorMetricProvider
}
