/*
 * Turns a pair of raw 16-bit channel images into corrected outputs. The first ColorCorrect unpacks
 * each channel's resolved inputs and forwards them to the second. The second wraps each raw image
 * with its scale and bias and allocates blank outputs of matching size. It then passes these,
 * together with the keep-out well mask, background images, unmixing ratios and optics config, to
 * UnmixCorrectionInterop.Process, which writes into the outputs. The two filled images are
 * returned together.
 */
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs;
using MivoVio.Drawing;

namespace Solletra.IncuCyte.Client.Models.Domain.Images.ColorImages
{
    public class ColorImageCorrector : IColorImageCorrector
    {
        #region Implementation of IColorImageCorrector

        public ColorImageCorrectionResult ColorCorrect(Fi8Gray keepoutWellMask,
            C1ResolvedColorCorrectChannelInputs c1, C2ResolvedColorCorrectChannelInputs c2, OpticsConfig opticsConfig)
        {
            return ColorCorrect(keepoutWellMask,
                                    c1.ImageRaw, c1.ImageSize, c1.Scale, c1.Bias, c1.NoiseStd, c1.ImageMedian, 
                                    c2.Unmix, c1.BackgroundImage,

                                    c2.ImageRaw, c2.ImageSize, c2.Scale, c2.Bias, c2.NoiseStd, c2.ImageMedian,
                                    c1.Unmix, c2.BackgroundImage,

                                    opticsConfig);
        }

        public ColorImageCorrectionResult ColorCorrect(Fi8Gray keepoutWellMask,
            Fi16Gray c1, ImageSizePixels c1SizePixels,
            float c1AuScale, float c1AuBias, float c1NoiseStd, float c1ImageMedian,
            Color1SpectralUnmixingCoefficient c1Unmix, Fi16Gray c1BackSub,

            Fi16Gray c2, ImageSizePixels c2SizePixels, 
            float c2AuScale, float c2AuBias, float c2NoiseStd, float c2ImageMedian,
            Color2SpectralUnmixingCoefficient c2Unmix, Fi16Gray c2BackSub,

            OpticsConfig opticsConfig)
        {
            // Each raw image is wrapped together with its own scale and bias, so the interop call
            // receives the scaling along with the pixels.
            var c1RawFlr = ScanVesselImage.CreateWrapper(c1, c1SizePixels, c1AuScale, c1AuBias);
            var c2RawFlr = ScanVesselImage.CreateWrapper(c2, c2SizePixels, c2AuScale, c2AuBias);

            // Outputs take their dimensions from the size arguments rather than the images; tags
            // are copied from the input when it is present and are null otherwise.
            var c1Out = new Fi16Gray(c1SizePixels.Width, c1SizePixels.Height, c1?.Tags);
            var c2Out = new Fi16Gray(c2SizePixels.Width, c2SizePixels.Height, c2?.Tags);
            
            // The interop call fills c1Out and c2Out in place; their contents are only set once
            // this returns.
            UnmixCorrectionInterop.Process(keepoutWellMask, c1RawFlr, c1BackSub, c1Unmix.ValueAsRatio,
                c2RawFlr, c2BackSub, c2Unmix.ValueAsRatio, c1Out, c2Out, opticsConfig);
            return new ColorImageCorrectionResult(c1Out, c2Out);
        }

        #endregion
    }
}
