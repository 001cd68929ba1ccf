/*
 * Mask image for colour-channel cell objects in NeuroTrack analysis. It loads either by task
 * identifier through job image services or directly from a NeuroTrack task result, and all
 * instances share one static image type.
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
	using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
	#endregion

	public class NtColorCellMask :
		AlysJobMask<IBasicColorObject, INtNeuriteMetrics>
	{
		#region Constants
		private static readonly NtColorCellMaskImageType MyImageType = new NtColorCellMaskImageType();
		#endregion

		#region Constructors
		public NtColorCellMask(
			IJobImageServices aServices,
			JobTaskIdentifier aIdentifier)
			: base(MyImageType, aServices, aIdentifier)
		{
		}

		/// <summary>
		/// Builds from the ColorNeurite channel's results; aResult is dereferenced in the base
		/// call, so a null result throws NullReferenceException.
		/// </summary>
		public NtColorCellMask(
			ScanVesselImageInfo aSourceInfo,
			NtTaskResult aResult)
			: base(
				MyImageType,
				aSourceInfo,
				aResult.Status,
				aResult.ChannelTaskResults.ColorNeurite)
		{
		}
		#endregion
	}
}
