/*
 * Mutable outcome record of one histogram task, held in public fields: error text, memory use,
 * duration, processing machine and user, stats and status.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks
{
    using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    public class HistogramTaskResult
    {
        public string Error;
        public int MemoryUsage_MB;
        public float ProcessingDuration_sec;
        public string ProcessingMachineName;
        public int ProcessingUserID;
        public JobTaskStats Stats;
        public JobTaskStatus Status;
    }
}
