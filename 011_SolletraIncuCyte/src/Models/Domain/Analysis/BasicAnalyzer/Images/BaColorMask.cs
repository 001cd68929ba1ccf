/*
 * Common base for the per-color mask images, typing the mask to basic color objects and metrics.
 * Both constructors only forward to AlysJobMask with the image type moved to the front. One
 * reloads by services and identifier; the other takes source image info, a task status and a color
 * channel result. Requiring BaCoreColorMaskImageType restricts which image types a color mask can
 * carry.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images
{

    /// <summary>
    /// <para>
    /// Ported from asi3 com.incuyte.model.jobimages.SegmentColor.SegmentColorMask
    /// </para>
    /// </summary>
    public abstract class BaColorMask :
      AlysJobMask<IBasicColorObject, IBasicColorMetrics>
    {
        protected BaColorMask(IJobImageServices aServices,
          JobTaskIdentifier aIdentifier, BaCoreColorMaskImageType aImageType)
          : base(aImageType, aServices, aIdentifier)
        {
        }

        protected BaColorMask(ScanVesselImageInfo aSourceInfo,
          JobTaskStatus aStatus,
          AlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> aColorResult,
          BaCoreColorMaskImageType aImageType)
          : base(aImageType, aSourceInfo, aStatus, aColorResult)
        {
        }
    }
}
