/*
 * Plain data holder that pairs a scratch wound initial wound mask task result with its list of
 * phase objects. Both public fields start as null until a caller sets them.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
namespace Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound
{
    public class ScratchWoundInitialWoundMaskTaskResultStateWrapper
    {
        public List<Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase.PhaseObject> Objects;
        public SwInitialWoundMaskTaskResultState TaskResult;
    }
}
