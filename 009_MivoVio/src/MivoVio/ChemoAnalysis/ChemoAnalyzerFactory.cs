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
            var slot = EngineResults.NewEngineSlot<SolletraLib.ChemoAnalysis.IChemoTopAnalyzer, NativeLayouts.px>(version, false, imageSize, engineDef.Phase?.PhaseModel,
                engine => EngineResults.SetFilters(engine, engineDef.Phase, engineDef.ColorEngDefs));
            return new ChemoTopAnalyzerInteropA(&slot);
        }

        /// <summary>
        /// Creates the native top and bottom plane chemotaxis analyzer for the job's engine version.
        /// </summary>
        public static unsafe Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.IChemoAnalyzer create(ChemoDualPlaneEngDef engineDef, ImageSize imageSize, IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<SolletraLib.ChemoAnalysis.IChemoAnalyzer, NativeLayouts.pj>(version, false, imageSize, null, engine =>
            {
                // Top: phase on channel 0, colours on 1 to 3; bottom: phase on 4, colours on 5 to 7.
                EngineResults.SetFilters(engine, engineDef.Phase, engineDef.ColorEngDefs);
                EngineResults.SetPhaseFilter(engine, 4, engineDef.Phase?.ObjectFilters);
                EngineResults.SetColorFilter(engine, 5, engineDef.ColorEngDefs?.Color1Bottom?.ObjectFilters);
                EngineResults.SetColorFilter(engine, 6, engineDef.ColorEngDefs?.Color2Bottom?.ObjectFilters);
                EngineResults.SetColorFilter(engine, 7, engineDef.ColorEngDefs?.Color3Bottom?.ObjectFilters);
            });
            return new ChemoAnalyzerInteropA(&slot);
        }
    }
}
