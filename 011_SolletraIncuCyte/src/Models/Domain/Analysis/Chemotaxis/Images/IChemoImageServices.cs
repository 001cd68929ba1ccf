/*
 * Looks up preprocessed chemotaxis color images for a job task. One method returns a lite payload
 * and the other a full payload, both keyed by task identifier and ChemoColorPreProcImageType.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public interface IChemoImageServices
    {
        ChemoPreProcImagePayloadLite GetChemoPreProcImagePayloadLite( JobTaskIdentifier identifier, ChemoColorPreProcImageType imageType );
        ChemoPreProcImagePayload GetChemoPreProcImagePayload( JobTaskIdentifier identifier, ChemoColorPreProcImageType imageType );
    }
}
