/*
 * Describes the initial wound mask image type, built on the phase channel and phase single-plane
 * source images. Unlike the other masks here, it builds its export image from the job ID, Swell
 * and SwellSite alone, not the full task identifier. It overrides CreateUri to resolve its
 * resource through the SwimImage helper.
 */
using System;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes
{
  public class SwInitialWoundMaskImageType : SwMaskImageType
  {
    public SwInitialWoundMaskImageType()
      : base(AlysChannelTypeCode.Phase.ToAlysChannelType(),
        ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType())
    {
    }

    public override JobImageTypeCode TypeCode => JobImageTypeCode.SwInitialWoundMask;

    public override string FriendlyName => "Initial Scratch Wound Mask";

    public override string DisplayName => "Initial Scratch Wound";

    protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, 
      JobTaskIdentifier i)
    {
      // The cast throws InvalidCastException if the factory's Services is not an ISwImageServices.
      return new SwInitialWoundMaskImage((ISwImageServices)factory.Services, i.JobID, i.ImageStackIdentifier.Swell, i.ImageStackIdentifier.SwellSite);
    }

    public override string FileNameImageTypeComponent => "SwInitMask";

    public override System.Drawing.Color BlenderColorDefault => IncuCyteConstants.SwInitialMaskImageDefaultColor;

    /// <summary>
    /// Only jobID, the stack's Swell and SwellSite, and createPyramidUri affect the result;
    /// jobImageType, fileType and config are ignored.
    /// </summary>
    public override Uri CreateUri(IcResUriMaker resUriMaker, IScanVesselImageStackIdentifier ident,
      JobImageType jobImageType, ImageFileTypeCode fileType, int jobID, 
      ProcDefImageUseConfig config = null, bool createPyramidUri = false)
    {
      return resUriMaker.SwimImage(jobID, ident.Swell, ident.SwellSite, createPyramidUri);
    }
  }
}
