/*
 * Fingerprints the colour-correction inputs of a two-channel image as a pair of per-channel
 * fingerprints, C1 and C2. The four-argument constructor builds each channel fingerprint from a
 * coefficient and that channel's inner state by way of MakeChanFp.
 * ColorCorrectInputs.GetFingerprint produces these objects. EqualFingerprints compares two of them
 * while allowing either side to be null.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Fingerprints
{
    public class ColorCorrectInputsFingerprint
    {
        /// <summary>
        /// Pairs the Color1 coefficient with the first image state and the Color2 coefficient with
        /// the second.
        /// </summary>
        public ColorCorrectInputsFingerprint( Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient aC1Unmix, Solletra.IncuCyte.Models.Domain.Images.ColorImages.IColorImageInnerState aC1InnerState, Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient aC2Unmix, Solletra.IncuCyte.Models.Domain.Images.ColorImages.IColorImageInnerState aC2InnerState ) :
            this( MakeChanFp( aC1Unmix, aC1InnerState ), MakeChanFp( aC2Unmix, aC2InnerState ) ) {
        }
        /// <summary>
        /// Builds a BackSubFingerprint from the inner state's background settings, then wraps it
        /// together with the coefficient.
        /// </summary>
        private static ColorCorrectChannelInputsFingerprint MakeChanFp( Solletra.IncuCyte.Models.Domain.Images.SpectralUnmixingCoefficient aUnmix, Solletra.IncuCyte.Models.Domain.Images.ColorImages.IColorImageInnerState aInnerState ) {
            var fp = new BackSubFingerprint(aInnerState);
            var ret = new ColorCorrectChannelInputsFingerprint(aUnmix, fp);
            return ret; }
        public ColorCorrectInputsFingerprint( ColorCorrectChannelInputsFingerprint aC1, ColorCorrectChannelInputsFingerprint aC2 ) {
            C1 = aC1;
            C2 = aC2; }
        public ColorCorrectChannelInputsFingerprint C1 { get; private set; }
        public ColorCorrectChannelInputsFingerprint C2 { get; private set; }
        /// <summary>
        /// Tolerates null arguments. When the first Sn check passes, it returns true without
        /// comparing. When the Sn.NullMatch check fails, it returns false. Otherwise Equals on lhs
        /// decides.
        /// </summary>
        public static bool EqualFingerprints( ColorCorrectInputsFingerprint lhs, ColorCorrectInputsFingerprint rhs ) {
            if ( Sn.AllNull( lhs, rhs ) )
                return true;
            bool nuMatch = Sn.NullMatch( lhs, rhs );
            if ( !nuMatch )
                return false;
            return lhs.Equals( rhs ); }
        public override bool Equals( object obj ) {
            ColorCorrectInputsFingerprint fp = obj as ColorCorrectInputsFingerprint;
            return this.Equals( fp ); }
        public bool Equals( ColorCorrectInputsFingerprint other ) {
            if ( other == null )
                return false;
            // Each channel is compared with its counterpart in the same slot, so swapping C1 and
            // C2 makes the fingerprints unequal unless both channels match.
            bool c1eq = C1.Equals( other.C1 );
            bool c2eq = C2.Equals( other.C2 );
            return c1eq && c2eq; }
        public override int GetHashCode() {
            // Null channels are skipped in the hash. Because XOR is symmetric, swapped C1 and C2
            // values hash the same, but Equals still tells them apart.
            int ret = 0;
            if ( C1 != null )
                ret ^= C1.GetHashCode();
            if ( C2 != null )
                ret ^= C2.GetHashCode();
            return ret; }
        public string DebugDescription {
            get {
                return StringExtensions.FormatSafe( "C1[{0}] C2[{1}]", C1.DebugDescription, C2.DebugDescription ); } } }
}
