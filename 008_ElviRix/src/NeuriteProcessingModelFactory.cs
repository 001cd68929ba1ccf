using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Neurite
    /// </summary>
    public class NeuriteProcessingModelFactory
    {
        /// <summary>
        /// Phase and neurite channels.
        /// </summary>
        public static ProcessingModel create(NtEngDef spec, ImageSize size)
        {
            return ProcessingModelEstimate.Create(size, 2, false, 150.0);
        }
    }
}
