/*
 * Turns a stored task spec state into a processing task for one image stack. The static factory
 * screens out a null state. The constructor keeps the image factory and, when the state carries
 * initial values, pairs them with the initial wound mask of the same job and site.
 * GetProcessingTask later builds the phase image and any enabled color images, then hands them
 * with those values to a new SwTask.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
  public class SwJobTaskSpec : JobTaskSpec
  {
    private IScanVesselImageFactory ImageFactory;
    /// <summary>
    /// Stays null when the state had no initial values, and is then passed to SwTask as null.
    /// </summary>
    private SwInitialTaskValues InitialTaskValues;

    public static SwJobTaskSpec CreateSwJobTaskSpec(
      IScanVesselImageFactory aScanVesselImageImageFactory, 
      IJobImageFactory aJobImageFactory,
      SwJobTaskSpecState aState, 
      bool aRejectsInjectedImages)
    {
      // Checked here because the base constructor reads aState.Identifier, which would throw on a
      // null state.
      if (aState == null)
      {
        return null;
      }
      return new SwJobTaskSpec(aScanVesselImageImageFactory, 
        aJobImageFactory, aState, aRejectsInjectedImages);
    }

    private SwJobTaskSpec(IScanVesselImageFactory aScanVesselImageImageFactory,
      IJobImageFactory aJobImageFactory, SwJobTaskSpecState aState, bool aRejectsInjectedImages)
      : base(aState, aState.Identifier.ImageStackIdentifier, aRejectsInjectedImages)
    {
      SnAssert.NotNull(aScanVesselImageImageFactory, aJobImageFactory);
      ImageFactory = aScanVesselImageImageFactory;
      // Used only to give the initial mask its job ID, Swell and SwellSite.
      var jobTaskIdentifier = new JobTaskIdentifier(aState.Identifier);

      if (aState.InitialTaskValues != null)
      {
        var initialMask = new SwInitialWoundMaskImage((ISwImageServices)aJobImageFactory.Services,
          jobTaskIdentifier.JobID,
          jobTaskIdentifier.ImageStackIdentifier.Swell,
          jobTaskIdentifier.ImageStackIdentifier.SwellSite);

        InitialTaskValues = new SwInitialTaskValues(initialMask,
          aState.InitialTaskValues);
      }
    }

    public override JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef pd)
    {
      var cube = v.OpticsConfig.Cube;
      // One retry spec is shared by the phase image, the color context and every color image.
      var retrySpec = IncuCyteConstants.PatientIORetrySpec;

      IColor1Image color1Image = null;
      IColor2Image color2Image = null;
      IColor3Image color3Image = null;

      // The phase image is built for every task, while each color image stays null unless pd
      // enables that channel.
      var phaseImage = new PhaseSinglePlaneImage(ImageFactory.Services,
        Identifier, retrySpec);

      // Built once even when no color channel is analyzed, and shared by all color images so they
      // load with the same ColorUnmixes and acquisition type.
      var colorImageContext = ColorImageSetLoadingContext.CreateForAlysJobs(
        ImageFactory.Services, pd, v.ColorUnmixes, v.AcquisitionType,
        Identifier, IcPlaneCode.Single.ToIcPlane(),
        retrySpec);

      if (pd.AnalyzesColor1)
      {
        color1Image = new Color1SinglePlaneImage(ImageFactory.Services,
          colorImageContext, Identifier, Cube.Color1NameSafe(cube), retrySpec);
      }

      if (pd.AnalyzesColor2)
      {
        color2Image = new Color2SinglePlaneImage(ImageFactory.Services,
          colorImageContext, Identifier, Cube.Color2NameSafe(cube, true),
          retrySpec);
      }

      if (pd.AnalyzesColor3)
      {
        color3Image = new Color3SinglePlaneImage(ImageFactory.Services,
          colorImageContext, Identifier, Cube.Color3NameSafe(cube),
          retrySpec);
      }

      return new SwTask(Identifier, phaseImage, color1Image, color2Image, color3Image,
        InitialTaskValues, RejectsInjectedImages);
    }
  }
}
