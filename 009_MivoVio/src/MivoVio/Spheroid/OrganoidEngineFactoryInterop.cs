using NativeLayouts;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;


/*======================================================================================*/

namespace MivoVio.Spheroid
{
    // CLASS DEFINITION
    public class OrganoidEngineFactoryInterop
    {
    }
}
