using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Scratch Wound
    /// </summary>
    public class ScratchWoundProcessingModelFactory
    {
        /// <summary>
        /// Phase and one colour channel.
        /// </summary>
        public static ProcessingModel create(SwEngDef spec, ImageSize size)
        {
            return ProcessingModelEstimate.Create(size, 2, false, 90.0);
        }
    }
}
