/*
 * Immutable answer to an ambiguous color-channel question for angiogenesis: the tube color, the
 * nucleus color and whether nuclei are analyzed. AngProcDef.ResolveAmbiguousColorChannels copies
 * all three values into its own settings.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs
{
    public class AngAmbiguousProcDefColorChannelsResolution
    {
        public AngAmbiguousProcDefColorChannelsResolution(bool analyzeNucleus, CubeColor tubeColor, CubeColor nucleusColor)
        {
            AnalyzeNucleus = analyzeNucleus;
            TubeColor = tubeColor;
            NucleusColor = nucleusColor;
        }
        public CubeColor NucleusColor { get; private set; }
        public CubeColor TubeColor { get; private set; }
        public bool AnalyzeNucleus { get; private set; }
    }
}
