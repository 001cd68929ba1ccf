using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using System;

namespace ElviRix
{
    /// <summary>
    /// Analysis model - Histogram
    /// </summary>
    public class HistogramProcessingModelFactory
    {
        /// <summary>
        /// Histogram Processing Model Factory
        /// </summary>
        /// <param name="nSwells">Number of wells</param>
        /// <param name="nImagesPerSwell">Number of images per well</param>
        /// <returns>Histogram Processing Model</returns>
        public static ProcessingModel create(UInt32 nSwells, UInt32 nImagesPerSwell)
        {
            ProcessingModel processingModel = new ProcessingModel();
            // The native model's IsStripedProcessing: histogram analysis never runs striped, whatever the well count.
            processingModel.IsValid = false;
            // Adding 0.5 before the cast rounds the product to the nearest MB, and the extra 1 MB
            // keeps the estimate at least 1 even for zero wells.
            processingModel.Memory_MB = (int)((UInt32)(nSwells * 586U * Module1.cd + 0.5) + 1U);
            // Saving costs one more slot than the well count, so 9 wells gives 10 × 0.158 = 1.58
            // ms.
            processingModel.SaveDuration_millisec = (nSwells + 1U) * 0.158f;
            // Computed in floating point, so 10 wells × 4 images × 81 = 3240 ms.
            processingModel.ProcessingDuration_millisec = (float)((float)nSwells * (float)nImagesPerSwell * 81.0);
            return processingModel;
        }
    }
}
