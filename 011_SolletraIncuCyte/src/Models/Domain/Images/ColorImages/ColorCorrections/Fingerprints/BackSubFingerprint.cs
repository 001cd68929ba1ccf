/*
 * Snapshots the four values that decide background subtraction for one channel: the use flag,
 * whether a load was attempted, whether that load failed, and the background image's GUID. The
 * values are read-only after construction. Equality and hashing cover exactly those four fields,
 * so two fingerprints taken at different moments compare equal only when none of the values has
 * changed.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Fingerprints {
    public class BackSubFingerprint {
        /// <summary>
        /// The default fingerprint has every flag false and Guid.Empty, so it equals any other
        /// default-built fingerprint.
        /// </summary>
        public BackSubFingerprint() : this( false, false, false, Guid.Empty ) { }
        /// <summary>
        /// Reads the use and load-attempted flags directly from the inner state. The load-exception
        /// flag and GUID come from BackgroundImage static helpers applied to aState.Background.
        /// </summary>
        public BackSubFingerprint( IColorImageInnerState aState ) : this( aState.UseBackSub, aState.LoadAttempted, Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.BackgroundImage.GetHasLoadException(aState.Background), Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.BackgroundImage.GetGuid(aState.Background) ) { }
        public BackSubFingerprint( bool aUseBackSub, bool aLoadAttempted, bool aHasLoadException, Guid aBackgroundImageID ) {
            BackgroundImageID = aBackgroundImageID;
            HasLoadException = aHasLoadException;
            LoadAttempted = aLoadAttempted;
            UseBackSub = aUseBackSub; }
        public Guid BackgroundImageID { get; private set; }
        public bool HasLoadException { get; private set; }
        public bool LoadAttempted { get; private set; }
        public bool UseBackSub { get; private set; }
        /// <summary>
        /// A non-fingerprint argument becomes null through the "as" cast, and the typed overload
        /// returns false for it.
        /// </summary>
        public override bool Equals( object obj ) {
            BackSubFingerprint asfp = obj as BackSubFingerprint;
            return this.Equals( asfp ); }
        public bool Equals( BackSubFingerprint other ) {
            if ( other == null )
                return false;
            bool idEq = BackgroundImageID == other.BackgroundImageID;
            bool hlEq = HasLoadException == other.HasLoadException;
            bool laEq = LoadAttempted == other.LoadAttempted;
            bool uEq = UseBackSub == other.UseBackSub;
            return idEq && hlEq && laEq && uEq; }
        public override int GetHashCode() {
            int id = BackgroundImageID.GetHashCode();
            int hl = HasLoadException.GetHashCode();
            int la = LoadAttempted.GetHashCode();
            int u = UseBackSub.GetHashCode();
            // XOR-combines the four field hashes, so fingerprints that are equal under Equals
            // always produce the same hash.
            int ret = id ^ hl ^ la ^ u;
            return ret; }
        /// <summary>
        /// Diagnostic text for tracing; it lists all four fields that take part in Equals.
        /// </summary>
        public string DebugDescription {
            get {
                return StringExtensions.FormatSafe( "ID={0} HasLoadEx={1} LoadAttempted={2} UseBackSub={3}", BackgroundImageID, HasLoadException, LoadAttempted, UseBackSub ); } } } }
