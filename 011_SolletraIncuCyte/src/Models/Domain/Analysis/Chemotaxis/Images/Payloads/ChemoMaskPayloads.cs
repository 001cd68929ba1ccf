using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads
{
    /// <summary>
    /// Saved payload for a chemotaxis phase mask, carrying the phase channel's task result state.
    /// </summary>
    public class ChemoPhaseMaskPayload : JobImagePayloadLite
    {
        public ChemoPhaseChannelTaskResultState TaskResult;
    }

    /// <summary>
    /// Saved payload for a chemotaxis colour mask, carrying the colour channel's task result state.
    /// </summary>
    public class ChemoColorMaskPayload : JobImagePayloadLite
    {
        public ChemoColorChannelTaskResultState TaskResult;
    }
}
