/*
 * Wraps three service-proxy operations for Ang skeleton masks as request classes, each with one Do
 * method. Every Do forwards its arguments to an operation on the inherited Services proxy inside a
 * lambda handed to RetryableDo, so that base method controls when and how often the call runs and
 * returns its response.
 */
using Solletra.IO;
using Solletra.Messaging.WebServices;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetAngSkeletonMaskPayloadReq : WebServicesRequest
    {
        public GetAngSkeletonMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo<GetAngSkeletonMaskImagePayloadResp>(
                    () => this.Services.GetAngioSkeletonMaskImagePayload(identifier));
        }
    }

    /// <summary>
    /// Lite variant; its response type GetJobImagePayloadLiteResp is shared with the other lite
    /// mask requests in this namespace.
    /// </summary>
    public class GetAngSkeletonMaskPayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo<GetJobImagePayloadLiteResp>(
                    () => this.Services.GetAngioSkeletonMaskImagePayloadLite(identifier));
        }
    }

    public class GetAngMaskSourceImageTypeReq : WebServicesRequest
    {
        public GetAngMaskSourceImageTypeResp Do(JobTaskIdentifierState identifier, JobImageTypeCode maskType)
        {
            return
                this.RetryableDo<GetAngMaskSourceImageTypeResp>(
                    () => this.Services.GetAngioMaskSourceImageType(identifier, maskType));
        }
    }
}
