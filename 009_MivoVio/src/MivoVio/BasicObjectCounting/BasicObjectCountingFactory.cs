using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using SolletraLib.BasicObjectCounting;

namespace MivoVio.BasicObjectCounting
{
    public class BasicObjectCountingFactory
    {
        /// <summary>
        /// Creates the native basic object-counting engine for the job's engine version, masked to the
        /// well when the image holds a whole well, with the definition's trained phase model, and hands
        /// it to its wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe IBaEngine create(BaEngDef engineDef, ImageSize imageSize, bool wellMasked, IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<IBasicObjectCountingEngine, NativeLayouts.ot>(version, wellMasked, engineDef.Phase.PhaseModel);
            return new EngineInteropA(&slot);
        }
    }
}
