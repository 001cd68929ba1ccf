/*
 * Extends the background image services with ATP phase and color image retrieval by
 * JobTaskIdentifier, each kind offered as a full typed payload or as a JobImagePayloadLite.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images
{
	public interface IAtpImageServices : IBackgroundImageServices
	{
		AtpPhaseImagePayload GetAtpPhaseImagePayload(JobTaskIdentifier identifier);
		/// <summary>
		/// The Lite variants of both kinds return the same JobImagePayloadLite type, so callers
		/// cannot tell phase from color by type alone.
		/// </summary>
		JobImagePayloadLite GetAtpPhaseImagePayloadLite(JobTaskIdentifier identifier);
		AtpColorImagePayload GetAtpColorImagePayload(JobTaskIdentifier identifier);
		JobImagePayloadLite GetAtpColorImagePayloadLite(JobTaskIdentifier identifier);
	}
}
