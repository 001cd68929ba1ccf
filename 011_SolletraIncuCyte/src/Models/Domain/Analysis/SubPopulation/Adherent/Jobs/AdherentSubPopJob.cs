/*
 * Ties adherent sub-population analysis into the job framework through a job, its saved state and
 * a task spec. The job and the state convert into each other: ToJobState wraps the live job in a
 * new state, and ToJob rebuilds a job from that state with the services and scan vessel it is
 * handed. For each vessel, the task spec builds the processing task. It always creates a phase
 * image and a seed image. It adds a color image only for each color channel that the processing
 * definition analyzes.
 */
#region using

using System;
using Solletra;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Scans;

#endregion using

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Jobs {
	public class AdherentSubPopJob : BaseSubPopJob {
		#region Construction

		public AdherentSubPopJob(ILoadedJobServices aServices, AdherentSubPopJobState aState, ScanVessel aScanVessel) : base(aServices, aState, aScanVessel) {}

		#endregion Construction

		#region ToState

		public override JobState ToJobState() {
			return new AdherentSubPopJobState(this);
		}

		#endregion ToState
	}

	public class AdherentSubPopJobState : JobState {
		#region Construction

		public AdherentSubPopJobState() { }

		public AdherentSubPopJobState(AdherentSubPopJob j) : base(j) {
		}

		/// <summary>
		/// parentJobState is not used, so an adherent job is built the same way whether or not it
		/// has a parent.
		/// </summary>
		public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState) {
			return new AdherentSubPopJob(services, this, scanVessel);
		}
		#endregion
	}

	public class AdherentSubPopJobTaskSpec : JobTaskSpec {
		#region Fields

		private readonly IScanVesselImageFactory ImageFactory;

		#endregion Fields

		#region Initialization

		/// <summary>
		/// The task identifier comes from the state, so the spec and every task it creates share
		/// aState.Identifier.
		/// </summary>
		public AdherentSubPopJobTaskSpec(IScanVesselImageFactory aImageFactory, ImageAnalysisJobTaskSpecState aState, Boolean aRejectsInjectedImages) : base(aState, aState.Identifier, aRejectsInjectedImages) {
			// GetProcessingTask reads ImageFactory.Services for every image it builds, so the
			// factory has to be present from construction.
			SnAssert.NotNull(aImageFactory);
			this.ImageFactory = aImageFactory;
		}

		#endregion Initialization

		/// <summary>
		/// Example: a ProcDef with only Color1 on gives an AdherentSubPopTask with phase, seed and
		/// c1 set, and c2 and c3 left null.
		/// </summary>
		public override JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef pd) {
			var cube = v.OpticsConfig.Cube;

			var acqType = v.AcquisitionType;
			IPhaseContrastImage pc = null;
			IColor1Image c1 = null;
			IColor2Image c2 = null;
			IColor3Image c3 = null;
			AdherentSubPopSeedImage seed = null;
			// The phase image and the color images share the same retry spec. The seed image is
			// built without one.
			var persistCFactory = IncuCyteConstants.PatientIORetrySpec;
			pc = new PhaseSinglePlaneImage(this.ImageFactory.Services, this.Identifier, persistCFactory);
			seed = new AdherentSubPopSeedImage(this.ImageFactory.Services, this.Identifier);
			// All images are read from the single plane, in line with the single-plane acquisition
			// used by the confluence mask.
			var s = IcPlaneCode.Single.ToIcPlane();
			// One loading context, built from the vessel's color unmixes and acquisition type, is
			// shared by all the color images created below.
			var colorImageSetLoadingContext = ColorImageSetLoadingContext.CreateForAlysJobs(this.ImageFactory.Services, pd, v.ColorUnmixes, acqType,
				this.Identifier, s, persistCFactory);
			if (pd.AnalyzesColor1)
				c1 = new Color1SinglePlaneImage(this.ImageFactory.Services, colorImageSetLoadingContext, this.Identifier,
					Cube.Color1NameSafe(cube), persistCFactory);
			if (pd.AnalyzesColor2)
				c2 = new Color2SinglePlaneImage(this.ImageFactory.Services, colorImageSetLoadingContext, this.Identifier, Cube.Color2NameSafe(cube, true), persistCFactory);
			if (pd.AnalyzesColor3)
				c3 = new Color3SinglePlaneImage(this.ImageFactory.Services, colorImageSetLoadingContext, this.Identifier, Cube.Color3NameSafe(cube), persistCFactory);
			// The arguments go in this order: identifier, phase, seed, the three colors (null when
			// off), then the spec's injected-image rejection flag.
			return new AdherentSubPopTask(this.Identifier, pc, seed, c1, c2, c3, this.RejectsInjectedImages);
		}
	}
}
