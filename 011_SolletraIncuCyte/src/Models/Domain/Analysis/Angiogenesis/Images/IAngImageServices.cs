/*
 * Extends background image services with three angiogenesis mask payloads (tube, skeleton and
 * nucleus), each fetched by JobTaskIdentifier either as its own typed payload or as a
 * JobImagePayloadLite.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images
{
	public interface IAngImageServices : IBackgroundImageServices
	{
		/// <summary>
		/// Full and Lite getters come in pairs with the same identifier argument, so adding a mask
		/// kind means adding both methods to every implementation.
		/// </summary>
		AngTubeMaskPayload GetAngTubeMaskPayload(JobTaskIdentifier identifier);
		JobImagePayloadLite GetAngTubeMaskPayloadLite(JobTaskIdentifier identifier);
		AngSkeletonMaskPayload GetAngSkeletonMaskPayload(JobTaskIdentifier identifier);
		JobImagePayloadLite GetAngSkeletonMaskPayloadLite(JobTaskIdentifier identifier);
		AngNucleusMaskPayload GetAngNucleusMaskPayload(JobTaskIdentifier identifier);
		JobImagePayloadLite GetAngNucleusMaskPayloadLite(JobTaskIdentifier identifier);
	}
}
