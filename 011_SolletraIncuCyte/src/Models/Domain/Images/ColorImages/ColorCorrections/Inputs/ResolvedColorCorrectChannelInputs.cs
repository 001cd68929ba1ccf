/*
 * Read-only bundle of one channel's correction inputs as resolved values: the raw image, pixel
 * size, scale, bias, noise standard deviation, median and an optional background image. The
 * default constructor builds the empty form used when a channel has no image state.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs
{
    public abstract class ResolvedColorCorrectChannelInputs
    {
        /// <summary>
        /// Empty form: null images, an empty size and zero for every calibration value.
        /// </summary>
        protected ResolvedColorCorrectChannelInputs() :
            this( null, new ImageSizePixels(), 0, 0, 0, 0, null ) {
        }
        protected ResolvedColorCorrectChannelInputs(
                        Solletra.Drawing.FreeImages.Fi16Gray aImageRaw,  ImageSizePixels aImageSize,  float aScale,  float aBias,  float aNoiseStd,  float aImageMedian,  Solletra.Drawing.FreeImages.Fi16Gray aBackgroundImage )
        {
            ImageRaw = aImageRaw;
            // A null size is replaced with an empty one, so ImageSize is never null.
            ImageSize = aImageSize ?? new ImageSizePixels();
            Scale = aScale;
            Bias = aBias;
            NoiseStd = aNoiseStd;
            ImageMedian = aImageMedian;
            BackgroundImage = aBackgroundImage; }
        public Solletra.Drawing.FreeImages.Fi16Gray ImageRaw { get; private set; }
        public ImageSizePixels ImageSize { get; private set; }
        public float Scale { get; private set; }
        public float Bias { get; private set; }
        public float NoiseStd { get; private set; }
        public float ImageMedian { get; private set; }
        /// <summary>
        /// Null when background subtraction does not apply to the channel.
        /// </summary>
        public Solletra.Drawing.FreeImages.Fi16Gray BackgroundImage { get; private set; } } }
