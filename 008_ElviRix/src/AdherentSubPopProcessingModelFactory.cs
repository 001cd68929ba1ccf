using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using System;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Sub Population
    /// </summary>
    public class AdherentSubPopProcessingModelFactory
    {
        /// <summary>
        /// Striped Processing check
        /// </summary>
        /// <returns>Striped processing or not flag</returns>
        public static bool StripedProcessing(Int32 nPhasePixels /*in*/, Int32 nColor1Pixels /*in*/, Int32 nColor2Pixels /*in*/)
        {
            // Striping is the default; it is switched off only when every channel is below the
            // limit.
            Boolean isStriped = true;
            // The limit is 4,000,000 pixels per channel, and a channel of exactly 4,000,000 still
            // counts as striped.
            if (nPhasePixels < 4000000 &&
                nColor1Pixels < 4000000 &&
                nColor2Pixels < 4000000)
            {
                isStriped = false;
            }
            // One oversized channel is enough to make the whole image striped.
            return isStriped;        // 4M pixel
        }

        /// <summary>
        /// Phase and two colour channels.
        /// </summary>
        public static ProcessingModel create(AdherentSubPopEngDef spec, ImageSize size)
        {
            return ProcessingModelEstimate.Create(size, 3, StripedProcessing(size.PixelCount, size.PixelCount, size.PixelCount), 120.0);
        }
    }
}
