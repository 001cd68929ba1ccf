/*
 * Extends the background-image services with lookup of the gating image for a sub-population job
 * task, as a full or lite payload.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Images {

    public interface ISubPopGatingImageServices : IBackgroundImageServices {
        SubPopGatingImagePayload GetSubPopGatingImagePayload(JobTaskIdentifier identifier);
        JobImagePayloadLite GetSubPopGatingImagePayloadLite(JobTaskIdentifier identifier);
    }
}
