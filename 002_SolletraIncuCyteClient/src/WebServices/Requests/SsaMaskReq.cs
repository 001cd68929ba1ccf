/*
 * Wraps the Ssa Color1 mask payload operation in full and lite forms. Each Do hands a lambda
 * calling the inherited Services proxy to RetryableDo and returns its response; the lite form
 * returns the shared GetJobImagePayloadLiteResp.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSsaColor1MaskPayloadReq : WebServicesRequest
    {
        public GetSsaColor1MaskPayloadResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSsaColor1MaskPayload(identifier));
        }
    }

    public class GetSsaColor1MaskPayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return
                this.RetryableDo(
                    () => this.Services.GetSsaColor1MaskPayloadLite(identifier));
        }
    }
}
