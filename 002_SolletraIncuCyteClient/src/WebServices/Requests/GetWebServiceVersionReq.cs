
/*
 * Asks a device for its web service version string via a FastInitialConnection proxy built for
 * that device descriptor.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetWebServiceVersionReq : FastInitialConnectionWebRequest
    {
        public string Do(string deviceDescriptor)
        {
            using (var services = Services(deviceDescriptor))
            {
                var assert = new IcWebServicesResponseSuccessAsserter();

                var resp = services.GetWebServiceVersion();
                // Value is read only after AssertSuccess returns, and the using block disposes the
                // proxy on both paths.
                assert.AssertSuccess(resp);
                return resp.Value;
            }
        }
    }
}
