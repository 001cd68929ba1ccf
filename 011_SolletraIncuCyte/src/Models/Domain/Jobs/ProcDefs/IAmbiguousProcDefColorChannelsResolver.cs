/*
 * Resolves ambiguous colour-channel assignments in processing definitions. It has one method for
 * NeuroTrack and one for angiogenesis, and each returns its own resolution type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs
{
    public interface IAmbiguousProcDefColorChannelsResolver
    {
        NtAmbiguousProcDefColorChannelsResolution ResolveNogAmbiguousProcDefColorChannels();
        AngAmbiguousProcDefColorChannelsResolution ResolveAngAmbiguousProcDefColorChannels();
    }
}
