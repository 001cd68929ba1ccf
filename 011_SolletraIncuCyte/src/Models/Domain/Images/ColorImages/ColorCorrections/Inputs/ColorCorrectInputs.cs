/*
 * Combines the two channels' correction inputs and decides what can be corrected. Unmixing a
 * channel needs its coefficient to imply unmixing and both image states to be real. Background
 * subtraction needs the channel's own background to be usable. The Take flags combine the two
 * conditions per channel. GetFingerprint snapshots the same inputs for change comparison.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs
{
    public class ColorCorrectInputs
    {
        /// <summary>
        /// The first channel receives the Color2 coefficient and the second channel the Color1
        /// coefficient.
        /// </summary>
        public ColorCorrectInputs(  Color2SpectralUnmixingCoefficient c2unmix,  IColorImageInnerState c1,  Color1SpectralUnmixingCoefficient c1unmix, IColorImageInnerState c2 ) :
            this( new C1ColorCorrectChannelInputs( c2unmix, c1 ), new C2ColorCorrectChannelInputs( c1unmix, c2 ) ) {
        }
        public ColorCorrectInputs( C1ColorCorrectChannelInputs aC1, C2ColorCorrectChannelInputs aC2 ) {
            // Both channels must be non-null. All the flags below dereference C1 and C2 directly.
            SnAssert.NotNull( aC1, aC2 );
            C1 = aC1;
            C2 = aC2; }
        public C1ColorCorrectChannelInputs C1 { get; private set; }
        public C2ColorCorrectChannelInputs C2 { get; private set; }
        /// <summary>
        /// False when both inner states are null. Otherwise true if either channel can have
        /// background subtraction or unmixing.
        /// </summary>
        public bool AnyColorCorrectAble {
            get {
                if ( C1.InnerState.IsNullInnerState && C2.InnerState.IsNullInnerState )
                    return false;
                bool c1Back = C1.BackSubWantAndAble;
                bool c2Back = C2.BackSubWantAndAble;
                bool c1Unmix = this.C1_UnmixWantAndAble;
                bool c2Unmix = this.C2_UnmixWantAndAble;
                return c1Back || c2Back || c1Unmix || c2Unmix; } }
        public bool C1_UnmixWantAndAble {
            get { return UnmixWantAndAble( C1, C2 ); } }
        public bool C2_UnmixWantAndAble {
            get { return UnmixWantAndAble( C2, C1 ); } }
        /// <summary>
        /// Unmixing one channel needs the other channel's image as well. For example, if the
        /// driver's coefficient implies unmixing but the other state is null, the result is false.
        /// </summary>
        private bool UnmixWantAndAble( ColorCorrectChannelInputs unmixDriver, ColorCorrectChannelInputs other ) {
            if ( !unmixDriver.Unmix.ImpliesUnmixing )
                return false;
            if ( unmixDriver.InnerState.IsNullInnerState || other.InnerState.IsNullInnerState )
                return false;
            return true; }
        public bool C1_TakeColorCorrectResult {
            get { return TakeColorCorrectResult( C1, C2 ); } }
        public bool C2_TakeColorCorrectResult {
            get { return TakeColorCorrectResult( C2, C1 ); } }
        /// <summary>
        /// Amounts to the channel's unmix flag OR its BackSubWantAndAble, with a null inner state
        /// ruling out both.
        /// </summary>
        private bool TakeColorCorrectResult( ColorCorrectChannelInputs val, ColorCorrectChannelInputs other ) {
            IColorImageInnerState c = val.InnerState;
            if ( c.IsNullInnerState )
                return false;
            if ( val.Unmix.ImpliesUnmixing && !other.InnerState.IsNullInnerState )
                return true;
            if ( c.UseBackSub && c.Background != null && !c.Background.HasLoadException )
                return true;
            return false; }
        /// <summary>
        /// Passes C2's Color1 coefficient together with C1's state, and C1's Color2 coefficient
        /// together with C2's state. This matches the fingerprint constructor's parameter types.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Fingerprints.ColorCorrectInputsFingerprint GetFingerprint() {
            return new Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Fingerprints.ColorCorrectInputsFingerprint( C2.Unmix, C1.InnerState, C1.Unmix, C2.InnerState ); } } }
