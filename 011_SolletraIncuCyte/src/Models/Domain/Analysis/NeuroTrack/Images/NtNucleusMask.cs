/*
 * Nucleus mask image for NeuroTrack analysis, holding colour objects with nucleus metrics. It is
 * created either from job image services and a task identifier or from a NeuroTrack task result,
 * and all instances share one static image type.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images
{
	#region Using Directives
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
	using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
	#endregion

	public class NtNucleusMask :
		AlysJobMask<IBasicColorObject, INtNucleusMetrics>
	{
		#region Constants
		private static readonly NtNucleusMaskImageType MyImageType =
			new NtNucleusMaskImageType();
		#endregion

		#region Constructors
		public NtNucleusMask(
			IJobImageServices aServices,
			JobTaskIdentifier aIdentifier)
			: base(MyImageType, aServices, aIdentifier)
		{
		}

		/// <summary>
		/// Takes the Nucleus channel's results and the result's status; a null aResult throws
		/// NullReferenceException while the base arguments are evaluated.
		/// </summary>
		public NtNucleusMask(
			ScanVesselImageInfo aSourceInfo,
			NtTaskResult aResult)
			: base(
				MyImageType,
				aSourceInfo,
				aResult.Status,
				aResult.ChannelTaskResults.Nucleus)
		{
		}
		#endregion
	}
}
