/*
 * Sends a software update, made of updater, signature and configuration bytes plus a user name,
 * through the standard web services proxy.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class UpdateSoftwareReq : WebServicesRequest
    {
        public UpdateSoftwareResp Do(string userName, byte[] updater, byte[] signature, byte[] configuration)
        {
            // Runs before RetryableDo, and the UpdateSoftware call goes in as a lambda so
            // RetryableDo decides when to invoke it.
            Use7MinTimeout();

            return RetryableDo(() => Services.UpdateSoftware(userName, updater, signature, configuration));
        }
    }
}
