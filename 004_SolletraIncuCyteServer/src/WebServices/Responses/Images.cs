/*
 * Response types for image payloads. They cover scan vessel images, a lighter job image payload,
 * chemotaxis pre-processed images, scratch-wound masks, NeuroTrack neurite masks and their source
 * image type, and calibration-test images.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class GetScanVesselImagePayloadResp : WebServicesResponse
    {
        public ScanVesselImagePayloadState Value = null;
    }

    public class GetJobImagePayloadLiteResp : WebServicesResponse
    {
        public JobImagePayloadLite Value = null;
    }

    public class GetChemoPreProcImagePayloadResp : WebServicesResponse
    {
        /// <summary>
        /// Reuses the scan vessel payload type rather than a chemotaxis-specific one.
        /// </summary>
        public ScanVesselImagePayloadState Value = null;
    }

    public class GetSwWoundMaskImagePayloadResp : WebServicesResponse
    {
        /// <summary>
        /// The current wound mask and the initial wound mask use two separate payload types.
        /// </summary>
        public SwWoundMaskImagePayload Value = null;
    }

    public class GetSwInitialWoundMaskImagePayloadResp : WebServicesResponse
    {
        public SwInitialWoundMaskImagePayload Value = null;
    }

    public class GetNtPhaseNeuriteMaskImagePayloadResp : WebServicesResponse
    {
        public NtNeuriteMaskPayload Value = null;
    }
	
    public class GetNtColorNeuriteMaskImagePayloadResp : WebServicesResponse
    {
        /// <summary>
        /// The phase and colour neurite mask responses share NtNeuriteMaskPayload and differ only
        /// by class.
        /// </summary>
        public NtNeuriteMaskPayload Value = null;
    }

    public class GetNtMaskSourceImageTypeResp : WebServicesResponse
    {
        /// <summary>
        /// Enum value with no initializer, so it defaults to the member whose value is zero.
        /// </summary>
        public ScanVesselImageTypeCode Value;
    }

    public class GetCalTestImagePayloadResp : WebServicesResponse
    {
        public CalTestImagePayloadState Value = null;
    }
}
