/*
 * Extends the background-image services with mask lookups for spheroid tasks, one pair per
 * channel: bright field, color 1 and color 2. Each pair returns a full payload and a lite payload.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images {

    public interface ISphImageServices : IBackgroundImageServices {
        SphBrightFieldMaskPayload GetSphBrightFieldMaskPayload(JobTaskIdentifier identifier);
        JobImagePayloadLite GetSphBrightFieldMaskPayloadLite(JobTaskIdentifier identifier);

        /// <summary>
        /// Color 1 and color 2 share the SphColorMaskPayload type, so the method chosen decides the
        /// channel, not the return type.
        /// </summary>
        SphColorMaskPayload GetSphColor1MaskPayload(JobTaskIdentifier identifier);
        JobImagePayloadLite GetSphColor1MaskPayloadLite(JobTaskIdentifier identifier);

        SphColorMaskPayload GetSphColor2MaskPayload(JobTaskIdentifier identifier);
        JobImagePayloadLite GetSphColor2MaskPayloadLite(JobTaskIdentifier identifier);
    }
}
