/*
 * Holds the second channel's resolved correction inputs: the base image, the calibration fields,
 * and the Color1 coefficient used for that channel.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs
{
    public class C2ResolvedColorCorrectChannelInputs : ResolvedColorCorrectChannelInputs
    {
        /// <summary>
        /// Used for a null inner state. Calibration is zero and there are no images, but Unmix is a
        /// fresh default coefficient rather than null.
        /// </summary>
        public C2ResolvedColorCorrectChannelInputs() {
            Unmix = new Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient();
        }
        public C2ResolvedColorCorrectChannelInputs(
                Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient aUnmix, Solletra.Drawing.FreeImages.Fi16Gray aImageRaw, ImageSizePixels aImageSize, float aScale, float aBias, float aNoiseStd, float aImageMedian, Solletra.Drawing.FreeImages.Fi16Gray aBackgroundImage
        ) :
            base( aImageRaw, aImageSize, aScale, aBias, aNoiseStd, aImageMedian, aBackgroundImage ) {
            Unmix = aUnmix; }
        /// <summary>
        /// The coefficient is set in both constructors and is read-only afterwards.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient Unmix { get; private set; } }
}
