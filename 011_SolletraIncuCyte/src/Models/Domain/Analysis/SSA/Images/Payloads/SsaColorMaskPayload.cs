/*
 * Holds the result state of an SSA colour-channel task alongside the lightweight job image payload
 * data.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images.Payloads
{
    public class SsaColorMaskPayload : JobImagePayloadLite
    {
        public SsaColorChannelTaskResultState TaskResult;
    }
}
