/*
 * Wraps Nt mask operations as one request class per operation: neurite, cell and nucleus masks and
 * their Color variants, each in full and lite form, plus a mask source image type query. Each Do
 * captures its arguments in a lambda and passes it to the inherited RetryableDo, which returns the
 * typed response; the generic argument is inferred from the lambda. Two proxies are used: the
 * neurite requests call StateServices with the identifier type from
 * Solletra.IncuCyte.Models.Domain.Jobs, while the rest call Services with the
 * JobTaskIdentifierState resolved through the using directives, so callers must pass the matching
 * identifier type.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetNtNeuriteMaskImagePayloadReq : WebServicesRequest
    {
        /// <summary>
        /// The parameter type is fully qualified because this request talks to StateServices, whose
        /// operations take the Models.Domain.Jobs identifier rather than the JobTaskIdentifierState
        /// used by the Services-based requests in this file.
        /// </summary>
        public NtNeuriteMaskPayloadStateResp Do(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.StateServices.GetNtPhaseNeuriteMaskImagePayload(identifier));
        }
    }

    public class GetNtNeuriteMaskImagePayloadLiteReq : WebServicesRequest
    {
        /// <summary>
        /// Returns JobImagePayloadLiteStateResp, the StateServices lite response, not the
        /// GetJobImagePayloadLiteResp returned by the Services-based lite requests below.
        /// </summary>
        public JobImagePayloadLiteStateResp Do(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.StateServices.GetNtPhaseNeuriteMaskImagePayloadLite(identifier));
        }
    }
    public class GetNtCellMaskImagePayloadReq : WebServicesRequest
    {
        public GetNtPhaseCellMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetNtPhaseCellMaskImagePayload(identifier));
        }
    }
    public class GetNtCellMaskImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetNtPhaseCellMaskImagePayloadLite(identifier));
        }
    }
    public class GetNtNucleusMaskImagePayloadReq : WebServicesRequest
    {
        public GetNtNucleusMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetNtNucleusMaskImagePayload(identifier));
        }
    }
    public class GetNtColorNeuriteMaskImagePayloadReq : WebServicesRequest
    {
        public NtNeuriteMaskPayloadStateResp Do(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.StateServices.GetNtColorNeuriteMaskImagePayload(identifier));
        }
    }
    public class GetNtColorNeuriteMaskImagePayloadLiteReq : WebServicesRequest
    {
        public JobImagePayloadLiteStateResp Do(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.StateServices.GetNtColorNeuriteMaskImagePayloadLite(identifier));
        }
    }
    public class GetNtColorCellMaskImagePayloadReq : WebServicesRequest
    {
        public GetNtColorCellMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetNtColorCellMaskImagePayload(identifier));
        }
    }
    public class GetNtColorCellMaskImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetNtColorCellMaskImagePayloadLite(identifier));
        }
    }
    public class GetNtNucleusMaskImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetNtNucleusMaskImagePayloadLite(identifier));
        }
    }

    public class GetNtMaskSourceImageTypeReq : WebServicesRequest
    {
        /// <summary>
        /// Both the job task identifier and the mask type code are captured by the lambda and
        /// forwarded unchanged, so each invocation by RetryableDo sends the same pair.
        /// </summary>
        public GetNtMaskSourceImageTypeResp Do(JobTaskIdentifierState identifier, JobImageTypeCode maskType)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetNtMaskSourceImageType(identifier, maskType));
        }
    }
}
