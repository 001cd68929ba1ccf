using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace MivoVio.ChemoAnalysis
{
    public class ChemoAnalyzerFactory
    {
        /// <summary>
        /// Creates the native top-plane chemotaxis analyzer for the job's engine version with the
        /// definition's trained phase model, handed to its wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.IChemoTopAnalyzer create(ChemoTopEngDef engineDef, ImageSize imageSize, IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<SolletraLib.ChemoAnalysis.IChemoTopAnalyzer, NativeLayouts.px>(version, false, imageSize, engineDef.Phase?.PhaseModel);
            return new ChemoTopAnalyzerInteropA(&slot);
        }

        /// <summary>
        /// Creates the native top and bottom plane chemotaxis analyzer for the job's engine version.
        /// </summary>
        public static unsafe Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.IChemoAnalyzer create(ChemoDualPlaneEngDef engineDef, ImageSize imageSize, IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<SolletraLib.ChemoAnalysis.IChemoAnalyzer, NativeLayouts.pj>(version, false, imageSize);
            return new ChemoAnalyzerInteropA(&slot);
        }
    }
}
