/*
 * Builds the processing task for one angiogenesis job task. The spec keeps an image factory.
 * GetProcessingTask casts the ProcDef to AngProcDef and sets up a single color-image loading
 * context. It then creates the tube image and, only when nucleus analysis is on, the nucleus
 * image, and hands both to a new AngTask.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs {
  public class AngJobTaskSpec : JobTaskSpec {
    private IScanVesselImageFactory ImageFactory;
    public AngJobTaskSpec(
        IScanVesselImageFactory aImageFactory,
        ImageAnalysisJobTaskSpecState aState,
        bool aRejectsInjectedImages)
        : base(aState, aState.Identifier, aRejectsInjectedImages) {
      // Asserted here so that GetProcessingTask can use the factory and its Services without
      // further checks.
      SnAssert.NotNull(aImageFactory);
      ImageFactory = aImageFactory;
    }

    public override JobTask GetProcessingTask(
        JobWideVesselSpec v,
        ProcDef procDef) {
      var pd = (AngProcDef)procDef;
      var cube = v.OpticsConfig.Cube;
      var retrySpec = IncuCyteConstants.PatientIORetrySpec;
      // Both images share one loading context and one retry spec, built for the single plane.
      var ctx = ColorImageSetLoadingContext.CreateForAlysJobs(ImageFactory.Services, pd, v.ColorUnmixes, v.AcquisitionType, Identifier, IcPlaneCode.Single.ToIcPlane(), retrySpec);

      var tubeCubeColor = pd.TubeCubeColor;
      var tubeChannelType = tubeCubeColor.ChannelType;
      // Every task gets a tube image, built from the tube cube color with the vessel's acquisition
      // type, cube colors and unmixes.
      var tubeImage = pd.Cube.GetSinglePlaneColorImageType(tubeCubeColor).CreateColorImageForAlysJob(
          ImageFactory, ctx, Identifier, v.AcquisitionType, cube.Colors, v.ColorUnmixes, retrySpec);

      // Stays null when NucleusOn is false, and AngTask then receives null in place of a nucleus
      // image.
      IColorImage nucleusImage = null;
      if (pd.NucleusOn) {
        var nucleusCubeColor = pd.NucleusCubeColor;
        nucleusImage = pd.Cube.GetSinglePlaneColorImageType(nucleusCubeColor).CreateColorImageForAlysJob(
            ImageFactory, ctx, Identifier, v.AcquisitionType, cube.Colors, v.ColorUnmixes, retrySpec);
      }

      return new AngTask(Identifier, tubeImage, nucleusImage, RejectsInjectedImages);
    }
  }
}
