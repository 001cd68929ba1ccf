/*
 * Builds the processing task for one chemotaxis analysis unit. GetProcessingTask casts the ProcDef
 * to ChemoProcDef and creates image objects only for what it analyzes. When phase is analyzed, it
 * builds phase and phase strength images for top and bottom. For each enabled color 1, 2 or 3, it
 * builds top and bottom images, each loaded through a per-plane color loading context. The pore
 * mask image is always created. Everything, with null for unanalyzed channels, is handed to a
 * ChemoTask together with the injected-image rule and the chemo job type.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
   public class ChemoJobTaskSpec : Domain.Jobs.JobTaskSpec
   {
      private Domain.Images.IScanVesselImageServices
         Services;

      public
         ChemoJobTaskSpec
         (
         Domain.Images.IScanVesselImageServices aServices,
         ImageAnalysisJobTaskSpecState aState,
         bool aRejectsInjectedImages
         )
         :
         base( aState, aState.Identifier, aRejectsInjectedImages )
      {
         // Services is required, because every image object built later is constructed with it.
         SnAssert.NotNull( aServices );
         Services = aServices;
      }

      public override Domain.Jobs.JobTask GetProcessingTask( JobWideVesselSpec v, Domain.Analysis.ProcDefs.ProcDef procDef )
      {
         // This is a direct cast, so a ProcDef of any other kind throws InvalidCastException here
         // rather than yielding null.
         ChemoProcDef chemoPd = (ChemoProcDef)procDef;

         var cube = v.OpticsConfig.Cube;
         // One retry spec is shared by every image that reads from disk; the strength images are
         // built without it.
         var readRetry = IncuCyteConstants.PatientIORetrySpec;

         // These stay null when phase is not analyzed and are passed to ChemoTask as null.
         ChemoPhaseTopImage topPhase = null;
         ChemoPhaseBottomImage botPhase = null;
         ChemoPhaseTopStrengthImage topStrength = null;
         ChemoPhaseBottomStrengthImage botStrength = null;

         if( chemoPd.AnalyzesPhase )
         {
            topPhase = new ChemoPhaseTopImage( Services, Identifier, readRetry );
            topStrength = new ChemoPhaseTopStrengthImage( Services, Identifier );

            botPhase = new ChemoPhaseBottomImage( Services, Identifier, readRetry );
            botStrength = new ChemoPhaseBottomStrengthImage( Services, Identifier );
         }

         ChemoAcquisitionPoreMask poreMask = new ChemoAcquisitionPoreMask( Services, Identifier, readRetry );

         // The top and bottom contexts differ only in the plane, so each color's top image reads
         // the top plane and its bottom image reads the bottom plane.
         ColorImageSetLoadingContext topLoadContext =
            ColorImageSetLoadingContext.CreateForAlysJobs
            (
            Services, chemoPd, v.ColorUnmixes, v.AcquisitionType, Identifier,
            Planes.IcPlaneCode.Top.ToIcPlane(), readRetry
            );

         ColorImageSetLoadingContext botLoadContext =
            ColorImageSetLoadingContext.CreateForAlysJobs
            (
            Services, chemoPd, v.ColorUnmixes, v.AcquisitionType, Identifier, Planes.IcPlaneCode.Bottom.ToIcPlane(),
            readRetry
            );

         // color 1
         ChemoColor1TopImage color1Top = null;
         ChemoColor1BottomImage color1Bot = null;
         if( chemoPd.AnalyzesColor1 )
         {

            // The top and bottom images of one color share the channel name taken from the optics
            // cube.
            string channelName = Cube.Color1NameSafe( cube );

            color1Top = new ChemoColor1TopImage
               (
               Services, topLoadContext, Identifier, channelName, readRetry
               );

            color1Bot = new ChemoColor1BottomImage
               (
               Services, botLoadContext, Identifier, channelName, readRetry
               );
         }

         // color 2
         ChemoColor2TopImage color2Top = null;
         ChemoColor2BottomImage color2Bot = null;
         if( chemoPd.AnalyzesColor2 )
         {

            // Only color 2 passes an extra true flag to its name lookup.
            string channelName = Cube.Color2NameSafe( cube, true );

            color2Top = new ChemoColor2TopImage
               (
               Services, topLoadContext, Identifier, channelName, readRetry
               );

            color2Bot = new ChemoColor2BottomImage
               (
               Services, botLoadContext, Identifier, channelName, readRetry
               );
         }

         // color 3
         ChemoColor3TopImage color3Top = null;
         ChemoColor3BottomImage color3Bot = null;
         if( chemoPd.AnalyzesColor3 )
         {

            string channelName = Cube.Color3NameSafe( cube );

            color3Top = new ChemoColor3TopImage
               (
               Services, topLoadContext, Identifier, channelName, readRetry
               );

            color3Bot = new ChemoColor3BottomImage
               (
               Services, botLoadContext, Identifier, channelName, readRetry
               );
         }

         // The top phase and colors come first, then the bottom set, then the two strength images.
         // Null entries mark channels that the ProcDef does not analyze.
         return new ChemoTask(
            Identifier, poreMask,
            topPhase, color1Top, color2Top, color3Top,
            botPhase, color1Bot, color2Bot, color3Bot,
            topStrength, botStrength, RejectsInjectedImages, chemoPd.ChemoJobType
            );
      }
   }
}
