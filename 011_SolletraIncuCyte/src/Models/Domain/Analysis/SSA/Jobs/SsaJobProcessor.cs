/*
 * Runs SSA jobs through the shared job processor, tagging them with the Ssa job type.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs
{
    public class SsaJobProcessor : JobProcessor
    {
        public SsaJobProcessor(IJobProcessorServices aServices, ITaskProcessorFactory aProcessorFactory, int aJobID, User aUser, JobProcessorSettings aSettings)
            : base(JobTypeCode.Ssa.ToJobType(), aJobID, aServices, aProcessorFactory, aUser, aSettings)
        {
        }
        
        /// <summary>
        /// No scan optics configuration is supplied; null is returned for every vessel id.
        /// </summary>
        protected override ScanOpticsConfig GetScanOpticsConfig(int vesselId)
        {
            return null;
        }
    }
}
