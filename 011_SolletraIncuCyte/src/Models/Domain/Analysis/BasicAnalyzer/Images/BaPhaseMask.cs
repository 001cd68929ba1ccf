/*
 * Mask image for the phase channel of a basic analyzer job. Unlike the color and overlap masks, it
 * shares one static BaPhaseMaskImageType, created once and used by all instances. One constructor
 * reloads by services and identifier; the other takes the task status and the Phase channel
 * result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images
{
  public class BaPhaseMask : AlysJobMask<IPhaseObject, IPhaseMetrics>
  {
    private static readonly BaPhaseMaskImageType MyImageType =
      new BaPhaseMaskImageType();

    public BaPhaseMask(IJobImageServices aServices,
      JobTaskIdentifier aIdentifier)
      : base(MyImageType, aServices, aIdentifier)
    {
    }

    public BaPhaseMask(ScanVesselImageInfo aSourceInfo,
      BaTaskResult aResult)
      : base(MyImageType, aSourceInfo, aResult.Status,
        aResult.ChannelTaskResults.Phase)
    {
    }
  }
}
