/*
 * Declares a factory that creates spheroid task processors for a TaskProcessorMode. Its processor
 * processes a task with image tags and optics settings and separates the objects that failed
 * filtering.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;

using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks {

    public interface ISphTaskProcessorFactory {
        ISphTaskProcessor CreateSphTaskProcessor(TaskProcessorMode aMode);
    }

    public interface ISphTaskProcessor : ITaskProcessor {
        /// <summary>
        /// Declares no Train or TerminateTraining, unlike the scratch-wound processor.
        /// </summary>
        SphTaskProcessorConfig Config { get; }

        void Process(SphTask t, JobImageTagsSpec tagSpec, OpticsConfig opticsConfig);

        void SeparateFailFilterObjects(SphTask task);
    }
}
