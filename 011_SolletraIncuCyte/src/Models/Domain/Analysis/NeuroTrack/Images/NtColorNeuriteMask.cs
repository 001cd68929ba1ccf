/*
 * Colour neurite mask image that holds its pixels as one grey image rather than per-object data.
 * Built from a task identifier, it defers loading: DoLoadImage fetches the payload through
 * INtImageServices, stores its metadata and converts the mask with LoadFlipFi8Gray into Image.
 * Built from a succeeded task result, it takes the first colour neurite mask image at once, with
 * "N/A" in place of loaded metadata.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images
{
	#region Using Directives
	using Solletra.Drawing.DataBackedImages;
	using Solletra.Drawing.FreeImages;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
	using System;
	#endregion

	public class NtColorNeuriteMask :
		AlysJobMask
	{
		#region Constants
		private static readonly NtColorNeuriteMaskImageType MyImageType = new NtColorNeuriteMaskImageType();
		#endregion

		#region Data Members
		/// <summary>
		/// Set only by the identifier constructor; the task-result constructor fills Image directly
		/// instead.
		/// </summary>
		private LoadImageResources LoadResources;
		#endregion

		#region Constructors
		public NtColorNeuriteMask(
			INtImageServices aServices,
			JobTaskIdentifier aIdentifier)
			: base(MyImageType)
		{
			SnAssert.NotNull(aServices, aIdentifier);

			LoadResources = new LoadImageResources()
			{
				Services = aServices,
				Identifier = aIdentifier,
			};
		}

		public NtColorNeuriteMask(
			ScanVesselImageInfo aSourceInfo,
			NtTaskResult aResult)
			: base(MyImageType)
		{
			SnAssert.NotNull(aSourceInfo, aResult);

			// Only succeeded results are accepted; any other status throws
			// InvalidOperationException naming that status.
			if (!aResult.Status.Succeeded)
			{
				var cantUseMsg = "Cannot create a NogColorNeuriteMask on "
					+ "a taskResult with status '{0}'.".FormatSafe(
						aResult.Status);

				throw new InvalidOperationException(cantUseMsg);
			}

			SetAfterLoad(
				new JobImageInfo(aSourceInfo),
				"N/A");

			this.Image = aResult.ChannelTaskResults
				.ColorNeurite.MaskImages.First();
		}
		#endregion

		#region Helper Classes
		/// <summary>
		/// Pairs the services with the identifier so both payload loads address the same job task.
		/// </summary>
		public class LoadImageResources
		{
			public INtImageServices Services;
			public JobTaskIdentifier Identifier;

			public NtNeuriteMaskPayload LoadPayload()
			{
				return this.Services.GetNtColorNeuriteMaskPayload(
					this.Identifier);
			}

			public JobImagePayloadLite LoadPayloadLite()
			{
				return this.Services.GetNtColorNeuriteMaskPayloadLite(
					this.Identifier);
			}
		}
		#endregion

		#region Overrides
		protected override void DoLoadImage()
		{
			NtNeuriteMaskPayload payload = LoadResources.LoadPayload();

			SetAfterLoad(payload);
			// Metadata is stored from the payload first, then the payload's mask becomes the
			// image.
			this.Image = LoadFlipFi8Gray(payload.TaskResult.Mask);
		}

		/// <summary>
		/// Returns a delegate bound to LoadResources, so the services call runs only when the
		/// caller invokes it.
		/// </summary>
		protected override Func<JobImagePayloadLite> LoadPayloadLite
		{
			get
			{
				return LoadResources.LoadPayloadLite;
			}
		}
		#endregion
	}
}
