using NativeLayouts;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack;

/*======================================================================================*/

namespace MivoVio.Neurite
{
    /// <summary>
    /// Creates the neurite engines.
    /// </summary>
    public class NeuriteFactory
    {
        /// <summary>
        /// Creates the native neurite engine for the job's engine version with the definition's trained
        /// phase model, handed to its wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe INtEngine create(Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs.NtEngDef engineDef,
            Solletra.IncuCyte.Models.Domain.Images.ImageSize imageSize, Solletra.IncuCyte.Models.Domain.Jobs.IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<SolletraLib.Neurites.CNeuritesEngine, UniqueNeuritesEnginePtr>(version, false, imageSize, engineDef.PhaseNeurites?.PhaseModel, engine =>
            {
                EngineResults.SetPhaseFilter(engine, 0, engineDef.PhaseNeurites?.ObjectFilters);
                EngineResults.SetColorFilter(engine, 1, engineDef.ColorNeurites?.ObjectFilters);
                EngineResults.SetColorFilter(engine, 2, engineDef.Nucleus?.ObjectFilters);
            });
            return new NeuriteEngineInterop(&slot);
        }
    }
}
