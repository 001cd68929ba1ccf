using NativeLayouts;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using SolletraLib.Imaging;

/*======================================================================================*/

namespace MivoVio.Spheroid
{
    // CLASS DEFINITION
    public class SpheroidInvasionFactory
    {
        /// <summary>
        /// Creates the native spheroid invasion engine for the job's engine version (masked to the well
        /// when the image holds a whole well) and hands it to
        /// its wrapper through the engine pointer slot, as every engine wrapper takes it.
        /// </summary>
        public static unsafe ISpheroidInvasionEngine create(SphInvEngDef engineDef, ImageSize imageSize, bool wellMasked, JobVersion version)
        {
            SolletraLib.Spheroid.ISpheroidInvasionEngine* engine = NativeEngine.Create<SolletraLib.Spheroid.ISpheroidInvasionEngine>();
            NativeEngine.Of(engine).EngineVersion = (ushort)version.ID;
            NativeEngine.Of(engine).WellMasked = wellMasked;
            NativeEngine.Of(engine).MicronsPerPixel = imageSize.MicronsPerPixel;
            SpheroidResults.SetBfFilter(NativeEngine.Of(engine), 0, engineDef?.BrightField?.CoreObjectFilters);
            SpheroidResults.SetBfFilter(NativeEngine.Of(engine), 4, engineDef?.BrightField?.InvadingCellsFilters);
            EngineResults.SetFilters(NativeEngine.Of(engine), null, engineDef?.ColorEngDefs);
            UniqueSpheroidInvasionEnginePtr slot;
            *(SolletraLib.Spheroid.ISpheroidInvasionEngine**)&slot = engine;
            return new SpheroidInvasionEngineInteropA(&slot);
        }
    }
}
//*****************************************************************************
