using NativeLayouts;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack;

/*======================================================================================*/

namespace MivoVio.Neurite
{
    /// <summary>
    /// Declares no members, so it holds no state and creates nothing.
    /// </summary>
    public class NeuriteFactory
    {
    }
}
