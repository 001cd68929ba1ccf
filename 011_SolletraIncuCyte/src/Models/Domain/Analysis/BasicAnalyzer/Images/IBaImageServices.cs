/*
 * Extends background image services with BasicAnalyzer image retrieval for phase, Color1, Color2
 * and cross-channel, each by JobTaskIdentifier as a full payload or a JobImagePayloadLite.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images
{
	public interface IBaImageServices : IBackgroundImageServices
	{
		BaPhaseImagePayload GetBaPhaseImagePayload(JobTaskIdentifier identifier);
		JobImagePayloadLite GetBaPhaseImagePayloadLite(JobTaskIdentifier identifier);
		/// <summary>
		/// Color1, Color2 and cross-channel all return BaColorImagePayload, so the method chosen,
		/// not the type, tells which channel the payload holds.
		/// </summary>
		BaColorImagePayload GetBaColor1ImagePayload(JobTaskIdentifier identifier);
		JobImagePayloadLite GetBaColor1ImagePayloadLite(JobTaskIdentifier identifier);
		BaColorImagePayload GetBaColor2ImagePayload(JobTaskIdentifier identifier);
		JobImagePayloadLite GetBaColor2ImagePayloadLite(JobTaskIdentifier identifier);
		BaColorImagePayload GetBaCrossChannelImagePayload(JobTaskIdentifier identifier);
		JobImagePayloadLite GetBaCrossChannelImagePayloadLite(JobTaskIdentifier identifier);
	}
}
