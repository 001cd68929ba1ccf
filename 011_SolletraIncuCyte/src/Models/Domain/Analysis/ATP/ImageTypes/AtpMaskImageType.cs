using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes
{
  public abstract class AtpMaskImageType<TObject, TMetrics> : AlysJobMaskType<TObject, TMetrics>
    where TObject : IAlysObject
    where TMetrics : IChannelMetrics
  {
    public AtpMaskImageType(AlysChannelType act, ScanVesselImageType sourceImageType) : base(act, sourceImageType)
    {
    }

    public override IEnumerable<JobType> JobTypes
    {
      get { yield return JobTypeCode.Atp.ToJobType(); }
    }

    public override string UserPrefPrefix
    {
      // Prefixes the subclass's friendly name; for the phase mask this gives "ATP Confluence
      // Mask".
      get { return "ATP " + FriendlyName; }
    }

    public override bool IsSinglePlaneAcq
    {
      get { return true; }
    }

    public override bool HoldsLabels
    {
      get { return true; }
    }

    public override bool ContainsKeepoutMask
    {
      get { return false; }
    }

    /// <summary>
    /// Builds an indented "title: value  units" line, for example "  Area: &lt;value&gt;  µm²".
    /// TrimEnd drops the trailing spaces when units is empty, as for eccentricity.
    /// </summary>
    protected static string FormatDescription(string title, float val, string units = "")
    {
      return ("  " + title + ": " + val.ToFormattedString() + "  " + units).TrimEnd();
    }
  }
}
