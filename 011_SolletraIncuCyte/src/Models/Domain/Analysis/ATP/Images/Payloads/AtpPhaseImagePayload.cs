/*
 * Pairs the lite job image payload with a standard phase task result state for ATP images.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images.Payloads
{
	public class AtpPhaseImagePayload : JobImagePayloadLite
	{
        public StandardPhaseTaskResultState TaskResult;
    }
}
