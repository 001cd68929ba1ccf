/*
 * Holds a pair of Color1 and Color2 spectral unmixing coefficients. The pair can be built from
 * coefficient objects, raw floats, a saved UnmixPairState, another pair, or a scan vessel's unmix
 * list. Every constructor funnels into the first one, which passes both coefficients through their
 * EnsureNonNull helpers.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing
{
    public class UnmixPair
    {
        public UnmixPair( Color1SpectralUnmixingCoefficient aC1, Color2SpectralUnmixingCoefficient aC2 )
        {
            C1 = Color1SpectralUnmixingCoefficient.EnsureNonNull( aC1 );
            C2 = Color2SpectralUnmixingCoefficient.EnsureNonNull( aC2 ); }
        /// <summary>
        /// Wraps each float in a new coefficient of the matching colour.
        /// </summary>
        public UnmixPair( float aC1, float aC2 ) : this( new Color1SpectralUnmixingCoefficient( aC1 ), new Color2SpectralUnmixingCoefficient( aC2 ) ) { }
        public UnmixPair( Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing.UnmixPairState aState ) :
            this( aState.C1, aState.C2 ) {
        }
        /// <summary>
        /// Builds from the other pair's C1 and C2 through the main constructor.
        /// </summary>
        public UnmixPair( UnmixPair val ) : this( val.C1, val.C2 ) { }
        /// <summary>
        /// The vessel's colour 1 / colour 2 crosstalk ratios (0 where the vessel holds no such pair).
        /// </summary>
        public UnmixPair( Solletra.IncuCyte.Models.Domain.Scans.ScanVessel val )
            : this( Ratio( val, ColorChannelTypeCode.C1, ColorChannelTypeCode.C2 ), Ratio( val, ColorChannelTypeCode.C2, ColorChannelTypeCode.C1 ) ) { }
        /// <summary>
        /// Takes the first vessel unmix whose recipient and contributor colour codes both match and
        /// returns its ValueRatio. With no match, ?. and ?? give 0. For C1, the recipient is C1 and
        /// the contributor is C2.
        /// </summary>
        static float Ratio( Solletra.IncuCyte.Models.Domain.Scans.ScanVessel val, ColorChannelTypeCode recipient, ColorChannelTypeCode contributor ) {
            return val.ColorUnmixes.FirstOrDefault( u => u.Recipient.CodeColor == recipient && u.Contributor.CodeColor == contributor )?.ValueRatio ?? 0; }

        public Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient C1 { get; private set; }
        public Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient C2 { get; private set; }
        /// <summary>
        /// Formats both coefficients for display.
        /// </summary>
        public override string ToString() {
            return StringExtensions.FormatSafe( "C1={0} C2={1}", C1, C2 ); } }
}
