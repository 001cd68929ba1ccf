using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using SolletraLib.FLRProcessing;

namespace MivoVio.Angio
{
    public class AngioFactory
    {
        /// <summary>
        /// Creates the native angiogenesis engine for the job's engine version, handed to its wrapper
        /// through the engine pointer slot.
        /// </summary>
        public static unsafe IAngEngine create(AngEngDef engineDef, ImageSize imageSize, IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<IAngioEng, NativeLayouts.ns>(version, false, imageSize, null,
                engine => EngineResults.SetColorFilter(engine, 2, engineDef.Nucleus?.ObjectFilters));
            return new EngineInteropA(&slot);
        }
    }
}
