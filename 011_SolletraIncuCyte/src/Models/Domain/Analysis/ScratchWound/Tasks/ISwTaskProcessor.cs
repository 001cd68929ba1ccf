/*
 * Declares a factory for scratch-wound task processors and the processor contract. A processor can
 * train phase model values from an image stack set, process a task with image tags and optics
 * settings, separate the objects that failed filtering, and stop training.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks {

    public interface ISwTaskProcessorFactory {
        ISwTaskProcessor CreateSwTaskProcessor(TaskProcessorMode aMode);
    }

    public interface ISwTaskProcessor : ITaskProcessor {
        SwTaskProcessorConfig Config { get; }

        PhaseModelValues Train(ProcDefImageStackSet set);

        void Process(SwTask t, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig);

        void SeparateFailFilterObjects(SwTask task);
        /// <summary>
        /// Gives the same Train and TerminateTraining pair as the NeuroTrack processor contract.
        /// </summary>
        void TerminateTraining();
    }
}
