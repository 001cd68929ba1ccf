using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;

namespace ElviRix
{
    /// <summary>
    /// The estimate behind the factories' create: memory for the image planes held at once (one
    /// stripe of each when the image is processed in stripes) and time for every plane processed
    /// and saved, from the image size.
    /// </summary>
    internal static class ProcessingModelEstimate
    {
        // Pixels of one stripe: the factories' StripedProcessing limit.
        private const double StripePixels = 4000000.0;
        // 16-bit image, 32-bit labels and 8-bit mask per pixel and plane, rounded up.
        private const double BytesPerPixel = 8.0;
        private const double SaveMsecPerMegapixel = 4.0;

        internal static ProcessingModel Create(ImageSize size, int planes, bool striped, double procMsecPerMegapixel)
        {
            double pixels = size.PixelCount;
            double held = striped ? Math.Min(pixels, StripePixels) : pixels;
            ProcessingModel processingModel = new ProcessingModel();
            processingModel.IsValid = true;
            processingModel.Memory_MB = (int)(held * planes * BytesPerPixel / (1024.0 * 1024.0) + 0.5) + 1;
            processingModel.ProcessingDuration_millisec = (float)(pixels * planes / 1000000.0 * procMsecPerMegapixel);
            processingModel.SaveDuration_millisec = (float)(pixels * planes / 1000000.0 * SaveMsecPerMegapixel);
            return processingModel;
        }
    }
}
