/*
 * Saved form of SphTaskResult. The parameterless constructor allows creating an empty instance,
 * and the other copies from a live result through the base.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Sets;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks
{
    public class SphTaskResultState : BaseSphTaskResultState<SphAlysChannelTaskResultStateSet>
    {
        public SphTaskResultState()
        {
        }

        public SphTaskResultState(SphTaskResult result) :
            base(result)
        {
        }
    }
}
