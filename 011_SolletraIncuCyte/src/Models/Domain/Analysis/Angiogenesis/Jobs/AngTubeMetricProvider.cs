/*
 * Supplies the plottable metrics of the angiogenesis tube channel. It provides eight aggregate
 * metrics per time point for time plots and four per-object distributions for histograms, all
 * under a "Tube Metrics" tree group. Both methods are iterators, so each metric object is created
 * only as the caller enumerates. Each value delegate reads data only when it is later invoked with
 * an index. Values come from the base provider's GetMetric and GetObjects for the tube channel.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs {
  public class AngTubeMetricProvider
      : AngChannelMetricProvider<IAngTubeObject, IAngTubeMetrics> {

    public AngTubeMetricProvider(AngJob j, AngProcDef pd, IncuCyteUserPreferences prefs)
        : base(AlysChannelTypeCode.AngTube.ToAngAlysChannelType(), j, pd, prefs) {
    }

    /// <summary>
    /// Format strings set the decimal places: F2 for most metrics, F3 for the two area fractions
    /// and F1 for tube width. For example, 0.12345 mm²/mm² displays as 0.123.
    /// </summary>
    public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime) {
      // A new group instance is made on each call; the histogram method makes its own instance
      // with the same name.
      var tubeMetricsGroup = new CustomTreeGroup("Tube Metrics");

      // Reassigned before each yield. Each metric already holds the delegate it was given, so
      // reassignment does not change earlier metrics.
      ValueDelegate f;

      f = i => GetMetric(i, m => m.BranchPointCount_perMmSq);
      yield return new DelegateJobTimePlotMetric("Network Branch Points (Per mm²)", null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, f, tubeMetricsGroup);

      f = i => GetMetric(i, m => m.CellArea_mmSqPerMmSq);
      yield return new DelegateJobTimePlotMetric("Cell Area (mm²/mm²)", null, NumberFormatProvider, "F3", Job, scanDateTime, null, UserPrefs, f, tubeMetricsGroup);

      f = i => GetMetric(i, m => m.MeanWidthUniformity);
      yield return new DelegateJobTimePlotMetric("Avg Tube Width Uniformity", null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, f, tubeMetricsGroup);

      f = i => GetMetric(i, m => m.NetworkCount_perMmSq);
      yield return new DelegateJobTimePlotMetric("Networks (Per mm²)", null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, f, tubeMetricsGroup);

      f = i => GetMetric(i, m => m.TubeArea_mmSqPerMmSq);
      yield return new DelegateJobTimePlotMetric("Network Area (mm²/mm²)", null, NumberFormatProvider, "F3", Job, scanDateTime, null, UserPrefs, f, tubeMetricsGroup);

      f = i => GetMetric(i, m => m.TubeLength_mmPerMmSq);
      yield return new DelegateJobTimePlotMetric("Network Length (mm/mm²)", null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, f, tubeMetricsGroup);

      f = i => GetMetric(i, m => m.MeanNetworkLength_mm);
      yield return new DelegateJobTimePlotMetric("Avg Network Length (mm)", null, NumberFormatProvider, "F2", Job, scanDateTime, null, UserPrefs, f, tubeMetricsGroup);

      f = i => GetMetric(i, m => m.NominalTubeWidth_um);
      yield return new DelegateJobTimePlotMetric("Avg Tube Width (µm)", null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, f, tubeMetricsGroup);
    }

    public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime) {
      // Sites run from 0 through ImagesPerSwell minus one, read from the scan pattern at this scan
      // time; e.g. 4 images gives sites 0 to 3.
      var min = new SwellSite(0);
      var max = new SwellSite(this.Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

      // Only the mean intensity histogram uses these cube-color units; the uniformity histogram
      // has an empty unit.
      var tubeUnits = this.ProcDef.TubeCubeColor.GetDisplayUnits(true);
      var tubeMetricsGroup = new CustomTreeGroup("Tube Metrics");

      JobHistogramMetric.ValueDelegate f;

      // Each histogram delegate maps every object returned by GetObjects to one value, so each
      // index contributes one sample per object.
      f = i => GetObjects(i).Select(o => o.Area);
      yield return new JobHistogramMetric("Network Area", "mm²", Job, scanDateTime, min, max, f, tubeMetricsGroup);

      f = i => GetObjects(i).Select(o => o.Length);
      yield return new JobHistogramMetric("Network Length", "mm", Job, scanDateTime, min, max, f, tubeMetricsGroup);

      f = i => GetObjects(i).Select(o => o.MeanIntensity);
      yield return new JobHistogramMetric("Network Mean Intensity", tubeUnits, Job, scanDateTime, min, max, f, tubeMetricsGroup);

      f = i => GetObjects(i).Select(o => o.WidthUniformity);
      yield return new JobHistogramMetric("Tube Width Uniformity", "", Job, scanDateTime, min, max, f, tubeMetricsGroup);
    }
  }


}
