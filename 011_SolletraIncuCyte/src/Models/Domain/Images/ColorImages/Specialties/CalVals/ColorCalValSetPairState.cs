/*
 * Saved calibration values for the C1 and C2 channels plus a Seed set, each as a
 * ColorCalValSetState. The constructor fills all three with fresh instances. ToString tolerates
 * any of them having been set to null.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals {
    public class ColorCalValSetPairState {
        public ColorCalValSetState C1;
        public ColorCalValSetState C2;
        public ColorCalValSetState Seed;
        public ColorCalValSetPairState() {
            C1 = new ColorCalValSetState();
            C2 = new ColorCalValSetState();
            Seed = new ColorCalValSetState(); }
        public override string ToString() {
            // Any of the public fields may have been nulled after construction, so each one falls
            // back to "[null]".
            string c1str = "[null]";
            if ( C1 != null )
                c1str = C1.ToString();
            string c2str = "[null]";
            if ( C2 != null )
                c2str = C2.ToString();
            string seedStr = "[null]";
            if ( Seed != null )
                seedStr = Seed.ToString();
            return StringExtensions.FormatSafe( "({0}), ({1}), ({2})", c1str, c2str, seedStr ); } } }
