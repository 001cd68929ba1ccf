/*
 * Defines the spheroid growth job, its state, and the task spec that creates its tasks. Job and
 * state convert into each other, with the scan vessel and services supplied on the way back to a
 * job. The task spec passes its own identifier and injected-image setting into every task it
 * creates.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs
{
	public class SphJob : BaseSphJob
	{
		public SphJob(ILoadedJobServices aServices, SphJobState aState, ScanVessel aScanVessel) : base(aServices, aState, aScanVessel)
		{
		}

		public bool BrightFieldColorMetricsAble => GetBrightFieldColorMetricsAble(Version.ID);
		/// <summary>
		/// Example: version ID 1 gives false, and 2 or higher gives true.
		/// </summary>
		public static bool GetBrightFieldColorMetricsAble(int jobVersionID) => jobVersionID >= 2;
		
		public override JobState ToJobState() => new SphJobState(this);
	}

	public class SphJobState : BaseSphJobState
	{
		public SphJobState() {}

		public SphJobState(SphJob j) : base(j) {}

		/// <summary>
		/// The parent job state is not used.
		/// </summary>
		public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState) => new SphJob(services, this, scanVessel);
	}
	
	public class SphJobTaskSpec : BaseSphJobTaskSpec
	{
		public SphJobTaskSpec(IScanVesselImageFactory aImageFactory, ImageAnalysisJobTaskSpecState aState, bool aRejectsInjectedImages) : base(aImageFactory, aState, aRejectsInjectedImages)
		{
		}

		/// <summary>
		/// Passes the phase, bright-field, three color and z standard-deviation images straight
		/// into the new task, along with this spec's identifier.
		/// </summary>
		protected override BaseSphTask CreateTask(IPhaseContrastImage phase, BrightFieldSinglePlaneImage brightField, 
			IColor1Image c1, IColor2Image c2, IColor3Image c3, BrightFieldZStandardDeviationImage bfZStdDevImage) => 
			new SphTask(Identifier, phase, brightField, c1, c2, c3, bfZStdDevImage, RejectsInjectedImages);
	}
}
