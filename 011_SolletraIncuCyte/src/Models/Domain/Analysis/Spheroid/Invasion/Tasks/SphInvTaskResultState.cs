/*
 * Saved form of SphInvTaskResult, with an empty constructor for a blank state and one that
 * captures a result; the spheroid base state handles all the content.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks
{
    public class SphInvTaskResultState : BaseSphTaskResultState<SphInvAlysChannelTaskResultStateSet>
    {
        #region Constructors
        public SphInvTaskResultState() : 
            base()
        {
        }

        public SphInvTaskResultState(SphInvTaskResult result) : 
            base(result)
        {
        }
        #endregion Constructors
    }
}
