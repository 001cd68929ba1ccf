/*
 * Declares a factory that builds gating task processors for a TaskProcessorMode, and a processor
 * that runs a gating task.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks {

    public interface ISubPopGatingTaskProcessorFactory {
        ISubPopGatingTaskProcessor CreateSubPopGatingTaskProcessor(TaskProcessorMode aMode);
    }

    public interface ISubPopGatingTaskProcessor : ITaskProcessor {
        SubPopGatingTaskProcessorConfig Config { get; }

        /// <summary>
        /// Takes no optics settings, and no SeparateFailFilterObjects is declared here.
        /// </summary>
        void Process(SubPopGatingTask t, JobImageTagsSpec tagSpec);
    }
}
