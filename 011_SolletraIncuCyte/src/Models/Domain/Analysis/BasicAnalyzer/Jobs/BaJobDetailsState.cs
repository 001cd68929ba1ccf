using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
    public class BaJobDetailsState : JobDetailsState
    {
        /// <summary>
        /// Maps this persisted state to its runtime BaJobDetails, passing along the image factory.
        /// </summary>
        public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
        {
            return new BaJobDetails(this, factory);
        }
    }
}
