using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis;
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Sub Population
    /// </summary>
    public class SubPopProcessingModelFactory
    {
        /// <summary>
        /// Striped Processing check
        /// </summary>
        /// <returns>Striped processing or not flag</returns>
        public static Boolean StripedProcessing(Int32 nPhasePixels /*in*/, Int32 nColor1Pixels /*in*/, Int32 nColor2Pixels /*in*/)
        {
            // Striping stays on unless all three channel pixel counts are under the limit.
            Boolean isStriped = true;
            // The test is strict, so 4,000,000 pixels is already striped. For example, 3,999,999
            // in every channel gives false.
            if (nPhasePixels < 4000000 &&
                nColor1Pixels < 4000000 &&
                nColor2Pixels < 4000000)
            {
                isStriped = false;
            }
            // Any single channel at or above 4,000,000 pixels returns true, whatever the other two
            // hold.
            return isStriped;        // 4M pixel
        }

        /// <summary>
        /// Phase and two colour channels.
        /// </summary>
        public static ProcessingModel create(SubPopEngDef spec, ImageSize size)
        {
            return ProcessingModelEstimate.Create(size, 3, StripedProcessing(size.PixelCount, size.PixelCount, size.PixelCount), 110.0);
        }
    }
}
