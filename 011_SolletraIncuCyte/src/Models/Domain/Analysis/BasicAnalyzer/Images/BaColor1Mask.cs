/*
 * Mask image for the first color channel of a basic analyzer job. One constructor reloads a saved
 * mask from services and a task identifier; the other wraps a fresh task result, taking its status
 * and its Color1 channel result. Both create a new BaColor1MaskImageType.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images
{
  public class BaColor1Mask : BaColorMask
  {
    //### CONSTRUCTION ##########################################################

    public BaColor1Mask(IJobImageServices aServices,
      JobTaskIdentifier aIdentifier)
      : base(aServices, aIdentifier, new BaColor1MaskImageType())
    {
    }

    public BaColor1Mask(ScanVesselImageInfo aSourceInfo,
      BaTaskResult aResult)
      : base(aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color1,
        new BaColor1MaskImageType())
    {
    }
  }
}
