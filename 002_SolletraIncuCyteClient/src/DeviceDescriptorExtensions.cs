using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// Questions put to the device a descriptor names, before or outside a session.
    /// </summary>
    public static class DeviceDescriptorExtensions
    {
        /// <summary>The web service version the device reports.</summary>
        public static WebServiceVersion GetWebServiceVersion(this string deviceDescriptor)
        {
            return new WebServiceVersion(new GetWebServiceVersionReq().Do(deviceDescriptor));
        }
    }
}
