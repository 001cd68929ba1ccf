/*
 * Declares a factory that builds SSA task processors for a TaskProcessorMode, and the processor
 * contract for running a task and separating the objects that failed filtering.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks {

    public interface ISsaTaskProcessorFactory {
        ISsaTaskProcessor CreateSsaTaskProcessor(TaskProcessorMode aMode);
    }

    public interface ISsaTaskProcessor : ITaskProcessor {
        SsaTaskProcessorConfig Config { get;}

        /// <summary>
        /// Takes an optional job processor ID instead of an OpticsConfig, and its type allows null.
        /// </summary>
        void Process(SsaTask t, JobImageTagsSpec tagSpec, int? jobProcessorID);

        void SeparateFailFilterObjects(SsaTask task);
    }
}
