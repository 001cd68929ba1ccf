/*
 * Wraps the SubPop phase mask payload operation in full and lite forms. Each Do passes a lambda
 * over the inherited Services proxy to RetryableDo, which invokes it and returns the typed
 * response; the lite form uses the shared GetJobImagePayloadLiteResp.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSubPopPhaseMaskImagePayloadReq : WebServicesRequest
    {
        public GetSubPopPhaseMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSubPopPhaseMaskImagePayload(identifier));
        }
    }

    public class GetSubPopPhaseMaskImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSubPopPhaseMaskImagePayloadLite(identifier));
        }
    }
}
