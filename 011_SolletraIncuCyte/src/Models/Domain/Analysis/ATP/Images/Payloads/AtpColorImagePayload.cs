/*
 * Pairs the lite job image payload with the ATP color task's result state.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images.Payloads
{
	public class AtpColorImagePayload : JobImagePayloadLite
	{
		public AtpColorTaskResultState			TaskResult;
	}
}
