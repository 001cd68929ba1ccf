using NativeLayouts;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using SolletraLib.Imaging;

/*======================================================================================*/

namespace MivoVio.Spheroid
{
    //***************************************************************************************
    // CLASS DEFINITION
    public class SpheroidFactory
    {
        /// <summary>
        /// Creates the native spheroid engine for the job's engine version (masked to the well when the
        /// image holds a whole well) and hands it to
        /// its wrapper through the engine pointer slot, as every engine wrapper takes it.
        /// </summary>
        public static unsafe ISpheroidEngine create(SphEngDef engineDef, ImageSize imageSize, bool wellMasked, JobVersion version)
        {
            SolletraLib.Spheroid.ISpheroidEngine* engine = NativeEngine.Create<SolletraLib.Spheroid.ISpheroidEngine>();
            NativeEngine.Of(engine).EngineVersion = (ushort)version.ID;
            NativeEngine.Of(engine).WellMasked = wellMasked;
            NativeEngine.Of(engine).MicronsPerPixel = imageSize.MicronsPerPixel;
            SpheroidResults.SetBfFilter(NativeEngine.Of(engine), 0, engineDef?.BrightField?.ObjectFilters);
            EngineResults.SetFilters(NativeEngine.Of(engine), null, engineDef?.ColorEngDefs);
            UniqueSpheroidEnginePtr slot;
            *(SolletraLib.Spheroid.ISpheroidEngine**)&slot = engine;
            return new SpheroidEngineInteropA(&slot);
        }
    }
}
