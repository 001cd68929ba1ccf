/*
 * Turns a job task spec into an ATP processing task for one image stack identifier. For a given
 * vessel spec and processing definition it builds single-plane image loaders only for the channels
 * the definition analyses. All loaders share one patient IO retry reader, and they are handed,
 * with the identifier and the injected-image rejection flag, to AtpTask.
 */
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs {
    public class AtpJobTaskSpec : JobTaskSpec {
        /// <summary>
        /// The image factory is asserted non-null here because GetProcessingTask reads its Services
        /// for every image it builds.
        /// </summary>
        public AtpJobTaskSpec(IScanVesselImageFactory imageFactory, ImageAnalysisJobTaskSpecState specState, bool rejectInjectedImages) : base(specState, specState.Identifier, rejectInjectedImages) {
            SnAssert.NotNull(imageFactory);
            ImageFactory = imageFactory;
        }

        private IScanVesselImageFactory ImageFactory { get; set; }

        public override JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef pd) {
            var cube = v.OpticsConfig.Cube;
            IPhaseContrastImage phaseImage = null;
            IColor1Image color1Image = null;
            IColor2Image color2Image = null;
            var reader = IncuCyteConstants.PatientIORetrySpec;
            // Channels that are not analysed stay null in the task; a definition that analyses
            // only Color2 produces a task with null phase and Color1 images.
            if (pd.AnalyzesPhase) {
                phaseImage = new PhaseSinglePlaneImage(ImageFactory.Services, Identifier, reader);
            }
            // The colour loading context is built before either colour check and shared by both
            // colour images; it carries the vessel's unmixing and acquisition settings.
            var loadingContext = ColorImageSetLoadingContext.CreateForAlysJobs(ImageFactory.Services, pd, v.ColorUnmixes, v.AcquisitionType, Identifier, IcPlaneCode.Single.ToIcPlane(), reader);
            if (pd.AnalyzesColor1) {
                color1Image = new Color1SinglePlaneImage(ImageFactory.Services, loadingContext, Identifier, Cube.Color1NameSafe(cube), reader);
            }
            if (pd.AnalyzesColor2) {
                color2Image = new Color2SinglePlaneImage(ImageFactory.Services, loadingContext, Identifier, Cube.Color2NameSafe(cube, false), reader);
            }
            return new AtpTask(Identifier, phaseImage, color1Image, color2Image, RejectsInjectedImages);
        }
    }
}
