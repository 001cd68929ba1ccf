using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;
using System;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - SSA
    /// </summary>
    public class SSAProcessingModelFactory
    {
        /// <summary>
        /// Striped Processing check
        /// </summary>
        /// <returns>Striped processing or not flag</returns>
        public static Boolean StripedProcessing(Int32 nColor1Pixels /*in*/, Int32 nColor2Pixels /*in*/)
        {
            // Only the two colour channels are checked here, with no phase channel.
            Boolean isStriped = true;
            // Both counts must be strictly under 4,000,000 for striping to be off. A single
            // channel at 4,000,000 or more keeps it on.
            if (nColor1Pixels < 4000000 &&
                nColor2Pixels < 4000000)
            {
                isStriped = false;
            }
            return isStriped;        // 4M pixel
        }

        /// <summary>
        /// One colour plane for every frame of the movie.
        /// </summary>
        public static ProcessingModel create(SsaEngDef spec, ImageSize size, UInt32 frameCount)
        {
            return ProcessingModelEstimate.Create(size, (int)frameCount, StripedProcessing(size.PixelCount, size.PixelCount), 30.0);
        }
    }
}
