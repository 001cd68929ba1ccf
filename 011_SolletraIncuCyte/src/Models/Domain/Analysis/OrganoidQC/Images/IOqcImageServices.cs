/*
 * Gives the corrected brightfield image for one job task in three forms: a full payload, a lite
 * payload and raw bytes. Each call takes the task identifier and a retry spec.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Images
{
    public interface IOqcImageServices
    {
        ScanVesselImagePayload GetOqcCorrectedBrightFieldImagePayload( JobTaskIdentifier identifier, IReadOnlyRetrySpec retrySpec );
        ScanVesselImagePayloadLite GetOqcCorrectedBrightFieldImagePayloadLite( JobTaskIdentifier jobTaskIdentifier, IReadOnlyRetrySpec retrySpec );
        byte[] GetOqcCorrectedBrightFieldImageBytes( JobTaskIdentifier identifier, IReadOnlyRetrySpec retrySpec );
    }
}  
