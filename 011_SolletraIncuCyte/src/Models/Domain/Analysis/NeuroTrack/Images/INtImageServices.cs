/*
 * Fetches phase and color neurite mask payloads for a job task, each as a full
 * NtNeuriteMaskPayload or a lighter JobImagePayloadLite.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images
{
    public interface INtImageServices
    {
        NtNeuriteMaskPayload GetNtPhaseNeuriteMaskPayload( JobTaskIdentifier identifier );
        JobImagePayloadLite GetNtPhaseNeuriteMaskPayloadLite( JobTaskIdentifier identifier );

        NtNeuriteMaskPayload GetNtColorNeuriteMaskPayload( JobTaskIdentifier identifier );
        JobImagePayloadLite GetNtColorNeuriteMaskPayloadLite( JobTaskIdentifier identifier );
    }
}
