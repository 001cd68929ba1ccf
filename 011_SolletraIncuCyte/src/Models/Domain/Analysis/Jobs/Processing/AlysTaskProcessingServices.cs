/*
 * One session-backed object serves the engine, the priority queue and the processing pool: the
 * getters for queue and pool services return this same instance. Every operation reaches the job
 * store through the session's stores. It builds a job processor per task, lists pending jobs and
 * their tasks, looks up a task's processing model, and records catastrophic job failures.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
    using System.Collections.Generic;
    using System.Linq;
    using Solletra.IncuCyte.Stores;

    public class AlysTaskProcessingServices : IAlysTaskProcessingEngineServices, IAlysJobTaskPriorityQueueServices, IAlysJobProcessingPoolServices
    {
        private IncuCyteSession Session;

        public AlysTaskProcessingServices(IncuCyteSession aSession)
        {
            SnAssert.NotNull(aSession);
            Session = aSession;
        }

        public string SessionDescriptor => Session.SessionDescriptor;

        //
        // IAlysTaskProcessingEngineServices
        //
        
        IJobProcessor IAlysTaskProcessingEngineServices.CreateJobProcessorForTask(int taskID, int jobID, JobType jobType, int jobProcessorID)
        {
            var js = JobStore();
            var tpf = Session.Stores().FactoryFactory.CreateTaskProcessorFactory();
            var user = Session.Stores().Users().Current;
            var jpas = Session.Stores().AppSettings().JobProcessorAppSettings;
            var threadCounts = jobType.GetJobEngineThreadCounts();
            // The task-ID array holds only this one task, so each created processor is limited to
            // it; thread counts come from the job type and the other limits from the application's
            // job processor settings.
            var settings = new JobProcessorSettings(jobProcessorID, jpas.TaskSeenCountLimit, threadCounts, null,
                jpas.SleepAfterImageLoadException_ms, new int[] { taskID }, false);

            return jobType.CreateJobProcessor(js, tpf, jobID, user, settings);
        }

        private IJobStore JobStore()
        {
            return Session.Stores().Jobs();
        }

        IAlysJobTaskPriorityQueueServices IAlysTaskProcessingEngineServices.GetAlysJobTaskPriorityQueueServices()
        {
            return this;
        }

        IAlysJobProcessingPoolServices IAlysTaskProcessingEngineServices.GetAlysJobProcessingPoolServices()
        {
            return this;
        }
        
        //
        // IAlysJobTaskPriorityQueueServices
        //

        IEnumerable<ProcessPendingAlysJob> IAlysJobTaskPriorityQueueServices.GetProcessPendingAlysJobs()
        {
            return JobStore().GetProcessPendingAlysJobs();
        }

        IEnumerable<ProcessPendingAlysJobTask> IAlysJobTaskPriorityQueueServices.GetProcessPendingAlysJobTasks(int jobID)
        {
            var js = JobStore();
            var t = js.GetProcessPendingAlysJobTasks(jobID);
            // The identity Select wraps the store's sequence in a deferred LINQ iterator, so
            // callers can enumerate it but cannot cast it back to the store's own collection type.
            return t.Select(val => val);
        }

        IProcessingModel IAlysJobTaskPriorityQueueServices.GetModelForAlysJobTask(int alysJobId, int taskId)
        {
            var js = JobStore();
            // Takes two lookups: first the task's type within the job, then the job's processing
            // model for that type.
            var taskType = js.GetTaskType(alysJobId, taskId);
            return js.GetProcessingModel(alysJobId, taskType);
        }

        void IAlysTaskProcessingEngineServices.MarkJobAsCatastrophicFailure(int jobID)
        {
            var js = JobStore();
            js.MarkJobAsCatastrophicFailure(jobID);
        }
    }
}
