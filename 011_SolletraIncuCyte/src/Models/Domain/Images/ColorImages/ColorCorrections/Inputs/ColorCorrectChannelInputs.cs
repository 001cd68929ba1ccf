/*
 * Base for one channel's colour-correction inputs: a spectral unmixing coefficient plus the
 * channel image's inner state. It decides whether background subtraction is both requested and
 * possible. Subclasses call GetResolvedBackground when building their resolved inputs.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs {
    public abstract class ColorCorrectChannelInputs {
        private Solletra.IncuCyte.Models.Domain.Images.SpectralUnmixingCoefficient _Unmix;
        protected ColorCorrectChannelInputs( Solletra.IncuCyte.Models.Domain.Images.SpectralUnmixingCoefficient aUnmix, Solletra.IncuCyte.Models.Domain.Images.ColorImages.IColorImageInnerState aInnerState ) {
            // Both arguments must be non-null. Every later member dereferences InnerState without
            // checking it.
            SnAssert.NotNull( aUnmix, aInnerState );
            InnerState = aInnerState;
            _Unmix = aUnmix; }
        public Solletra.IncuCyte.Models.Domain.Images.ColorImages.IColorImageInnerState InnerState { get; private set; }
        public Solletra.IncuCyte.Models.Domain.Images.SpectralUnmixingCoefficient Unmix {
            get { return _Unmix; } }
        /// <summary>
        /// True only when the inner state is not the null state, UseBackSub is set, a background
        /// exists and that background has no load exception. For example, a requested background
        /// whose load failed gives false.
        /// </summary>
        public bool BackSubWantAndAble {
            get {
                if ( InnerState.IsNullInnerState )
                    return false;
                return InnerState.UseBackSub && InnerState.Background != null && !InnerState.Background.HasLoadException; } }
        /// <summary>
        /// Returns null whenever subtraction is not both wanted and possible, so the resolved
        /// inputs then carry no background image.
        /// </summary>
        protected Solletra.Drawing.FreeImages.Fi16Gray GetResolvedBackground() {
            if ( !BackSubWantAndAble )
                return null;
            return InnerState.Background.Image; } } }
