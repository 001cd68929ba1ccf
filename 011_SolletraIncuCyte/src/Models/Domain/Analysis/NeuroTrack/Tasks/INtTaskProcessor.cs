using Solletra.IncuCyte.Models.Domain.Jobs;

using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks {

    /// <summary>
    /// The factory takes the processor mode, so each caller decides the mode at creation rather
    /// than on the processor.
    /// </summary>
    public interface INtTaskProcessorFactory {
        INtTaskProcessor CreateNtTaskProcessor(TaskProcessorMode aMode);
    }

    public interface INtTaskProcessor : ITaskProcessor {
        NtTaskProcessorConfig Config { get; }

        /// <summary>
        /// Training returns phase model values built from a stack set and is kept apart from
        /// Process.
        /// </summary>
        PhaseModelValues Train(ProcDefImageStackSet set);

        void Process(NtTask t, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig);

        /// <summary>
        /// Fail-filter objects are split off from a task in a separate call, after processing.
        /// </summary>
        void SeparateFailFilterObjects(NtTask task);

        /// <summary>
        /// Cannot dispose of a processor object when it is used by a job. This can be called
        /// before the next step, but then the processor is completely unusable.
        /// </summary>
        void TerminateTraining();
    }
}
