/*
 * Mask image for the second color channel of a basic analyzer job. One constructor reloads a saved
 * mask from services and a task identifier; the other wraps a fresh task result, taking its status
 * and its Color2 channel result. Both create a new BaColor2MaskImageType.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images
{
  public class BaColor2Mask : BaColorMask
  {
    //### CONSTRUCTION ##########################################################

    public BaColor2Mask(IJobImageServices aServices,
      JobTaskIdentifier aIdentifier)
      : base(aServices, aIdentifier, new BaColor2MaskImageType())
    {
    }

    public BaColor2Mask(ScanVesselImageInfo aSourceInfo,
      BaTaskResult aResult)
      : base(aSourceInfo, aResult.Status, aResult.ChannelTaskResults.Color2,
        new BaColor2MaskImageType())
    {
    }
  }
}
