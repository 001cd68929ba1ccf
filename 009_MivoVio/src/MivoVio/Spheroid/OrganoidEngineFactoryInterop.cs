using NativeLayouts;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;


/*======================================================================================*/

namespace MivoVio.Spheroid
{
    // CLASS DEFINITION
    public class OrganoidEngineFactoryInterop
    {
        /// <summary>
        /// Creates the native organoid engine for the job's engine version, masked to the well when the
        /// image holds a whole well, handed to its wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe IOrganoidEngine create(Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs.OrganoidBrightfieldEngDef engineDef,
            Solletra.IncuCyte.Models.Domain.Images.ImageSize imageSize, bool wellMasked, Solletra.IncuCyte.Models.Domain.Jobs.IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<SolletraLib.Spheroid.IOrganoidEngine, UniqueOrganoidEnginePtr>(version, wellMasked, imageSize);
            return new OrganoidEngineInteropA(&slot);
        }
    }
}
