/*
 * Computes an ATP corrected ratio for one image stack: the stack's mean ATP ratio divided by the
 * mean ATP ratio of its swell's control wells, minus one. The control mean pools C2-channel ATP
 * metrics from site indices 0 to ipw − 1 of every control swell, at the same scan time. A missing
 * plate map, missing stack metrics, no control wells or no control metrics each yield NaN.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
  public class CalculateAtpCorrectedRatioMetric
  {
    private readonly IScanVesselImageStackIdentifier _imageStackID;
    private readonly PlateMap _plateMap;
    private readonly AtpJob _job;
    private readonly IATPMetrics _atpMetrics;

    /// <summary>
    /// Job and image stack are required, but atpMetrics may be null; Calculate returns NaN in that
    /// case. The plate map is read once here and may also be null.
    /// </summary>
    public CalculateAtpCorrectedRatioMetric(AtpJob job,
      IScanVesselImageStackIdentifier imageStackID, IATPMetrics atpMetrics)
    {
      if (job == null)
      {
        throw new ArgumentNullException("job");
      }
      if (imageStackID == null)
      {
        throw new ArgumentNullException("imageStackID");
      }
      this._job = job;
      this._imageStackID = imageStackID;
      this._atpMetrics = atpMetrics;
      this._plateMap = job.Vessel.Documentation().GetMap();
    }

    public float Calculate()
    {
      if (_plateMap == null)
      {
        return float.NaN;
      }
      if (_atpMetrics == null)
      {
        return float.NaN;
      }

      // calculate the mean of the control wells for the given scan/swell using up until ImagesPerWell data points
      float meanForControls = CalculateMeanOfAtpControlWells(_job, 
        _imageStackID.ScanDateTime, _imageStackID.Swell, _job.ScanPattern(_imageStackID.ScanDateTime).ImagesPerSwell);

      // divide per-swell ratio by the new mean and subtract 1
      float correctedRatio = IcMath.MetricDivideByZeroBehavior(_atpMetrics.MeanATPRatio, meanForControls) - 1.0f;
      // For example, a stack ratio of 1.5 against a control mean of 1.2 gives 1.25 − 1 = 0.25.
      return correctedRatio;
    }

    /// <summary>
    /// Static and self-contained: it re-reads the plate map from the job, so it can be called
    /// without an instance. ipw is the number of site indices to collect per control swell.
    /// </summary>
    public static float CalculateMeanOfAtpControlWells(AtpJob job, ScanDateTime sdt,
      Swell swell, int ipw)
    {
      AlysChannelType alysChannel = AlysChannelTypeCode.C2.ToAlysChannelType();
      PlateMap plateMap = job.Vessel.Documentation().GetMap();
      if (plateMap == null)
      {
        return float.NaN;
      }

      List<Swell> controlSwells = plateMap.GetAtpControlWells(swell);
      // With no control wells for this swell, the method returns NaN without fetching any metrics.
      if (controlSwells.Count == 0)
      {
        return float.NaN;
      }

      List<IATPMetrics> atpMetrics = new List<IATPMetrics>();
      // Collects metrics for every control swell at each site index. For example, 2 control wells
      // × 3 sites gives up to 6 entries, and each entry is weighted equally in the average.
      for (int i = 0; i < ipw; i++)
      {
        atpMetrics.AddRange(job.GetMetrics<IATPMetrics>(job.Vessel.ID(),
          alysChannel, sdt,
          controlSwells, new SwellSite(i)));
      }
      // Average throws on an empty sequence, so this check turns "no control data" into NaN
      // instead.
      if (atpMetrics.Count == 0)
      {
        return float.NaN;
      }
      return atpMetrics.Select(metric => metric.MeanATPRatio).Average();
    }
  }
}
