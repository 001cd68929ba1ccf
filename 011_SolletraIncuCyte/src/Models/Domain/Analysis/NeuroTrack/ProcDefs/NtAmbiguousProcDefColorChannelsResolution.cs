/*
 * Immutable record of how a NeuroTrack definition's color channels resolve: whether color neurites
 * and nuclei are analyzed, and the cube color for each. All four values are set once in the
 * constructor.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs
{
    public class NtAmbiguousProcDefColorChannelsResolution
    {
        public NtAmbiguousProcDefColorChannelsResolution(bool analyzeColorNeurite, bool analyzeNucleus, CubeColor colorNeuriteColor, CubeColor nucleusColor)
        {
            AnalyzeColorNeurites   = analyzeColorNeurite;
            AnalyzeNucleus        = analyzeNucleus;
            ColorNeuriteColor = colorNeuriteColor;
            NucleusColor      = nucleusColor;
        }

        public bool AnalyzeColorNeurites { get; private set; }

        public bool AnalyzeNucleus { get; private set; }

        public CubeColor ColorNeuriteColor { get; private set; }

        public CubeColor NucleusColor { get; private set; }
    }
}
