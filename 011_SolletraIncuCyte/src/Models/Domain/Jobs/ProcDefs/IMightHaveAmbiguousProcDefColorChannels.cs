/*
 * Lets a processing definition resolve its ambiguous colour channels through a resolver it is
 * given, and returns a bool.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs
{
    public interface IMightHaveAmbiguousProcDefColorChannels
    {
        bool ResolveAmbiguousColorChannels(IAmbiguousProcDefColorChannelsResolver resolver);
    }
}
