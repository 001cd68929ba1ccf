/*
 * Holds the first channel's colour-correction inputs: a Color2 coefficient plus the first image's
 * inner state. GetResolvedInputs turns these into a C1ResolvedColorCorrectChannelInputs carrying
 * the raw image, calibration values and, when subtraction applies, the background.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs
{
    public class C1ColorCorrectChannelInputs : ColorCorrectChannelInputs
    {
        /// <summary>
        /// The coefficient goes through Color2SpectralUnmixingCoefficient.EnsureNonNull before the
        /// base constructor asserts it is not null.
        /// </summary>
        public C1ColorCorrectChannelInputs( Color2SpectralUnmixingCoefficient aUnmix, IColorImageInnerState aC ) :
            base( Color2SpectralUnmixingCoefficient.EnsureNonNull( aUnmix ), aC ) {
        }
        /// <summary>
        /// Typed view of the base coefficient. The cast relies on the stored value being the Color2
        /// coefficient that this constructor passed in.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient Unmix {
            get {
                return (Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient)base.Unmix; } }
        public C1ResolvedColorCorrectChannelInputs GetResolvedInputs() {
            // A null inner state yields default resolved inputs: no images, zero calibration and a
            // default coefficient.
            if ( InnerState.IsNullInnerState )
                return new Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs.C1ResolvedColorCorrectChannelInputs();
            var info = InnerState.Info;
            var imgSize = new ImageSizePixels( info.Size.Size_pixels );
            Solletra.Drawing.FreeImages.Fi16Gray refImage = GetResolvedBackground();
            // Scale, bias and noise are read through .Value, while a missing median falls back to
            // its default through GetValueOrDefault. refImage is null whenever BackSubWantAndAble
            // is false.
            return new C1ResolvedColorCorrectChannelInputs( Unmix, InnerState.ImageRaw, imgSize, info.Scale.Value, info.Bias.Value, info.NoiseStd.Value, info.ImageMedian.GetValueOrDefault(), refImage );
        } } }
