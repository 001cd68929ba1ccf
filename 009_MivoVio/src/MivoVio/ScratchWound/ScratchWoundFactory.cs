using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using NativeLayouts;
using SolletraLib.ScratchWound;

/*======================================================================================*/

namespace MivoVio.ScratchWound
{
    //***************************************************************************************
    // CLASS DEFINITION
    public class ScratchWoundFactory
    {
        /// <summary>
        /// Creates the native scratch-wound engine for the job's engine version with the definition's
        /// trained phase model, handed to its wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe ISwEngine create(SwEngDef engineDef, ImageSize imageSize, IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<CScratchWoundEngine, UniqueScratchWoundEnginePtr>(version, false, imageSize, engineDef.Phase.PhaseModel,
                engine => EngineResults.SetFilters(engine, engineDef.Phase, engineDef.ColorEngDefs));
            return new ScratchWoundEngineInterop(&slot);
        }
    }
}
//*****************************************************************************
