/*
 * Opens a system session for the job and reads three things from its stores: the job store, the
 * current user and the job-processor app settings. It merges those settings with the caller's
 * values into one settings object. The job type then creates the processor from these and a new
 * task processor factory. The session has to exist before any of its stores are read.
 */
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Models.Domain.Jobs
{
    public static class DeviceAlysJobProcessorBuilder
    {
        public static IJobProcessor Build(string sessionDescriptor,
            JobType jt,
            int jobID,
            int? jobProcessorID,
            IncuCyteUserPreferences prefs,
            JobEngineThreadCounts threadCounts,
            int? remainingTaskCountStopThreshold,
            string aJobTaskIdsFileName = null,
            bool aForceTaskTimeout = false )
        {
            // The cast assumes CreateAsSystem returns an IncuCyteSession. Any other runtime type
            // throws InvalidCastException.
            var ic = (IncuCyteSession)IcDeviceClientLocal.CreateAsSystem(new FactoryFactory(), prefs, sessionDescriptor);

            var tpf = new TaskProcessorFactory();

            var server = ic.Stores().Jobs();
            var user = ic.Stores().Users().Current;

            var appSettings = ic.Stores().AppSettings().JobProcessorAppSettings;
            // The seen-count limit and the sleep time after an image load failure come from app
            // settings. The processor ID, thread counts, stop threshold, task-ID file name and
            // forced timeout flag come from the caller.
            var jps = new JobProcessorSettings(jobProcessorID,
                appSettings.TaskSeenCountLimit,
                threadCounts,
                remainingTaskCountStopThreshold,
                appSettings.SleepAfterImageLoadException_ms,
                aJobTaskIdsFileName,
                aForceTaskTimeout);

            // The job type decides which processor implementation is built.
            return jt.CreateJobProcessor(server, tpf, jobID, user, jps);
        }
    }
}
