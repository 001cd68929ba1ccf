/*
 * Serialisable form of an unmix pair as two public floats; the parameterless constructor gives 0
 * and 0.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing
{
    public class UnmixPairState
    {
        public float C1;
        public float C2;
        public UnmixPairState( float aC1, float aC2 )
        {
            C1 = aC1;
            C2 = aC2; }
        public UnmixPairState() : this( 0, 0 ) {
        } } }
