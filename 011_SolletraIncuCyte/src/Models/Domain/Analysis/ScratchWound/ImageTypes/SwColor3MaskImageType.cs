/*
 * Describes the mask image type for the third color channel. It ties the C3 channel to the Color3
 * single-plane source images and provides the type code, export image class, file name part and
 * default blend color required by the color mask base.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes
{
  public class SwColor3MaskImageType : SwColorMaskImageType
  {
    public SwColor3MaskImageType()
      : base(AlysChannelTypeCode.C3.ToCoreColorAlysChannelType(),
        ScanVesselImageTypeCode
          .Color3SinglePlane.ToScanVesselImageType())
    {
    }

    public override JobImageTypeCode TypeCode => JobImageTypeCode.SwColor3Mask;

    /// <summary>
    /// Creates a fresh SwColor3Mask per call from the factory's Services and the given task
    /// identifier.
    /// </summary>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(
      IJobImageFactory factory, JobTaskIdentifier i)
    {
      return new SwColor3Mask(factory.Services, i);
    }

    public override string FileNameImageTypeComponent => "SwC3Labels";

    public override System.Drawing.Color BlenderColorDefault => IncuCyteConstants.SwColor3MaskImageDefaultColor;
  }
}
