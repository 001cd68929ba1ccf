/*
 * Lite job image payload that carries a saved color scratch wound task result.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads
{
	using Domain.Jobs;
	using Tasks;

	public class SwColorMaskImagePayload : JobImagePayloadLite
	{
		public SwColorTaskResultState TaskResult;
	}
}
