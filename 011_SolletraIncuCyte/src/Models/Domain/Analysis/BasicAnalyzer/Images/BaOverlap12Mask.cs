/*
 * Mask image for the Overlap12 channel of a basic analyzer job. CreateMyImageType hands each
 * constructor call a new BaOverlap12MaskImageType, so every mask owns its own type instance. The
 * result-based constructor takes the task status and the Overlap12 channel result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images
{
  public class BaOverlap12Mask : BaOverlapMask
  {
    private static BaOverlap12MaskImageType CreateMyImageType()
    {
      return new BaOverlap12MaskImageType();
    }

    public BaOverlap12Mask(IJobImageServices aServices, 
      JobTaskIdentifier aIdentifier)
      : base(aServices, aIdentifier, CreateMyImageType())
    {
    }

    public BaOverlap12Mask(ScanVesselImageInfo aSourceInfo,
      BaTaskResult aResult)
      : base(aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Overlap12,
        CreateMyImageType())
    {
    }
  }
}
