/*
 * Builds the processing task for one job task. It creates a source image only for the phase and
 * color channels that the processing definition analyzes, so the others reach the task as null.
 * All three color images share one loading context and the same patient IO retry spec.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs {
	using Solletra.IncuCyte.Models.Domain.Images;
	using Devices.Optics;
	using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
	using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
	using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
	using Analysis.BasicAnalyzer.Tasks;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
	using Analysis.ProcDefs;
	using Planes;

	public class BaJobTaskSpec: JobTaskSpec
	{
		private IScanVesselImageFactory ImageFactory;

		public BaJobTaskSpec(IScanVesselImageFactory aImageFactory, ImageAnalysisJobTaskSpecState aState, bool aRejectsInjectedImages):
			base(aState, aState.Identifier, aRejectsInjectedImages)
		{
			// The factory is required because every image created in GetProcessingTask draws on
			// its services.
			SnAssert.NotNull(aImageFactory);
			this.ImageFactory = aImageFactory;
		}

		public override JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef pd)
		{
			var cube = v.OpticsConfig.Cube;

			IPhaseContrastImage pi = null;
			IColor1Image ci1 = null;
			IColor2Image ci2 = null;
			IColor3Image ci3 = null;
			// One retry spec is reused for every image, so all of them wait the same way on slow
			// reads.
			var patienceSpec = IncuCyteConstants.PatientIORetrySpec;
			if(pd.AnalyzesPhase) pi = new PhaseSinglePlaneImage(this.ImageFactory.Services, this.Identifier, patienceSpec, null);
			// Built even when no color channel is analyzed, and shared by the color images so they
			// load against the same unmixing, acquisition type and single plane.
			var cilc = ColorImageSetLoadingContext.CreateForAlysJobs(this.ImageFactory.Services, pd, v.ColorUnmixes, v.AcquisitionType, this.Identifier, IcPlaneCode.Single.ToIcPlane(), patienceSpec);
			// Each channel name comes from the vessel's optics cube, looked up through the cube's
			// name helpers.
			if(pd.AnalyzesColor1) ci1 = new Color1SinglePlaneImage(this.ImageFactory.Services, cilc, this.Identifier, Cube.Color1NameSafe(cube), patienceSpec, null);
			if(pd.AnalyzesColor2) ci2 = new Color2SinglePlaneImage(this.ImageFactory.Services, cilc, this.Identifier, Cube.Color2NameSafe(cube, true), patienceSpec, null);
			if(pd.AnalyzesColor3) ci3 = new Color3SinglePlaneImage(this.ImageFactory.Services, cilc, this.Identifier, Cube.Color3NameSafe(cube), patienceSpec, null);
				
			// Passes the injected-image rejection flag given at construction through to the task.
			return new BaTask(this.Identifier, pi, ci1, ci2, ci3, this.RejectsInjectedImages);
		}
	}
}
