/*
 * Describes the mask image type for the second color channel. It binds the C2 channel to the
 * Color2 single-plane source images and supplies the type code, export image class, file name part
 * and default blend color that SwColorMaskImageType needs.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes
{
  public class SwColor2MaskImageType : SwColorMaskImageType
  {
    public SwColor2MaskImageType()
      : base(AlysChannelTypeCode.C2.ToCoreColorAlysChannelType(),
        ScanVesselImageTypeCode
          .Color2SinglePlane.ToScanVesselImageType())
    {
    }

    public override JobImageTypeCode TypeCode => JobImageTypeCode.SwColor2Mask;

    /// <summary>
    /// Each call returns a new SwColor2Mask built from the factory's Services and the task
    /// identifier.
    /// </summary>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(
      IJobImageFactory factory, JobTaskIdentifier i)
    {
      return new SwColor2Mask(factory.Services, i);
    }

    public override string FileNameImageTypeComponent => "SwC2Labels";

    public override System.Drawing.Color BlenderColorDefault => IncuCyteConstants.SwColor2MaskImageDefaultColor;
  }
}
