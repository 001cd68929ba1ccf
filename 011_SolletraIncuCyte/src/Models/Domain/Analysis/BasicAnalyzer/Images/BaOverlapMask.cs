/*
 * Common base for overlap mask images, typed to overlap objects and metrics. Its two constructors
 * forward to AlysJobMask with the image type first. One reloads by services and identifier; the
 * other wraps source info, a status and a channel result. Requiring BaOverlapMaskImageType keeps
 * overlap masks on overlap image types.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images
{
  public abstract class BaOverlapMask :
    AlysJobMask<IOverlapObject, IOverlapMetrics>
  {
    protected BaOverlapMask(IJobImageServices aServices,
      JobTaskIdentifier aIdentifier, BaOverlapMaskImageType aImageType)
      : base(aImageType, aServices, aIdentifier)
    {
    }

    protected BaOverlapMask(ScanVesselImageInfo aSourceInfo,
      JobTaskStatus aStatus, AlysChannelTaskResult<IOverlapObject, IOverlapMetrics> aColorResult,
      BaOverlapMaskImageType aImageType)
      : base(aImageType, aSourceInfo, aStatus, aColorResult)
    {
    }
  }
}
