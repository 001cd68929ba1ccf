
/*
 * Calls the device's GetWebServiceVersionAndValidate operation over a proxy built for the
 * descriptor and returns its string Value.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetWebServiceVersionAndValidateReq : FastInitialConnectionWebRequest
    {
        public string Do(string deviceDescriptor)
        {
            using (var services = Services(deviceDescriptor))
            {
                var assert = new IcWebServicesResponseSuccessAsserter();
                var resp = services.GetWebServiceVersionAndValidate();
                // If AssertSuccess throws, the using block still disposes the proxy.
                assert.AssertSuccess(resp);
                return resp.Value;
            }
        }
    }
}
