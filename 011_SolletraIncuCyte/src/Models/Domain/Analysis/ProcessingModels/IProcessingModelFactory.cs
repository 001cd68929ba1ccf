/*
 * Turns a task-processor configuration into an IProcessingModel, with one creation method per
 * analysis job type. Most members are overloads of Create, and the compiler picks one from the
 * config's static type. Chemotaxis is the exception: both of its variants take the same
 * ChemoTaskProcessorConfig, so the variant has to be picked by method name.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels {

    /// <summary>
    /// Adding a job type means adding a member here, and every implementing factory must then
    /// supply it.
    /// </summary>
    public interface IProcessingModelFactory {
        IProcessingModel Create(AngTaskProcessorConfig config);
        IProcessingModel Create(BaTaskProcessorConfig config);
        IProcessingModel Create(NtTaskProcessorConfig config);
        IProcessingModel Create(SwTaskProcessorConfig config);

        /// <summary>
        /// No overload can tell these two chemotaxis variants apart by parameter type, so the
        /// caller must choose between CreateChemoDualPlane and CreateChemoTop itself.
        /// </summary>
        IProcessingModel CreateChemoDualPlane(ChemoTaskProcessorConfig config);
        IProcessingModel CreateChemoTop(ChemoTaskProcessorConfig config);

        IProcessingModel Create(SphTaskProcessorConfig config);

        IProcessingModel Create(SsaTaskProcessorConfig config);

        IProcessingModel Create(SubPopTaskProcessorConfig config);
        IProcessingModel Create(SubPopGatingTaskProcessorConfig config);
        IProcessingModel Create(AtpTaskProcessorConfig config);

        IProcessingModel Create(AdherentSubPopTaskProcessorConfig config);
    }
}
