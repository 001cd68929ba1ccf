/*
 * Wraps Sph mask operations (bright-field, Color1 and Color2, each in full and lite form) as
 * request classes with a single Do method. Every Do passes the identifier to an operation on the
 * inherited Services proxy through a lambda given to RetryableDo and returns the response it
 * yields. The full payloads come back in GenericWebServiceRespOf types, while all lite variants
 * share GetJobImagePayloadLiteResp.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSphBrightFieldMaskPayloadReq : WebServicesRequest
    {
        public GenericWebServiceRespOfSphBrightFieldMaskPayload Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSphBrightFieldMaskPayload(identifier));
        }
    }

    public class GetSphBrightFieldMaskPayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSphBrightFieldMaskPayloadLite(identifier));
        }
    }
    public class GetSphColor1MaskPayloadReq : WebServicesRequest
    {
        public GenericWebServiceRespOfSphColorMaskPayload Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSphColor1MaskPayload(identifier));
        }
    }
    public class GetSphColor1ImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSphColor1MaskPayloadLite(identifier));
        }
    }
    public class GetSphColor2ImagePayloadReq : WebServicesRequest
    {
        /// <summary>
        /// Color2 returns the same GenericWebServiceRespOfSphColorMaskPayload type as Color1, so
        /// callers can handle both mask payloads with one code path.
        /// </summary>
        public GenericWebServiceRespOfSphColorMaskPayload Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSphColor2MaskPayload(identifier));
        }
    }

    public class GetSphColor2ImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSphColor2MaskPayloadLite(identifier));
        }
    }
}
