/*
 * Engine services that build an IJobProcessor from task, job, job type and processor IDs. They
 * also reach the queue and pool services and mark a job as a catastrophic failure by ID.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    public interface IAlysTaskProcessingEngineServices
    {
        string SessionDescriptor { get; }

        IJobProcessor CreateJobProcessorForTask(
            int taskId,
            int jobId,
            JobType jobType,
            int jobProcessorID
        );

        IAlysJobTaskPriorityQueueServices GetAlysJobTaskPriorityQueueServices();

        IAlysJobProcessingPoolServices GetAlysJobProcessingPoolServices();

        void MarkJobAsCatastrophicFailure( int jobID );
    }
}
