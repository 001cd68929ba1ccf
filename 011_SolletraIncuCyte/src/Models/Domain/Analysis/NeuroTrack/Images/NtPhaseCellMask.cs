/*
 * Phase cell mask image for NeuroTrack analysis, holding phase objects with neurite metrics. It is
 * built from services and a task identifier or from a task result, with one static image type
 * shared by all instances.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images
{
	#region Using Directives
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
	using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
	#endregion

	public class NtPhaseCellMask :
		AlysJobMask<IPhaseObject, INtNeuriteMetrics>
	{
		#region Constants
		private static readonly NtPhaseCellMaskImageType MyImageType =
			new NtPhaseCellMaskImageType();
		#endregion

		#region Constructors
		public NtPhaseCellMask(
			IJobImageServices aServices,
			JobTaskIdentifier aIdentifier)
			: base(MyImageType, aServices, aIdentifier)
		{
		}

		/// <summary>
		/// Uses the PhaseNeurite channel's results, the same channel the phase neurite mask reads
		/// its mask images from.
		/// </summary>
		public NtPhaseCellMask(
			ScanVesselImageInfo aSourceInfo,
			NtTaskResult aResult)
			: base(
				MyImageType,
				aSourceInfo,
				aResult.Status,
				aResult.ChannelTaskResults.PhaseNeurite)
		{
		}
		#endregion
	}
}
