/*
 * Builds a FastInitialConnection proxy for one device, authenticating with the current security
 * context's default credentials and pointing at a URL chosen from the device descriptor.
 */
using Solletra.IncuCyte.Client.FastInitialWebServices;
using Solletra.IncuCyte.Models.Devices;
using System.Net;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class FastInitialConnectionWebRequest
    {
        protected FastInitialConnection Services(string deviceDescriptor)
        {
            var services = new FastInitialConnection()
            {
                Credentials = CredentialCache.DefaultCredentials,
            };

            // Starts from the proxy's own Url, so only what CorrectServiceUrl changes differs
            // between devices.
            services.Url = IncuCyteDeviceUri.CorrectServiceUrl(services.Url, deviceDescriptor);

            return services;
        }
    }
}
