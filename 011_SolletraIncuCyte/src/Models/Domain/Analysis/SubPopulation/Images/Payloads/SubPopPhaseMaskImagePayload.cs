/*
 * Holds the sub-population phase-channel task result state together with the lightweight job image
 * payload data.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images.Payloads
{
    public class SubPopPhaseMaskImagePayload : JobImagePayloadLite
    {
        public SubPopPhaseChannelTaskResultState TaskResult;
    }
}
