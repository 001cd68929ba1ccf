/*
 * Image payload for a tube mask that also carries the tube task's result state next to the data
 * inherited from JobImagePayloadLite.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;





namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images.Payloads
{
    public class AngTubeMaskPayload : JobImagePayloadLite
    {
        public AngTubeTaskResultState TaskResult;

        public AngTubeMaskPayload()
        {
        }
    }
}
