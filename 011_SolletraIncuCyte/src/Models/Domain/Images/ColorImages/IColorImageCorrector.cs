/*
 * Color-corrects a pair of color-channel images against a keep-out well mask and optics settings,
 * giving a ColorImageCorrectionResult. One overload takes resolved input objects for each channel.
 * The other takes each channel's image, pixel size, scale, bias, noise deviation, median, unmixing
 * coefficient and BackSub image as separate arguments.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages {

    public interface IColorImageCorrector {
        ColorImageCorrectionResult ColorCorrect(Fi8Gray keepoutWellMask, 
            C1ResolvedColorCorrectChannelInputs c1,
            C2ResolvedColorCorrectChannelInputs c2,
            OpticsConfig config);

        /// <summary>
        /// The c1 and c2 parameters come in the same order and many share a type, so a swapped pair
        /// such as scale and bias still compiles.
        /// </summary>
        ColorImageCorrectionResult ColorCorrect(Fi8Gray keepoutWellMask,
            Fi16Gray c1, ImageSizePixels c1SizePixels, float c1AuScale, float c1AuBias, float c1NoiseStd, float c1ImageMedian,
            Color1SpectralUnmixingCoefficient c1Unmix, Fi16Gray c1BackSub,

            Fi16Gray c2, ImageSizePixels c2SizePixels, float c2AuScale, float c2AuBias, float c2NoiseStd, float c2ImageMedian,
            Color2SpectralUnmixingCoefficient c2Unmix, Fi16Gray c2BackSub,

            OpticsConfig opticsConfig);
    }
}
