/*
 * Loads the payload of one scan-vessel image, chosen by stack identifier and image type, under a
 * retry spec.
 */
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages
{
    public interface IScanVesselImagePayloaderServices
    {
        /// <summary>
        /// useConfig defaults to null, so callers can leave it out.
        /// </summary>
        ScanVesselImagePayload GetScanVesselImagePayload(
            IScanVesselImageStackIdentifier identifier,
            ScanVesselImageType imageType,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null);
    }
}
