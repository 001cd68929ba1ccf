/*
 * Extends the background-image services with lookup of the color-1 mask for a job task, as a full
 * payload or a lite one.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images {

    public interface ISsaImageServices : IBackgroundImageServices {
        SsaColorMaskPayload GetSsaColor1MaskPayload(JobTaskIdentifier identifier);
        /// <summary>
        /// Returns the general JobImagePayloadLite type, not an SSA-specific one.
        /// </summary>
        JobImagePayloadLite GetSsaColor1MaskPayloadLite(JobTaskIdentifier identifier);
    }
}
