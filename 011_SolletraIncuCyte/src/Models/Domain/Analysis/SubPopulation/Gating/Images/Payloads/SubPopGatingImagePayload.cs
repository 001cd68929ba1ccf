/*
 * Job image payload that adds the gating task's result state to the lightweight base payload.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Images.Payloads {
    public class SubPopGatingImagePayload : JobImagePayloadLite {
        public SubPopGatingTaskResultState TaskResult;
    }
}
