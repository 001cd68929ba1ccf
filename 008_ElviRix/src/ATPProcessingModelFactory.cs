using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - ATP
    /// </summary>
    public class ATPProcessingModelFactory
    {
        /// <summary>
        /// Phase, FRET and acceptor channels.
        /// </summary>
        public static ProcessingModel create(AtpEngDef spec, ImageSize size)
        {
            return ProcessingModelEstimate.Create(size, 3, false, 110.0);
        }
    }
}
