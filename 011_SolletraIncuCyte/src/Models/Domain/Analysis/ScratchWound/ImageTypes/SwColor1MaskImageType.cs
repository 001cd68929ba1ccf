/*
 * Describes the mask image type for the first color channel. It pairs the C1 channel with the
 * Color1 single-plane source images and fills in the type code, export image class, file name part
 * and default blend color that the shared color mask base leaves open.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes
{
  public class SwColor1MaskImageType : SwColorMaskImageType
  {
    public SwColor1MaskImageType()
      : base(AlysChannelTypeCode.C1.ToCoreColorAlysChannelType(),
        ScanVesselImageTypeCode
          .Color1SinglePlane.ToScanVesselImageType())
    {
    }

    public override JobImageTypeCode TypeCode => JobImageTypeCode.SwColor1Mask;

    /// <summary>
    /// Builds a new SwColor1Mask for one job task, passing on only the factory's Services and the
    /// task identifier.
    /// </summary>
    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(
      IJobImageFactory factory, JobTaskIdentifier i)
    {
      return new SwColor1Mask(factory.Services, i);
    }

    public override string FileNameImageTypeComponent => "SwC1Labels";

    public override System.Drawing.Color BlenderColorDefault => IncuCyteConstants.SwColor1MaskImageDefaultColor;
  }
}
