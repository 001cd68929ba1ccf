/*
 * Extends the background-image services with lookup of the phase mask image for a sub-population
 * job task, as a full payload or a lite one.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images {

    public interface ISubPopImageServices : IBackgroundImageServices {
        SubPopPhaseMaskImagePayload GetSubPopPhaseMaskImagePayload(JobTaskIdentifier identifier);
        JobImagePayloadLite GetSubPopPhaseMaskImagePayloadLite(JobTaskIdentifier identifier);
    }
}
