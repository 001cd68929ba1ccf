/*
 * Holds the first channel's resolved correction inputs: the base image, the calibration fields,
 * and the Color2 coefficient used for that channel.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs
{
    public class C1ResolvedColorCorrectChannelInputs : ResolvedColorCorrectChannelInputs
    {
        /// <summary>
        /// Used for a null inner state. Calibration is zero and there are no images, but Unmix is a
        /// fresh default coefficient rather than null.
        /// </summary>
        public C1ResolvedColorCorrectChannelInputs() {
            Unmix = new Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient();
        }
        public C1ResolvedColorCorrectChannelInputs(
                Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient aUnmix, Solletra.Drawing.FreeImages.Fi16Gray aImageRaw, ImageSizePixels aImageSize, float aScale, float aBias, float aNoiseStd, float aImageMedian, Solletra.Drawing.FreeImages.Fi16Gray aBackgroundImage
        ) :
            base( aImageRaw, aImageSize, aScale, aBias, aNoiseStd, aImageMedian, aBackgroundImage ) {
            Unmix = aUnmix; }
        /// <summary>
        /// The coefficient is set in both constructors and is read-only afterwards.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient Unmix { get; private set; } }
}
