/*
 * Pairs the two colour channels' calibration value sets (scale, bias, noise standard deviation). A
 * pair can be built from raw floats, from a saved ColorCalValSetPairState, or from two existing
 * sets.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals {
    public class ColorCalValSetPair {
        /// <summary>
        /// Each set is tagged with its channel type, C1 or C2.
        /// </summary>
        public ColorCalValSetPair( float aC1Scale, float aC1Bias, float aC1NoiseStd, float aC2Scale, float aC2Bias, float aC2NoiseStd ) : this( new ColorCalValSet( ColorChannelTypeCode.C1.ToColorChannelType(), aC1Scale, aC1Bias, aC1NoiseStd ), new ColorCalValSet( ColorChannelTypeCode.C2.ToColorChannelType(), aC2Scale, aC2Bias, aC2NoiseStd )
 ) {
        }
        /// <summary>
        /// Builds the pair from the state's C1 and C2 only; the state's Seed is not read here.
        /// </summary>
        public ColorCalValSetPair( ColorCalValSetPairState val ) : this( new ColorCalValSet( val.C1 ), new ColorCalValSet( val.C2 ) ) {
        }
        public ColorCalValSetPair( ColorCalValSet aC1, ColorCalValSet aC2 ) {
            C1 = aC1;
            C2 = aC2;
        }
        public ColorCalValSet C1 { get; private set; }
        public ColorCalValSet C2 { get; private set; }
    }
}
