using Solletra.IncuCyte.Models.Domain.Analysis.ATP;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using SolletraLib.ATP;

namespace MivoVio.ATP
{
    public class ATPEngineFactory
    {
        /// <summary>
        /// Creates the native ATP engine for the job's engine version with the definition's trained
        /// phase model, handed to its wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe IAtpAnalysisEngine create(AtpEngDef engineDef, ImageSize imageSize, IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<IATPEngine, NativeLayouts.ny>(version, false, imageSize, engineDef.Phase?.PhaseModel, engine =>
            {
                EngineResults.SetPhaseFilter(engine, 0, engineDef.Phase?.ObjectFilters);
                var f = engineDef.ObjectFilters;
                if (f == null) return;
                var filter = EngineResults.Intensity(EngineResults.Filter(engine, f.Area, f.Eccentricity), 1, f.FretMeanIntensity, f.FretIntegratedIntensity);
                engine.Filters[12] = EngineResults.Intensity(filter, 2, f.AcceptorMeanIntensity, f.AcceptorIntegratedIntensity);
            });
            return new ATPEngineInteropA(&slot);
        }
    }
}
