/*
 * Fingerprints one colour channel's correction inputs by pairing its spectral unmixing coefficient
 * with its BackSubFingerprint. Equality requires both parts to match: the coefficient through
 * SpectralUnmixingCoefficient.HasEqualUnmix and the background part through
 * BackSubFingerprint.Equals. A null background part is replaced lazily by a default one, so every
 * comparison, hash and description works on a non-null BackSubFingerprint.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Fingerprints
{
    public class ColorCorrectChannelInputsFingerprint
    {
        /// <summary>
        /// Backing field for the lazily defaulted BackSubFingerprint property. It holds null only
        /// until the property is first read.
        /// </summary>
        private Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Fingerprints.BackSubFingerprint _BackSubFingerprint;
        /// <summary>
        /// Returns false for a null fingerprint instead of throwing; otherwise returns the
        /// background part's use flag.
        /// </summary>
        public static bool GetUseBackSub( ColorCorrectChannelInputsFingerprint val ) {
            if ( val == null )
                return false;
            return val.BackSubFingerprint.UseBackSub; }
        /// <summary>
        /// Returns false for a null fingerprint; otherwise returns the background part's
        /// load-exception flag.
        /// </summary>
        public static bool GetHasLoadException( ColorCorrectChannelInputsFingerprint val ) {
            if ( val == null )
                return false;
            return val.BackSubFingerprint.HasLoadException; }
        public ColorCorrectChannelInputsFingerprint( Solletra.IncuCyte.Models.Domain.Images.SpectralUnmixingCoefficient aUnmix, BackSubFingerprint aBackSubFingerprint ) {
            Unmix = aUnmix;
            BackSubFingerprint = aBackSubFingerprint; }
        public Solletra.IncuCyte.Models.Domain.Images.SpectralUnmixingCoefficient Unmix { get; private set; }
        public Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Fingerprints.BackSubFingerprint BackSubFingerprint {
            // The first read after constructing with a null background part stores a default
            // fingerprint. From then on this object equals one built with an explicit default
            // BackSubFingerprint.
            get { if ( _BackSubFingerprint == null )
                    _BackSubFingerprint = new BackSubFingerprint();
                return _BackSubFingerprint; }
            private set { _BackSubFingerprint = value; } }
        public override bool Equals( object obj ) {
            ColorCorrectChannelInputsFingerprint fp = obj as ColorCorrectChannelInputsFingerprint;
            return this.Equals( fp ); }
        public bool Equals( ColorCorrectChannelInputsFingerprint other ) {
            if ( other == null )
                return false;
            // HasEqualUnmix receives both coefficients, including a null Unmix, and decides
            // whether they match.
            bool umEq = Solletra.IncuCyte.Models.Domain.Images.SpectralUnmixingCoefficient.HasEqualUnmix(Unmix, other.Unmix);
            bool bsfpEq = BackSubFingerprint.Equals( other.BackSubFingerprint );
            return umEq && bsfpEq; }
        public override int GetHashCode() {
            int ret = BackSubFingerprint.GetHashCode();
            // Unmix can be null, in which case only the background part feeds the hash. Otherwise
            // the coefficient contributes through its ValueAsPercentage hash.
            if ( Unmix != null )
                ret ^= Unmix.ValueAsPercentage.GetHashCode();
            return ret; }
        public string DebugDescription {
            get {
                return StringExtensions.FormatSafe( "uunmix={0} {1}", Unmix, BackSubFingerprint.DebugDescription ); } } }
}
