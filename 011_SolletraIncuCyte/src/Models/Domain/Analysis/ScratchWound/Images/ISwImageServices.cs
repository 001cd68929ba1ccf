/*
 * Fetches scratch-wound mask images in full and lite forms. The initial wound mask comes by job
 * ID, Swell and SwellSite, and the wound mask by job task identifier.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images
{
    public interface ISwImageServices
    {
        SwInitialWoundMaskImagePayload GetSwInitialWoundMaskImagePayload( int jobID, Swell sw, SwellSite sws );

        JobImagePayloadLite GetSwInitialWoundMaskImagePayloadLite( int jobID, Swell sw, SwellSite sws );

        SwWoundMaskImagePayload GetSwWoundMaskImagePayload( JobTaskIdentifier identifier );

        JobImagePayloadLite GetSwWoundMaskImagePayloadLite( JobTaskIdentifier identifier );
    }
}  
