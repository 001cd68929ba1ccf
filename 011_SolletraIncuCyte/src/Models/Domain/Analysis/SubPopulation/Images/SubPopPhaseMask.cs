/*
 * Defines a phase mask image for sub-population analysis on top of AlysJobMask, and every instance
 * uses the one shared SubPopPhaseMaskImageType. One constructor passes services and a task
 * identifier to the base. The other builds the mask from source image info and a task result,
 * taking the result's status and its phase channel result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images
{
	#region SubPopPhaseMask

	public class SubPopPhaseMask :
		AlysJobMask<ISubPopObject, ISubPopMetrics>
	{
		#region Constructors

		public SubPopPhaseMask(
			IJobImageServices aServices, 
			JobTaskIdentifier aIdentifier)
			: base(
			MyImageType,
			aServices,
			aIdentifier)
		{
		}

        /// <summary>
        /// Only the Phase entry of ChannelTaskResults reaches the base, so any other channel
        /// results in aResult are not used here.
        /// </summary>
        public SubPopPhaseMask(
            ScanVesselImageInfo aSourceInfo,
            SubPopTaskResult aResult)
            : base(
            MyImageType,
            aSourceInfo,
            aResult.Status,
            aResult.ChannelTaskResults.Phase)
        {
        }

		#endregion

		#region Members

		/// <summary>
		/// C# runs this static initializer before a constructor's base call reads the field.
		/// </summary>
		private static readonly SubPopPhaseMaskImageType MyImageType =
			new SubPopPhaseMaskImageType();

		#endregion
	}

	#endregion
}
