using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;
using System;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Chemotaxis Analyzer
    /// </summary>
    public class ChemoAnalyzerProcessingModelFactory
    {
        /// <summary>
        /// Striped Processing check
        /// </summary>
        /// <returns>Striped processing or not flag</returns>
        public static Boolean StripedProcessing(Int32 nPhasePixels /*in*/, Int32 nColor1Pixels /*in*/, Int32 nColor2Pixels /*in*/)
        {
            // Striping is assumed until all three channel counts pass the check below.
            Boolean isStriped = true;
            // The comparison is strict: 4,000,000 pixels or more in any channel keeps striping on.
            if (nPhasePixels < 4000000 &&
                nColor1Pixels < 4000000 &&
                nColor2Pixels < 4000000)
            {
                isStriped = false;
            }
            return isStriped;        // 4M pixel
        }

        /// <summary>
        /// Phase and three colour channels on both the top and the bottom plane.
        /// </summary>
        public static ProcessingModel create(ChemoDualPlaneEngDef spec, ImageSize size)
        {
            return ProcessingModelEstimate.Create(size, 8, StripedProcessing(size.PixelCount, size.PixelCount, size.PixelCount), 100.0);
        }
    }
}
