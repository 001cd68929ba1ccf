/*
 * Image type for the basic analyzer's Overlap12 mask, relying on the shared overlap mask image
 * type for tooltips, preview metrics and naming. The constructor binds the Overlap12 color channel
 * to the Color1 source image type. The overrides supply the type code, the file name component,
 * the default blend color and the Overlap12 object name from the context, and saved images are
 * rebuilt as BaOverlap12Mask.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes
{
  /// <summary>
  /// <para>
  /// Ported from asi3 getOverlap12JobImageType
  /// </para>
  /// </summary>
  public class BaOverlap12MaskImageType : BaOverlapMaskImageType
  {
    //### CONSTRUCTION ##########################################################

    public BaOverlap12MaskImageType() :
      base(AlysChannelTypeCode.Overlap12.ToColorAlysChannelType(),
        ScanVesselColorImageTypeCode.Color1.ToColorImageType())
    {
    }

    //### OVERRIDES #############################################################

    public override JobImageTypeCode TypeCode
    {
      get { return JobImageTypeCode.BaOverlap12Mask; }
    }

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(
      IJobImageFactory factory, JobTaskIdentifier i)
    {
      return new Images.BaOverlap12Mask(factory.Services, i);
    }

    //### IColorImageType Members

    public override string FileNameImageTypeComponent
    {
      // Unlike the 13, 23 and 123 variants, this component has no channel digits after CountXChan.
      get { return "CountXChanLabels"; }
    }

    public override Color BlenderColorDefault
    {
      get { return IncuCyteConstants.BaOverlap12MaskImageDefaultColor; }
    }

    protected override string GetObjectNameFromContext(
      IProcDefObjectNameContext context)
    {
      return context.ColorObjectNames.Overlap12.ObjectName;
    }
  }
}
