/*
 * Builds the processing task for one scan-vessel image stack in a sub-population analysis job.
 * GetProcessingTask checks which channels the proc def analyzes and creates a single-plane image
 * object for each of those channels. It then passes them, with the spec's identifier and
 * injected-image flag, to a new SubPopTask. The image factory given at construction supplies the
 * services that every one of these images uses.
 */
using System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs {
    public class SubPopJobTaskSpec : JobTaskSpec {
        
        /// <summary>
        /// Only its Services are read, as the shared services for every image created in
        /// GetProcessingTask.
        /// </summary>
        private readonly IScanVesselImageFactory ImageFactory;

        public SubPopJobTaskSpec(IScanVesselImageFactory aImageFactory, ImageAnalysisJobTaskSpecState aState, bool aRejectsInjectedImages)
            : base(aState, aState.Identifier, aRejectsInjectedImages) {
            SnAssert.NotNull(aImageFactory);
            ImageFactory = aImageFactory;
        }


        public override JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef pd) {
            var cube = v.OpticsConfig.Cube;
            IPhaseContrastImage phase = null;
            IColor1Image color1 = null;
            IColor2Image color2 = null;
            IColor3Image color3 = null;
            // Every image below gets this same retry spec, so all channels of one task retry their
            // I/O in the same way.
            var jobStatusThreadPolicy = IncuCyteConstants.PatientIORetrySpec;
            if (pd.AnalyzesPhase) {
                phase = new PhaseSinglePlaneImage(ImageFactory.Services, Identifier, jobStatusThreadPolicy);
            }
            // One loading context is shared by all three color images. It is built from the
            // vessel's color unmixing and acquisition type for the single plane, and it is created
            // even when no color channel is analyzed.
            var colorLoadingContext = ColorImageSetLoadingContext.CreateForAlysJobs(ImageFactory.Services, pd, v.ColorUnmixes, v.AcquisitionType, Identifier, IcPlaneCode.Single.ToIcPlane(), jobStatusThreadPolicy);
            if (pd.AnalyzesColor1) {
                color1 = new Color1SinglePlaneImage(ImageFactory.Services, colorLoadingContext, Identifier, Cube.Color1NameSafe(cube), jobStatusThreadPolicy);
            }
            if (pd.AnalyzesColor2) {
                color2 = new Color2SinglePlaneImage(ImageFactory.Services, colorLoadingContext, Identifier, Cube.Color2NameSafe(cube, true), jobStatusThreadPolicy);
            }
            if (pd.AnalyzesColor3) {
                color3 = new Color3SinglePlaneImage(ImageFactory.Services, colorLoadingContext, Identifier, Cube.Color3NameSafe(cube), jobStatusThreadPolicy);
            }
            // Any channel the proc def does not analyze reaches the task as null.
            return new SubPopTask(Identifier, phase, color1, color2, color3, RejectsInjectedImages);
        }
    }
}
