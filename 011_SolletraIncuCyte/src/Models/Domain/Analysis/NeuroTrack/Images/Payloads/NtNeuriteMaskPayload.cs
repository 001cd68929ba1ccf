/*
 * Lite job image payload extended with a neurite mask task result state, whose Mask both neurite
 * mask images load.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads
{
    #region Using Directives
    using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    #endregion

    public class NtNeuriteMaskPayload :
        JobImagePayloadLite
    {
        public NtNeuriteMaskTaskResultState TaskResult;
    }
}
