using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;
using System;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Basic Analyzer
    /// </summary>
    public class BasicAnalyzerProcessingModelFactory
    {
        /// <summary>
        /// Striped Processing check
        /// </summary>
        /// <returns>Striped processing or not flag</returns>
        public static Boolean StripedProcessing(Int32 nPhasePixels /*in*/, Int32 nColor1Pixels /*in*/, Int32 nColor2Pixels /*in*/)
        {
            // Striping is the default and is cleared only if all three channels are small.
            Boolean isStriped = true;
            // Each count must be strictly under 4,000,000, so exactly 4,000,000 pixels means
            // striped.
            if (nPhasePixels < 4000000 &&
                nColor1Pixels < 4000000 &&
                nColor2Pixels < 4000000)
            {
                isStriped = false;
            }
            return isStriped;        // 4M pixel
        }

        /// <summary>
        /// Phase and two colour channels, and the well mask when the well is masked.
        /// </summary>
        public static ProcessingModel create(BaEngDef spec, ImageSize size, bool wellMasked)
        {
            return ProcessingModelEstimate.Create(size, wellMasked ? 4 : 3, StripedProcessing(size.PixelCount, size.PixelCount, size.PixelCount), 100.0);
        }
    }
}
