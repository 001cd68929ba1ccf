/*
 * Full payload for the initial wound mask: raw mask bytes, the phase objects and the stored task
 * result; SwInitialWoundMaskImage decodes Mask into its image.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads
{
	public class SwInitialWoundMaskImagePayload : JobImagePayloadLite
	{
		public byte[] Mask;
		public List<PhaseObject> Objects;
        public SwInitialWoundMaskTaskResultState TaskResult;
    }
}
