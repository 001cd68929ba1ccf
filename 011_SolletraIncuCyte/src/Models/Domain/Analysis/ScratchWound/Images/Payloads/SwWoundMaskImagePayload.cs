/*
 * Payload that carries only the wound-mask task result; SwWoundMaskImage takes both the mask bytes
 * and the objects from TaskResult.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads
{
	public class SwWoundMaskImagePayload : JobImagePayloadLite
    {
        public SwWoundMaskTaskResultState TaskResult;
    }
}
