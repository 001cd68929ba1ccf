/*
 * Lite job image payload that carries a saved phase scratch wound mask task result.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads
{
	using Domain.Jobs;
	using Tasks;

	public class SwPhaseMaskImagePayload : JobImagePayloadLite
	{
		public SwPhaseMaskTaskResultState TaskResult;
	}
}
