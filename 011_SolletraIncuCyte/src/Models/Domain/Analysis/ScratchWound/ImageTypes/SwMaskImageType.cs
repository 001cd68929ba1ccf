/*
 * Holds two parallel abstract bases for masks of the ScratchWound job type. One is plain, for
 * masks with no per-object data; the other is generic over an object type and a metrics type. Both
 * tie the type to that single job type and to single-plane acquisition, report no keep-out mask,
 * and prefix user preferences with FriendlyName.
 */
using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes
{
  public abstract class SwMaskImageType :
    AlysJobMaskType
  {
    public SwMaskImageType(AlysChannelType act, ScanVesselImageType sourceImageType)
      : base(act, sourceImageType)
    {
    }

    /// <summary>
    /// Yields exactly one element, the ScratchWound job type.
    /// </summary>
    public override IEnumerable<JobType> JobTypes
    {
      get { yield return JobTypeCode.ScratchWound.ToJobType(); }
    }

    /// <summary>
    /// Example: SwInitialWoundMaskImageType gets the prefix "Sw Initial Scratch Wound Mask".
    /// </summary>
    public override string UserPrefPrefix
    {
      get { return "Sw " + FriendlyName; }
    }

    public override bool IsSinglePlaneAcq => true;

    public override bool ContainsKeepoutMask => false;

    public override ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffGray8;

    /// <summary>
    /// Always throws, so callers must not ask this type for a passing-object count.
    /// </summary>
    public override int GetPassingObjectCount(JobTaskResult taskResult)
    {
      throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
    }

    /// <summary>
    /// Returns null when the result is not an SwTaskResult. Otherwise the phase channel's wound
    /// mask images are the source, whatever channel this type was built with.
    /// </summary>
    protected override Fi8ImageList GetMaskSourceDataFromResultInternal(JobTaskResult result)
    {
      var swResult = result as SwTaskResult;
      if (swResult == null)
      {
        return null;
      }
      return swResult.ChannelTaskResults.Phase.ScratchWoundMaskImages;
    }

    public override DvBlendControlGroup ControlGroup => DvBlendControlGroup.WoundMasks;
  }

  public abstract class SwMaskImageType<TObject, TMetrics> :
    AlysJobMaskType<TObject, TMetrics>
    where TObject : IAlysObject
    where TMetrics : IChannelMetrics
  {
    public SwMaskImageType(AlysChannelType act, ScanVesselImageType sourceImageType)
      : base(act, sourceImageType)
    {
    }

    public override IEnumerable<JobType> JobTypes
    {
      get { yield return JobTypeCode.ScratchWound.ToJobType(); }
    }

    /// <summary>
    /// Same rule as the plain base: SwPhaseMaskImageType gets "Sw Confluence Mask".
    /// </summary>
    public override string UserPrefPrefix
    {
      get { return "Sw " + FriendlyName; }
    }

    public override bool IsSinglePlaneAcq => true;

    public override bool ContainsKeepoutMask => false;
  }
}
