/*
 * Supplies the phase-channel metrics of an SwJob for plotting. These are three per-stack time plot
 * metrics read through GetMetric, and a histogram of wound object areas over sites 0 to
 * ImagesPerSwell - 1. Both methods are iterators, so nothing is computed until a caller enumerates
 * them, and each enumeration creates a fresh "Phase Metrics" group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
  public class SwPhaseMetricProvider
    : SwChannelMetricProvider<IPhaseObject, ISwPhaseMetrics>
  {
    public SwPhaseMetricProvider(SwJob j, SwProcDef pd, IncuCyteUserPreferences prefs)
      : base(j, pd, prefs, AlysChannelTypeCode.Phase.ToAlysChannelType())
    {
    }

    /// <summary>
    /// Each getter selects one field of the stack's metrics through GetMetric, giving
    /// DelegateJobTimePlotMetric a per-stack delegate.
    /// </summary>
    private float GetRelativeWoundDensity(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.RelativeWoundDensity);
    }

    private float GetConfluence(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.Confluence);
    }

    private float GetWidth(IScanVesselImageStackIdentifier i)
    {
      return GetMetric(i, m => m.Width);
    }

    public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(
      ScanDateTime scanDateTime)
    {
      var swMetricGroup = new CustomTreeGroup("Phase Metrics");

      // Yielded in this order: density, confluence, width. "F1" shows one decimal, so 42.37
      // becomes "42.4"; width uses "F0", so 512.6 becomes "513".
      yield return new DelegateJobTimePlotMetric(
        "Relative Wound Density (%)", (string)null, NumberFormatProvider, "F1", 
        Job, scanDateTime, (LegacyTimePlotMetric)null, UserPrefs, GetRelativeWoundDensity, swMetricGroup,
        true, (string)null, true);

      yield return new DelegateJobTimePlotMetric(
        "Wound Confluence (%)", (string)null, NumberFormatProvider, "F1",
        Job, scanDateTime, (LegacyTimePlotMetric)null, UserPrefs, GetConfluence, swMetricGroup,
        true, (string)null, true);

      yield return new DelegateJobTimePlotMetric(
        "Wound Width ({0})".FormatSafe("µm"), (string)null, NumberFormatProvider, "F0",
        Job, scanDateTime, (LegacyTimePlotMetric)null, UserPrefs, GetWidth, swMetricGroup,
        true, (string)null, true);
    }

    public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
    {
      // Spans every site of the scan pattern at that time: with ImagesPerSwell of 4 the range is
      // SwellSite 0 to SwellSite 3.
      var firstSwell = new SwellSite(0);
      var lastSwell = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
      var swMetricGroup = new CustomTreeGroup("Phase Metrics");

      yield return new JobHistogramMetric(
        "Wound Object Area", "µm²",
        Job, scanDateTime, firstSwell, lastSwell,
        i =>
        {
          // Areas come from whatever GetObjects returns for the stack, one value per object.
          var objects = GetObjects(i);
          return objects.Select(o => o.Area);
        },
        swMetricGroup);
    }
  }
}
