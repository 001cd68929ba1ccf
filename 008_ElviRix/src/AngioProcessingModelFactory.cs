using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Angiogenesis
    /// </summary>
    public class AngioProcessingModelFactory
    {
        /// <summary>
        /// Tube and nucleus channels.
        /// </summary>
        public static ProcessingModel create(AngEngDef spec, ImageSize size)
        {
            return ProcessingModelEstimate.Create(size, 2, false, 120.0);
        }
    }
}
