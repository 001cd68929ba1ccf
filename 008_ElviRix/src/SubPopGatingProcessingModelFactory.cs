using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Sub Population Gating
    /// </summary>
    public class SubPopGatingProcessingModelFactory
    {
        /// <summary>
        /// Gating reads the labels of the parent analysis only.
        /// </summary>
        public static ProcessingModel create(SubPopGatingEngDef spec, ImageSize size)
        {
            return ProcessingModelEstimate.Create(size, 1, false, 20.0);
        }
    }
}
