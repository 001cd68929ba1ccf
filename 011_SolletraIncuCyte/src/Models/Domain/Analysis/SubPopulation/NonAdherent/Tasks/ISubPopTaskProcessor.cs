/*
 * Declares a factory that builds non-adherent sub-population task processors for a
 * TaskProcessorMode. Its processor processes a task with image tags and optics settings and
 * separates the objects that failed filtering.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks {

    public interface ISubPopTaskProcessorFactory {
        ISubPopTaskProcessor CreateSubPopTaskProcessor(TaskProcessorMode aMode);
    }

    public interface ISubPopTaskProcessor : ITaskProcessor {
        SubPopTaskProcessorConfig Config { get; }

        void Process(SubPopTask t, JobImageTagsSpec tagSpec, OpticsConfig opticsConfig);

        void SeparateFailFilterObjects(SubPopTask task);
    }
}
