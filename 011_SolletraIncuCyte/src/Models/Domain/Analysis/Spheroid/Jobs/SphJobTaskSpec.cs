/*
 * Turns one image stack identifier into a SphTask by creating only the images the spheroid
 * procedure definition and unmixing settings call for. Images are built from the factory's
 * services with a patient I/O retry spec, and any image not required stays null in the task.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IO;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    /// <summary>
    /// Spheroid-specific task spec.
    /// </summary>
	public class SphJobTaskSpec : JobTaskSpec
	{
        private readonly IScanVesselImageFactory ImageFactory;


		/// <summary>
		/// A null image factory fails the assertion, since GetProcessingTask reads its Services for
		/// every image.
		/// </summary>
		public SphJobTaskSpec( IScanVesselImageFactory aImageFactory, ImageAnalysisJobTaskSpecState aState, bool aRejectsInjectedImages ) : base( aState, aState.Identifier, aRejectsInjectedImages )
		{
            SnAssert.NotNull(aImageFactory);
            ImageFactory = aImageFactory;
		}



        /// <summary>
        /// For example, with colour 2 analyzed, colour 1 not analyzed and c1Unmix implying
        /// unmixing, both colour images are created; with only phase analyzed, both colour images
        /// are null.
        /// </summary>
        public SphTask GetProcessingTask( Cube c, Color1SpectralUnmixingCoefficient c1Unmix, Color2SpectralUnmixingCoefficient c2Unmix,
            SphProcDef pd, AcquisitionType acqType)
        {
            IPhaseContrastImage phase = null;
            BrightFieldSinglePlaneImage brightField = null;
            BrightFieldZStandardDeviationImage brightFieldZSD = null;
            IColor1Image redImage1 = null;
            IColor2Image redImage2 = null;
            // One retry spec is shared by every image created below.
            IReadOnlyRetrySpec ioSpec = IncuCyteConstants.PatientIORetrySpec;
            if ( pd.AnalyzesPhase )
            {
                // Phase analysis needs three images: phase, bright-field single plane and
                // bright-field Z standard deviation.
                phase = new PhaseSinglePlaneImage(ImageFactory.Services, Identifier, ioSpec, null);

                brightField = new BrightFieldSinglePlaneImage(ImageFactory.Services, Identifier, ioSpec, (ProcDefImageUseConfig)null);
                brightFieldZSD = new BrightFieldZStandardDeviationImage(ImageFactory.Services, Identifier, ioSpec, null);
            }
            // c1Unmix is read only when colour 2 is analyzed and colour 1 is not, because of
            // short-circuit evaluation.
            if ( pd.AnalyzesColor1 || ( pd.AnalyzesColor2 && c1Unmix.ImpliesUnmixing ) )
            {
                redImage1 = new Color1SinglePlaneImage(ImageFactory.Services, Identifier, Cube.Color1NameSafe(c), c1Unmix, c2Unmix, ioSpec, null);
            }
            // Symmetric to the colour-1 case; c2Unmix is read only when colour 1 is analyzed and
            // colour 2 is not.
            if ( pd.AnalyzesColor2 || ( pd.AnalyzesColor1 && c2Unmix.ImpliesUnmixing ) )
            {
                redImage2 = new Color2SinglePlaneImage(ImageFactory.Services, Identifier, Cube.Color2NameSafe(c), c1Unmix, c2Unmix, ioSpec, null);
			}
			// The bright-field Z standard deviation image comes after the colour images in the
			// SphTask argument order.
			return new SphTask( Identifier, phase, brightField, redImage1, redImage2, brightFieldZSD, RejectsInjectedImages );
		}

	}
}
