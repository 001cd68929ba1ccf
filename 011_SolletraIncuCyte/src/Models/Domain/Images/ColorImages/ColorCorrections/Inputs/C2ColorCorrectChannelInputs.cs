/*
 * Holds the second channel's colour-correction inputs: a Color1 coefficient plus the second
 * image's inner state. GetResolvedInputs mirrors the first-channel version and produces a
 * C2ResolvedColorCorrectChannelInputs.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs
{
    public class C2ColorCorrectChannelInputs : ColorCorrectChannelInputs
    {
        /// <summary>
        /// The coefficient goes through Color1SpectralUnmixingCoefficient.EnsureNonNull before the
        /// base constructor asserts it is not null.
        /// </summary>
        public C2ColorCorrectChannelInputs( Color1SpectralUnmixingCoefficient aUnmix, IColorImageInnerState aC ) :
            base( Color1SpectralUnmixingCoefficient.EnsureNonNull( aUnmix ), aC ) {
        }
        /// <summary>
        /// Typed view of the base coefficient. The cast relies on the stored value being the Color1
        /// coefficient that this constructor passed in.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient Unmix {
            get {
                return (Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient)base.Unmix; } }
        public C2ResolvedColorCorrectChannelInputs GetResolvedInputs() {
            // A null inner state yields default resolved inputs: no images, zero calibration and a
            // default coefficient.
            if ( InnerState.IsNullInnerState )
                return new Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs.C2ResolvedColorCorrectChannelInputs();
            var info = InnerState.Info;
            var imgSize = new ImageSizePixels( info.Size.Size_pixels );
            Solletra.Drawing.FreeImages.Fi16Gray refImage = GetResolvedBackground();
            // A missing median falls back to its default, while scale, bias and noise are read
            // through .Value. The background is null unless subtraction is both wanted and
            // possible.
            return new C2ResolvedColorCorrectChannelInputs( Unmix, InnerState.ImageRaw, imgSize, info.Scale.Value, info.Bias.Value, info.NoiseStd.Value, info.ImageMedian.GetValueOrDefault(), refImage ); } } }
