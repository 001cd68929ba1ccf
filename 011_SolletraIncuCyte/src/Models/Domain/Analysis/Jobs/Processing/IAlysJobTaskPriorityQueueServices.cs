/*
 * Queue services for analysis jobs. They give the session descriptor, list pending jobs, list one
 * job's pending tasks by job ID, and return the processing model for a job task.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    public interface IAlysJobTaskPriorityQueueServices
    {
        string SessionDescriptor { get; }

        IEnumerable<ProcessPendingAlysJob> GetProcessPendingAlysJobs();

        IEnumerable<ProcessPendingAlysJobTask> GetProcessPendingAlysJobTasks( int alysJobID );

        IProcessingModel GetModelForAlysJobTask( int alysJobId, int taskId );
    }
}
